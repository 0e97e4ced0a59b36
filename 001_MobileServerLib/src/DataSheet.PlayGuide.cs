/*
 * Turns XML rows into three lookup tables for play guides: guide definitions, the enemies placed
 * in them, and their events. Each Parse method takes one XmlNode whose element name must match its
 * row type. It reads named fields with GetNodeFieldValue, converts the text to numbers, booleans
 * or enum values, and adds the row to a dictionary keyed by the row's first field. Enemy and event
 * rows carry a playGuideId that points back at a guide row, but they are stored under their own
 * ids. The lookup methods only read those dictionaries, so they see a row only after its Parse
 * call has run.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	/// <summary>
	/// Builds one PlayGuideData from a single XML row and stores it under its playGuideId. Failures
	/// are logged rather than thrown, so a caller looping over many rows keeps going past a bad
	/// one.
	/// </summary>
	public void ParsePlayGuideData( XmlNode node )
	{
		// Nodes with another element name are ignored silently, so a caller may pass every child
		// node of a sheet to each Parse method and only matching rows are taken.
		if( null == node || node.Name != "PlayGuideData" ) return; 
		
		try
		{
			string sFirstField = GetNodeFieldValue(node, "playGuideId", string.Empty);
			// The literal is non-empty, so this skips the row without logging whenever the
			// playGuideId text is empty, as with a blank trailing row in the sheet.
			if( "playGuideId".Length > 0 && sFirstField.Length < 1 ) return;
			
			PlayGuideData sRow = new PlayGuideData();

			// The key field is read again and converted here; the earlier read only served the
			// emptiness check.
			sRow.PlayGuideId = GetNodeFieldValue( node, "playGuideId", string.Empty ).ToInt32();
			sRow.MapId = GetNodeFieldValue( node, "mapId", string.Empty ).ToInt32();
			// Enum text is upper-cased before matching, so "epm_world_boss_map" and
			// "EPM_WORLD_BOSS_MAP" give the same value; the case labels must stay upper-case for
			// this to hold.
			switch( GetNodeFieldValue( node, "mapType", string.Empty ).ToUpper() )
			{
				case "EPM_NORMAL_FIELD_MAP": sRow.MapType = E_PLAY_GUIDE_MAP_TYPE.EPM_NORMAL_FIELD_MAP; break;
				case "EPM_WORLD_BOSS_MAP": sRow.MapType = E_PLAY_GUIDE_MAP_TYPE.EPM_WORLD_BOSS_MAP; break;
				// An unknown non-empty value is logged and MapType keeps whatever the new
				// PlayGuideData already held; an empty cell is neither logged nor assigned. Every
				// enum switch in this file follows this pattern.
				default:
					if( GetNodeFieldValue( node, "mapType", string.Empty ).Length > 0 )
					{
						ExceptionLog.LogString ("PlayGuideData invalid colType: E_PLAY_GUIDE_MAP_TYPE : " + GetNodeFieldValue( node, "mapType", string.Empty ) + Environment.NewLine);
					}
					break;
			}
			switch( GetNodeFieldValue( node, "additionalEvent", string.Empty ).ToUpper() )
			{
				case "EPAE_NONE": sRow.AdditionalEvent = E_PLAY_GUIDE_ADDITIONAL_EVENT.EPAE_NONE; break;
				case "EPAE_REGISTER_ULTIMATE_SKILL_WHEN_FIRST_STAGE": sRow.AdditionalEvent = E_PLAY_GUIDE_ADDITIONAL_EVENT.EPAE_REGISTER_ULTIMATE_SKILL_WHEN_FIRST_STAGE; break;
				case "EPAE_REGISTER_ULTIMATE_SKILL_WHEN_SECOND_STAGE": sRow.AdditionalEvent = E_PLAY_GUIDE_ADDITIONAL_EVENT.EPAE_REGISTER_ULTIMATE_SKILL_WHEN_SECOND_STAGE; break;
				case "EPAE_REGISTER_ULTIMATE_SKILL_WHEN_THIRD_STAGE": sRow.AdditionalEvent = E_PLAY_GUIDE_ADDITIONAL_EVENT.EPAE_REGISTER_ULTIMATE_SKILL_WHEN_THIRD_STAGE; break;
				default:
					if( GetNodeFieldValue( node, "additionalEvent", string.Empty ).Length > 0 )
					{
						ExceptionLog.LogString ("PlayGuideData invalid colType: E_PLAY_GUIDE_ADDITIONAL_EVENT : " + GetNodeFieldValue( node, "additionalEvent", string.Empty ) + Environment.NewLine);
					}
					break;
			}
			sRow.EnableTouch = GetNodeFieldValue( node, "enableTouch", string.Empty ).ToBool();
			sRow.WorldBossTemplateId = GetNodeFieldValue( node, "worldBossTemplateId", string.Empty ).ToInt32();
			sRow.MapPrefab = GetNodeFieldValue( node, "mapPrefab", string.Empty );
			switch( GetNodeFieldValue( node, "bgmType", string.Empty ).ToUpper() )
			{
				case "NONE": sRow.BgmType = E_BGM_TYPE.NONE; break;
				case "NOT_CHANGE_BGM": sRow.BgmType = E_BGM_TYPE.NOT_CHANGE_BGM; break;
				case "BATTLE_DARK_BGM": sRow.BgmType = E_BGM_TYPE.BATTLE_DARK_BGM; break;
				case "BATTLE_LIGHT_BGM": sRow.BgmType = E_BGM_TYPE.BATTLE_LIGHT_BGM; break;
				case "WORLD_BOSS_BGM": sRow.BgmType = E_BGM_TYPE.WORLD_BOSS_BGM; break;
				case "INTRO_BGM": sRow.BgmType = E_BGM_TYPE.INTRO_BGM; break;
				case "LOBBY_BGM": sRow.BgmType = E_BGM_TYPE.LOBBY_BGM; break;
				case "BATTLE_WIN_BGM": sRow.BgmType = E_BGM_TYPE.BATTLE_WIN_BGM; break;
				case "BATTLE_LOSE_BGM": sRow.BgmType = E_BGM_TYPE.BATTLE_LOSE_BGM; break;
				case "BATTLE_RESULT_BGM": sRow.BgmType = E_BGM_TYPE.BATTLE_RESULT_BGM; break;
				case "HERO_SUMMON_BGM": sRow.BgmType = E_BGM_TYPE.HERO_SUMMON_BGM; break;
				case "TOWER_BATTLE_BGM": sRow.BgmType = E_BGM_TYPE.TOWER_BATTLE_BGM; break;
				case "PVP_BATTLE_BGM": sRow.BgmType = E_BGM_TYPE.PVP_BATTLE_BGM; break;
				case "GOLD_DUNGEON_BGM": sRow.BgmType = E_BGM_TYPE.GOLD_DUNGEON_BGM; break;
				default:
					if( GetNodeFieldValue( node, "bgmType", string.Empty ).Length > 0 )
					{
						ExceptionLog.LogString ("PlayGuideData invalid colType: E_BGM_TYPE : " + GetNodeFieldValue( node, "bgmType", string.Empty ) + Environment.NewLine);
					}
					break;
			}
			// Unlike the other integer fields of this row, myTeamLevel passes 30 to ToInt32; the
			// enemy rows pass 1 for level and -1 for each stat in the same way.
			sRow.MyTeamLevel = GetNodeFieldValue( node, "myTeamLevel", string.Empty ).ToInt32( 30 );
			// Six hero slots are read as template ids while eleven offset fields follow; nothing
			// in this parser ties the two counts together.
			sRow.HeroPos_1_heroTemplateId = GetNodeFieldValue( node, "heroPos_1_heroTemplateId", string.Empty ).ToInt32();
			sRow.HeroPos_2_heroTemplateId = GetNodeFieldValue( node, "heroPos_2_heroTemplateId", string.Empty ).ToInt32();
			sRow.HeroPos_3_heroTemplateId = GetNodeFieldValue( node, "heroPos_3_heroTemplateId", string.Empty ).ToInt32();
			sRow.HeroPos_4_heroTemplateId = GetNodeFieldValue( node, "heroPos_4_heroTemplateId", string.Empty ).ToInt32();
			sRow.HeroPos_5_heroTemplateId = GetNodeFieldValue( node, "heroPos_5_heroTemplateId", string.Empty ).ToInt32();
			sRow.HeroPos_6_heroTemplateId = GetNodeFieldValue( node, "heroPos_6_heroTemplateId", string.Empty ).ToInt32();
			// Stage enemy fields are kept as raw text; nothing here parses them or checks them
			// against the enemy table.
			sRow.Stage1Enemy = GetNodeFieldValue( node, "stage1Enemy", string.Empty );
			sRow.Stage2Enemy = GetNodeFieldValue( node, "stage2Enemy", string.Empty );
			sRow.Stage3Enemy = GetNodeFieldValue( node, "stage3Enemy", string.Empty );
			// Offsets stay as strings, with "0,0,0" given as the third argument instead of an
			// empty string; they are not converted to vectors here.
			sRow.HeroPos1_offset = GetNodeFieldValue( node, "heroPos1_offset", "0,0,0" );
			sRow.HeroPos2_offset = GetNodeFieldValue( node, "heroPos2_offset", "0,0,0" );
			sRow.HeroPos3_offset = GetNodeFieldValue( node, "heroPos3_offset", "0,0,0" );
			sRow.HeroPos4_offset = GetNodeFieldValue( node, "heroPos4_offset", "0,0,0" );
			sRow.HeroPos5_offset = GetNodeFieldValue( node, "heroPos5_offset", "0,0,0" );
			sRow.HeroPos6_offset = GetNodeFieldValue( node, "heroPos6_offset", "0,0,0" );
			sRow.HeroPos7_offset = GetNodeFieldValue( node, "heroPos7_offset", "0,0,0" );
			sRow.HeroPos8_offset = GetNodeFieldValue( node, "heroPos8_offset", "0,0,0" );
			sRow.HeroPos9_offset = GetNodeFieldValue( node, "heroPos9_offset", "0,0,0" );
			sRow.HeroPos10_offset = GetNodeFieldValue( node, "heroPos10_offset", "0,0,0" );
			sRow.HeroPos11_offset = GetNodeFieldValue( node, "heroPos11_offset", "0,0,0" );
			
			// A repeated id is reported with two log lines, but the row is still passed to AddVal
			// afterwards, so whether the earlier row survives depends on AddVal.
			if( mPlayGuideDataDictionary.ContainsKey( sRow.PlayGuideId ) )
			{
				ExceptionLog.LogString ("[PlayGuideData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString ("playGuideId has duplicated key:"+ sRow.PlayGuideId + Environment.NewLine + Environment.NewLine);
			}
			
			mPlayGuideDataDictionary.AddVal( sRow.PlayGuideId, sRow );
		}
		catch( Exception sException )
		{
			// Any exception in the steps above lands here, including one from a converter. Because
			// AddVal is the last step, a row that throws earlier is never stored.
			ExceptionLog.Log( sException );
		}
	}
	
	/// <summary>
	/// Returns null when the id was never parsed, since TryGetValue leaves sRow at its default on a
	/// miss.
	/// </summary>
	public PlayGuideData GetPlayGuideData( int playGuideId )
	{
		PlayGuideData sRow = null;
		mPlayGuideDataDictionary.TryGetValue( playGuideId, out sRow );
		return sRow;
	}
	
	/// <summary>
	/// On a miss this returns a fresh default PlayGuideData that is not added to the dictionary, so
	/// each miss allocates a new object and edits to it are not kept.
	/// </summary>
	public PlayGuideData GetPlayGuideDataOrNotNull( int playGuideId )
	{
		PlayGuideData sRow = GetPlayGuideData( playGuideId );
		
		return sRow != null ? sRow : new PlayGuideData();
	}
	
	/// <summary>
	/// Hands out the live dictionary, not a copy; a caller that adds or removes entries changes
	/// what every lookup method here returns.
	/// </summary>
	public Dictionary<int, PlayGuideData> GetPlayGuideDataDictionary()
	{
		return mPlayGuideDataDictionary;
	}
	
	/// <summary>
	/// Builds one PlayGuideEnemy row keyed by enemyId. Its playGuideId links it to a guide, but
	/// because the dictionary is keyed by enemy, finding all enemies of one guide means scanning
	/// every value.
	/// </summary>
	public void ParsePlayGuideEnemy( XmlNode node )
	{
		if( null == node || node.Name != "PlayGuideEnemy" ) return; 
		
		try
		{
			string sFirstField = GetNodeFieldValue(node, "enemyId", string.Empty);
			if( "enemyId".Length > 0 && sFirstField.Length < 1 ) return;
			
			PlayGuideEnemy sRow = new PlayGuideEnemy();

			sRow.EnemyId = GetNodeFieldValue( node, "enemyId", string.Empty ).ToInt32();
			sRow.PlayGuideId = GetNodeFieldValue( node, "playGuideId", string.Empty ).ToInt32();
			// Only E_STAGE1 to E_STAGE3 are accepted, so text such as "E_STAGE4" is logged and
			// Stage keeps its constructed value.
			switch( GetNodeFieldValue( node, "stage", string.Empty ).ToUpper() )
			{
				case "E_STAGE1": sRow.Stage = E_STAGE.E_STAGE1; break;
				case "E_STAGE2": sRow.Stage = E_STAGE.E_STAGE2; break;
				case "E_STAGE3": sRow.Stage = E_STAGE.E_STAGE3; break;
				default:
					if( GetNodeFieldValue( node, "stage", string.Empty ).Length > 0 )
					{
						ExceptionLog.LogString ("PlayGuideEnemy invalid colType: E_STAGE : " + GetNodeFieldValue( node, "stage", string.Empty ) + Environment.NewLine);
					}
					break;
			}
			// Pos and heroTemplateId call ToInt32 with no argument, as do the five skill ids
			// below.
			sRow.Pos = GetNodeFieldValue( node, "pos", string.Empty ).ToInt32();
			sRow.HeroTemplateId = GetNodeFieldValue( node, "heroTemplateId", string.Empty ).ToInt32();
			// Five boss kinds are recognised; the match is on the upper-cased text, so
			// "field_boss" selects FIELD_BOSS.
			switch( GetNodeFieldValue( node, "bossType", string.Empty ).ToUpper() )
			{
				case "NORMAL_HERO": sRow.BossType = E_NORMAL_OR_BOSS.NORMAL_HERO; break;
				case "FIELD_BOSS": sRow.BossType = E_NORMAL_OR_BOSS.FIELD_BOSS; break;
				case "WORLD_BOSS": sRow.BossType = E_NORMAL_OR_BOSS.WORLD_BOSS; break;
				case "MID_FIELD_BOSS": sRow.BossType = E_NORMAL_OR_BOSS.MID_FIELD_BOSS; break;
				case "BOUNTY_BOSS": sRow.BossType = E_NORMAL_OR_BOSS.BOUNTY_BOSS; break;
				default:
					if( GetNodeFieldValue( node, "bossType", string.Empty ).Length > 0 )
					{
						ExceptionLog.LogString ("PlayGuideEnemy invalid colType: E_NORMAL_OR_BOSS : " + GetNodeFieldValue( node, "bossType", string.Empty ) + Environment.NewLine);
					}
					break;
			}
			sRow.SkillTemplateId1 = GetNodeFieldValue( node, "skillTemplateId1", string.Empty ).ToInt32();
			sRow.SkillTemplateId2 = GetNodeFieldValue( node, "skillTemplateId2", string.Empty ).ToInt32();
			sRow.SkillTemplateId3 = GetNodeFieldValue( node, "skillTemplateId3", string.Empty ).ToInt32();
			sRow.PassiveSkillTemplateId1 = GetNodeFieldValue( node, "passiveSkillTemplateId1", string.Empty ).ToInt32();
			sRow.PassiveSkillTemplateId2 = GetNodeFieldValue( node, "passiveSkillTemplateId2", string.Empty ).ToInt32();
			// Level passes 1 and each combat stat passes -1 to ToInt32, which sets them apart from
			// the skill ids that pass nothing.
			sRow.Level = GetNodeFieldValue( node, "level", string.Empty ).ToInt32( 1 );
			sRow.Hp = GetNodeFieldValue( node, "hp", string.Empty ).ToInt32( -1 );
			sRow.Speed = GetNodeFieldValue( node, "speed", string.Empty ).ToInt32( -1 );
			sRow.Attack = GetNodeFieldValue( node, "attack", string.Empty ).ToInt32( -1 );
			sRow.Defence = GetNodeFieldValue( node, "defence", string.Empty ).ToInt32( -1 );
			sRow.DoubleAttack = GetNodeFieldValue( node, "doubleAttack", string.Empty ).ToInt32( -1 );
			sRow.Counter = GetNodeFieldValue( node, "counter", string.Empty ).ToInt32( -1 );
			sRow.Critical = GetNodeFieldValue( node, "critical", string.Empty ).ToInt32( -1 );
			sRow.Evade = GetNodeFieldValue( node, "evade", string.Empty ).ToInt32( -1 );
			sRow.Concentration = GetNodeFieldValue( node, "concentration", string.Empty ).ToInt32( -1 );
			
			// The duplicate check uses EnemyId, so two rows that share a playGuideId but have
			// different enemy ids are both kept without a warning.
			if( mPlayGuideEnemyDictionary.ContainsKey( sRow.EnemyId ) )
			{
				ExceptionLog.LogString ("[PlayGuideEnemy] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString ("enemyId has duplicated key:"+ sRow.EnemyId + Environment.NewLine + Environment.NewLine);
			}
			
			mPlayGuideEnemyDictionary.AddVal( sRow.EnemyId, sRow );
		}
		catch( Exception sException )
		{
			// As in the guide parser, a row that throws is logged and left out of the dictionary.
			ExceptionLog.Log( sException );
		}
	}
	
	/// <summary>
	/// Returns null for an unknown enemyId; GetPlayGuideEnemyOrNotNull below is the variant that
	/// never returns null.
	/// </summary>
	public PlayGuideEnemy GetPlayGuideEnemy( int enemyId )
	{
		PlayGuideEnemy sRow = null;
		mPlayGuideEnemyDictionary.TryGetValue( enemyId, out sRow );
		return sRow;
	}
	
	/// <summary>
	/// Each miss returns a new default PlayGuideEnemy that is never stored in the dictionary.
	/// </summary>
	public PlayGuideEnemy GetPlayGuideEnemyOrNotNull( int enemyId )
	{
		PlayGuideEnemy sRow = GetPlayGuideEnemy( enemyId );
		
		return sRow != null ? sRow : new PlayGuideEnemy();
	}
	
	/// <summary>
	/// Returns the same dictionary the parser fills, so callers see rows added by later
	/// ParsePlayGuideEnemy calls.
	/// </summary>
	public Dictionary<int, PlayGuideEnemy> GetPlayGuideEnemyDictionary()
	{
		return mPlayGuideEnemyDictionary;
	}
	
	/// <summary>
	/// Builds one PlayGuideEventData row keyed by playGuideEventId, holding a guide id, three enum
	/// fields and an integer eventId.
	/// </summary>
	public void ParsePlayGuideEventData( XmlNode node )
	{
		if( null == node || node.Name != "PlayGuideEventData" ) return; 
		
		try
		{
			string sFirstField = GetNodeFieldValue(node, "playGuideEventId", string.Empty);
			// As in the other parsers, an empty playGuideEventId skips the row with no log entry.
			if( "playGuideEventId".Length > 0 && sFirstField.Length < 1 ) return;
			
			PlayGuideEventData sRow = new PlayGuideEventData();

			sRow.PlayGuideEventId = GetNodeFieldValue( node, "playGuideEventId", string.Empty ).ToInt32();
			sRow.PlayGuideId = GetNodeFieldValue( node, "playGuideId", string.Empty ).ToInt32();
			// Eight trigger names are matched after upper-casing. The WORLD_BOSS_PHASE labels run
			// from 2 to 5, so text such as EWP_WORLD_BOSS_PHASE_1 is logged as invalid and
			// WhenInvokeEvent keeps its constructed value.
			switch( GetNodeFieldValue( node, "whenInvokeEvent", string.Empty ).ToUpper() )
			{
				case "EWP_NONE": sRow.WhenInvokeEvent = E_WHEN_PLAY_GUIDE_EVENT.EWP_NONE; break;
				case "EWP_BATTLE_BEGIN": sRow.WhenInvokeEvent = E_WHEN_PLAY_GUIDE_EVENT.EWP_BATTLE_BEGIN; break;
				case "EWP_WORLD_BOSS_PHASE_2": sRow.WhenInvokeEvent = E_WHEN_PLAY_GUIDE_EVENT.EWP_WORLD_BOSS_PHASE_2; break;
				case "EWP_WORLD_BOSS_PHASE_3": sRow.WhenInvokeEvent = E_WHEN_PLAY_GUIDE_EVENT.EWP_WORLD_BOSS_PHASE_3; break;
				case "EWP_WORLD_BOSS_PHASE_4": sRow.WhenInvokeEvent = E_WHEN_PLAY_GUIDE_EVENT.EWP_WORLD_BOSS_PHASE_4; break;
				case "EWP_WORLD_BOSS_PHASE_5": sRow.WhenInvokeEvent = E_WHEN_PLAY_GUIDE_EVENT.EWP_WORLD_BOSS_PHASE_5; break;
				case "EWP_BATTLE_END": sRow.WhenInvokeEvent = E_WHEN_PLAY_GUIDE_EVENT.EWP_BATTLE_END; break;
				case "EWP_BATTLE_END_WITH_AFTER_REWARD_WINDOW": sRow.WhenInvokeEvent = E_WHEN_PLAY_GUIDE_EVENT.EWP_BATTLE_END_WITH_AFTER_REWARD_WINDOW; break;
				default:
					if( GetNodeFieldValue( node, "whenInvokeEvent", string.Empty ).Length > 0 )
					{
						ExceptionLog.LogString ("PlayGuideEventData invalid colType: E_WHEN_PLAY_GUIDE_EVENT : " + GetNodeFieldValue( node, "whenInvokeEvent", string.Empty ) + Environment.NewLine);
					}
					break;
			}
			// Four init-hero names are accepted here; any other non-empty value is logged under
			// the E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE label.
			switch( GetNodeFieldValue( node, "initHeroType", string.Empty ).ToUpper() )
			{
				case "EIP_NONE": sRow.InitHeroType = E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE.EIP_NONE; break;
				case "EIP_INIT_USER_TEAM": sRow.InitHeroType = E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE.EIP_INIT_USER_TEAM; break;
				case "EIP_INIT_ENEMY_TEAM": sRow.InitHeroType = E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE.EIP_INIT_ENEMY_TEAM; break;
				case "EIP_INIT_ALL_TEAM": sRow.InitHeroType = E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE.EIP_INIT_ALL_TEAM; break;
				default:
					if( GetNodeFieldValue( node, "initHeroType", string.Empty ).Length > 0 )
					{
						ExceptionLog.LogString ("PlayGuideEventData invalid colType: E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE : " + GetNodeFieldValue( node, "initHeroType", string.Empty ) + Environment.NewLine);
					}
					break;
			}
			// Eight event type names are recognised; a misspelt name leaves EventType at its
			// constructed value, and the only trace is the log line.
			switch( GetNodeFieldValue( node, "eventType", string.Empty ).ToUpper() )
			{
				case "EETP_NONE": sRow.EventType = E_EVENT_TYPE_PLAY_GUIDE.EETP_NONE; break;
				case "EETP_SHOW_IMAGE_TEXTVIEWER": sRow.EventType = E_EVENT_TYPE_PLAY_GUIDE.EETP_SHOW_IMAGE_TEXTVIEWER; break;
				case "EETP_GO_NEXT_PLAY_GUIDE": sRow.EventType = E_EVENT_TYPE_PLAY_GUIDE.EETP_GO_NEXT_PLAY_GUIDE; break;
				case "EETP_SHOW_STAR_COLLECTING_DIRECT": sRow.EventType = E_EVENT_TYPE_PLAY_GUIDE.EETP_SHOW_STAR_COLLECTING_DIRECT; break;
				case "EETP_SHOW_HERO_ACTION_SCRIPT": sRow.EventType = E_EVENT_TYPE_PLAY_GUIDE.EETP_SHOW_HERO_ACTION_SCRIPT; break;
				case "EETP_RUNAWAY_AND_FADE_OUT": sRow.EventType = E_EVENT_TYPE_PLAY_GUIDE.EETP_RUNAWAY_AND_FADE_OUT; break;
				case "EETP_GO_BOSS_AND_WHITE_FADE_OUT_WITH_END": sRow.EventType = E_EVENT_TYPE_PLAY_GUIDE.EETP_GO_BOSS_AND_WHITE_FADE_OUT_WITH_END; break;
				case "EETP_GO_LOBBY_SCENE": sRow.EventType = E_EVENT_TYPE_PLAY_GUIDE.EETP_GO_LOBBY_SCENE; break;
				default:
					if( GetNodeFieldValue( node, "eventType", string.Empty ).Length > 0 )
					{
						ExceptionLog.LogString ("PlayGuideEventData invalid colType: E_EVENT_TYPE_PLAY_GUIDE : " + GetNodeFieldValue( node, "eventType", string.Empty ) + Environment.NewLine);
					}
					break;
			}
			// eventId is converted with no ToInt32 argument and is not checked against any other
			// table here.
			sRow.EventId = GetNodeFieldValue( node, "eventId", string.Empty ).ToInt32();
			
			// Only duplicates of playGuideEventId are reported; several events may share one
			// playGuideId without a warning.
			if( mPlayGuideEventDataDictionary.ContainsKey( sRow.PlayGuideEventId ) )
			{
				ExceptionLog.LogString ("[PlayGuideEventData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString ("playGuideEventId has duplicated key:"+ sRow.PlayGuideEventId + Environment.NewLine + Environment.NewLine);
			}
			
			mPlayGuideEventDataDictionary.AddVal( sRow.PlayGuideEventId, sRow );
		}
		catch( Exception sException )
		{
			// A row that throws is logged and not added, so the other rows of the sheet still
			// load.
			ExceptionLog.Log( sException );
		}
	}
	
	/// <summary>
	/// Returns null for an id that was never parsed or whose row was skipped or threw during
	/// parsing.
	/// </summary>
	public PlayGuideEventData GetPlayGuideEventData( int playGuideEventId )
	{
		PlayGuideEventData sRow = null;
		mPlayGuideEventDataDictionary.TryGetValue( playGuideEventId, out sRow );
		return sRow;
	}
	
	/// <summary>
	/// Callers that cannot handle null get a fresh default PlayGuideEventData; it is not stored, so
	/// each miss creates a new one.
	/// </summary>
	public PlayGuideEventData GetPlayGuideEventDataOrNotNull( int playGuideEventId )
	{
		PlayGuideEventData sRow = GetPlayGuideEventData( playGuideEventId );
		
		return sRow != null ? sRow : new PlayGuideEventData();
	}
	
	/// <summary>
	/// Returns the live event dictionary, shared with the parser and the lookups above rather than
	/// copied.
	/// </summary>
	public Dictionary<int, PlayGuideEventData> GetPlayGuideEventDataDictionary()
	{
		return mPlayGuideEventDataDictionary;
	}
}
