/*
 * Builds in-memory lookup tables from XML rows for map stages, map enemies, towers, tower display
 * strings and tower enemies, keyed by each row's integer id. Each Parse method takes one XML node,
 * ignores nodes with a different element name, fills a new record from named fields, logs
 * duplicate ids and passes the record to AddVal on the matching dictionary field. The Get methods
 * read those same dictionaries back, returning null, a fresh empty record or the live dictionary.
 * ParseStrSheet_TowerData only writes into towers already stored, so TowerData rows must be parsed
 * before StrSheet_TowerData rows.
 */
using System;
using System.Xml;
using System.Collections.Generic;

public partial class DataSheet : SingletonFactory<DataSheet>
{

	/// <summary>
	/// Converts one MapData row into a MapData record keyed by mapId; any other node is ignored, so
	/// a caller can hand over every node of a sheet.
	/// </summary>
	public void ParseMapData(XmlNode node)
	{
		// The name match is exact and case-sensitive, and a null node returns before anything is
		// read.
		if(node==null||node.Name != "MapData")
			return;

		try
		{
			//
			// stringKey check ==============================================!!!
			string stringKey = GetNodeFieldValue(node, "mapId");
			// The literal "mapId" always has length 5, so this reduces to skipping, without a log
			// entry, any row whose mapId field is empty.
			if("mapId".Length>0&&stringKey.Length<1)
				return;

			//
			// MapData 
			//
			DataSheet.MapData temMapData = new DataSheet.MapData();
			// The mapId field is read a second time here and converted; every id below is
			// converted with the same ToInt32 call, each with its own argument.
			temMapData.MapId = GetNodeFieldValue(node, "mapId").ToInt32(0);
			temMapData.AreaNumber = GetNodeFieldValue(node, "areaNumber").ToInt32(0);
			temMapData.MapNumber = GetNodeFieldValue(node, "mapNumber").ToInt32(0);
			// EnemyCastSkill is the only boolean column and passes true to ToBool, where the
			// integer columns mostly pass 0.
			temMapData.EnemyCastSkill = GetNodeFieldValue(node, "enemyCastSkill").ToBool(true);
			temMapData.MapPrefabName = GetNodeFieldValue(node, "mapPrefabName");
			// The three stage enemy columns are stored as raw strings and are not split or checked
			// against any enemy table here.
			temMapData.Stage1Enemy = GetNodeFieldValue(node, "stage1Enemy");
			temMapData.Stage2Enemy = GetNodeFieldValue(node, "stage2Enemy");
			temMapData.Stage3Enemy = GetNodeFieldValue(node, "stage3Enemy");
			temMapData.HeroExpMin = GetNodeFieldValue(node, "heroExpMin").ToInt32(0);
			temMapData.HeroExpMax = GetNodeFieldValue(node, "heroExpMax").ToInt32(0);
			temMapData.UserExpMin = GetNodeFieldValue(node, "userExpMin").ToInt32(0);
			temMapData.UserExpMax = GetNodeFieldValue(node, "userExpMax").ToInt32(0);
			temMapData.MoneyMin = GetNodeFieldValue(node, "moneyMin").ToInt32(0);
			temMapData.MoneyMax = GetNodeFieldValue(node, "moneyMax").ToInt32(0);
			temMapData.DropBoxId1 = GetNodeFieldValue(node, "dropBoxId1").ToInt32(0);
			temMapData.DropBoxId2 = GetNodeFieldValue(node, "dropBoxId2").ToInt32(0);
			temMapData.DropBoxId3 = GetNodeFieldValue(node, "dropBoxId3").ToInt32(0);
			temMapData.DropBoxId4 = GetNodeFieldValue(node, "dropBoxId4").ToInt32(0);
			temMapData.DropBoxId5 = GetNodeFieldValue(node, "dropBoxId5").ToInt32(0);
			temMapData.OneTimeClearDropBoxId = GetNodeFieldValue(node, "oneTimeClearDropBoxId").ToInt32(0);
			// These columns pass 2 and -1 to ToInt32 instead of 0, so a maintainer changing
			// defaults must keep each column's own argument.
			temMapData.NeedStamina = GetNodeFieldValue(node, "needStamina").ToInt32(2);
			temMapData.DailyClearCount = GetNodeFieldValue(node, "dailyClearCount").ToInt32(-1);
			temMapData.TimeoutSecond = GetNodeFieldValue(node, "timeoutSecond").ToInt32(-1);

			// A duplicate mapId is only logged; AddVal is still called, so which record ends up
			// stored depends on AddVal.
			if (mMapDataDictionary.ContainsKey(temMapData.MapId))
			{
				ExceptionLog.LogString("[MapData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("mapId has duplicated key:" + temMapData.MapId + Environment.NewLine + Environment.NewLine);
			}
			mMapDataDictionary.AddVal(temMapData.MapId, temMapData);
		}
		catch (System.Exception e)
		{
			// An exception anywhere in the row is logged and the row is dropped; the method
			// returns normally so the next node can still be parsed.
			ExceptionLog.Log(e);
		}
	}

	/// <summary>
	/// TryGetValue sets data to null when mapId is absent, so callers must handle a null result.
	/// </summary>
	public DataSheet.MapData GetMapData(int mapId)
	{
 	    DataSheet.MapData data = null;
        mMapDataDictionary.TryGetValue(mapId, out data);
	    return data;
	}

	/// <summary>
	/// On a miss this returns a new empty MapData that is not added to the dictionary, so changes
	/// made to it are not kept.
	/// </summary>
	public DataSheet.MapData GetMapDataOrNotNull(int mapId)
	{
 	    return GetMapData(mapId) ?? new DataSheet.MapData();
	}

    /// <summary>
    /// Returns the live dictionary, not a copy, so callers that add or remove entries change what
    /// every Get method sees.
    /// </summary>
    public Dictionary<int, DataSheet.MapData> GetMapDataDictionary()
    {
        return this.mMapDataDictionary;
    }

	/// <summary>
	/// Same row pattern as ParseMapData, keyed by enemyId; MapId is stored but not looked up in the
	/// map dictionary, so the two sheets can be parsed in either order.
	/// </summary>
	public void ParseMapEnemy(XmlNode node)
	{
		if(node==null||node.Name != "MapEnemy")
			return;

		try
		{
			//
			// stringKey check ==============================================!!!
			string stringKey = GetNodeFieldValue(node, "enemyId");
			if("enemyId".Length>0&&stringKey.Length<1)
				return;

			//
			// MapEnemy 
			//
			DataSheet.MapEnemy temMapEnemy = new DataSheet.MapEnemy();
			temMapEnemy.EnemyId = GetNodeFieldValue(node, "enemyId").ToInt32(0);
			temMapEnemy.MapId = GetNodeFieldValue(node, "mapId").ToInt32(0);

			// ToUpper makes the match case-insensitive: "e_stage2" becomes "E_STAGE2" and sets
			// E_STAGE2.
			switch(GetNodeFieldValue(node, "stage").ToUpper()){
			case "E_STAGE1":
				temMapEnemy.Stage = DataSheet.E_STAGE.E_STAGE1;
				break;
			case "E_STAGE2":
				temMapEnemy.Stage = DataSheet.E_STAGE.E_STAGE2;
				break;
			case "E_STAGE3":
				temMapEnemy.Stage = DataSheet.E_STAGE.E_STAGE3;
				break;
			default:
	            // An empty stage field skips silently; a non-empty unknown one such as "stage4" is
	            // logged, and in both cases Stage keeps the value the new record started with.
	            if (GetNodeFieldValue(node, "stage").Length > 0)
				ExceptionLog.LogString("MapEnemy invalid colType: E_STAGE : " + GetNodeFieldValue(node, "stage") + System.Environment.NewLine);
				break;
			}

			temMapEnemy.Pos = GetNodeFieldValue(node, "pos").ToInt32(0);
			temMapEnemy.HeroTemplateId = GetNodeFieldValue(node, "heroTemplateId").ToInt32(0);
			temMapEnemy.Exp = GetNodeFieldValue(node, "exp").ToInt32(0);

			// Same mapping for bossType: "boss" would log "MapEnemy invalid colType:
			// E_NORMAL_OR_BOSS : boss", while an empty field leaves BossType unchanged without a
			// log entry.
			switch(GetNodeFieldValue(node, "bossType").ToUpper()){
			case "NORMAL_HERO":
				temMapEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.NORMAL_HERO;
				break;
			case "FIELD_BOSS":
				temMapEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.FIELD_BOSS;
				break;
			case "WORLD_BOSS":
				temMapEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.WORLD_BOSS;
				break;
			case "MID_FIELD_BOSS":
				temMapEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.MID_FIELD_BOSS;
				break;
			case "BOUNTY_BOSS":
				temMapEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.BOUNTY_BOSS;
				break;
			default:
	            if (GetNodeFieldValue(node, "bossType").Length > 0)
				ExceptionLog.LogString("MapEnemy invalid colType: E_NORMAL_OR_BOSS : " + GetNodeFieldValue(node, "bossType") + System.Environment.NewLine);
				break;
			}

			temMapEnemy.SkillTemplateId1 = GetNodeFieldValue(node, "skillTemplateId1").ToInt32(0);
			temMapEnemy.SkillTemplateId2 = GetNodeFieldValue(node, "skillTemplateId2").ToInt32(0);
			temMapEnemy.SkillTemplateId3 = GetNodeFieldValue(node, "skillTemplateId3").ToInt32(0);
			temMapEnemy.PassiveSkillTemplateId1 = GetNodeFieldValue(node, "passiveSkillTemplateId1").ToInt32(0);
			temMapEnemy.PassiveSkillTemplateId2 = GetNodeFieldValue(node, "passiveSkillTemplateId2").ToInt32(0);
			// Level passes 1 and every combat stat below passes -1 to ToInt32, unlike the id
			// columns above, which pass 0.
			temMapEnemy.Level = GetNodeFieldValue(node, "level").ToInt32(1);
			temMapEnemy.Hp = GetNodeFieldValue(node, "hp").ToInt32(-1);
			temMapEnemy.Speed = GetNodeFieldValue(node, "speed").ToInt32(-1);
			temMapEnemy.Attack = GetNodeFieldValue(node, "attack").ToInt32(-1);
			temMapEnemy.Defence = GetNodeFieldValue(node, "defence").ToInt32(-1);
			temMapEnemy.DoubleAttack = GetNodeFieldValue(node, "doubleAttack").ToInt32(-1);
			temMapEnemy.Counter = GetNodeFieldValue(node, "counter").ToInt32(-1);
			temMapEnemy.Critical = GetNodeFieldValue(node, "critical").ToInt32(-1);
			temMapEnemy.Evade = GetNodeFieldValue(node, "evade").ToInt32(-1);
			temMapEnemy.Concentration = GetNodeFieldValue(node, "concentration").ToInt32(-1);

			// Duplicate enemyId rows are logged and still handed to AddVal, as in ParseMapData.
			if (mMapEnemyDictionary.ContainsKey(temMapEnemy.EnemyId))
			{
				ExceptionLog.LogString("[MapEnemy] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("enemyId has duplicated key:" + temMapEnemy.EnemyId + Environment.NewLine + Environment.NewLine);
			}
			mMapEnemyDictionary.AddVal(temMapEnemy.EnemyId, temMapEnemy);
		}
		catch (System.Exception e)
		{
			ExceptionLog.Log(e);
		}
	}

	/// <summary>
	/// Returns null when enemyId is not stored.
	/// </summary>
	public DataSheet.MapEnemy GetMapEnemy(int enemyId)
	{
 	    DataSheet.MapEnemy data = null;
        mMapEnemyDictionary.TryGetValue(enemyId, out data);
	    return data;
	}

	/// <summary>
	/// The empty MapEnemy built on a miss is never stored.
	/// </summary>
	public DataSheet.MapEnemy GetMapEnemyOrNotNull(int enemyId)
	{
 	    return GetMapEnemy(enemyId) ?? new DataSheet.MapEnemy();
	}

    /// <summary>
    /// Live reference shared with the parser and getters.
    /// </summary>
    public Dictionary<int, DataSheet.MapEnemy> GetMapEnemyDictionary()
    {
        return this.mMapEnemyDictionary;
    }

	/// <summary>
	/// Converts one TowerData row into a TowerData record keyed by towerId; TowerDispName is not
	/// read here and is filled later by ParseStrSheet_TowerData.
	/// </summary>
	public void ParseTowerData(XmlNode node)
	{
		if(node==null||node.Name != "TowerData")
			return;

		try
		{
			//
			// stringKey check ==============================================!!!
			string stringKey = GetNodeFieldValue(node, "towerId");
			if("towerId".Length>0&&stringKey.Length<1)
				return;

			//
			// TowerData 
			//
			DataSheet.TowerData temTowerData = new DataSheet.TowerData();
			temTowerData.TowerId = GetNodeFieldValue(node, "towerId").ToInt32(0);
			// Both reward display names read here are overwritten for this tower if a
			// StrSheet_TowerData row with the same towerId is parsed afterwards.
			temTowerData.FirstRewardDispName = GetNodeFieldValue(node, "firstRewardDispName");
			temTowerData.RepeatRewardDispName = GetNodeFieldValue(node, "repeatRewardDispName");
			temTowerData.MapPrefabName = GetNodeFieldValue(node, "mapPrefabName");

			// Fourteen upper-cased names map to E_BGM_TYPE values, for example "tower_battle_bgm"
			// to TOWER_BATTLE_BGM; NONE is an explicit value here, distinct from an empty field.
			switch(GetNodeFieldValue(node, "bgmType").ToUpper()){
			case "NONE":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.NONE;
				break;
			case "NOT_CHANGE_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.NOT_CHANGE_BGM;
				break;
			case "BATTLE_DARK_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.BATTLE_DARK_BGM;
				break;
			case "BATTLE_LIGHT_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.BATTLE_LIGHT_BGM;
				break;
			case "WORLD_BOSS_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.WORLD_BOSS_BGM;
				break;
			case "INTRO_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.INTRO_BGM;
				break;
			case "LOBBY_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.LOBBY_BGM;
				break;
			case "BATTLE_WIN_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.BATTLE_WIN_BGM;
				break;
			case "BATTLE_LOSE_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.BATTLE_LOSE_BGM;
				break;
			case "BATTLE_RESULT_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.BATTLE_RESULT_BGM;
				break;
			case "HERO_SUMMON_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.HERO_SUMMON_BGM;
				break;
			case "TOWER_BATTLE_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.TOWER_BATTLE_BGM;
				break;
			case "PVP_BATTLE_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.PVP_BATTLE_BGM;
				break;
			case "GOLD_DUNGEON_BGM":
				temTowerData.BgmType = DataSheet.E_BGM_TYPE.GOLD_DUNGEON_BGM;
				break;
			default:
	            // An empty bgmType leaves BgmType as initialised without a log entry; only
	            // non-empty unknown names are logged.
	            if (GetNodeFieldValue(node, "bgmType").Length > 0)
				ExceptionLog.LogString("TowerData invalid colType: E_BGM_TYPE : " + GetNodeFieldValue(node, "bgmType") + System.Environment.NewLine);
				break;
			}

			// Towers carry one stage enemy string, where MapData has three.
			temTowerData.Stage1Enemy = GetNodeFieldValue(node, "stage1Enemy");
			temTowerData.FirstClearDropBox = GetNodeFieldValue(node, "firstClearDropBox").ToInt32(0);
			temTowerData.RepeatClearDropBox = GetNodeFieldValue(node, "repeatClearDropBox").ToInt32(0);
			// First attempts pass 2 and repeat attempts pass 1 to ToInt32, while the experience
			// columns pass 0 and timeout passes -1.
			temTowerData.NeedStaminaTryFirst = GetNodeFieldValue(node, "needStaminaTryFirst").ToInt32(2);
			temTowerData.NeedStaminaTryRepeat = GetNodeFieldValue(node, "needStaminaTryRepeat").ToInt32(1);
			temTowerData.HeroExpMin = GetNodeFieldValue(node, "heroExpMin").ToInt32(0);
			temTowerData.HeroExpMax = GetNodeFieldValue(node, "heroExpMax").ToInt32(0);
			temTowerData.TimeoutSecond = GetNodeFieldValue(node, "timeoutSecond").ToInt32(-1);

			// Duplicate towerId rows are logged but still handed to AddVal.
			if (mTowerDataDictionary.ContainsKey(temTowerData.TowerId))
			{
				ExceptionLog.LogString("[TowerData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("towerId has duplicated key:" + temTowerData.TowerId + Environment.NewLine + Environment.NewLine);
			}
			mTowerDataDictionary.AddVal(temTowerData.TowerId, temTowerData);
		}
		catch (System.Exception e)
		{
			// A failing row is logged and skipped so later rows still load.
			ExceptionLog.Log(e);
		}
	}

	/// <summary>
	/// In the code shown, TowerDispName is set only by ParseStrSheet_TowerData, so this returns
	/// whatever that sheet supplied, and string.Empty only when the tower itself is missing.
	/// </summary>
	public string GetTowerDataDispString(int towerId)
	{
        DataSheet.TowerData temTowerData = this.GetTowerData(towerId);
        if (temTowerData != null)
            return temTowerData.TowerDispName;
		return string.Empty;
	}

	/// <summary>
	/// Returns null for an unknown towerId.
	/// </summary>
	public DataSheet.TowerData GetTowerData(int towerId)
	{
 	    DataSheet.TowerData data = null;
        mTowerDataDictionary.TryGetValue(towerId, out data);
	    return data;
	}

	/// <summary>
	/// The empty TowerData built on a miss is not stored, so TowerDispName and other fields on it
	/// are never filled in.
	/// </summary>
	public DataSheet.TowerData GetTowerDataOrNotNull(int towerId)
	{
 	    return GetTowerData(towerId) ?? new DataSheet.TowerData();
	}

    /// <summary>
    /// Live reference; ParseStrSheet_TowerData mutates records inside it in place.
    /// </summary>
    public Dictionary<int, DataSheet.TowerData> GetTowerDataDictionary()
    {
        return this.mTowerDataDictionary;
    }

	/// <summary>
	/// Copies the display strings of one row onto the TowerData already stored under the same
	/// towerId, then also keeps the row in its own dictionary.
	/// </summary>
	public void ParseStrSheet_TowerData(XmlNode node)
	{
		if(node==null||node.Name != "StrSheet_TowerData")
			return;

		try
		{
			//
			// stringKey check ==============================================!!!
			string stringKey = GetNodeFieldValue(node, "towerId");
			if("towerId".Length>0&&stringKey.Length<1)
				return;

			//
			// StrSheet_TowerData 
			//
			DataSheet.StrSheet_TowerData temStrSheet_TowerData = new DataSheet.StrSheet_TowerData();
			temStrSheet_TowerData.TowerId = GetNodeFieldValue(node, "towerId").ToInt32(0);
			temStrSheet_TowerData.TowerDispName = GetNodeFieldValue(node, "towerDispName");

			// A towerId with no stored TowerData is logged and the whole row returns here, so it
			// is not kept in the string dictionary either.
			if (!mTowerDataDictionary.ContainsKey(temStrSheet_TowerData.TowerId))
			{
				ExceptionLog.LogString("[StrSheet_TowerData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("towerId has invalid key:" + temStrSheet_TowerData.TowerId + Environment.NewLine + Environment.NewLine);
				return;
			}
			// The write goes into the stored TowerData object itself, so GetTowerData callers see
			// the new name at once.
			mTowerDataDictionary[temStrSheet_TowerData.TowerId].TowerDispName = temStrSheet_TowerData.TowerDispName;
			// Each field is written before the next is read, so an exception on a later field
			// leaves earlier fields already changed on the tower.
			temStrSheet_TowerData.FirstRewardDispName = GetNodeFieldValue(node, "firstRewardDispName");

			// The dictionary is not changed between these checks, so they reach the same result as
			// the first one.
			if (!mTowerDataDictionary.ContainsKey(temStrSheet_TowerData.TowerId))
			{
				ExceptionLog.LogString("[StrSheet_TowerData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("towerId has invalid key:" + temStrSheet_TowerData.TowerId + Environment.NewLine + Environment.NewLine);
				return;
			}
			mTowerDataDictionary[temStrSheet_TowerData.TowerId].FirstRewardDispName = temStrSheet_TowerData.FirstRewardDispName;
			temStrSheet_TowerData.RepeatRewardDispName = GetNodeFieldValue(node, "repeatRewardDispName");

			if (!mTowerDataDictionary.ContainsKey(temStrSheet_TowerData.TowerId))
			{
				ExceptionLog.LogString("[StrSheet_TowerData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("towerId has invalid key:" + temStrSheet_TowerData.TowerId + Environment.NewLine + Environment.NewLine);
				return;
			}
			mTowerDataDictionary[temStrSheet_TowerData.TowerId].RepeatRewardDispName = temStrSheet_TowerData.RepeatRewardDispName;

			// A repeated towerId is logged, yet the tower's fields above have already been
			// overwritten by this later row.
			if (mStrSheet_TowerDataDictionary.ContainsKey(temStrSheet_TowerData.TowerId))
			{
				ExceptionLog.LogString("[StrSheet_TowerData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("towerId has duplicated key:" + temStrSheet_TowerData.TowerId + Environment.NewLine + Environment.NewLine);
			}
			mStrSheet_TowerDataDictionary.AddVal(temStrSheet_TowerData.TowerId, temStrSheet_TowerData);
		}
		catch (System.Exception e)
		{
			ExceptionLog.Log(e);
		}
	}

	/// <summary>
	/// Returns null both for unknown towerIds and for rows rejected because their tower was
	/// missing.
	/// </summary>
	public DataSheet.StrSheet_TowerData GetStrSheet_TowerData(int towerId)
	{
 	    DataSheet.StrSheet_TowerData data = null;
        mStrSheet_TowerDataDictionary.TryGetValue(towerId, out data);
	    return data;
	}

	/// <summary>
	/// The fallback is a new empty record that is not stored.
	/// </summary>
	public DataSheet.StrSheet_TowerData GetStrSheet_TowerDataOrNotNull(int towerId)
	{
 	    return GetStrSheet_TowerData(towerId) ?? new DataSheet.StrSheet_TowerData();
	}

    /// <summary>
    /// Live reference to the string rows, separate from the tower records they were copied into.
    /// </summary>
    public Dictionary<int, DataSheet.StrSheet_TowerData> GetStrSheet_TowerDataDictionary()
    {
        return this.mStrSheet_TowerDataDictionary;
    }

	/// <summary>
	/// Same row pattern as ParseMapEnemy, keyed by towerEnemyId; TowerId is stored without checking
	/// that the tower exists.
	/// </summary>
	public void ParseTowerEnemy(XmlNode node)
	{
		if(node==null||node.Name != "TowerEnemy")
			return;

		try
		{
			//
			// stringKey check ==============================================!!!
			string stringKey = GetNodeFieldValue(node, "towerEnemyId");
			if("towerEnemyId".Length>0&&stringKey.Length<1)
				return;

			//
			// TowerEnemy 
			//
			DataSheet.TowerEnemy temTowerEnemy = new DataSheet.TowerEnemy();
			temTowerEnemy.TowerEnemyId = GetNodeFieldValue(node, "towerEnemyId").ToInt32(0);
			temTowerEnemy.TowerId = GetNodeFieldValue(node, "towerId").ToInt32(0);

			// Case-insensitive like ParseMapEnemy: "E_Stage3" sets E_STAGE3, and an unknown
			// non-empty value is logged with the TowerEnemy prefix.
			switch(GetNodeFieldValue(node, "stage").ToUpper()){
			case "E_STAGE1":
				temTowerEnemy.Stage = DataSheet.E_STAGE.E_STAGE1;
				break;
			case "E_STAGE2":
				temTowerEnemy.Stage = DataSheet.E_STAGE.E_STAGE2;
				break;
			case "E_STAGE3":
				temTowerEnemy.Stage = DataSheet.E_STAGE.E_STAGE3;
				break;
			default:
	            if (GetNodeFieldValue(node, "stage").Length > 0)
				ExceptionLog.LogString("TowerEnemy invalid colType: E_STAGE : " + GetNodeFieldValue(node, "stage") + System.Environment.NewLine);
				break;
			}

			temTowerEnemy.Pos = GetNodeFieldValue(node, "pos").ToInt32(0);
			temTowerEnemy.HeroTemplateId = GetNodeFieldValue(node, "heroTemplateId").ToInt32(0);
			temTowerEnemy.Exp = GetNodeFieldValue(node, "exp").ToInt32(0);

			// Same five boss kinds as map enemies; an empty bossType is skipped without logging.
			switch(GetNodeFieldValue(node, "bossType").ToUpper()){
			case "NORMAL_HERO":
				temTowerEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.NORMAL_HERO;
				break;
			case "FIELD_BOSS":
				temTowerEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.FIELD_BOSS;
				break;
			case "WORLD_BOSS":
				temTowerEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.WORLD_BOSS;
				break;
			case "MID_FIELD_BOSS":
				temTowerEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.MID_FIELD_BOSS;
				break;
			case "BOUNTY_BOSS":
				temTowerEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.BOUNTY_BOSS;
				break;
			default:
	            if (GetNodeFieldValue(node, "bossType").Length > 0)
				ExceptionLog.LogString("TowerEnemy invalid colType: E_NORMAL_OR_BOSS : " + GetNodeFieldValue(node, "bossType") + System.Environment.NewLine);
				break;
			}

			temTowerEnemy.SkillTemplateId1 = GetNodeFieldValue(node, "skillTemplateId1").ToInt32(0);
			temTowerEnemy.SkillTemplateId2 = GetNodeFieldValue(node, "skillTemplateId2").ToInt32(0);
			temTowerEnemy.SkillTemplateId3 = GetNodeFieldValue(node, "skillTemplateId3").ToInt32(0);
			temTowerEnemy.PassiveSkillTemplateId1 = GetNodeFieldValue(node, "passiveSkillTemplateId1").ToInt32(0);
			temTowerEnemy.PassiveSkillTemplateId2 = GetNodeFieldValue(node, "passiveSkillTemplateId2").ToInt32(0);
			// Level passes 1 and stats pass -1, matching the map enemy columns so both enemy kinds
			// are read alike.
			temTowerEnemy.Level = GetNodeFieldValue(node, "level").ToInt32(1);
			temTowerEnemy.Hp = GetNodeFieldValue(node, "hp").ToInt32(-1);
			temTowerEnemy.Speed = GetNodeFieldValue(node, "speed").ToInt32(-1);
			temTowerEnemy.Attack = GetNodeFieldValue(node, "attack").ToInt32(-1);
			temTowerEnemy.Defence = GetNodeFieldValue(node, "defence").ToInt32(-1);
			temTowerEnemy.DoubleAttack = GetNodeFieldValue(node, "doubleAttack").ToInt32(-1);
			temTowerEnemy.Counter = GetNodeFieldValue(node, "counter").ToInt32(-1);
			temTowerEnemy.Critical = GetNodeFieldValue(node, "critical").ToInt32(-1);
			temTowerEnemy.Evade = GetNodeFieldValue(node, "evade").ToInt32(-1);
			temTowerEnemy.Concentration = GetNodeFieldValue(node, "concentration").ToInt32(-1);

			// Duplicate towerEnemyId rows are logged and still passed to AddVal.
			if (mTowerEnemyDictionary.ContainsKey(temTowerEnemy.TowerEnemyId))
			{
				ExceptionLog.LogString("[TowerEnemy] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("towerEnemyId has duplicated key:" + temTowerEnemy.TowerEnemyId + Environment.NewLine + Environment.NewLine);
			}
			mTowerEnemyDictionary.AddVal(temTowerEnemy.TowerEnemyId, temTowerEnemy);
		}
		catch (System.Exception e)
		{
			ExceptionLog.Log(e);
		}
	}

	/// <summary>
	/// Null when towerEnemyId is absent.
	/// </summary>
	public DataSheet.TowerEnemy GetTowerEnemy(int towerEnemyId)
	{
 	    DataSheet.TowerEnemy data = null;
        mTowerEnemyDictionary.TryGetValue(towerEnemyId, out data);
	    return data;
	}

	/// <summary>
	/// Returns an unstored empty TowerEnemy on a miss.
	/// </summary>
	public DataSheet.TowerEnemy GetTowerEnemyOrNotNull(int towerEnemyId)
	{
 	    return GetTowerEnemy(towerEnemyId) ?? new DataSheet.TowerEnemy();
	}

    /// <summary>
    /// Returns the live dictionary, not a copy.
    /// </summary>
    public Dictionary<int, DataSheet.TowerEnemy> GetTowerEnemyDictionary()
    {
        return this.mTowerEnemyDictionary;
    }


}
