/*
 * Loads equipment-dungeon rows, their string-sheet names and their enemy rows from XML nodes into
 * integer-keyed dictionaries on the DataSheet singleton, and offers lookups over them. Each Parse
 * method takes one node and rejects it unless the node name matches and its key field is
 * non-empty. It then copies each field into a new record and adds the record under its key.
 * ParseStrSheet_EquipDungeonData writes its names onto records that ParseEquipDungeonData already
 * stored, so dungeon rows must be parsed before their string-sheet rows. The lookups return null,
 * a fresh blank record, or the live dictionary.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System;

/// <summary>
/// 시트 항목
/// </summary>
public partial class DataSheet : SingletonFactory<DataSheet>
{	
	/// <summary>
	/// Parses one dungeon row. Any exception inside the try is logged through ExceptionLog.Log and
	/// swallowed, so nothing propagates to the caller; a row that throws before AddVal is simply
	/// not stored.
	/// </summary>
	public void ParseEquipDungeonData(XmlNode node)
	{
		if(node == null || node.Name != "EquipDungeonData") return; 
		try
		{
			string val = GetNodeFieldValue(node, "equipDungeonId", string.Empty);
			// The literal's length is a constant above zero, so this only skips nodes whose
			// equipDungeonId text is empty, and it does so without writing any log entry.
			if("equipDungeonId".Length > 0 && val.Length < 1) return;
			
			EquipDungeonData data		= new EquipDungeonData();
			// The key text is read a second time here and converted with 0 as the fallback
			// argument to ToInt32.
			data.EquipDungeonId			= GetNodeFieldValue(node, "equipDungeonId", string.Empty).ToInt32(0);

			data.EquipDunName		= GetNodeFieldValue(node, "equipDunName", string.Empty);

			data.EquipDunShortName		= GetNodeFieldValue(node, "equipDunShortName", string.Empty);

			// Upper-casing makes the match case-insensitive. For example, a cell holding
			// "eeds_item_token_2" becomes "EEDS_ITEM_TOKEN_2" and selects EEDS_ITEM_TOKEN_2.
			string egenumData_subtype = GetNodeFieldValue(node, "subtype", string.Empty).ToUpper();
			switch(egenumData_subtype)
			{
			case "EEDS_NONE":
				data.Subtype			= E_EQUIP_DUNGEON_SUBTYPE.EEDS_NONE;
				break;
			case "EEDS_ITEM_TOKEN_1":
				data.Subtype			= E_EQUIP_DUNGEON_SUBTYPE.EEDS_ITEM_TOKEN_1;
				break;
			case "EEDS_ITEM_TOKEN_2":
				data.Subtype			= E_EQUIP_DUNGEON_SUBTYPE.EEDS_ITEM_TOKEN_2;
				break;
			case "EEDS_ITEM_TOKEN_3":
				data.Subtype			= E_EQUIP_DUNGEON_SUBTYPE.EEDS_ITEM_TOKEN_3;
				break;
			case "EEDS_ITEM_TOKEN_4":
				data.Subtype			= E_EQUIP_DUNGEON_SUBTYPE.EEDS_ITEM_TOKEN_4;
				break;
			// An unmatched value leaves Subtype at whatever the new object started with. Only a
			// non-empty cell is logged, and the log shows the original text before upper-casing. A
			// blank cell therefore passes silently, while "TOKEN5" produces one log line.
			default:
				if(GetNodeFieldValue(node, "subtype", string.Empty).Length > 0)
				{
					ExceptionLog.LogString("EquipDungeonData invalid colType: E_EQUIP_DUNGEON_SUBTYPE : " + GetNodeFieldValue(node, "subtype", string.Empty) + Environment.NewLine);
				}
				break;
			}

			string egenumData_difficulty = GetNodeFieldValue(node, "difficulty", string.Empty).ToUpper();
			switch(egenumData_difficulty)
			{
			case "EEDD_NONE":
				data.Difficulty			= E_EQUIP_DUNGEON_DIFFICULTY.EEDD_NONE;
				break;
			case "EEDD_DIFFICULTY_1":
				data.Difficulty			= E_EQUIP_DUNGEON_DIFFICULTY.EEDD_DIFFICULTY_1;
				break;
			case "EEDD_DIFFICULTY_2":
				data.Difficulty			= E_EQUIP_DUNGEON_DIFFICULTY.EEDD_DIFFICULTY_2;
				break;
			case "EEDD_DIFFICULTY_3":
				data.Difficulty			= E_EQUIP_DUNGEON_DIFFICULTY.EEDD_DIFFICULTY_3;
				break;
			case "EEDD_DIFFICULTY_4":
				data.Difficulty			= E_EQUIP_DUNGEON_DIFFICULTY.EEDD_DIFFICULTY_4;
				break;
			default:
				if(GetNodeFieldValue(node, "difficulty", string.Empty).Length > 0)
				{
					ExceptionLog.LogString("EquipDungeonData invalid colType: E_EQUIP_DUNGEON_DIFFICULTY : " + GetNodeFieldValue(node, "difficulty", string.Empty) + Environment.NewLine);
				}
				break;
			}

			// Background music follows the same pattern: it is matched case-insensitively against
			// the listed names, and an unknown non-empty name is logged while BgmType keeps its
			// initial value.
			string egenumData_bgmType = GetNodeFieldValue(node, "bgmType", string.Empty).ToUpper();
			switch(egenumData_bgmType)
			{
			case "NONE":
				data.BgmType			= E_BGM_TYPE.NONE;
				break;
			case "NOT_CHANGE_BGM":
				data.BgmType			= E_BGM_TYPE.NOT_CHANGE_BGM;
				break;
			case "BATTLE_DARK_BGM":
				data.BgmType			= E_BGM_TYPE.BATTLE_DARK_BGM;
				break;
			case "BATTLE_LIGHT_BGM":
				data.BgmType			= E_BGM_TYPE.BATTLE_LIGHT_BGM;
				break;
			case "WORLD_BOSS_BGM":
				data.BgmType			= E_BGM_TYPE.WORLD_BOSS_BGM;
				break;
			case "INTRO_BGM":
				data.BgmType			= E_BGM_TYPE.INTRO_BGM;
				break;
			case "LOBBY_BGM":
				data.BgmType			= E_BGM_TYPE.LOBBY_BGM;
				break;
			case "BATTLE_WIN_BGM":
				data.BgmType			= E_BGM_TYPE.BATTLE_WIN_BGM;
				break;
			case "BATTLE_LOSE_BGM":
				data.BgmType			= E_BGM_TYPE.BATTLE_LOSE_BGM;
				break;
			case "BATTLE_RESULT_BGM":
				data.BgmType			= E_BGM_TYPE.BATTLE_RESULT_BGM;
				break;
			case "HERO_SUMMON_BGM":
				data.BgmType			= E_BGM_TYPE.HERO_SUMMON_BGM;
				break;
			case "TOWER_BATTLE_BGM":
				data.BgmType			= E_BGM_TYPE.TOWER_BATTLE_BGM;
				break;
			case "PVP_BATTLE_BGM":
				data.BgmType			= E_BGM_TYPE.PVP_BATTLE_BGM;
				break;
			case "GOLD_DUNGEON_BGM":
				data.BgmType			= E_BGM_TYPE.GOLD_DUNGEON_BGM;
				break;
			default:
				if(GetNodeFieldValue(node, "bgmType", string.Empty).Length > 0)
				{
					ExceptionLog.LogString("EquipDungeonData invalid colType: E_BGM_TYPE : " + GetNodeFieldValue(node, "bgmType", string.Empty) + Environment.NewLine);
				}
				break;
			}

			data.AreaNumber			= GetNodeFieldValue(node, "areaNumber", string.Empty).ToInt32(0);

			data.MapNumber			= GetNodeFieldValue(node, "mapNumber", string.Empty).ToInt32(0);

			// Only the two map types listed here are accepted. Any other non-empty value is
			// logged, and MapType keeps its initial value.
			string egenumData_mapType = GetNodeFieldValue(node, "mapType", string.Empty).ToUpper();
			switch(egenumData_mapType)
			{
			case "EPM_NORMAL_FIELD_MAP":
				data.MapType			= E_PLAY_GUIDE_MAP_TYPE.EPM_NORMAL_FIELD_MAP;
				break;
			case "EPM_WORLD_BOSS_MAP":
				data.MapType			= E_PLAY_GUIDE_MAP_TYPE.EPM_WORLD_BOSS_MAP;
				break;
			default:
				if(GetNodeFieldValue(node, "mapType", string.Empty).Length > 0)
				{
					ExceptionLog.LogString("EquipDungeonData invalid colType: E_PLAY_GUIDE_MAP_TYPE : " + GetNodeFieldValue(node, "mapType", string.Empty) + Environment.NewLine);
				}
				break;
			}

			data.WorldBossTemplateId = GetNodeFieldValue(node, "worldBossTemplateId", string.Empty).ToInt32(0);

			// This field is read as a list of ints. The ids are not checked against the dictionary
			// here, so a prerequisite may name a dungeon that is parsed later or never.
			data.PrerequisiteEquipDungeonId		= GetInt32ListNodeFieldValue(node, "prerequisiteEquipDungeonId");

			data.MapPrefabName		= GetNodeFieldValue(node, "mapPrefabName", string.Empty);

			data.Stage1Enemy		= GetNodeFieldValue(node, "stage1Enemy", string.Empty);

			data.Stage2Enemy		= GetNodeFieldValue(node, "stage2Enemy", string.Empty);

			data.Stage3Enemy		= GetNodeFieldValue(node, "stage3Enemy", string.Empty);

			data.HeroExpMin			= GetNodeFieldValue(node, "heroExpMin", string.Empty).ToInt32(0);

			data.HeroExpMax			= GetNodeFieldValue(node, "heroExpMax", string.Empty).ToInt32(0);

			data.UserExpMin			= GetNodeFieldValue(node, "userExpMin", string.Empty).ToInt32(0);

			data.UserExpMax			= GetNodeFieldValue(node, "userExpMax", string.Empty).ToInt32(0);

			data.DropBoxId1			= GetNodeFieldValue(node, "dropBoxId1", string.Empty).ToInt32(0);

			// Unlike the other numeric fields, these two pass -1 rather than 0 as the ToInt32
			// fallback argument.
			data.DailyClearCount	= GetNodeFieldValue(node, "dailyClearCount", string.Empty).ToInt32(-1);

			data.TimeoutSecond		= GetNodeFieldValue(node, "timeoutSecond", string.Empty).ToInt32(-1);

		
			// A duplicate id is logged, but the record is still handed to AddVal. What happens to
			// the earlier entry depends on AddVal.
			if(mEquipDungeonDataDictionary.ContainsKey(data.EquipDungeonId))
			{
				ExceptionLog.LogString("[EquipDungeonData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("equipDungeonId has duplicated key:" + data.EquipDungeonId + Environment.NewLine + Environment.NewLine);
			}
			mEquipDungeonDataDictionary.AddVal(data.EquipDungeonId, data);

		}
		catch(Exception e)
		{
			ExceptionLog.Log(e);
		}		
	}
	/// <summary>
	/// Returns null when the id has no entry, because TryGetValue sets findData to its default on a
	/// miss.
	/// </summary>
	public EquipDungeonData GetEquipDungeonData(int equipDungeonId)
	{
		EquipDungeonData findData = null;
		mEquipDungeonDataDictionary.TryGetValue(equipDungeonId, out findData);
		return findData;
	}

	/// <summary>
	/// Never returns null. On a miss it builds a blank EquipDungeonData that is not stored, so each
	/// miss yields a new object and edits to it never reach the sheet.
	/// </summary>
	public EquipDungeonData GetEquipDungeonDataOrNotNull(int equipDungeonId)
	{
		EquipDungeonData findData = GetEquipDungeonData(equipDungeonId);
		return findData != null ? findData : new EquipDungeonData();
	}

	/// <summary>
	/// Returns the live dictionary rather than a copy, so any caller that adds, removes or edits
	/// entries changes what every later lookup sees.
	/// </summary>
	public Dictionary<int, EquipDungeonData> GetEquipDungeonDataDictionary()
	{
		return mEquipDungeonDataDictionary;
	}




	/// <summary>
	/// Depends on the matching EquipDungeonData row already being stored. The name fields are
	/// written onto that record, and a row whose id is missing is logged and dropped before
	/// anything is saved in the string-sheet dictionary.
	/// </summary>
	public void ParseStrSheet_EquipDungeonData(XmlNode node)
	{
		if(node == null || node.Name != "StrSheet_EquipDungeonData") return; 
		try
		{
			string val = GetNodeFieldValue(node, "equipDungeonId", string.Empty);
			// This is the same empty-key guard as in ParseEquipDungeonData: rows with no
			// equipDungeonId text are skipped without a log entry.
			if("equipDungeonId".Length > 0 && val.Length < 1) return;
			
			StrSheet_EquipDungeonData data		= new StrSheet_EquipDungeonData();
			data.EquipDungeonId			= GetNodeFieldValue(node, "equipDungeonId", string.Empty).ToInt32(0);

			data.EquipDunName		= GetNodeFieldValue(node, "equipDunName", string.Empty);
			if(!mEquipDungeonDataDictionary.ContainsKey(data.EquipDungeonId))
			{
				ExceptionLog.LogString("[StrSheet_EquipDungeonData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("equipDungeonId has invalid key:" + data.EquipDungeonId + Environment.NewLine + Environment.NewLine);
				return;
			}

			// Overwrites the name on the stored dungeon record. After this call,
			// GetEquipDungeonData returns the string-sheet name instead of the one read from the
			// dungeon row.
			mEquipDungeonDataDictionary[data.EquipDungeonId].EquipDunName		= data.EquipDunName;

			data.EquipDunShortName		= GetNodeFieldValue(node, "equipDunShortName", string.Empty);
			if(!mEquipDungeonDataDictionary.ContainsKey(data.EquipDungeonId))
			{
				ExceptionLog.LogString("[StrSheet_EquipDungeonData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("equipDungeonId has invalid key:" + data.EquipDungeonId + Environment.NewLine + Environment.NewLine);
				return;
			}

			mEquipDungeonDataDictionary[data.EquipDungeonId].EquipDunShortName		= data.EquipDunShortName;

		
			// The string-sheet record is stored only after both names have been copied onto the
			// dungeon record. A duplicate id is logged and still passed to AddVal.
			if(mStrSheet_EquipDungeonDataDictionary.ContainsKey(data.EquipDungeonId))
			{
				ExceptionLog.LogString("[StrSheet_EquipDungeonData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("equipDungeonId has duplicated key:" + data.EquipDungeonId + Environment.NewLine + Environment.NewLine);
			}
			mStrSheet_EquipDungeonDataDictionary.AddVal(data.EquipDungeonId, data);

		}
		catch(Exception e)
		{
			ExceptionLog.Log(e);
		}		
	}
	/// <summary>
	/// Returns null when no string-sheet row was stored for the id, including ids that
	/// ParseStrSheet_EquipDungeonData rejected because no dungeon row existed.
	/// </summary>
	public StrSheet_EquipDungeonData GetStrSheet_EquipDungeonData(int equipDungeonId)
	{
		StrSheet_EquipDungeonData findData = null;
		mStrSheet_EquipDungeonDataDictionary.TryGetValue(equipDungeonId, out findData);
		return findData;
	}

	/// <summary>
	/// As with GetEquipDungeonDataOrNotNull, a miss yields a new blank record that is not kept in
	/// the dictionary.
	/// </summary>
	public StrSheet_EquipDungeonData GetStrSheet_EquipDungeonDataOrNotNull(int equipDungeonId)
	{
		StrSheet_EquipDungeonData findData = GetStrSheet_EquipDungeonData(equipDungeonId);
		return findData != null ? findData : new StrSheet_EquipDungeonData();
	}

	/// <summary>
	/// Returns the live string-sheet dictionary, so edits made through it affect later lookups.
	/// </summary>
	public Dictionary<int, StrSheet_EquipDungeonData> GetStrSheet_EquipDungeonDataDictionary()
	{
		return mStrSheet_EquipDungeonDataDictionary;
	}


	/// <summary>
	/// Parses one enemy row keyed by enemyId rather than by dungeon. The equipDungeonId it carries
	/// is not checked against the dungeon dictionary, so several enemies may share one dungeon id,
	/// and an enemy naming an unknown dungeon is still stored.
	/// </summary>
	public void ParseEquipDungeonEnemy(XmlNode node)
	{
		if(node == null || node.Name != "EquipDungeonEnemy") return; 
		try
		{
			string val = GetNodeFieldValue(node, "enemyId", string.Empty);
			if("enemyId".Length > 0 && val.Length < 1) return;
			
			EquipDungeonEnemy data		= new EquipDungeonEnemy();
			data.EnemyId				= GetNodeFieldValue(node, "enemyId", string.Empty).ToInt32(0);

			data.EquipDungeonId			= GetNodeFieldValue(node, "equipDungeonId", string.Empty).ToInt32(0);

			// Stage accepts E_STAGE1 through E_STAGE3, matched case-insensitively. Any other
			// non-empty value is logged and leaves Stage at its initial value.
			string egenumData_stage = GetNodeFieldValue(node, "stage", string.Empty).ToUpper();
			switch(egenumData_stage)
			{
			case "E_STAGE1":
				data.Stage				= E_STAGE.E_STAGE1;
				break;
			case "E_STAGE2":
				data.Stage				= E_STAGE.E_STAGE2;
				break;
			case "E_STAGE3":
				data.Stage				= E_STAGE.E_STAGE3;
				break;
			default:
				if(GetNodeFieldValue(node, "stage", string.Empty).Length > 0)
				{
					ExceptionLog.LogString("EquipDungeonEnemy invalid colType: E_STAGE : " + GetNodeFieldValue(node, "stage", string.Empty) + Environment.NewLine);
				}
				break;
			}

			data.Pos				= GetNodeFieldValue(node, "pos", string.Empty).ToInt32(0);

			data.HeroTemplateId			= GetNodeFieldValue(node, "heroTemplateId", string.Empty).ToInt32(0);

			data.Exp				= GetNodeFieldValue(node, "exp", string.Empty).ToInt32(0);

			// The boss type is matched against the five listed names in the same case-insensitive
			// way, with unknown non-empty names logged.
			string egenumData_bossType = GetNodeFieldValue(node, "bossType", string.Empty).ToUpper();
			switch(egenumData_bossType)
			{
			case "NORMAL_HERO":
				data.BossType			= E_NORMAL_OR_BOSS.NORMAL_HERO;
				break;
			case "FIELD_BOSS":
				data.BossType			= E_NORMAL_OR_BOSS.FIELD_BOSS;
				break;
			case "WORLD_BOSS":
				data.BossType			= E_NORMAL_OR_BOSS.WORLD_BOSS;
				break;
			case "MID_FIELD_BOSS":
				data.BossType			= E_NORMAL_OR_BOSS.MID_FIELD_BOSS;
				break;
			case "BOUNTY_BOSS":
				data.BossType			= E_NORMAL_OR_BOSS.BOUNTY_BOSS;
				break;
			default:
				if(GetNodeFieldValue(node, "bossType", string.Empty).Length > 0)
				{
					ExceptionLog.LogString("EquipDungeonEnemy invalid colType: E_NORMAL_OR_BOSS : " + GetNodeFieldValue(node, "bossType", string.Empty) + Environment.NewLine);
				}
				break;
			}

			data.SkillTemplateId1			= GetNodeFieldValue(node, "skillTemplateId1", string.Empty).ToInt32(0);

			data.SkillTemplateId2			= GetNodeFieldValue(node, "skillTemplateId2", string.Empty).ToInt32(0);

			data.SkillTemplateId3			= GetNodeFieldValue(node, "skillTemplateId3", string.Empty).ToInt32(0);

			data.PassiveSkillTemplateId1			= GetNodeFieldValue(node, "passiveSkillTemplateId1", string.Empty).ToInt32(0);

			data.PassiveSkillTemplateId2			= GetNodeFieldValue(node, "passiveSkillTemplateId2", string.Empty).ToInt32(0);

			// Level passes 1 as its fallback argument, while the combat stats below pass -1 and
			// the ids above pass 0, so each column carries its own fallback.
			data.Level				= GetNodeFieldValue(node, "level", string.Empty).ToInt32(1);

			data.Hp				= GetNodeFieldValue(node, "hp", string.Empty).ToInt32(-1);

			data.Speed				= GetNodeFieldValue(node, "speed", string.Empty).ToInt32(-1);

			data.Attack				= GetNodeFieldValue(node, "attack", string.Empty).ToInt32(-1);

			data.Defence				= GetNodeFieldValue(node, "defence", string.Empty).ToInt32(-1);

			data.DoubleAttack				= GetNodeFieldValue(node, "doubleAttack", string.Empty).ToInt32(-1);

			data.Counter				= GetNodeFieldValue(node, "counter", string.Empty).ToInt32(-1);

			data.Critical				= GetNodeFieldValue(node, "critical", string.Empty).ToInt32(-1);

			data.Evade				= GetNodeFieldValue(node, "evade", string.Empty).ToInt32(-1);

			data.Concentration				= GetNodeFieldValue(node, "concentration", string.Empty).ToInt32(-1);

		
			// A duplicate enemyId is logged, and the record is still passed to AddVal.
			if(mEquipDungeonEnemyDictionary.ContainsKey(data.EnemyId))
			{
				ExceptionLog.LogString("[EquipDungeonEnemy] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("enemyId has duplicated key:" + data.EnemyId + Environment.NewLine + Environment.NewLine);
			}
			mEquipDungeonEnemyDictionary.AddVal(data.EnemyId, data);

		}
		catch(Exception e)
		{
			ExceptionLog.Log(e);
		}		
	}
	/// <summary>
	/// Returns null when no enemy has this id.
	/// </summary>
	public EquipDungeonEnemy GetEquipDungeonEnemy(int enemyId)
	{
		EquipDungeonEnemy findData = null;
		mEquipDungeonEnemyDictionary.TryGetValue(enemyId, out findData);
		return findData;
	}

	/// <summary>
	/// Never returns null. A miss gives a new blank EquipDungeonEnemy that is not stored in the
	/// dictionary.
	/// </summary>
	public EquipDungeonEnemy GetEquipDungeonEnemyOrNotNull(int enemyId)
	{
		EquipDungeonEnemy findData = GetEquipDungeonEnemy(enemyId);
		return findData != null ? findData : new EquipDungeonEnemy();
	}

	/// <summary>
	/// Returns the live enemy dictionary, so changes made through it are seen by later calls to
	/// GetEquipDungeonEnemy.
	/// </summary>
	public Dictionary<int, EquipDungeonEnemy> GetEquipDungeonEnemyDictionary()
	{
		return mEquipDungeonEnemyDictionary;
	}


}
