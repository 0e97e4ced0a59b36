/*
 * Turns SkillData XML records into SkillData objects, stores them in mSkillDataDictionary keyed by
 * skill template id, and answers lookups from that dictionary. ParseSkillData handles one record
 * per call. It reads each column as text with GetNodeFieldValue, converts numbers and flags with
 * ToInt32 or ToBool using a fallback chosen per column, and upper-cases enum-like text before
 * matching it against fixed lists of names. An unknown enum name is logged and skipped without
 * dropping the record, while any exception is logged and the record is not stored. The lookup
 * methods only find ids parsed before the call: GetSkillData returns null for an unknown id,
 * GetSkillDataOrNotNull returns a fresh empty object, and GetSkillDataDispString returns an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public partial class DataSheet : SingletonFactory<DataSheet>
{
    /// <SkillDataTable>
    ///   <SkillData>
    ///     <skillTemplateId>30030</skillTemplateId>
    ///     <skillDescription>Ss</skillDescription>
    ///     <coolTime>0</coolTime>
    ///     <preConditionType>NONE</preConditionType>
    ///     <preConditionCompare>0</preConditionCompare>
    ///     <candidateGroup>PRIMARY</candidateGroup>
    ///     <candidatePoint>0</candidatePoint>
    ///     <whenInvoke>NOT</whenInvoke>
    ///     <whenInvokeAdditional>NOT</whenInvokeAdditional>
    ///     <whenShow>SHOW_ATTACK_SAMETIME</whenShow>
    ///     <showPassiveName>FALSE</showPassiveName>
    ///     <canNormalTurn>TRUE</canNormalTurn>
    ///     <skillTarget1>ALIVE_ENEMY_PARTY_EVERYONE</skillTarget1>
    ///     <skillEffect1>10538</skillEffect1>
    ///     <skillEffect1Param1>0</skillEffect1Param1>
    ///     <skillEffect1Param2>0</skillEffect1Param2>
    ///     <canFireSkillEffect2>100</canFireSkillEffect2>
    ///     <skillTarget2>ME</skillTarget2>
    ///     <skillEffect2>0</skillEffect2>
    ///     <skillEffect2Param1>0</skillEffect2Param1>
    ///     <skillEffect2Param2>0</skillEffect2Param2>
    ///     <canFireSkillEffect3>100</canFireSkillEffect3>
    ///     <skillTarget3>ME</skillTarget3>
    ///     <skillEffect3>0</skillEffect3>
    ///     <skillEffect3Param1>0</skillEffect3Param1>
    ///     <skillEffect3Param2>0</skillEffect3Param2>
    ///     <skillIcon>Skill_Fire_6_1_2</skillIcon>
    ///     <skillAnimation>NEARATTACK1</skillAnimation>
    ///     <projectileMoveSpeed>0</projectileMoveSpeed>
    ///     <projectilePrefab>Effect_Skill/Skill_Fire/Skill_Fire_1011/Skill_Fire_1011</projectilePrefab>
    ///     <hitPrefab>Effect_Skill/Skill_Fire/Skill_Fire_1001/Skill_Fire_1001</hitPrefab>
    ///     <castingPrefab></castingPrefab>
    ///     <skillEffectId1HitPrefab></skillEffectId1HitPrefab>
    ///     <skillEffectId2HitPrefab></skillEffectId2HitPrefab>
    ///     <skillEffectId3HitPrefab></skillEffectId3HitPrefab>
    ///     <targetIsMyParty>FALSE</targetIsMyParty>
    ///     <targetIsWide>FALSE</targetIsWide>
    ///     <wideSkillAttack>TRUE</wideSkillAttack>
    ///     <isUltimateSkill>FALSE</isUltimateSkill>
    ///     <isBossSkill>FALSE</isBossSkill>
    ///     <hasCancelGoodEffect>FALSE</hasCancelGoodEffect>
    ///     <hasCancelBadEffect>FALSE</hasCancelBadEffect>
    ///     <heroVoiceOverride></heroVoiceOverride>
    ///     <heroVoiceOverrideVolume>50</heroVoiceOverrideVolume>
    ///   </SkillData>
    /// </SkillDataTable>
    public void ParseSkillData(XmlNode node)
    {
        // Null input and any node whose element name is not exactly SkillData are ignored, so a
        // caller can pass every child of a table and only matching records are parsed. The
        // comparison is case-sensitive, so "skilldata" is also skipped.
        if (node == null || node.Name != "SkillData") return;
        // The whole record is built inside this try. The dictionary insert is the last step, so if
        // a conversion or lookup throws first, nothing is stored for this record and the exception
        // is only logged.
        try
        {
            // The id is read as raw text first, so the method can decide whether the record is
            // usable before creating any object.
            string tempString = GetNodeFieldValue(node, "skillTemplateId", string.Empty);
            // The left operand is a fixed string with a non-zero length, so the test comes down to
            // whether the id text is empty. A record with a blank or missing skillTemplateId is
            // dropped here without any log entry.
            if ("skillTemplateId".Length > 0 && tempString.Length < 1) { return; }

            // Any field not assigned below keeps whatever value this constructor gives it. That
            // includes an enum column whose text is blank or does not match any accepted name.
            SkillData tempData = new SkillData();

            // The id is read again and converted with 0 as the fallback passed to ToInt32. In the
            // sample record "30030" becomes 30030, and that number is the dictionary key at the
            // end of the method.
            tempData.SkillTemplateId = GetNodeFieldValue(node, "skillTemplateId", string.Empty).ToInt32(0);
            // The description is stored as raw text and is not converted or checked.
            tempData.SkillDescription = GetNodeFieldValue(node, "skillDescription", string.Empty);
            // The cool time is an integer with a fallback of 0. The sample gives 0 explicitly.
            tempData.CoolTime = GetNodeFieldValue(node, "coolTime", string.Empty).ToInt32(0);

            // Each enum-like column is upper-cased before matching, so "none", "None" and "NONE"
            // all select NONE. Only the spellings listed in the cases are accepted.
            switch (GetNodeFieldValue(node, "preConditionType", string.Empty).ToUpper())
            {
                case "NONE": tempData.PreConditionType = E_SkillPreConditionType.NONE; break;
                case "HP_BELOW_PERCENT": tempData.PreConditionType = E_SkillPreConditionType.HP_BELOW_PERCENT; break;
                case "HP_BELOW_ABSOLUTE": tempData.PreConditionType = E_SkillPreConditionType.HP_BELOW_ABSOLUTE; break;
                case "MY_PARTY_IS_DEAD": tempData.PreConditionType = E_SkillPreConditionType.MY_PARTY_IS_DEAD; break;
                case "MY_PARTY_HAS_DEBUF": tempData.PreConditionType = E_SkillPreConditionType.MY_PARTY_HAS_DEBUF; break;
                case "ENEMY_PARTY_HAS_BUF": tempData.PreConditionType = E_SkillPreConditionType.ENEMY_PARTY_HAS_BUF; break;
                case "PARTY_HP_BELOW_PERCENT": tempData.PreConditionType = E_SkillPreConditionType.PARTY_HP_BELOW_PERCENT; break;
                case "PARTY_HP_BELOW_ABSOLUTE": tempData.PreConditionType = E_SkillPreConditionType.PARTY_HP_BELOW_ABSOLUTE; break;
                case "ENEMY_PARTY_HAS_GOOD": tempData.PreConditionType = E_SkillPreConditionType.ENEMY_PARTY_HAS_GOOD; break;
                case "MY_PARTY_HAS_BAD": tempData.PreConditionType = E_SkillPreConditionType.MY_PARTY_HAS_BAD; break;

                // An unmatched value leaves PreConditionType unassigned. The log entry is written
                // only when the text is non-empty, so a missing column is silent, while a
                // misspelling is reported with its original casing.
                default:
                    if (GetNodeFieldValue(node, "preConditionType", string.Empty).Length > 0)
                        ExceptionLog.LogString("SkillData invalid colType: E_SkillPreConditionType : " + GetNodeFieldValue(node, "preConditionType", string.Empty) + Environment.NewLine);
                    break;
            }

            // This is read whether or not the precondition type matched above, so a record can
            // carry a compare value with an unassigned type.
            tempData.PreConditionCompare = GetNodeFieldValue(node, "preConditionCompare", string.Empty).ToInt32(0);

            // CandidateGroup accepts only PRIMARY or SECONDARY. The sample's PRIMARY maps directly
            // to E_CandidateGroup.PRIMARY.
            switch (GetNodeFieldValue(node, "candidateGroup", string.Empty).ToUpper())
            {
                case "PRIMARY": tempData.CandidateGroup = E_CandidateGroup.PRIMARY; break;
                case "SECONDARY": tempData.CandidateGroup = E_CandidateGroup.SECONDARY; break;
                // As with the other enum switches, a blank cell is skipped silently and only a
                // non-empty unknown name is logged.
                default:
                    if (GetNodeFieldValue(node, "candidateGroup", string.Empty).Length > 0)
                        ExceptionLog.LogString("SkillData invalid colType: E_CandidateGroup : " + GetNodeFieldValue(node, "candidateGroup", string.Empty) + Environment.NewLine);
                    break;
            }

            // Integer with a fallback of 0. The sample gives 0.
            tempData.CandidatePoint = GetNodeFieldValue(node, "candidatePoint", string.Empty).ToInt32(0);

            // WhenInvoke and WhenInvokeAdditional are parsed by two separate switches with the
            // same twelve names into the same enum. The sample sets both to NOT.
            switch (GetNodeFieldValue(node, "whenInvoke", string.Empty).ToUpper())
            {
                case "NOT": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.NOT; break;
                case "PASSIVE_BATTLEBEGIN": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_BATTLEBEGIN; break;
                case "PASSIVE_NEXTSTAGEBEGIN": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_NEXTSTAGEBEGIN; break;
                case "PASSIVE_WHEN_NORMALATK_BEFORE": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_NORMALATK_BEFORE; break;
                case "PASSIVE_WHEN_NORMALATK_AFTER": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_NORMALATK_AFTER; break;
                case "PASSIVE_WHEN_DAMAGED_AFTER": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_DAMAGED_AFTER; break;
                case "PASSIVE_WHEN_HEAL_AFTER": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_HEAL_AFTER; break;
                case "PASSIVE_WHEN_RECV_HEAL_AFTER": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_RECV_HEAL_AFTER; break;
                case "PASSIVE_WHEN_DIE_AFTER": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_DIE_AFTER; break;
                case "PASSIVE_WHEN_CRI_ATTACK_AFTER": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_CRI_ATTACK_AFTER; break;
                case "PASSIVE_WHEN_EVADE_AFTER": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_EVADE_AFTER; break;
                case "PASSIVE_WHEN_ACTIVETURN_AFTER": tempData.WhenInvoke = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_ACTIVETURN_AFTER; break;
                // The log text names the enum type rather than the column. A bad whenInvoke and a
                // bad whenInvokeAdditional therefore produce messages that differ only in the
                // quoted value.
                default:
                    if (GetNodeFieldValue(node, "whenInvoke", string.Empty).Length > 0)
                        ExceptionLog.LogString("SkillData invalid colType: E_WHEN_PASSIVE_SKILL : " + GetNodeFieldValue(node, "whenInvoke", string.Empty) + Environment.NewLine);
                    break;
            }

            // This list must stay identical to the one above. A name added to only one switch
            // would be accepted in one column and logged as invalid in the other.
            switch (GetNodeFieldValue(node, "whenInvokeAdditional", string.Empty).ToUpper())
            {
                case "NOT": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.NOT; break;
                case "PASSIVE_BATTLEBEGIN": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_BATTLEBEGIN; break;
                case "PASSIVE_NEXTSTAGEBEGIN": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_NEXTSTAGEBEGIN; break;
                case "PASSIVE_WHEN_NORMALATK_BEFORE": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_NORMALATK_BEFORE; break;
                case "PASSIVE_WHEN_NORMALATK_AFTER": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_NORMALATK_AFTER; break;
                case "PASSIVE_WHEN_DAMAGED_AFTER": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_DAMAGED_AFTER; break;
                case "PASSIVE_WHEN_HEAL_AFTER": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_HEAL_AFTER; break;
                case "PASSIVE_WHEN_RECV_HEAL_AFTER": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_RECV_HEAL_AFTER; break;
                case "PASSIVE_WHEN_DIE_AFTER": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_DIE_AFTER; break;
                case "PASSIVE_WHEN_CRI_ATTACK_AFTER": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_CRI_ATTACK_AFTER; break;
                case "PASSIVE_WHEN_EVADE_AFTER": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_EVADE_AFTER; break;
                case "PASSIVE_WHEN_ACTIVETURN_AFTER": tempData.WhenInvokeAdditional = E_WHEN_PASSIVE_SKILL.PASSIVE_WHEN_ACTIVETURN_AFTER; break;
                default:
                    if (GetNodeFieldValue(node, "whenInvokeAdditional", string.Empty).Length > 0)
                        ExceptionLog.LogString("SkillData invalid colType: E_WHEN_PASSIVE_SKILL : " + GetNodeFieldValue(node, "whenInvokeAdditional", string.Empty) + Environment.NewLine);
                    break;
            }

            // WhenShow has only two accepted names. The sample's SHOW_ATTACK_SAMETIME maps to the
            // first.
            switch (GetNodeFieldValue(node, "whenShow", string.Empty).ToUpper())
            {
                case "SHOW_ATTACK_SAMETIME": tempData.WhenShow = E_WHEN_SHOW_PASSVIE_SKILL.SHOW_ATTACK_SAMETIME; break;
                case "SHOW_ATTACK_AFTER": tempData.WhenShow = E_WHEN_SHOW_PASSVIE_SKILL.SHOW_ATTACK_AFTER; break;
                default:
                    if (GetNodeFieldValue(node, "whenShow", string.Empty).Length > 0)
                        ExceptionLog.LogString("SkillData invalid colType: E_WHEN_SHOW_PASSVIE_SKILL : " + GetNodeFieldValue(node, "whenShow", string.Empty) + Environment.NewLine);
                    break;
            }

            // These two flags use true as the fallback passed to ToBool, unlike the false
            // fallbacks further down. The sample's explicit FALSE for showPassiveName gives false,
            // and its TRUE for canNormalTurn gives true.
            tempData.ShowPassiveName = GetNodeFieldValue(node, "showPassiveName", string.Empty).ToBool(true);
            // The sample record has no passiveProb element. For such a record the stored value
            // depends on the fallback of 100 handed to ToInt32.
            tempData.PassiveProb = GetNodeFieldValue(node, "passiveProb", string.Empty).ToInt32(100);
            tempData.CanNormalTurn = GetNodeFieldValue(node, "canNormalTurn", string.Empty).ToBool(true);
            // The sample also has no preventPassiveIf element, so its result there comes from the
            // fallback of 0.
            tempData.PreventPassiveIf = GetNodeFieldValue(node, "preventPassiveIf", string.Empty).ToInt32(0);
            tempData.ActiveTurnFirePassive = GetNodeFieldValue(node, "activeTurnFirePassive", string.Empty).ToInt32(0);
            // activeTurnFirePassive and invokePassiveCountLimit are likewise absent from the
            // sample. Both fall back to 0.
            tempData.InvokePassiveCountLimit = GetNodeFieldValue(node, "invokePassiveCountLimit", string.Empty).ToInt32(0);


            // Each of the three effect slots has its own target switch over the same nineteen
            // names, and the three lists must stay in step. The sample's
            // ALIVE_ENEMY_PARTY_EVERYONE selects the matching E_SkillTarget member for slot one.
            switch (GetNodeFieldValue(node, "skillTarget1", string.Empty).ToUpper())
            {
                case "ME": tempData.SkillTarget1 = E_SkillTarget.ME; break;
                case "ALIVE_MY_PARTY_ONE": tempData.SkillTarget1 = E_SkillTarget.ALIVE_MY_PARTY_ONE; break;
                case "ALIVE_MY_PARTY_EVERYONE": tempData.SkillTarget1 = E_SkillTarget.ALIVE_MY_PARTY_EVERYONE; break;
                case "ALIVE_MY_PARTY_FRONT": tempData.SkillTarget1 = E_SkillTarget.ALIVE_MY_PARTY_FRONT; break;
                case "ALIVE_MY_PARTY_BACK": tempData.SkillTarget1 = E_SkillTarget.ALIVE_MY_PARTY_BACK; break;
                case "DEAD_MY_PARTY_ONE": tempData.SkillTarget1 = E_SkillTarget.DEAD_MY_PARTY_ONE; break;
                case "DEAD_MY_PARTY_EVERYONE": tempData.SkillTarget1 = E_SkillTarget.DEAD_MY_PARTY_EVERYONE; break;
                case "ALIVE_ENEMY_PARTY_ONE": tempData.SkillTarget1 = E_SkillTarget.ALIVE_ENEMY_PARTY_ONE; break;
                case "ALIVE_ENEMY_PARTY_EVERYONE": tempData.SkillTarget1 = E_SkillTarget.ALIVE_ENEMY_PARTY_EVERYONE; break;
                case "ALIVE_ENEMY_PARTY_SMALL": tempData.SkillTarget1 = E_SkillTarget.ALIVE_ENEMY_PARTY_SMALL; break;
                case "ALIVE_ENEMY_PARTY_FRONT": tempData.SkillTarget1 = E_SkillTarget.ALIVE_ENEMY_PARTY_FRONT; break;
                case "ALIVE_ENEMY_PARTY_BACK": tempData.SkillTarget1 = E_SkillTarget.ALIVE_ENEMY_PARTY_BACK; break;
                case "ALIVE_ENEMY_ONE_FRONT": tempData.SkillTarget1 = E_SkillTarget.ALIVE_ENEMY_ONE_FRONT; break;
                case "ALIVE_ENEMY_ONE_BACK": tempData.SkillTarget1 = E_SkillTarget.ALIVE_ENEMY_ONE_BACK; break;
                case "DEAD_ENEMY_PARTY_ONE": tempData.SkillTarget1 = E_SkillTarget.DEAD_ENEMY_PARTY_ONE; break;
                case "DEAD_ENEMY_PARTY_EVERYONE": tempData.SkillTarget1 = E_SkillTarget.DEAD_ENEMY_PARTY_EVERYONE; break;
                case "PREVEFFECTTARGET": tempData.SkillTarget1 = E_SkillTarget.PREVEFFECTTARGET; break;
                case "PASSIVESKILL_MADE_HERO": tempData.SkillTarget1 = E_SkillTarget.PASSIVESKILL_MADE_HERO; break;
                case "ALIVE_ALL": tempData.SkillTarget1 = E_SkillTarget.ALIVE_ALL; break;
                default:
                    if (GetNodeFieldValue(node, "skillTarget1", string.Empty).Length > 0)
                        ExceptionLog.LogString("SkillData invalid colType: E_SkillTarget : " + GetNodeFieldValue(node, "skillTarget1", string.Empty) + Environment.NewLine);
                    break;
            }
			
			// Effect slot one takes an id and two integer parameters, each with a fallback of 0.
			// The sample gives 10538, 0 and 0.
			tempData.SkillEffect1 = GetNodeFieldValue(node, "skillEffect1", string.Empty).ToInt32(0);
			tempData.SkillEffect1Param1 = GetNodeFieldValue(node, "skillEffect1Param1", string.Empty).ToInt32(0);
			tempData.SkillEffect1Param2 = GetNodeFieldValue(node, "skillEffect1Param2", string.Empty).ToInt32(0);
			// The chance column for slot two falls back to 100, not 0, so a blank value is stored
			// as 100. The sample gives 100 explicitly.
			tempData.CanFireSkillEffect2 = GetNodeFieldValue(node, "canFireSkillEffect2", string.Empty).ToInt32(100);

            // The slot-two target uses the same name list as slot one. The sample's ME maps to
            // E_SkillTarget.ME.
            switch (GetNodeFieldValue(node, "skillTarget2", string.Empty).ToUpper())
            {
                case "ME": tempData.SkillTarget2 = E_SkillTarget.ME; break;
                case "ALIVE_MY_PARTY_ONE": tempData.SkillTarget2 = E_SkillTarget.ALIVE_MY_PARTY_ONE; break;
                case "ALIVE_MY_PARTY_EVERYONE": tempData.SkillTarget2 = E_SkillTarget.ALIVE_MY_PARTY_EVERYONE; break;
                case "ALIVE_MY_PARTY_FRONT": tempData.SkillTarget2 = E_SkillTarget.ALIVE_MY_PARTY_FRONT; break;
                case "ALIVE_MY_PARTY_BACK": tempData.SkillTarget2 = E_SkillTarget.ALIVE_MY_PARTY_BACK; break;
                case "DEAD_MY_PARTY_ONE": tempData.SkillTarget2 = E_SkillTarget.DEAD_MY_PARTY_ONE; break;
                case "DEAD_MY_PARTY_EVERYONE": tempData.SkillTarget2 = E_SkillTarget.DEAD_MY_PARTY_EVERYONE; break;
                case "ALIVE_ENEMY_PARTY_ONE": tempData.SkillTarget2 = E_SkillTarget.ALIVE_ENEMY_PARTY_ONE; break;
                case "ALIVE_ENEMY_PARTY_EVERYONE": tempData.SkillTarget2 = E_SkillTarget.ALIVE_ENEMY_PARTY_EVERYONE; break;
                case "ALIVE_ENEMY_PARTY_SMALL": tempData.SkillTarget2 = E_SkillTarget.ALIVE_ENEMY_PARTY_SMALL; break;
                case "ALIVE_ENEMY_PARTY_FRONT": tempData.SkillTarget2 = E_SkillTarget.ALIVE_ENEMY_PARTY_FRONT; break;
                case "ALIVE_ENEMY_PARTY_BACK": tempData.SkillTarget2 = E_SkillTarget.ALIVE_ENEMY_PARTY_BACK; break;
                case "ALIVE_ENEMY_ONE_FRONT": tempData.SkillTarget2 = E_SkillTarget.ALIVE_ENEMY_ONE_FRONT; break;
                case "ALIVE_ENEMY_ONE_BACK": tempData.SkillTarget2 = E_SkillTarget.ALIVE_ENEMY_ONE_BACK; break;
                case "DEAD_ENEMY_PARTY_ONE": tempData.SkillTarget2 = E_SkillTarget.DEAD_ENEMY_PARTY_ONE; break;
                case "DEAD_ENEMY_PARTY_EVERYONE": tempData.SkillTarget2 = E_SkillTarget.DEAD_ENEMY_PARTY_EVERYONE; break;
                case "PREVEFFECTTARGET": tempData.SkillTarget2 = E_SkillTarget.PREVEFFECTTARGET; break;
                case "PASSIVESKILL_MADE_HERO": tempData.SkillTarget2 = E_SkillTarget.PASSIVESKILL_MADE_HERO; break;
                case "ALIVE_ALL": tempData.SkillTarget2 = E_SkillTarget.ALIVE_ALL; break;
                default:
                    if (GetNodeFieldValue(node, "skillTarget2", string.Empty).Length > 0)
                        ExceptionLog.LogString("SkillData invalid colType: E_SkillTarget : " + GetNodeFieldValue(node, "skillTarget2", string.Empty) + Environment.NewLine);
                    break;
            }

			// The sample's slot-two effect id is 0. That is the same value the fallback produces
			// for a blank or absent cell, so the two cases look the same here.
			tempData.SkillEffect2 = GetNodeFieldValue(node, "skillEffect2", string.Empty).ToInt32(0);
			tempData.SkillEffect2Param1 = GetNodeFieldValue(node, "skillEffect2Param1", string.Empty).ToInt32(0);
			tempData.SkillEffect2Param2 = GetNodeFieldValue(node, "skillEffect2Param2", string.Empty).ToInt32(0);
			// Like slot two, the chance column for slot three falls back to 100.
			tempData.CanFireSkillEffect3 = GetNodeFieldValue(node, "canFireSkillEffect3", string.Empty).ToInt32(100);

            // The slot-three target again uses the shared list of nineteen names. The sample gives
            // ME.
            switch (GetNodeFieldValue(node, "skillTarget3", string.Empty).ToUpper())
            {
                case "ME": tempData.SkillTarget3 = E_SkillTarget.ME; break;
                case "ALIVE_MY_PARTY_ONE": tempData.SkillTarget3 = E_SkillTarget.ALIVE_MY_PARTY_ONE; break;
                case "ALIVE_MY_PARTY_EVERYONE": tempData.SkillTarget3 = E_SkillTarget.ALIVE_MY_PARTY_EVERYONE; break;
                case "ALIVE_MY_PARTY_FRONT": tempData.SkillTarget3 = E_SkillTarget.ALIVE_MY_PARTY_FRONT; break;
                case "ALIVE_MY_PARTY_BACK": tempData.SkillTarget3 = E_SkillTarget.ALIVE_MY_PARTY_BACK; break;
                case "DEAD_MY_PARTY_ONE": tempData.SkillTarget3 = E_SkillTarget.DEAD_MY_PARTY_ONE; break;
                case "DEAD_MY_PARTY_EVERYONE": tempData.SkillTarget3 = E_SkillTarget.DEAD_MY_PARTY_EVERYONE; break;
                case "ALIVE_ENEMY_PARTY_ONE": tempData.SkillTarget3 = E_SkillTarget.ALIVE_ENEMY_PARTY_ONE; break;
                case "ALIVE_ENEMY_PARTY_EVERYONE": tempData.SkillTarget3 = E_SkillTarget.ALIVE_ENEMY_PARTY_EVERYONE; break;
                case "ALIVE_ENEMY_PARTY_SMALL": tempData.SkillTarget3 = E_SkillTarget.ALIVE_ENEMY_PARTY_SMALL; break;
                case "ALIVE_ENEMY_PARTY_FRONT": tempData.SkillTarget3 = E_SkillTarget.ALIVE_ENEMY_PARTY_FRONT; break;
                case "ALIVE_ENEMY_PARTY_BACK": tempData.SkillTarget3 = E_SkillTarget.ALIVE_ENEMY_PARTY_BACK; break;
                case "ALIVE_ENEMY_ONE_FRONT": tempData.SkillTarget3 = E_SkillTarget.ALIVE_ENEMY_ONE_FRONT; break;
                case "ALIVE_ENEMY_ONE_BACK": tempData.SkillTarget3 = E_SkillTarget.ALIVE_ENEMY_ONE_BACK; break;
                case "DEAD_ENEMY_PARTY_ONE": tempData.SkillTarget3 = E_SkillTarget.DEAD_ENEMY_PARTY_ONE; break;
                case "DEAD_ENEMY_PARTY_EVERYONE": tempData.SkillTarget3 = E_SkillTarget.DEAD_ENEMY_PARTY_EVERYONE; break;
                case "PREVEFFECTTARGET": tempData.SkillTarget3 = E_SkillTarget.PREVEFFECTTARGET; break;
                case "PASSIVESKILL_MADE_HERO": tempData.SkillTarget3 = E_SkillTarget.PASSIVESKILL_MADE_HERO; break;
                case "ALIVE_ALL": tempData.SkillTarget3 = E_SkillTarget.ALIVE_ALL; break;
                default:
                    if (GetNodeFieldValue(node, "skillTarget3", string.Empty).Length > 0)
                        ExceptionLog.LogString("SkillData invalid colType: E_SkillTarget : " + GetNodeFieldValue(node, "skillTarget3", string.Empty) + Environment.NewLine);
                    break;
            }

			// Slot three's id and parameters follow the same pattern as slots one and two, with
			// fallbacks of 0.
			tempData.SkillEffect3 = GetNodeFieldValue(node, "skillEffect3", string.Empty).ToInt32(0);
			tempData.SkillEffect3Param1 = GetNodeFieldValue(node, "skillEffect3Param1", string.Empty).ToInt32(0);
			tempData.SkillEffect3Param2 = GetNodeFieldValue(node, "skillEffect3Param2", string.Empty).ToInt32(0);

            // The icon name is stored verbatim, and nothing here checks that it refers to
            // anything.
            tempData.SkillIcon = GetNodeFieldValue(node, "skillIcon", string.Empty);

            // The text is upper-cased, but these enum members are mixed case, so the sheet's
            // NEARATTACK1 maps to E_SkillAnimSlot.NearAttack1. When adding a case, write the label
            // in upper case, or it can never match.
            switch (GetNodeFieldValue(node, "skillAnimation", string.Empty).ToUpper())
            {
                case "NEARATTACK1": tempData.SkillAnimation = E_SkillAnimSlot.NearAttack1; break;
                case "NEARATTACK2": tempData.SkillAnimation = E_SkillAnimSlot.NearAttack2; break;
                case "NEARWIDEATTACK1": tempData.SkillAnimation = E_SkillAnimSlot.NearWideAttack1; break;
                case "NEARWIDEATTACK2": tempData.SkillAnimation = E_SkillAnimSlot.NearWideAttack2; break;
                case "FARATTACK1": tempData.SkillAnimation = E_SkillAnimSlot.FarAttack1; break;
                case "FARATTACK2": tempData.SkillAnimation = E_SkillAnimSlot.FarAttack2; break;
                case "FARWIDEATTACK1": tempData.SkillAnimation = E_SkillAnimSlot.FarWideAttack1; break;
                case "FARWIDEATTACK2": tempData.SkillAnimation = E_SkillAnimSlot.FarWideAttack2; break;
                case "CASTING1": tempData.SkillAnimation = E_SkillAnimSlot.Casting1; break;
                case "CASTING2": tempData.SkillAnimation = E_SkillAnimSlot.Casting2; break;
                case "FINALFARSKILL": tempData.SkillAnimation = E_SkillAnimSlot.FinalFarSkill; break;
                case "FINALNEARSKILL": tempData.SkillAnimation = E_SkillAnimSlot.FinalNearSkill; break;
                case "FINALCASTINGSKILL": tempData.SkillAnimation = E_SkillAnimSlot.FinalCastingSkill; break;
                case "BOSSSKILL01": tempData.SkillAnimation = E_SkillAnimSlot.BossSkill01; break;
                case "BOSSSKILL02": tempData.SkillAnimation = E_SkillAnimSlot.BossSkill02; break;
                case "BOSSSKILL03": tempData.SkillAnimation = E_SkillAnimSlot.BossSkill03; break;
                case "BOSSSKILL04": tempData.SkillAnimation = E_SkillAnimSlot.BossSkill04; break;
                case "BOSSPHASE": tempData.SkillAnimation = E_SkillAnimSlot.BossPhase; break;
                // NONE is an explicit accepted value and sets E_SkillAnimSlot.None. A blank cell
                // is different: it leaves SkillAnimation unassigned and logs nothing.
                case "NONE": tempData.SkillAnimation = E_SkillAnimSlot.None; break;
                default:
                    if (GetNodeFieldValue(node, "skillAnimation", string.Empty).Length > 0)
                        ExceptionLog.LogString("SkillData invalid colType: E_SkillAnimSlot : " + GetNodeFieldValue(node, "skillAnimation", string.Empty) + Environment.NewLine);
                    break;
            }

            // Projectile speed is an integer with a fallback of 0. The sample gives 0.
            tempData.ProjectileMoveSpeed = GetNodeFieldValue(node, "projectileMoveSpeed", string.Empty).ToInt32(0);
            // Prefab paths are stored as the text GetNodeFieldValue returns. In the sample,
            // castingPrefab and the three per-effect hit prefabs are empty elements, while the
            // projectile and hit prefabs carry slash-separated paths.
            tempData.ProjectilePrefab = GetNodeFieldValue(node, "projectilePrefab", string.Empty);
            tempData.HitPrefab = GetNodeFieldValue(node, "hitPrefab", string.Empty);
            tempData.CastingPrefab = GetNodeFieldValue(node, "castingPrefab", string.Empty);
            tempData.SkillEffectId1HitPrefab = GetNodeFieldValue(node, "skillEffectId1HitPrefab", string.Empty);
            tempData.SkillEffectId2HitPrefab = GetNodeFieldValue(node, "skillEffectId2HitPrefab", string.Empty);
            tempData.SkillEffectId3HitPrefab = GetNodeFieldValue(node, "skillEffectId3HitPrefab", string.Empty);
            // The remaining flags fall back to false. In the sample only wideSkillAttack is TRUE,
            // so it is the only one of these flags set to true.
            tempData.TargetIsMyParty = GetNodeFieldValue(node, "targetIsMyParty", string.Empty).ToBool(false);
            tempData.TargetIsWide = GetNodeFieldValue(node, "targetIsWide", string.Empty).ToBool(false);
            tempData.WideSkillAttack = GetNodeFieldValue(node, "wideSkillAttack", string.Empty).ToBool(false);
            tempData.IsUltimateSkill = GetNodeFieldValue(node, "isUltimateSkill", string.Empty).ToBool(false);
            tempData.IsBossSkill = GetNodeFieldValue(node, "isBossSkill", string.Empty).ToBool(false);
            tempData.HasCancelGoodEffect = GetNodeFieldValue(node, "hasCancelGoodEffect", string.Empty).ToBool(false);
            tempData.HasCancelBadEffect = GetNodeFieldValue(node, "hasCancelBadEffect", string.Empty).ToBool(false);
            // The voice override is raw text. Its volume is an integer with a fallback of 50,
            // which is also the sample's value.
            tempData.HeroVoiceOverride = GetNodeFieldValue(node, "heroVoiceOverride", string.Empty);
            tempData.HeroVoiceOverrideVolume = GetNodeFieldValue(node, "heroVoiceOverrideVolume", string.Empty).ToInt32(50);

            // A repeated id produces two log lines but does not reject the record. The record
            // still reaches AddVal below, so what is kept for a duplicate id depends on how AddVal
            // treats an existing key.
            if (mSkillDataDictionary.ContainsKey(tempData.SkillTemplateId))
            {
                ExceptionLog.LogString("[SkillData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("skillTemplateId has duplicated key:" + tempData.SkillTemplateId + Environment.NewLine + Environment.NewLine);
            }

            // The insert is the final step, so only records that were built without an exception
            // reach the dictionary.
            mSkillDataDictionary.AddVal(tempData.SkillTemplateId, tempData);
        }
        catch (Exception e)
        {
            // The exception is logged and the method returns normally, so a caller looping over
            // records carries on with the next one.
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// Maps a template id to its display text, or an empty string when the id is unknown.
    /// </summary>
    public string GetSkillDataDispString(int skillTemplateId)
    {
        // This lookup goes through GetSkillData, so it sees only records parsed before the call.
        SkillData _skillData = GetSkillData(skillTemplateId);
        if (_skillData != null)
        {
            // SkillDispName is never assigned in ParseSkillData, so its value comes from SkillData
            // itself.
            return _skillData.SkillDispName;
        }

        // An unknown id yields an empty string rather than null, so callers can display the result
        // without a null check.
        return string.Empty;
    }

    /// <summary>
    /// Returns the stored object for the id, or null when no record with that id was parsed.
    /// </summary>
    public SkillData GetSkillData(int skillTemplateId)
    {
        SkillData rValue = null;
        // TryGetValue sets rValue to null on a miss, so the result is null without an extra
        // branch.
        mSkillDataDictionary.TryGetValue(skillTemplateId, out rValue);
        return rValue;
    }

    /// <summary>
    /// For callers that must not receive null.
    /// </summary>
    public SkillData GetSkillDataOrNotNull(int skillTemplateId)
    {
        // A miss returns a new empty SkillData that is not added to the dictionary. Two misses
        // therefore give two different objects, and changes made to one are not seen by later
        // lookups.
        return GetSkillData(skillTemplateId) ?? (new SkillData());
    }

    /// <summary>
    /// Exposes the whole table, for example for iteration over every parsed skill.
    /// </summary>
    public Dictionary<int, SkillData> GetSkillDataDictionary()
    {
        // The dictionary itself is returned, not a copy. Anything a caller adds, removes or
        // replaces changes what every lookup above returns.
        return mSkillDataDictionary;
    }
}
