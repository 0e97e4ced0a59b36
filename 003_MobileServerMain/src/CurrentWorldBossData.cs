/*
 * Holds the client's state for the current world boss event: schedule ticks, the user's entry
 * count, rank and score, and boss HP. It turns that state into display values. The name and
 * description getters resolve WorldBossTemplateId through DataSheet to a world-boss row and then
 * to its hero row, and return null when either row is missing. All tick fields are UTC DateTime
 * ticks.
 */
using System;
using System.Text;

public class CurrentWorldBossData
{
	public int WorldBossSerialNo;
	public int WorldBossTemplateId;

	public E_WORLDBOSS_STATUS WorldBossStatus;
	public E_WORLDBOSS_STATUS LastWeekUserWorldBossStatus;
	public long LastWorldBossBeginTick;
	public long LastWorldBossInitialEndTick;
	public long WorldBossBeginTick;
	public long WorldBossEndTick;

	public int TryEnterCount;
	public long LastEnterTick;
	public int UserTopDamagePoint;
	public int UserRank;
	public float UserRankPercentage;

	public long WorldBossCurrentHp;
	public long WorldBossMaxHp;

	public bool NeedRefreshWorldBossUI;

	/// <summary>
	/// Computes the remaining entry cooldown as last entry time plus the configured EnterCoolTime
	/// minutes, minus now. It reads LastEnterTick from the shared CurrentWorldBoss in
	/// PersistantFromLobby, not from this instance. Example: entered at 10:00 with a 30-minute
	/// cooldown, it returns 10 minutes at 10:20 and a negative span once the cooldown has passed.
	/// </summary>
	public TimeSpan EnterRemainCoolTime
	{
		get {
			var currentTime = DateTime.UtcNow;
			var enterTime = new DateTime(SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.LastEnterTick, DateTimeKind.Utc);
			var cooltime = TimeSpan.FromMinutes(SingletonFactory<DataSheet>.Ins().SystemConfig.WorldBoss.EnterCoolTime);
			var remainTime = enterTime + cooltime - currentTime;

			return remainTime;
		}
	}

	public string GetWorldBossInfo()
	{
		var boss = SingletonFactory<DataSheet>.Ins().GetWorldBossData(WorldBossTemplateId);
		if (boss == null) {
			return null;
		}

		var hero = SingletonFactory<DataSheet>.Ins().GetHeroData(boss.HeroTemplateId);
		if (hero == null) {
			return null;
		}

		return hero.HeroDescription;
	}

	public string GetWorldBossName()
	{
		var boss = SingletonFactory<DataSheet>.Ins().GetWorldBossData(WorldBossTemplateId);
		if (boss == null) {
			return null;
		}

		var hero = SingletonFactory<DataSheet>.Ins().GetHeroData(boss.HeroTemplateId);
		if (hero == null) {
			return null;
		}

		return hero.HeroDispName;
	}

	/// <summary>
	/// Gives the fraction of HP left, e.g. 250 of 1000 gives 0.25. A max HP of zero or below
	/// returns 0 instead of dividing by zero.
	/// </summary>
	public float GetWorldBossHpRatio()
	{
		if (WorldBossMaxHp <= 0) {
			return 0.0f;
		}

		return (float)WorldBossCurrentHp / (float)WorldBossMaxHp;
	}

	private void AddSkillExplain(StringBuilder sb, int skillTemplateId)
	{
		if (sb == null) {
			return;
		}

		// Adds a line break only when text is already present, so each explanation goes on its own
		// line.
		if (!string.IsNullOrEmpty(sb.ToString())) {
			sb.AppendLine();
		}

		var skillData = SingletonFactory<DataSheet>.Ins().GetSkillData(skillTemplateId);
		if (skillData == null) {
			return;
		}

		var skillExplain = SkillDataHelper.GetWorldBossSkillExplain(skillData);
		if (!string.IsNullOrEmpty(skillExplain)) {
			sb.Append(string.Format("{0}", skillExplain));
		}
	}

	/// <summary>
	/// Only the in-battle status shows the user's top damage; every other status shows the
	/// cannot-battle message.
	/// </summary>
	public string GetWorldBossCurrentState()
	{
		switch (WorldBossStatus) {
			case E_WORLDBOSS_STATUS.E_BOSS_IN_BATTLE:
				return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.WORLD_BOSS_USER_TOP_SCROE).SetParams(SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.UserTopDamagePoint.ToString());
			default:
				return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CANNOT_BATTLE_WORLD_BOSS_STATE);
		}
	}
}
