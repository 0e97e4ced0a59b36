/*
 * Turns XML rows into in-memory records for two dungeon kinds, gold and hero piece, and keeps them
 * in dictionaries keyed by integer id. Each Parse method takes one row node, skips it if the
 * element name is wrong or its key column is empty, copies each column into a new record, and
 * stores the record under its id. Text columns that name enum members go through switches, and any
 * value that is not recognised is logged. The StrSheet parsers look up the main dungeon
 * dictionaries and rename entries there, so the main dungeon rows must be parsed first. Lookup
 * methods return the stored record, null, a throwaway empty record, or the live dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public partial class DataSheet : SingletonFactory<DataSheet> {
	#region GoldDungeon
	/// <summary>
	/// Reads one GoldDungeon row into a new record and stores it under its goldDungeonId. Each
	/// column is read by name through GetNodeFieldValue, with an empty string as its fallback.
	/// Numbers pass through ExtensionHelper.ToInt32, and enum columns go through the switches
	/// below. The record is built first and stored last, so a row that throws partway through never
	/// reaches the dictionary.
	/// </summary>
	public void ParseGoldDungeon(XmlNode node)
	{
		// A null node or a node for another sheet returns at once, with nothing logged. This lets
		// a caller pass every node to this method and let the name test pick out the right rows.
		if (node == null || node.Name != "GoldDungeon")
		{
			return;
		}
		// Any exception from reading or converting a column lands in the catch at the end, which
		// logs it and drops only this row. Parsing of the rows that follow is not affected.
		try
		{
		    //Key Validation
		    string tGoldDungeonIdString = GetNodeFieldValue(node, "goldDungeonId", string.Empty);
		    // The literal on the left is never empty, so the test depends only on the key text. A
		    // row with an empty goldDungeonId is skipped without any log, which lets blank
		    // spreadsheet lines pass through quietly.
		    if ("goldDungeonId".Length > 0 && tGoldDungeonIdString.Length < 1)
		    {
		        return;
		    }
		    
		    DataSheet.GoldDungeon tGoldDungeon = new DataSheet.GoldDungeon();

		    // The key text is read a second time here and converted to the integer that later
		    // serves as the dictionary key.
		    tGoldDungeon.GoldDungeonId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "goldDungeonId", string.Empty), 0);
        
		    // The text is upper-cased before matching, so "e_gold_dungeon_03" and
		    // "E_Gold_Dungeon_03" both map to E_GOLD_DUNGEON_03. Only the eight exact member names
		    // are accepted.
		    switch (GetNodeFieldValue(node, "goldDungeonType", string.Empty).ToUpper())
		    {
			    case "E_GOLD_DUNGEON_01":
				    tGoldDungeon.GoldDungeonType = DataSheet.E_GOLD_DUNGEON.E_GOLD_DUNGEON_01;
				    break;
			    case "E_GOLD_DUNGEON_02":
				    tGoldDungeon.GoldDungeonType = DataSheet.E_GOLD_DUNGEON.E_GOLD_DUNGEON_02;
				    break;
			    case "E_GOLD_DUNGEON_03":
				    tGoldDungeon.GoldDungeonType = DataSheet.E_GOLD_DUNGEON.E_GOLD_DUNGEON_03;
				    break;
			    case "E_GOLD_DUNGEON_04":
				    tGoldDungeon.GoldDungeonType = DataSheet.E_GOLD_DUNGEON.E_GOLD_DUNGEON_04;
				    break;
			    case "E_GOLD_DUNGEON_05":
				    tGoldDungeon.GoldDungeonType = DataSheet.E_GOLD_DUNGEON.E_GOLD_DUNGEON_05;
				    break;
			    case "E_GOLD_DUNGEON_06":
				    tGoldDungeon.GoldDungeonType = DataSheet.E_GOLD_DUNGEON.E_GOLD_DUNGEON_06;
				    break;
			    case "E_GOLD_DUNGEON_07":
				    tGoldDungeon.GoldDungeonType = DataSheet.E_GOLD_DUNGEON.E_GOLD_DUNGEON_07;
				    break;
			    case "E_GOLD_DUNGEON_08":
				    tGoldDungeon.GoldDungeonType = DataSheet.E_GOLD_DUNGEON.E_GOLD_DUNGEON_08;
				    break;
			    // When the text is not a known name, GoldDungeonType keeps the value it had after
			    // construction. An empty cell takes this same path without a log. A non-empty
			    // unknown value such as "E_GOLD_DUNGEON_09" is written to the log, and parsing
			    // goes on.
			    default:
				    if (GetNodeFieldValue(node, "goldDungeonType", string.Empty).Length > 0)
				    {
					    ExceptionLog.LogString("GoldDungeon invalid colType: E_GOLD_DUNGEON : " +  GetNodeFieldValue(node, "goldDungeonType", string.Empty) + Environment.NewLine);
				    }
				    break;
		    }
		    
		    tGoldDungeon.GoldDunName = GetNodeFieldValue(node, "goldDunName", string.Empty);

		    // NeedStamina is given 2 as its ToInt32 fallback, unlike the 0 given to most integer
		    // columns in this method.
		    tGoldDungeon.NeedStamina = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "needStamina", string.Empty), 2);

		    // The mapPrefabList column is read as a list of strings by
		    // GetStringListNodeFieldValue. No other column in this method is read that way.
		    tGoldDungeon.MapPrefabList = GetStringListNodeFieldValue(node, "mapPrefabList");
        
		    // BGM names are matched after upper-casing, in the same way as the dungeon type. The
		    // same fourteen names are accepted by the HeroPieceDungeon parser further down.
		    switch (GetNodeFieldValue(node, "bgmType", string.Empty).ToUpper())
		    {
			    case "NONE":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.NONE;
				    break;
			    case "NOT_CHANGE_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.NOT_CHANGE_BGM;
				    break;
			    case "BATTLE_DARK_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.BATTLE_DARK_BGM;
				    break;
			    case "BATTLE_LIGHT_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.BATTLE_LIGHT_BGM;
				    break;
			    case "WORLD_BOSS_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.WORLD_BOSS_BGM;
				    break;
			    case "INTRO_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.INTRO_BGM;
				    break;
			    case "LOBBY_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.LOBBY_BGM;
				    break;
			    case "BATTLE_WIN_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.BATTLE_WIN_BGM;
				    break;
			    case "BATTLE_LOSE_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.BATTLE_LOSE_BGM;
				    break;
			    case "BATTLE_RESULT_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.BATTLE_RESULT_BGM;
				    break;
			    case "HERO_SUMMON_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.HERO_SUMMON_BGM;
				    break;
			    case "TOWER_BATTLE_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.TOWER_BATTLE_BGM;
				    break;
			    case "PVP_BATTLE_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.PVP_BATTLE_BGM;
				    break;
			    case "GOLD_DUNGEON_BGM":
				    tGoldDungeon.BgmType = DataSheet.E_BGM_TYPE.GOLD_DUNGEON_BGM;
				    break;
			    // An unrecognised BGM name is logged and leaves BgmType unchanged. An empty cell
			    // leaves it unchanged with no log.
			    default:
				    if (GetNodeFieldValue(node, "bgmType", string.Empty).Length > 0)
				    {
					    ExceptionLog.LogString("GoldDungeon invalid colType: E_BGM_TYPE : " +  GetNodeFieldValue(node, "bgmType", string.Empty) + Environment.NewLine);
				    }
				    break;
		    }
		    
		    // The three stage enemy columns are kept as raw strings. They are not parsed or
		    // checked against the enemy dictionaries here.
		    tGoldDungeon.Stage1Enemy = GetNodeFieldValue(node, "stage1Enemy", string.Empty);

		    tGoldDungeon.Stage2Enemy = GetNodeFieldValue(node, "stage2Enemy", string.Empty);

		    tGoldDungeon.Stage3Enemy = GetNodeFieldValue(node, "stage3Enemy", string.Empty);

		    // The experience and money columns come in min and max pairs, each converted on its
		    // own with a fallback of 0. Nothing here checks that a min is not greater than its
		    // max.
		    tGoldDungeon.HeroExpMin = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroExpMin", string.Empty), 0);

		    tGoldDungeon.HeroExpMax = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroExpMax", string.Empty), 0);

		    tGoldDungeon.UserExpMin = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "userExpMin", string.Empty), 0);

		    tGoldDungeon.UserExpMax = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "userExpMax", string.Empty), 0);

		    tGoldDungeon.MoneyMin = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "moneyMin", string.Empty), 0);

		    tGoldDungeon.MoneyMax = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "moneyMax", string.Empty), 0);

		    tGoldDungeon.DropBoxId1 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "dropBoxId1", string.Empty), 0);

		    // TimeoutSecond is given -1 as its fallback, which sets it apart from the 0 fallback
		    // used by the reward columns.
		    tGoldDungeon.TimeoutSecond = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "timeoutSecond", string.Empty), -1);

		    // A duplicate id writes two log lines but does not stop the row. For example, a second
		    // row with goldDungeonId 5 logs both lines and then still reaches AddVal with key 5.
		    // What happens to the earlier entry is then up to AddVal.
		    if(mGoldDungeonDictionary.ContainsKey(tGoldDungeon.GoldDungeonId))
		    {
			    ExceptionLog.LogString("[GoldDungeon] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine) ;
			    ExceptionLog.LogString("goldDungeonId has duplicated key:" + tGoldDungeon.GoldDungeonId + Environment.NewLine + Environment.NewLine );

		    }
		    // The record is stored only after every column has been read. A partly built record is
		    // therefore never visible through the lookups.
		    mGoldDungeonDictionary.AddVal(tGoldDungeon.GoldDungeonId, tGoldDungeon);

		}
		catch(Exception ex)
		{
			// The exception is logged and swallowed, so the caller gets no signal that this row
			// was dropped.
			ExceptionLog.Log(ex);
		}
	}

	/// <summary>
	/// TryGetValue leaves the local variable null on a miss, so a missing id returns null and does
	/// not throw.
	/// </summary>
	public DataSheet.GoldDungeon GetGoldDungeon(int goldDungeonId)
	{
		DataSheet.GoldDungeon tGoldDungeon = null;
		mGoldDungeonDictionary.TryGetValue(goldDungeonId, out tGoldDungeon);
		return tGoldDungeon;
	}
	
	/// <summary>
	/// On a miss this returns a new, default GoldDungeon that is not added to the dictionary.
	/// Changes a caller makes to it are lost, and a second call for the same missing id returns a
	/// different object.
	/// </summary>
	public DataSheet.GoldDungeon GetGoldDungeonOrNotNull(int goldDungeonId)
	{
		return GetGoldDungeon(goldDungeonId) ?? new DataSheet.GoldDungeon();
	}
	/// <summary>
	/// Returns the live dictionary itself, so any change a caller makes to it also changes what the
	/// other GoldDungeon lookups return.
	/// </summary>
	public Dictionary< int, DataSheet.GoldDungeon> GetGoldDungeonDictionary()
	{
		return mGoldDungeonDictionary;
	}
	#endregion

	#region StrSheet_GoldDungeon
	/// <summary>
	/// Reads a localized name row and copies its name onto the GoldDungeon entry that is already
	/// stored, then keeps the string row in its own dictionary. It depends on ParseGoldDungeon
	/// having already run for the same id.
	/// </summary>
	public void ParseStrSheet_GoldDungeon(XmlNode node)
	{
		if (node == null || node.Name != "StrSheet_GoldDungeon")
		{
			return;
		}
		try
		{
		    //Key Validation
		    string tGoldDungeonIdString = GetNodeFieldValue(node, "goldDungeonId", string.Empty);
		    // As with the main sheet, a row with an empty goldDungeonId is skipped without a log.
		    if ("goldDungeonId".Length > 0 && tGoldDungeonIdString.Length < 1)
		    {
		        return;
		    }
		    
		    DataSheet.StrSheet_GoldDungeon tStrSheet_GoldDungeon = new DataSheet.StrSheet_GoldDungeon();

		    tStrSheet_GoldDungeon.GoldDungeonId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "goldDungeonId", string.Empty), 0);
        
		    tStrSheet_GoldDungeon.GoldDunName = GetNodeFieldValue(node, "goldDunName", string.Empty);

		    // A name row whose id has no GoldDungeon entry is logged and dropped. Neither
		    // dictionary changes. For example, a row with goldDungeonId 7 that is parsed before,
		    // or without, GoldDungeon row 7 ends here.
		    if(!mGoldDungeonDictionary.ContainsKey(tStrSheet_GoldDungeon.GoldDungeonId))
		    {
			    ExceptionLog.LogString("[StrSheet_GoldDungeon] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine) ;
			    ExceptionLog.LogString("goldDungeonId has invalid key:"
			                      + tStrSheet_GoldDungeon.GoldDungeonId + Environment.NewLine + Environment.NewLine );
			    return;
		    }
		    // The name is written onto the stored GoldDungeon before the duplicate check below. So
		    // if two name rows share an id, the one parsed last sets the name that GetGoldDungeon
		    // returns.
		    mGoldDungeonDictionary[tStrSheet_GoldDungeon.GoldDungeonId].GoldDunName = tStrSheet_GoldDungeon.GoldDunName;

		    // This duplicate check covers only the string dictionary. The name has already been
		    // copied onto the main record whether or not the row is a duplicate.
		    if(mStrSheet_GoldDungeonDictionary.ContainsKey(tStrSheet_GoldDungeon.GoldDungeonId))
		    {
			    ExceptionLog.LogString("[StrSheet_GoldDungeon] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine) ;
			    ExceptionLog.LogString("goldDungeonId has duplicated key:"
			                      + tStrSheet_GoldDungeon.GoldDungeonId + Environment.NewLine + Environment.NewLine );

		    }
		    // The string row is stored even when the duplicate log above was written, just as in
		    // the main sheet parser.
		    mStrSheet_GoldDungeonDictionary.AddVal(tStrSheet_GoldDungeon.GoldDungeonId, tStrSheet_GoldDungeon);

		}
		catch(Exception ex)
		{
			// Exceptions here are logged and swallowed, just as in ParseGoldDungeon.
			ExceptionLog.Log(ex);
		}
	}

	/// <summary>
	/// Returns null when no name row with this id was stored.
	/// </summary>
	public DataSheet.StrSheet_GoldDungeon GetStrSheet_GoldDungeon(int goldDungeonId)
	{
		DataSheet.StrSheet_GoldDungeon tStrSheet_GoldDungeon = null;
		mStrSheet_GoldDungeonDictionary.TryGetValue(goldDungeonId, out tStrSheet_GoldDungeon);
		return tStrSheet_GoldDungeon;
	}
	
	/// <summary>
	/// On a miss this returns a fresh default record that is not added to the dictionary.
	/// </summary>
	public DataSheet.StrSheet_GoldDungeon GetStrSheet_GoldDungeonOrNotNull(int goldDungeonId)
	{
		return GetStrSheet_GoldDungeon(goldDungeonId) ?? new DataSheet.StrSheet_GoldDungeon();
	}
	/// <summary>
	/// Returns the live dictionary of localized name rows, not a copy.
	/// </summary>
	public Dictionary< int, DataSheet.StrSheet_GoldDungeon> GetStrSheet_GoldDungeonDictionary()
	{
		return mStrSheet_GoldDungeonDictionary;
	}
	#endregion

	#region GoldDungeonEnemy
	/// <summary>
	/// Reads one enemy row for a gold dungeon, keyed by enemyId, into the enemy dictionary. Its
	/// structure is the same as ParseGoldDungeon: a name check, a key check, reading the columns, a
	/// duplicate log, and then AddVal.
	/// </summary>
	public void ParseGoldDungeonEnemy(XmlNode node)
	{
		if (node == null || node.Name != "GoldDungeonEnemy")
		{
			return;
		}
		try
		{
		    //Key Validation
		    string tEnemyIdString = GetNodeFieldValue(node, "enemyId", string.Empty);
		    if ("enemyId".Length > 0 && tEnemyIdString.Length < 1)
		    {
		        return;
		    }
		    
		    DataSheet.GoldDungeonEnemy tGoldDungeonEnemy = new DataSheet.GoldDungeonEnemy();

		    tGoldDungeonEnemy.EnemyId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enemyId", string.Empty), 0);

		    // GoldDungeonId links the enemy to a dungeon, but it is not checked against
		    // mGoldDungeonDictionary. An enemy row can therefore name a dungeon id that does not
		    // exist.
		    tGoldDungeonEnemy.GoldDungeonId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "goldDungeonId", string.Empty), 0);
        
		    // Only E_STAGE1, E_STAGE2 and E_STAGE3 are accepted, in any letter case. Any other
		    // non-empty text is logged and leaves Stage unchanged.
		    switch (GetNodeFieldValue(node, "stage", string.Empty).ToUpper())
		    {
			    case "E_STAGE1":
				    tGoldDungeonEnemy.Stage = DataSheet.E_STAGE.E_STAGE1;
				    break;
			    case "E_STAGE2":
				    tGoldDungeonEnemy.Stage = DataSheet.E_STAGE.E_STAGE2;
				    break;
			    case "E_STAGE3":
				    tGoldDungeonEnemy.Stage = DataSheet.E_STAGE.E_STAGE3;
				    break;
			    default:
				    if (GetNodeFieldValue(node, "stage", string.Empty).Length > 0)
				    {
					    ExceptionLog.LogString("GoldDungeonEnemy invalid colType: E_STAGE : " +  GetNodeFieldValue(node, "stage", string.Empty) + Environment.NewLine);
				    }
				    break;
		    }
		    
		    // Pos is read as a plain integer with a 0 fallback. No range check is made here.
		    tGoldDungeonEnemy.Pos = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "pos", string.Empty), 0);

		    tGoldDungeonEnemy.HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroTemplateId", string.Empty), 0);

		    tGoldDungeonEnemy.Exp = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "exp", string.Empty), 0);
        
		    // The boss type accepts five names after upper-casing. An unknown non-empty name is
		    // logged, and BossType keeps the value it had after construction.
		    switch (GetNodeFieldValue(node, "bossType", string.Empty).ToUpper())
		    {
			    case "NORMAL_HERO":
				    tGoldDungeonEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.NORMAL_HERO;
				    break;
			    case "FIELD_BOSS":
				    tGoldDungeonEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.FIELD_BOSS;
				    break;
			    case "WORLD_BOSS":
				    tGoldDungeonEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.WORLD_BOSS;
				    break;
			    case "MID_FIELD_BOSS":
				    tGoldDungeonEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.MID_FIELD_BOSS;
				    break;
			    case "BOUNTY_BOSS":
				    tGoldDungeonEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.BOUNTY_BOSS;
				    break;
			    default:
				    if (GetNodeFieldValue(node, "bossType", string.Empty).Length > 0)
				    {
					    ExceptionLog.LogString("GoldDungeonEnemy invalid colType: E_NORMAL_OR_BOSS : " +  GetNodeFieldValue(node, "bossType", string.Empty) + Environment.NewLine);
				    }
				    break;
		    }
		    
		    // Skill ids default to 0 in the same way as the other id columns.
		    tGoldDungeonEnemy.SkillTemplateId1 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId1", string.Empty), 0);

		    tGoldDungeonEnemy.SkillTemplateId2 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId2", string.Empty), 0);

		    tGoldDungeonEnemy.SkillTemplateId3 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId3", string.Empty), 0);

		    tGoldDungeonEnemy.PassiveSkillTemplateId1 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "passiveSkillTemplateId1", string.Empty), 0);

		    tGoldDungeonEnemy.PassiveSkillTemplateId2 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "passiveSkillTemplateId2", string.Empty), 0);

		    // Level is given 1 as its fallback, not 0.
		    tGoldDungeonEnemy.Level = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "level", string.Empty), 1);

		    // The stat columns from hp to concentration are each given -1 as their fallback. This
		    // differs from the 0 used for the id and exp columns above.
		    tGoldDungeonEnemy.Hp = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hp", string.Empty), -1);

		    tGoldDungeonEnemy.Speed = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "speed", string.Empty), -1);

		    tGoldDungeonEnemy.Attack = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "attack", string.Empty), -1);

		    tGoldDungeonEnemy.Defence = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "defence", string.Empty), -1);

		    tGoldDungeonEnemy.DoubleAttack = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "doubleAttack", string.Empty), -1);

		    tGoldDungeonEnemy.Counter = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "counter", string.Empty), -1);

		    tGoldDungeonEnemy.Critical = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "critical", string.Empty), -1);

		    tGoldDungeonEnemy.Evade = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "evade", string.Empty), -1);

		    tGoldDungeonEnemy.Concentration = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "concentration", string.Empty), -1);

		    // A duplicate enemyId is logged but still passed to AddVal, just as in
		    // ParseGoldDungeon.
		    if(mGoldDungeonEnemyDictionary.ContainsKey(tGoldDungeonEnemy.EnemyId))
		    {
			    ExceptionLog.LogString("[GoldDungeonEnemy] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine) ;
			    ExceptionLog.LogString("enemyId has duplicated key:" + tGoldDungeonEnemy.EnemyId + Environment.NewLine + Environment.NewLine );

		    }
		    // The enemy is stored under enemyId alone, so the same enemyId used in two different
		    // dungeons counts as a duplicate.
		    mGoldDungeonEnemyDictionary.AddVal(tGoldDungeonEnemy.EnemyId, tGoldDungeonEnemy);

		}
		catch(Exception ex)
		{
			// A failure in any column drops this enemy row after logging, and the rows that follow
			// are still parsed.
			ExceptionLog.Log(ex);
		}
	}

	/// <summary>
	/// Looks up by enemyId. A missing id leaves the local variable null and returns null.
	/// </summary>
	public DataSheet.GoldDungeonEnemy GetGoldDungeonEnemy(int enemyId)
	{
		DataSheet.GoldDungeonEnemy tGoldDungeonEnemy = null;
		mGoldDungeonEnemyDictionary.TryGetValue(enemyId, out tGoldDungeonEnemy);
		return tGoldDungeonEnemy;
	}
	
	/// <summary>
	/// On a miss this returns a new default enemy that is not stored, so edits to it are lost.
	/// </summary>
	public DataSheet.GoldDungeonEnemy GetGoldDungeonEnemyOrNotNull(int enemyId)
	{
		return GetGoldDungeonEnemy(enemyId) ?? new DataSheet.GoldDungeonEnemy();
	}
	/// <summary>
	/// Returns the live enemy dictionary. A caller that wants the enemies of one dungeon has to
	/// filter it by GoldDungeonId.
	/// </summary>
	public Dictionary< int, DataSheet.GoldDungeonEnemy> GetGoldDungeonEnemyDictionary()
	{
		return mGoldDungeonEnemyDictionary;
	}
	#endregion

	#region HeroPieceDungeon
	/// <summary>
	/// Reads one HeroPieceDungeon row into a record stored under heroPieceDungeonId. The column
	/// handling matches ParseGoldDungeon, except that a group id and a ticket cost are read and
	/// there is no dungeon type column.
	/// </summary>
	public void ParseHeroPieceDungeon(XmlNode node)
	{
		if (node == null || node.Name != "HeroPieceDungeon")
		{
			return;
		}
		try
		{
		    //Key Validation
		    string tHeroPieceDungeonIdString = GetNodeFieldValue(node, "heroPieceDungeonId", string.Empty);
		    // Only the key text decides here, because the literal on the left is never empty. A
		    // row with an empty key is skipped without a log.
		    if ("heroPieceDungeonId".Length > 0 && tHeroPieceDungeonIdString.Length < 1)
		    {
		        return;
		    }
		    
		    DataSheet.HeroPieceDungeon tHeroPieceDungeon = new DataSheet.HeroPieceDungeon();

		    tHeroPieceDungeon.HeroPieceDungeonId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroPieceDungeonId", string.Empty), 0);

		    // heroPieceDungeonGroupId is stored as read, with a 0 fallback. It is not checked
		    // against any other dictionary here.
		    tHeroPieceDungeon.HeroPieceDungeonGroupId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroPieceDungeonGroupId", string.Empty), 0);
        
		    tHeroPieceDungeon.HeroPieceDunName = GetNodeFieldValue(node, "heroPieceDunName", string.Empty);

		    // NeedTicket is given 1 as its ToInt32 fallback.
		    tHeroPieceDungeon.NeedTicket = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "needTicket", string.Empty), 1);

		    // The map prefab list is read in the same way as for gold dungeons.
		    tHeroPieceDungeon.MapPrefabList = GetStringListNodeFieldValue(node, "mapPrefabList");
        
		    // This BGM switch accepts the same names as the one in ParseGoldDungeon, so a name
		    // added to one should also be added to the other.
		    switch (GetNodeFieldValue(node, "bgmType", string.Empty).ToUpper())
		    {
			    case "NONE":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.NONE;
				    break;
			    case "NOT_CHANGE_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.NOT_CHANGE_BGM;
				    break;
			    case "BATTLE_DARK_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.BATTLE_DARK_BGM;
				    break;
			    case "BATTLE_LIGHT_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.BATTLE_LIGHT_BGM;
				    break;
			    case "WORLD_BOSS_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.WORLD_BOSS_BGM;
				    break;
			    case "INTRO_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.INTRO_BGM;
				    break;
			    case "LOBBY_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.LOBBY_BGM;
				    break;
			    case "BATTLE_WIN_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.BATTLE_WIN_BGM;
				    break;
			    case "BATTLE_LOSE_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.BATTLE_LOSE_BGM;
				    break;
			    case "BATTLE_RESULT_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.BATTLE_RESULT_BGM;
				    break;
			    case "HERO_SUMMON_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.HERO_SUMMON_BGM;
				    break;
			    case "TOWER_BATTLE_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.TOWER_BATTLE_BGM;
				    break;
			    case "PVP_BATTLE_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.PVP_BATTLE_BGM;
				    break;
			    case "GOLD_DUNGEON_BGM":
				    tHeroPieceDungeon.BgmType = DataSheet.E_BGM_TYPE.GOLD_DUNGEON_BGM;
				    break;
			    // An unknown non-empty BGM name is logged under the HeroPieceDungeon tag, and
			    // BgmType is left unchanged.
			    default:
				    if (GetNodeFieldValue(node, "bgmType", string.Empty).Length > 0)
				    {
					    ExceptionLog.LogString("HeroPieceDungeon invalid colType: E_BGM_TYPE : " +  GetNodeFieldValue(node, "bgmType", string.Empty) + Environment.NewLine);
				    }
				    break;
		    }
		    
		    // The stage enemy columns are stored as raw strings, with no lookup.
		    tHeroPieceDungeon.Stage1Enemy = GetNodeFieldValue(node, "stage1Enemy", string.Empty);

		    tHeroPieceDungeon.Stage2Enemy = GetNodeFieldValue(node, "stage2Enemy", string.Empty);

		    tHeroPieceDungeon.Stage3Enemy = GetNodeFieldValue(node, "stage3Enemy", string.Empty);

		    // The min and max reward pairs use 0 as their fallback, and no ordering check is made
		    // between them.
		    tHeroPieceDungeon.HeroExpMin = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroExpMin", string.Empty), 0);

		    tHeroPieceDungeon.HeroExpMax = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroExpMax", string.Empty), 0);

		    tHeroPieceDungeon.UserExpMin = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "userExpMin", string.Empty), 0);

		    tHeroPieceDungeon.UserExpMax = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "userExpMax", string.Empty), 0);

		    tHeroPieceDungeon.MoneyMin = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "moneyMin", string.Empty), 0);

		    tHeroPieceDungeon.MoneyMax = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "moneyMax", string.Empty), 0);

		    tHeroPieceDungeon.DropBoxId1 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "dropBoxId1", string.Empty), 0);

		    // TimeoutSecond is given -1 as its fallback, as it is for gold dungeons.
		    tHeroPieceDungeon.TimeoutSecond = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "timeoutSecond", string.Empty), -1);

		    // A duplicate heroPieceDungeonId is logged, and the row still goes on to AddVal.
		    if(mHeroPieceDungeonDictionary.ContainsKey(tHeroPieceDungeon.HeroPieceDungeonId))
		    {
			    ExceptionLog.LogString("[HeroPieceDungeon] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine) ;
			    ExceptionLog.LogString("heroPieceDungeonId has duplicated key:" + tHeroPieceDungeon.HeroPieceDungeonId + Environment.NewLine + Environment.NewLine );

		    }
		    // The record is stored only after every column has been read without an exception.
		    mHeroPieceDungeonDictionary.AddVal(tHeroPieceDungeon.HeroPieceDungeonId, tHeroPieceDungeon);

		}
		catch(Exception ex)
		{
			// The exception is logged and the row is dropped, and the caller is not told.
			ExceptionLog.Log(ex);
		}
	}

	/// <summary>
	/// Returns null when the id was never stored.
	/// </summary>
	public DataSheet.HeroPieceDungeon GetHeroPieceDungeon(int heroPieceDungeonId)
	{
		DataSheet.HeroPieceDungeon tHeroPieceDungeon = null;
		mHeroPieceDungeonDictionary.TryGetValue(heroPieceDungeonId, out tHeroPieceDungeon);
		return tHeroPieceDungeon;
	}
	
	/// <summary>
	/// On a miss this returns a new default record that is not stored in the dictionary.
	/// </summary>
	public DataSheet.HeroPieceDungeon GetHeroPieceDungeonOrNotNull(int heroPieceDungeonId)
	{
		return GetHeroPieceDungeon(heroPieceDungeonId) ?? new DataSheet.HeroPieceDungeon();
	}
	/// <summary>
	/// Returns the live dictionary, which callers can change.
	/// </summary>
	public Dictionary< int, DataSheet.HeroPieceDungeon> GetHeroPieceDungeonDictionary()
	{
		return mHeroPieceDungeonDictionary;
	}
	#endregion

	#region StrSheet_HeroPieceDungeon
	/// <summary>
	/// Copies localized names onto HeroPieceDungeon entries that already exist.
	/// ParseHeroPieceDungeon must have stored the id first, or the row is rejected.
	/// </summary>
	public void ParseStrSheet_HeroPieceDungeon(XmlNode node)
	{
		if (node == null || node.Name != "StrSheet_HeroPieceDungeon")
		{
			return;
		}
		try
		{
		    //Key Validation
		    string tHeroPieceDungeonIdString = GetNodeFieldValue(node, "heroPieceDungeonId", string.Empty);
		    // A row with an empty heroPieceDungeonId is skipped without a log.
		    if ("heroPieceDungeonId".Length > 0 && tHeroPieceDungeonIdString.Length < 1)
		    {
		        return;
		    }
		    
		    DataSheet.StrSheet_HeroPieceDungeon tStrSheet_HeroPieceDungeon = new DataSheet.StrSheet_HeroPieceDungeon();

		    tStrSheet_HeroPieceDungeon.HeroPieceDungeonId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroPieceDungeonId", string.Empty), 0);
        
		    tStrSheet_HeroPieceDungeon.HeroPieceDunName = GetNodeFieldValue(node, "heroPieceDunName", string.Empty);

		    // A name row whose id has no HeroPieceDungeon entry is logged and dropped, and neither
		    // dictionary is changed.
		    if(!mHeroPieceDungeonDictionary.ContainsKey(tStrSheet_HeroPieceDungeon.HeroPieceDungeonId))
		    {
			    ExceptionLog.LogString("[StrSheet_HeroPieceDungeon] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine) ;
			    ExceptionLog.LogString("heroPieceDungeonId has invalid key:"
			                      + tStrSheet_HeroPieceDungeon.HeroPieceDungeonId + Environment.NewLine + Environment.NewLine );
			    return;
		    }
		    // The name is written onto the stored record before the duplicate check, so the last
		    // name row for an id sets the name that GetHeroPieceDungeon returns.
		    mHeroPieceDungeonDictionary[tStrSheet_HeroPieceDungeon.HeroPieceDungeonId].HeroPieceDunName = tStrSheet_HeroPieceDungeon.HeroPieceDunName;

		    // This check covers only the string dictionary, and the main record has already been
		    // renamed.
		    if(mStrSheet_HeroPieceDungeonDictionary.ContainsKey(tStrSheet_HeroPieceDungeon.HeroPieceDungeonId))
		    {
			    ExceptionLog.LogString("[StrSheet_HeroPieceDungeon] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine) ;
			    ExceptionLog.LogString("heroPieceDungeonId has duplicated key:"
			                      + tStrSheet_HeroPieceDungeon.HeroPieceDungeonId + Environment.NewLine + Environment.NewLine );

		    }
		    // The string row is stored even when it was logged as a duplicate.
		    mStrSheet_HeroPieceDungeonDictionary.AddVal(tStrSheet_HeroPieceDungeon.HeroPieceDungeonId, tStrSheet_HeroPieceDungeon);

		}
		catch(Exception ex)
		{
			// A failure here is logged, and the row is dropped.
			ExceptionLog.Log(ex);
		}
	}

	/// <summary>
	/// A miss returns null.
	/// </summary>
	public DataSheet.StrSheet_HeroPieceDungeon GetStrSheet_HeroPieceDungeon(int heroPieceDungeonId)
	{
		DataSheet.StrSheet_HeroPieceDungeon tStrSheet_HeroPieceDungeon = null;
		mStrSheet_HeroPieceDungeonDictionary.TryGetValue(heroPieceDungeonId, out tStrSheet_HeroPieceDungeon);
		return tStrSheet_HeroPieceDungeon;
	}
	
	/// <summary>
	/// A miss returns a new default record that is not stored.
	/// </summary>
	public DataSheet.StrSheet_HeroPieceDungeon GetStrSheet_HeroPieceDungeonOrNotNull(int heroPieceDungeonId)
	{
		return GetStrSheet_HeroPieceDungeon(heroPieceDungeonId) ?? new DataSheet.StrSheet_HeroPieceDungeon();
	}
	/// <summary>
	/// Returns the live dictionary of localized name rows.
	/// </summary>
	public Dictionary< int, DataSheet.StrSheet_HeroPieceDungeon> GetStrSheet_HeroPieceDungeonDictionary()
	{
		return mStrSheet_HeroPieceDungeonDictionary;
	}
	#endregion

	#region HeroPieceDungeonEnemy
	/// <summary>
	/// Reads one enemy row for a hero piece dungeon, keyed by enemyId. Its handling is the same as
	/// ParseGoldDungeonEnemy, except that it links to a heroPieceDungeonId.
	/// </summary>
	public void ParseHeroPieceDungeonEnemy(XmlNode node)
	{
		if (node == null || node.Name != "HeroPieceDungeonEnemy")
		{
			return;
		}
		try
		{
		    //Key Validation
		    string tEnemyIdString = GetNodeFieldValue(node, "enemyId", string.Empty);
		    if ("enemyId".Length > 0 && tEnemyIdString.Length < 1)
		    {
		        return;
		    }
		    
		    DataSheet.HeroPieceDungeonEnemy tHeroPieceDungeonEnemy = new DataSheet.HeroPieceDungeonEnemy();

		    tHeroPieceDungeonEnemy.EnemyId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enemyId", string.Empty), 0);

		    // The dungeon link is stored as read, with no check that the HeroPieceDungeon exists.
		    tHeroPieceDungeonEnemy.HeroPieceDungeonId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroPieceDungeonId", string.Empty), 0);
        
		    // The stage names are matched after upper-casing. An unknown non-empty value is
		    // logged, and Stage is left unchanged.
		    switch (GetNodeFieldValue(node, "stage", string.Empty).ToUpper())
		    {
			    case "E_STAGE1":
				    tHeroPieceDungeonEnemy.Stage = DataSheet.E_STAGE.E_STAGE1;
				    break;
			    case "E_STAGE2":
				    tHeroPieceDungeonEnemy.Stage = DataSheet.E_STAGE.E_STAGE2;
				    break;
			    case "E_STAGE3":
				    tHeroPieceDungeonEnemy.Stage = DataSheet.E_STAGE.E_STAGE3;
				    break;
			    default:
				    if (GetNodeFieldValue(node, "stage", string.Empty).Length > 0)
				    {
					    ExceptionLog.LogString("HeroPieceDungeonEnemy invalid colType: E_STAGE : " +  GetNodeFieldValue(node, "stage", string.Empty) + Environment.NewLine);
				    }
				    break;
		    }
		    
		    tHeroPieceDungeonEnemy.Pos = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "pos", string.Empty), 0);

		    tHeroPieceDungeonEnemy.HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroTemplateId", string.Empty), 0);

		    tHeroPieceDungeonEnemy.Exp = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "exp", string.Empty), 0);
        
		    // The boss type accepts the same five names as the gold dungeon enemy parser.
		    switch (GetNodeFieldValue(node, "bossType", string.Empty).ToUpper())
		    {
			    case "NORMAL_HERO":
				    tHeroPieceDungeonEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.NORMAL_HERO;
				    break;
			    case "FIELD_BOSS":
				    tHeroPieceDungeonEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.FIELD_BOSS;
				    break;
			    case "WORLD_BOSS":
				    tHeroPieceDungeonEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.WORLD_BOSS;
				    break;
			    case "MID_FIELD_BOSS":
				    tHeroPieceDungeonEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.MID_FIELD_BOSS;
				    break;
			    case "BOUNTY_BOSS":
				    tHeroPieceDungeonEnemy.BossType = DataSheet.E_NORMAL_OR_BOSS.BOUNTY_BOSS;
				    break;
			    default:
				    if (GetNodeFieldValue(node, "bossType", string.Empty).Length > 0)
				    {
					    ExceptionLog.LogString("HeroPieceDungeonEnemy invalid colType: E_NORMAL_OR_BOSS : " +  GetNodeFieldValue(node, "bossType", string.Empty) + Environment.NewLine);
				    }
				    break;
		    }
		    
		    tHeroPieceDungeonEnemy.SkillTemplateId1 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId1", string.Empty), 0);

		    tHeroPieceDungeonEnemy.SkillTemplateId2 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId2", string.Empty), 0);

		    tHeroPieceDungeonEnemy.SkillTemplateId3 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId3", string.Empty), 0);

		    tHeroPieceDungeonEnemy.PassiveSkillTemplateId1 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "passiveSkillTemplateId1", string.Empty), 0);

		    tHeroPieceDungeonEnemy.PassiveSkillTemplateId2 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "passiveSkillTemplateId2", string.Empty), 0);

		    // Level is given 1 as its fallback.
		    tHeroPieceDungeonEnemy.Level = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "level", string.Empty), 1);

		    // The stat columns are each given -1 as their fallback, as they are for gold dungeon
		    // enemies.
		    tHeroPieceDungeonEnemy.Hp = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hp", string.Empty), -1);

		    tHeroPieceDungeonEnemy.Speed = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "speed", string.Empty), -1);

		    tHeroPieceDungeonEnemy.Attack = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "attack", string.Empty), -1);

		    tHeroPieceDungeonEnemy.Defence = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "defence", string.Empty), -1);

		    tHeroPieceDungeonEnemy.DoubleAttack = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "doubleAttack", string.Empty), -1);

		    tHeroPieceDungeonEnemy.Counter = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "counter", string.Empty), -1);

		    tHeroPieceDungeonEnemy.Critical = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "critical", string.Empty), -1);

		    tHeroPieceDungeonEnemy.Evade = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "evade", string.Empty), -1);

		    tHeroPieceDungeonEnemy.Concentration = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "concentration", string.Empty), -1);

		    // A duplicate enemyId is logged, and the row still goes on to AddVal.
		    if(mHeroPieceDungeonEnemyDictionary.ContainsKey(tHeroPieceDungeonEnemy.EnemyId))
		    {
			    ExceptionLog.LogString("[HeroPieceDungeonEnemy] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine) ;
			    ExceptionLog.LogString("enemyId has duplicated key:" + tHeroPieceDungeonEnemy.EnemyId + Environment.NewLine + Environment.NewLine );

		    }
		    // This dictionary is separate from mGoldDungeonEnemyDictionary, so a gold enemy and a
		    // hero piece enemy can share an enemyId without a duplicate log.
		    mHeroPieceDungeonEnemyDictionary.AddVal(tHeroPieceDungeonEnemy.EnemyId, tHeroPieceDungeonEnemy);

		}
		catch(Exception ex)
		{
			// The exception is logged and swallowed, and only this enemy row is lost.
			ExceptionLog.Log(ex);
		}
	}
	#endregion

}
