/*
 * Turns XML rows from three sheets into records held in dictionaries on the DataSheet singleton,
 * and offers lookups by integer id. Each parser checks the node name and skips rows whose key
 * field is empty. It fills a new record, logs when the key is already present, and hands the
 * record to AddVal; any exception is caught and logged. The string-sheet parser writes its text
 * onto action script records that are already loaded, so the action script sheet must be parsed
 * before the string sheet. Star collecting rows are independent of the other two tables.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public partial class DataSheet : SingletonFactory<DataSheet>
{
    /// <summary>
    /// Builds one PlayGuideActionScriptData record from a PlayGuideActionScriptData element. Enum
    /// columns are matched by upper-cased text, position offsets are kept as raw strings, and
    /// timings are turned into floats. The record is keyed by scriptId in
    /// mPlayGuideActionScriptDataDictionary, which the string-sheet parser later reads and updates.
    /// </summary>
    public void ParsePlayGuideActionScriptData(XmlNode node)
    {
        // Any other element, or a null node, is ignored without logging, so a caller can pass
        // every child of a sheet through this method.
        if (node == null || node.Name != "PlayGuideActionScriptData")
            return;

        try
        {
            // The key is read as text first so that a blank row can be told apart from a row whose
            // id is zero.
            string sNodeHasKey = GetNodeFieldValue(node, "scriptId", string.Empty);
            // The first operand compares a literal's length and is always true, so the test
            // reduces to "scriptId is empty". Such rows return silently and add nothing.
            if ("scriptId".Length > 0 && sNodeHasKey.Length < 1)
                return;

            PlayGuideActionScriptData data = new PlayGuideActionScriptData();
            // The same field is read again and converted. The earlier check only ensures it is
            // non-empty, not that it is numeric.
            data.ScriptId = GetNodeFieldValue(node, "scriptId", string.Empty).ToInt32();
            data.PlayGuideActionScriptId = GetNodeFieldValue(node, "playGuideActionScriptId", string.Empty).ToInt32();
			// Upper-casing makes the match case-insensitive, so "ehp_hero_1" and "EHP_HERO_1" both
			// give EHP_HERO_1. On no match, HeroPos keeps whatever value a new
			// PlayGuideActionScriptData starts with.
			switch(GetNodeFieldValue(node, "heroPos", string.Empty).ToUpper())
			{
				case "EHP_NONE": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_NONE; break;
				case "EHP_HERO_1": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1; break;
				case "EHP_HERO_2": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_2; break;
				case "EHP_HERO_3": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_3; break;
				case "EHP_HERO_4": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_4; break;
				case "EHP_HERO_5": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_5; break;
				case "EHP_HERO_6": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_6; break;
				case "EHP_ENEMY_1": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1; break;
				case "EHP_ENEMY_2": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_2; break;
				case "EHP_ENEMY_3": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_3; break;
				case "EHP_ENEMY_4": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_4; break;
				case "EHP_ENEMY_5": data.HeroPos = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_5; break;
				// An empty cell is treated as "not set" and is not logged. Only non-empty text
				// that names no known position produces an "invalid colType" line.
				default :if(GetNodeFieldValue(node, "heroPos", string.Empty).Length > 0) ExceptionLog.LogString("PlayGuideActionScriptData invalid colType: E_HERO_POS_IN_PLAY_GUIDE : " + GetNodeFieldValue(node, "heroPos", string.Empty) + Environment.NewLine); break;
			}
			// "0,0,0" is the fallback handed to GetNodeFieldValue for this column. The offset
			// stays a comma-separated string, and nothing here checks its format.
			data.HeroRotationOffset = GetNodeFieldValue(node, "heroRotationOffset", "0,0,0");
			// Action types use the same case-insensitive pattern as positions. Their case labels
			// are spelled exactly as written, so the sheet must use those spellings (for example
			// EAT_NORMAL_ATTAK and EAT_ACTIVIE_SKILL_1) to match.
			switch(GetNodeFieldValue(node, "heroActionType", string.Empty).ToUpper())
			{
				case "EAT_NONE": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_NONE; break;
				case "EAT_JUST_SHOW_SCRIPT": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_JUST_SHOW_SCRIPT; break;
				case "EAT_RUN": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_RUN; break;
				case "EAT_NORMAL_ATTAK": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_NORMAL_ATTAK; break;
				case "EAT_PASSIVE_SKILL_1": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_PASSIVE_SKILL_1; break;
				case "EAT_PASSIVE_SKILL_2": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_PASSIVE_SKILL_2; break;
				case "EAT_ACTIVIE_SKILL_1": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_1; break;
				case "EAT_ACTIVIE_SKILL_2": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_2; break;
				case "EAT_ACTIVIE_SKILL_3": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_3; break;
				case "EAT_ULTIMATE_SKILL": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_ULTIMATE_SKILL; break;
				case "EAT_WIN": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_WIN; break;
				case "EAT_STURN": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_STURN; break;
				case "EAT_CHANGE_HERO_POS": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_CHANGE_HERO_POS; break;
				case "EAT_CHANGE_HERO_POS_AND_TARGET_NOT_MOVE_ORIGIN_POS": data.HeroActionType = DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_CHANGE_HERO_POS_AND_TARGET_NOT_MOVE_ORIGIN_POS; break;
				// As with positions, blank cells are silent and unknown non-empty values are
				// logged, while HeroActionType keeps its initial value.
				default :if(GetNodeFieldValue(node, "heroActionType", string.Empty).Length > 0) ExceptionLog.LogString("PlayGuideActionScriptData invalid colType: E_ACTION_TYPE_PLAY_GUIDE : " + GetNodeFieldValue(node, "heroActionType", string.Empty) + Environment.NewLine); break;
			}
			// TargetPos1 through TargetPos6 each use the same position mapping as heroPos, each
			// followed by its own offset string. A change to the position list has to be made in
			// all seven switches.
			switch(GetNodeFieldValue(node, "targetPos1", string.Empty).ToUpper())
			{
				case "EHP_NONE": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_NONE; break;
				case "EHP_HERO_1": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1; break;
				case "EHP_HERO_2": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_2; break;
				case "EHP_HERO_3": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_3; break;
				case "EHP_HERO_4": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_4; break;
				case "EHP_HERO_5": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_5; break;
				case "EHP_HERO_6": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_6; break;
				case "EHP_ENEMY_1": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1; break;
				case "EHP_ENEMY_2": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_2; break;
				case "EHP_ENEMY_3": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_3; break;
				case "EHP_ENEMY_4": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_4; break;
				case "EHP_ENEMY_5": data.TargetPos1 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_5; break;
				// An unknown target position is logged with the same message text as heroPos, so
				// the log names the enum but not which column was wrong.
				default :if(GetNodeFieldValue(node, "targetPos1", string.Empty).Length > 0) ExceptionLog.LogString("PlayGuideActionScriptData invalid colType: E_HERO_POS_IN_PLAY_GUIDE : " + GetNodeFieldValue(node, "targetPos1", string.Empty) + Environment.NewLine); break;
			}
            // Each target's offset is read on its own, so a target can be set while its offset
            // falls back to "0,0,0", or the other way round.
            data.TargetPos1_offset = GetNodeFieldValue(node, "targetPos1_offset", "0,0,0");
			switch(GetNodeFieldValue(node, "targetPos2", string.Empty).ToUpper())
			{
				case "EHP_NONE": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_NONE; break;
				case "EHP_HERO_1": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1; break;
				case "EHP_HERO_2": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_2; break;
				case "EHP_HERO_3": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_3; break;
				case "EHP_HERO_4": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_4; break;
				case "EHP_HERO_5": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_5; break;
				case "EHP_HERO_6": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_6; break;
				case "EHP_ENEMY_1": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1; break;
				case "EHP_ENEMY_2": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_2; break;
				case "EHP_ENEMY_3": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_3; break;
				case "EHP_ENEMY_4": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_4; break;
				case "EHP_ENEMY_5": data.TargetPos2 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_5; break;
				default :if(GetNodeFieldValue(node, "targetPos2", string.Empty).Length > 0) ExceptionLog.LogString("PlayGuideActionScriptData invalid colType: E_HERO_POS_IN_PLAY_GUIDE : " + GetNodeFieldValue(node, "targetPos2", string.Empty) + Environment.NewLine); break;
			}
            data.TargetPos2_offset = GetNodeFieldValue(node, "targetPos2_offset", "0,0,0");
			switch(GetNodeFieldValue(node, "targetPos3", string.Empty).ToUpper())
			{
				case "EHP_NONE": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_NONE; break;
				case "EHP_HERO_1": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1; break;
				case "EHP_HERO_2": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_2; break;
				case "EHP_HERO_3": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_3; break;
				case "EHP_HERO_4": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_4; break;
				case "EHP_HERO_5": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_5; break;
				case "EHP_HERO_6": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_6; break;
				case "EHP_ENEMY_1": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1; break;
				case "EHP_ENEMY_2": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_2; break;
				case "EHP_ENEMY_3": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_3; break;
				case "EHP_ENEMY_4": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_4; break;
				case "EHP_ENEMY_5": data.TargetPos3 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_5; break;
				default :if(GetNodeFieldValue(node, "targetPos3", string.Empty).Length > 0) ExceptionLog.LogString("PlayGuideActionScriptData invalid colType: E_HERO_POS_IN_PLAY_GUIDE : " + GetNodeFieldValue(node, "targetPos3", string.Empty) + Environment.NewLine); break;
			}
            data.TargetPos3_offset = GetNodeFieldValue(node, "targetPos3_offset", "0,0,0");
			switch(GetNodeFieldValue(node, "targetPos4", string.Empty).ToUpper())
			{
				case "EHP_NONE": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_NONE; break;
				case "EHP_HERO_1": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1; break;
				case "EHP_HERO_2": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_2; break;
				case "EHP_HERO_3": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_3; break;
				case "EHP_HERO_4": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_4; break;
				case "EHP_HERO_5": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_5; break;
				case "EHP_HERO_6": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_6; break;
				case "EHP_ENEMY_1": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1; break;
				case "EHP_ENEMY_2": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_2; break;
				case "EHP_ENEMY_3": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_3; break;
				case "EHP_ENEMY_4": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_4; break;
				case "EHP_ENEMY_5": data.TargetPos4 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_5; break;
				default :if(GetNodeFieldValue(node, "targetPos4", string.Empty).Length > 0) ExceptionLog.LogString("PlayGuideActionScriptData invalid colType: E_HERO_POS_IN_PLAY_GUIDE : " + GetNodeFieldValue(node, "targetPos4", string.Empty) + Environment.NewLine); break;
			}
            data.TargetPos4_offset = GetNodeFieldValue(node, "targetPos4_offset", "0,0,0");
			switch(GetNodeFieldValue(node, "targetPos5", string.Empty).ToUpper())
			{
				case "EHP_NONE": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_NONE; break;
				case "EHP_HERO_1": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1; break;
				case "EHP_HERO_2": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_2; break;
				case "EHP_HERO_3": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_3; break;
				case "EHP_HERO_4": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_4; break;
				case "EHP_HERO_5": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_5; break;
				case "EHP_HERO_6": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_6; break;
				case "EHP_ENEMY_1": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1; break;
				case "EHP_ENEMY_2": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_2; break;
				case "EHP_ENEMY_3": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_3; break;
				case "EHP_ENEMY_4": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_4; break;
				case "EHP_ENEMY_5": data.TargetPos5 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_5; break;
				default :if(GetNodeFieldValue(node, "targetPos5", string.Empty).Length > 0) ExceptionLog.LogString("PlayGuideActionScriptData invalid colType: E_HERO_POS_IN_PLAY_GUIDE : " + GetNodeFieldValue(node, "targetPos5", string.Empty) + Environment.NewLine); break;
			}
            data.TargetPos5_offset = GetNodeFieldValue(node, "targetPos5_offset", "0,0,0");
			// The sixth target slot is the last. Rows have no seventh target column.
			switch(GetNodeFieldValue(node, "targetPos6", string.Empty).ToUpper())
			{
				case "EHP_NONE": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_NONE; break;
				case "EHP_HERO_1": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1; break;
				case "EHP_HERO_2": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_2; break;
				case "EHP_HERO_3": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_3; break;
				case "EHP_HERO_4": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_4; break;
				case "EHP_HERO_5": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_5; break;
				case "EHP_HERO_6": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_6; break;
				case "EHP_ENEMY_1": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1; break;
				case "EHP_ENEMY_2": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_2; break;
				case "EHP_ENEMY_3": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_3; break;
				case "EHP_ENEMY_4": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_4; break;
				case "EHP_ENEMY_5": data.TargetPos6 = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_5; break;
				default :if(GetNodeFieldValue(node, "targetPos6", string.Empty).Length > 0) ExceptionLog.LogString("PlayGuideActionScriptData invalid colType: E_HERO_POS_IN_PLAY_GUIDE : " + GetNodeFieldValue(node, "targetPos6", string.Empty) + Environment.NewLine); break;
			}
            // After this line every target slot has either a matched enum value or its initial
            // value, plus an offset string.
            data.TargetPos6_offset = GetNodeFieldValue(node, "targetPos6_offset", "0,0,0");
            // 1.0f, 2.0f and 3.0f are passed as the fallbacks for moveTime, scriptShowTime and
            // eventTime. Where these fields are read from is beyond this parser.
            data.MoveTime = GetNodeFieldValue(node, "moveTime", string.Empty).ToFloat(1.0f);
            data.ScriptShowTime = GetNodeFieldValue(node, "scriptShowTime", string.Empty).ToFloat(2.0f);
            data.EventTime = GetNodeFieldValue(node, "eventTime", string.Empty).ToFloat(3.0f);
            // This text can later be replaced by ParseStrSheet_PlayGuideActionScriptData for the
            // same scriptId.
            data.DispScript = GetNodeFieldValue(node, "dispScript", string.Empty);
            // A repeated scriptId is only logged here and does not stop the row. What happens to
            // the earlier entry depends on AddVal.
            if (mPlayGuideActionScriptDataDictionary.ContainsKey(data.ScriptId))
            {
                ExceptionLog.LogString("[PlayGuideActionScriptData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("scriptId has duplicated key:" + data.ScriptId + System.Environment.NewLine + System.Environment.NewLine);
            }
            // Storing is the last step, so an exception thrown while reading any column above
            // drops the whole row before it reaches the dictionary.
            mPlayGuideActionScriptDataDictionary.AddVal(data.ScriptId, data);
        }
        catch (Exception e)
        {
            // log exception
            ExceptionLog.Log(e);
        }
    }
    /// <summary>
    /// Returns null when scriptId is absent, because TryGetValue leaves element at its default on a
    /// miss.
    /// </summary>
    public PlayGuideActionScriptData GetPlayGuideActionScriptData(int scriptId)
    {
        PlayGuideActionScriptData element = null;
        this.mPlayGuideActionScriptDataDictionary.TryGetValue(scriptId, out element);
        return element;
    }
    /// <summary>
    /// On a miss this returns a new, empty record that is not added to the dictionary. Changes made
    /// to it are lost, and a second call gives a different object.
    /// </summary>
    public PlayGuideActionScriptData GetPlayGuideActionScriptDataOrNotNull(int scriptId)
    {
        return this.GetPlayGuideActionScriptData(scriptId) ?? new PlayGuideActionScriptData();
    }
    /// <summary>
    /// This returns the live dictionary rather than a copy, so callers that add or remove entries
    /// change what every lookup in this file sees.
    /// </summary>
    public Dictionary<int, PlayGuideActionScriptData> GetPlayGuideActionScriptDataDictionary()
    {
        return mPlayGuideActionScriptDataDictionary;
    }

    /// <summary>
    /// Reads a string-sheet row that supplies display text for an existing action script. The row's
    /// key must already be in mPlayGuideActionScriptDataDictionary, which means
    /// ParsePlayGuideActionScriptData must have run for that id.
    /// </summary>
    public void ParseStrSheet_PlayGuideActionScriptData(XmlNode node)
    {
        if (node == null || node.Name != "StrSheet_PlayGuideActionScriptData")
            return;

        try
        {
            // The same empty-key guard as the action script parser: rows without a scriptId are
            // skipped silently.
            string sNodeHasKey = GetNodeFieldValue(node, "scriptId", string.Empty);
            if ("scriptId".Length > 0 && sNodeHasKey.Length < 1)
                return;

            StrSheet_PlayGuideActionScriptData data = new StrSheet_PlayGuideActionScriptData();
            data.ScriptId = GetNodeFieldValue(node, "scriptId", string.Empty).ToInt32();
            data.DispScript = GetNodeFieldValue(node, "dispScript", string.Empty);
            // An id with no action script record is logged as an invalid key and the row is
            // dropped. It is stored in neither dictionary.
            if (!mPlayGuideActionScriptDataDictionary.ContainsKey(data.ScriptId))
            {
                ExceptionLog.LogString("[StrSheet_PlayGuideActionScriptData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("scriptId has invalid key:" + data.ScriptId + System.Environment.NewLine + System.Environment.NewLine);
                return;
            }

            // The text is written onto the stored action script object before the duplicate check.
            // If two string rows share a scriptId, the later row's text is the one left on the
            // action script record.
            mPlayGuideActionScriptDataDictionary[data.ScriptId].DispScript = data.DispScript;

            // A duplicate is only logged. The row still goes on to AddVal, just as in the action
            // script parser.
            if (mStrSheet_PlayGuideActionScriptDataDictionary.ContainsKey(data.ScriptId))
            {
                ExceptionLog.LogString("[StrSheet_PlayGuideActionScriptData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("scriptId has duplicated key:" + data.ScriptId + System.Environment.NewLine + System.Environment.NewLine);                
            }
            // The string-sheet record is kept in its own dictionary as well, so
            // GetStrSheet_PlayGuideActionScriptData can return it apart from the merged text.
            mStrSheet_PlayGuideActionScriptDataDictionary.AddVal(data.ScriptId, data);
        }
        catch (Exception e)
        {
            // log exception
            ExceptionLog.Log(e);
        }
    }
    /// <summary>
    /// Returns null for an id that was never stored, including ids whose string row was rejected
    /// because no action script record existed for them.
    /// </summary>
    public StrSheet_PlayGuideActionScriptData GetStrSheet_PlayGuideActionScriptData(int scriptId)
    {
        StrSheet_PlayGuideActionScriptData element = null;
        this.mStrSheet_PlayGuideActionScriptDataDictionary.TryGetValue(scriptId, out element);
        return element;
    }
    /// <summary>
    /// A miss yields a fresh empty StrSheet_PlayGuideActionScriptData that is not stored.
    /// </summary>
    public StrSheet_PlayGuideActionScriptData GetStrSheet_PlayGuideActionScriptDataOrNotNull(int scriptId)
    {
        return this.GetStrSheet_PlayGuideActionScriptData(scriptId) ?? new StrSheet_PlayGuideActionScriptData();
    }
    /// <summary>
    /// Returns the live string-sheet dictionary, not a copy.
    /// </summary>
    public Dictionary<int, StrSheet_PlayGuideActionScriptData> GetStrSheet_PlayGuideActionScriptDataDictionary()
    {
        return mStrSheet_PlayGuideActionScriptDataDictionary;
    }

    /// <summary>
    /// Parses a StarCollectingDirect row into a record that holds two integer lists, keyed by
    /// starCollectingDirectId. It does not depend on the action script tables.
    /// </summary>
    public void ParseStarCollectingDirect(XmlNode node)
    {
        if (node == null || node.Name != "StarCollectingDirect")
            return;

        try
        {
            // Rows with an empty starCollectingDirectId are skipped silently, as in the other
            // parsers.
            string sNodeHasKey = GetNodeFieldValue(node, "starCollectingDirectId", string.Empty);
            if ("starCollectingDirectId".Length > 0 && sNodeHasKey.Length < 1)
                return;

            StarCollectingDirect data = new StarCollectingDirect();
            data.StarCollectingDirectId = GetNodeFieldValue(node, "starCollectingDirectId", string.Empty).ToInt32();
            // Both lists come from GetInt32ListNodeFieldValue. How it splits the cell and what it
            // returns for a blank cell are decided there, not here.
            data.UnlockedStarList = GetInt32ListNodeFieldValue(node, "unlockedStarList");
            data.AddStarList = GetInt32ListNodeFieldValue(node, "addStarList");
            // A repeated id is logged, and the record is still passed to AddVal.
            if (mStarCollectingDirectDictionary.ContainsKey(data.StarCollectingDirectId))
            {
                ExceptionLog.LogString("[StarCollectingDirect] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("starCollectingDirectId has duplicated key:" + data.StarCollectingDirectId + System.Environment.NewLine + System.Environment.NewLine);
            }
            mStarCollectingDirectDictionary.AddVal(data.StarCollectingDirectId, data);
        }
        catch (Exception e)
        {
            // log exception
            ExceptionLog.Log(e);
        }
    }
    /// <summary>
    /// Returns null when the id is not present.
    /// </summary>
    public StarCollectingDirect GetStarCollectingDirect(int starCollectingDirectId)
    {
        StarCollectingDirect element = null;
        this.mStarCollectingDirectDictionary.TryGetValue(starCollectingDirectId, out element);
        return element;
    }
    /// <summary>
    /// On a miss this returns a new StarCollectingDirect that is not stored, so its lists hold
    /// whatever the type sets by default.
    /// </summary>
    public StarCollectingDirect GetStarCollectingDirectOrNotNull(int starCollectingDirectId)
    {
        return this.GetStarCollectingDirect(starCollectingDirectId) ?? new StarCollectingDirect();
    }
    /// <summary>
    /// Exposes the live dictionary itself, so changes made by callers are visible to the lookups
    /// above.
    /// </summary>
    public Dictionary<int, StarCollectingDirect> GetStarCollectingDirectDictionary()
    {
        return mStarCollectingDirectDictionary;
    }
}
