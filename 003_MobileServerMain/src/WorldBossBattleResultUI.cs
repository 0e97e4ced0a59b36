/*
 * Shows the world boss battle result window from the BattleEndResult stored in
 * PersistantFromLobby. OnAwake fills the score, rank and explanation labels, caches the reward
 * widgets, then calls SetWorldBossRewardData to display a single reward. For that reward a texture
 * icon is tried first and the sprite icon is the fallback, and each widget becomes visible only
 * when its icon was set. The back key is disabled for this window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WorldBossBattleResultUI : WindowBase
{
	private WorldBossSpriteReward worldBossSpriteReward;
	private WorldBossTextureReward worldBossTextureReward;
	private UILabel worldBossRewardNameLabel;
	private GameObject emptyRewardExplainLabel;

	protected override bool IsUseBackKey
	{
		get { return false; }
	}

	public static void ShowWorldBossResultUI()
	{
		var windowGameObject = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.WorldBossBattleRewardUI);
		if (windowGameObject == null) {
			return;
		}

		windowGameObject.Component<WorldBossBattleResultUI>();
	}

	protected override void OnAwake()
	{
		var resultData = SingletonFactory<PersistantFromLobby>.Ins().BattleEndResult;

		// With a valid record, the label shows the current HP of the hero at the world boss
		// position, comma-formatted. If the world boss row is missing, the label is left
		// untouched. Without a valid record it shows a dash.
		gameObject.FindChildAndComponentDoAction<UILabel>("01_Reward_Score", sender => {
			if (resultData.WorldBossValidRecord) {
				var worldBossData = SingletonFactory<DataSheet>.Ins().GetWorldBossData(SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.WorldBossTemplateId);
				if (worldBossData == null) {
					return;
				}

				sender.SetText(SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(SingletonFactory<BattleHeroDataManager>.Ins().GetWorldBossHeroPos()).ToStringWithComma());
			} else {
				sender.SetText("-");
			}
		});

		gameObject.FindChildAndComponentDoAction<UILabel>("02_Reward_Top_Score", sender => {
			var userRank = SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.UserRank;
			ChallengeModeHelper.SetUserRank(sender, userRank);
		});

		gameObject.FindChildAndComponentDoAction<UILabel>("03_User_Ticket", sender => {
		  ChallengeModeHelper.SetUserWorldBossScore(sender, resultData.WorldBossScore);
		});

		gameObject.FindChildAndComponentDoAction<UILabel>("04_Reward_Money", sender => {
		  ChallengeModeHelper.SetUserWorldBossScore(sender, resultData.WorldBossTopScroe);
		});

		gameObject.FindChildAndDoAction("11_Sprite (leather_frame)", senderParent => {
			senderParent.FindChildAndComponentDoAction<UILabel>("explain_Label", sender => {
			  ChallengeModeHelper.SetUserWorldBossResultText(sender, resultData.WorldBossValidRecord, resultData.WorldBossLastAttacker);
			});
		});

		gameObject.FindChildAndDoAction("RewardPad", senderParent => {
			// Kept so that SetWorldBossRewardData can show this label only when the reward list is
			// empty.
			senderParent.FindChildAndDoAction("explain_Label", sender => emptyRewardExplainLabel = sender);
		});

		worldBossRewardNameLabel = gameObject.FindChildAndComponent<UILabel>("Reward_Label");
		worldBossSpriteReward = gameObject.FindChildAndComponent<WorldBossSpriteReward>("SpriteReward");
		worldBossTextureReward = gameObject.FindChildAndComponent<WorldBossTextureReward>("TextureReward");
		gameObject.FindChildAndComponent<ClickGoLobby_OnBattleLose>("30_ok_btn");

		SetWorldBossRewardData();
	}

	private void SetWorldBossRewardData()
	{
		// Both icons start hidden and the name starts blank, so a result that displays no reward
		// shows nothing stale.
		worldBossTextureReward.SetVisible(false);
		worldBossSpriteReward.SetVisible(false);
		worldBossRewardNameLabel.SetText(String.Empty);

		foreach (var gameRawardData in SingletonFactory<PersistantFromLobby>.Ins().BattleEndResult.RewardGameDataList) {
			var resType = gameRawardData.RewardType;

			// Gold, crystal, friendship and friend-count rewards are skipped. The first reward of
			// any other type is displayed, and then the loop stops. If every reward is skipped,
			// the name stays empty and the empty-reward explanation stays hidden, because the list
			// itself is not empty.
			if (resType == DataSheet.E_RES_TYPE.GOLD || resType == DataSheet.E_RES_TYPE.Crystal || resType == DataSheet.E_RES_TYPE.Friendship || resType == DataSheet.E_RES_TYPE.FriendCount) {
				continue;
			}

			// The texture icon is tried first; the sprite is tried only when no texture could be
			// set.
			if (!SetWorldBossRewardTexture(resType, gameRawardData.RewardTemplateId)) {
				SetWorldBossRewardSprite(resType, gameRawardData.RewardTemplateId);
			}

			worldBossRewardNameLabel.SetText(MessageHelper.GetRewardMessage(gameRawardData.RewardType, gameRawardData.RewardTemplateId, (int)gameRawardData.RewardAmount));

			break;
		}

		Unity3dHelper.SetSafeActive(emptyRewardExplainLabel, (SingletonFactory<PersistantFromLobby>.Ins().BattleEndResult.RewardGameDataList.Count == 0));
	}

	private bool SetWorldBossRewardSprite(DataSheet.E_RES_TYPE rewardType, int templateId)
	{
		if (worldBossSpriteReward == null) {
			return false;
		}

		// Visibility follows the result, so the sprite appears only when a sprite name was found.
		var isSystemPackageData = worldBossSpriteReward.SetRewardData(rewardType, templateId);
		worldBossSpriteReward.SetVisible(isSystemPackageData);

		return isSystemPackageData;
	}

	private bool SetWorldBossRewardTexture(DataSheet.E_RES_TYPE rewardType, int templateId)
	{
		if (worldBossTextureReward == null) {
			return false;
		}

		var isSetTexture = worldBossTextureReward.SetRewardData(rewardType, templateId);
		worldBossTextureReward.SetVisible(isSetTexture);

		return isSetTexture;
	}

	private class WorldBossSpriteReward : MMBehavior
	{
		/// <summary>
		/// Every sprite collected here receives the same reward sprite name.
		/// </summary>
		private readonly List<UISprite> rewardSpriteList = new List<UISprite>();

		private void Awake()
		{
			// Collects both the object's own sprite and a child named Sprite, each only when
			// present.
			var sprite = gameObject.GetComponent<UISprite>();
			if (sprite != null) {
				rewardSpriteList.AddListVal(sprite);
			}

			gameObject.FindChildAndComponentDoAction<UISprite>("Sprite", sender => rewardSpriteList.AddListVal(sender));
		}

		public bool SetRewardData(DataSheet.E_RES_TYPE rewardType, int templateId)
		{
			var rewardSpriteName = RewardSpriteDataHelper.GetMediumRewardSpriteName(rewardType, templateId);
			if (string.IsNullOrEmpty(rewardSpriteName)) {
				return false;
			}

			foreach (var target in rewardSpriteList) {
				target.SetSafeSpriteName(rewardSpriteName);
			}

			return true;
		}
	}

	private class WorldBossTextureReward : MMBehavior
	{
		private UITexture rewardTexture;

		private void Awake()
		{
			rewardTexture = gameObject.FindChildAndComponent<UITexture>("Texture");
		}

		public bool SetRewardData(DataSheet.E_RES_TYPE rewardType, int templateId)
		{
			// Looks up the Texture child again on each call instead of relying only on the
			// reference found in Awake.
			rewardTexture = gameObject.FindChildAndComponent<UITexture>("Texture");

			// Returns whether the icon at the reward's path was applied; the caller uses this to
			// choose between the texture and the sprite.
			return IconHelper.SetUITextureMainTexture(rewardTexture, RewardSpriteDataHelper.GetRewardIconPath(rewardType, templateId));
		}
	}
}
