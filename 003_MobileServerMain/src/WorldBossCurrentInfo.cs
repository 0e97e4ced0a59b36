/*
 * Shows the current world boss name, HP bar and a countdown label. It refreshes once in Start and
 * again whenever the observer raises the current-world-boss packet event, reading CurrentWorldBoss
 * from PersistantFromLobby each time. SecondUpdate, which overrides the DateTimeTick base,
 * rebuilds the countdown and also refreshes the rank UI's button state.
 */
using System;
using UnityEngine;

public class WorldBossCurrentInfo : DateTimeTick
{
	private UIProgressBar worldBossHpBar;
	private UILabel worldBossNameLabel;
	private UILabel worldBossTimeLabel;

	private void Awake()
	{
		worldBossHpBar = gameObject.FindChildAndComponent<UIProgressBar>("BossHP_Bar");
		worldBossNameLabel = gameObject.FindChildAndComponent<UILabel>("BossName_Label");
		worldBossTimeLabel = gameObject.FindChildAndComponent<UILabel>("BossTime_Label");

		var observerManager = gameObject.Component<ObserverManagerBehavior>();
		observerManager.AddObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_CURRENT_WORLDBOSS_PACKET, OnEventFromObserver);
	}

	private void Start()
	{
		RefreshWorldBossCurrentInfo();
	}

	private void OnEventFromObserver(E_OBSERVER_EVENT eventType, ObserverEventData data)
	{
		switch (eventType) {
			case E_OBSERVER_EVENT.EOE_RECEIVE_CURRENT_WORLDBOSS_PACKET:
				RefreshWorldBossCurrentInfo();
				break;
		}
	}

	private void RefreshWorldBossCurrentInfo()
	{
		worldBossNameLabel.SetText(SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.GetWorldBossName());

		// The HP bar is optional, while the name and time labels are used without a null check.
		if (worldBossHpBar != null) {
			worldBossHpBar.value = SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.GetWorldBossHpRatio();
		}

		SecondUpdate();
	}

	protected override void SecondUpdate()
	{
		var worldBossStatus = SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.WorldBossStatus;
		var isStatusWorldBossBattle = (worldBossStatus == E_WORLDBOSS_STATUS.E_BOSS_IN_BATTLE);
		// While the boss is in battle, the countdown runs to the end tick and uses the
		// remaining-battle text. In any other status it runs to the begin tick and uses the
		// start-time text. Example: with the boss not in battle and the begin tick 90 minutes
		// away, the label shows a 90-minute remainder; once the target passes, the span is
		// negative.
		var worldBossTime = (isStatusWorldBossBattle) ? E_DisplayString.WORLD_BOSS_REMAIN_BATTLE_TIME : E_DisplayString.WORLD_BOSS_PLAYABLE_BEGIN_TIME;
		var worldBossTime2 = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(worldBossTime);

		var worldBossScheduleTime = new DateTime((isStatusWorldBossBattle) ? SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.WorldBossEndTick : SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.WorldBossBeginTick, DateTimeKind.Utc);
		var worldBossScheduleRemainTime = worldBossScheduleTime - DateTime.UtcNow;
		worldBossTimeLabel.SetText(worldBossTime2.SetParams(worldBossScheduleRemainTime.ToMinuteDurationFormat()));

		WorldBossRankUI.RefreshButtonActiveStatic();
	}
}
