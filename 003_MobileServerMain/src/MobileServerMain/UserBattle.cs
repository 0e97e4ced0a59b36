/*
 * Holds a user's per-battle data on the server. UserBattleEndSaveData collects values filled in
 * during a battle: counters, lists of (int, HERO_POS) pairs and game logs, per-hero exp and level
 * maps, and cast flags. ClearData then releases these values. UserBattleEnemyContext keeps up to
 * three stage enemy lists for a map and battle type. Callers fill those lists, then call
 * SetLastStage to find the final stage. StageEnemyData is one entry in those lists.
 */
using MobileServerLib;
using System;
using System.Collections.Generic;
using static DataSheet;
using SA.common.Datas.BattleDefine;

namespace MobileServerMain
    {
    public class UserBattleEndSaveData
        {
        public int HeroDeadCount;
        public List<MobileServerLib.Tuple<int, HERO_POS>> DeadEnemyIdAliveUserPos;
        public List<GameLogTuple> GameLogList;
        public Dictionary<Int64, Int64> UserHeroExpMap;
        public Dictionary<Int64, Int32> UserHeroLevelMap;
        public List<Int32> StealGameMoneyEffectParam1List;
        public UserBattleEndSaveData()
            {
            CastedUltimateItem = false;
            DeadEnemyIdAliveUserPos = new List<MobileServerLib.Tuple<int, HERO_POS>>();
            GameLogList = new List<GameLogTuple>();
            UserHeroExpMap = new Dictionary<Int64, Int64>();
            UserHeroLevelMap = new Dictionary<Int64, int>();
            StealGameMoneyEffectParam1List = new List<int>();
            CastRequestedSkillCount = 0;
            HeroDeadCount = 0;
            }
        /// <summary>
        /// Empties each collection and then sets its field to null. After this call, any use of
        /// these five fields on the same instance throws NullReferenceException unless new
        /// collections are assigned. The two properties and HeroDeadCount are left as they are.
        /// </summary>
        public void ClearData()
            {
            DeadEnemyIdAliveUserPos.Clear();
            GameLogList.Clear();
            UserHeroExpMap.Clear();
            UserHeroLevelMap.Clear();
            StealGameMoneyEffectParam1List.Clear();
            DeadEnemyIdAliveUserPos = null;
            GameLogList = null;
            UserHeroExpMap = null;
            UserHeroLevelMap = null;
            StealGameMoneyEffectParam1List = null;
            }

        public bool CastedUltimateItem { get; set; }
        public int CastRequestedSkillCount { get; set; }
        }

    public class UserBattleEnemyContext
        {
        public readonly int MapId;
        public readonly BATTLETYPE BattleType;
        /// <summary>
        /// Starts at stage 1 and is changed only by SetLastStage, or by direct assignment from
        /// outside the class.
        /// </summary>
        public E_STAGE LastStage = E_STAGE.E_STAGE1;
        public List<StageEnemyData> Stage1_EnemyList = new List<StageEnemyData>();
        public List<StageEnemyData> Stage2_EnemyList = new List<StageEnemyData>();
        public List<StageEnemyData> Stage3_EnemyList = new List<StageEnemyData>();
        public UserBattleEnemyContext(BATTLETYPE battleType, int mapId)
            {
            BattleType = battleType;
            MapId = mapId;
            }
        /// <summary>
        /// Builds a world boss battle. Stage 1 gets a single enemy with id 0 at ENEMYHERO_1, and
        /// stages 2 and 3 stay empty, so SetLastStage would leave LastStage at stage 1.
        /// </summary>
        public UserBattleEnemyContext(int mapId, int worldBossHeroTemplateId, int worldBossLevel)
            {
            BattleType = BATTLETYPE.WORLD_BOSS_BATTLE;
            MapId = mapId;
            const int WOLRD_BOSS_ENEMY_ID = 0;
            Stage1_EnemyList.Add(new StageEnemyData(WOLRD_BOSS_ENEMY_ID, worldBossHeroTemplateId, worldBossLevel, HERO_POS.ENEMYHERO_1));
            }

        /// <summary>
        /// Returns the stored list itself, so callers that add to it change this context. Any other
        /// stage value gets a new empty list, and additions to it are lost.
        /// </summary>
        public List<StageEnemyData> GetMapStageEnemyIdList(E_STAGE stageId)
            {
            switch (stageId)
                {
                case E_STAGE.E_STAGE1:
                    return Stage1_EnemyList;
                case E_STAGE.E_STAGE2:
                    return Stage2_EnemyList;
                case E_STAGE.E_STAGE3:
                    return Stage3_EnemyList;
                default:
                    return new List<StageEnemyData>();
                }
            }
        private bool StageHasEnemy(E_STAGE stageId)
            {
            switch (stageId)
                {
                case E_STAGE.E_STAGE1:
                    return Stage1_EnemyList.Count > 0;
                case E_STAGE.E_STAGE2:
                    return Stage2_EnemyList.Count > 0;
                case E_STAGE.E_STAGE3:
                    return Stage3_EnemyList.Count > 0;
                default:
                    return false;
                }
            }
        /// <summary>
        /// Stage 2 is checked before stage 3, so the later non-empty stage wins. With both stages
        /// filled, LastStage becomes STAGE3; with only stage 2 filled, it becomes STAGE2. The
        /// method never lowers LastStage. Call it after the stage lists are filled.
        /// </summary>
        public void SetLastStage()
            {
            if (StageHasEnemy(E_STAGE.E_STAGE2))
                {
                LastStage = E_STAGE.E_STAGE2;
                }
            if (StageHasEnemy(E_STAGE.E_STAGE3))
                {
                LastStage = E_STAGE.E_STAGE3;
                }
            }
        }

    public class StageEnemyData
        {
        public int EnemyId;
        public int HeroTemplateId;
        public int HeroLevel;
        public HERO_POS HeroPos;
        public StageEnemyData(int enemyId, int heroTemplateId, int heroLevel, HERO_POS heroPos)
            {
            EnemyId = enemyId;
            HeroTemplateId = heroTemplateId;
            HeroLevel = heroLevel;
            HeroPos = heroPos;
            }
        }
    }
