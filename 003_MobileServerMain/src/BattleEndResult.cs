/*
 * Copies a battle-ended packet into fields: the world boss's score, best score and two flags, and
 * a new reward list with each raw reward type cast to the sheet's resource enum.
 */
using System.Collections.Generic;

/// <summary>
/// How the last battle ended, as the server sent it (SC_BATTLE_ENDED): the world boss's score and
/// record, and the rewards.
/// </summary>
public class BattleEndResult
{
    public class RewardGameData
    {
        public DataSheet.E_RES_TYPE RewardType;
        public int RewardTemplateId;
        public long RewardAmount;
    }

    public bool WorldBossValidRecord;
    public bool WorldBossLastAttacker;
    public int WorldBossScore;
    public int WorldBossTopScroe;
    public List<RewardGameData> RewardGameDataList = new List<RewardGameData>();

    public void SetBattleEnded(ReadPacket.SC_BATTLE_ENDED battleEnded)
    {
        WorldBossValidRecord = battleEnded.worldBossValidRecord;
        WorldBossLastAttacker = battleEnded.worldBossLastAttacker;
        WorldBossScore = battleEnded.worldBossDamagePoint;
        WorldBossTopScroe = battleEnded.worldBossTopDamagePoint;
        // The list is reused from battle to battle, so it is emptied first; otherwise an earlier
        // battle's rewards would stay ahead of the new ones.
        RewardGameDataList.Clear();
        foreach (ReadPacket.SC_BATTLE_ENDED.mapRewardListTuple reward in battleEnded.mapRewardListTupleList)
        {
            RewardGameDataList.Add(new RewardGameData { RewardType = (DataSheet.E_RES_TYPE)reward.rewardType, RewardTemplateId = reward.rewardTemplateId, RewardAmount = reward.rewardAmount });
        }
    }
}
