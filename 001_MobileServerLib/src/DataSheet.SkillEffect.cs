/*
 * Turns SkillEffect and StrSheet_SkillEffect XML rows into records held in two dictionaries keyed
 * by skillEffectId, and offers lookups over them. Three static helpers read attributes by name off
 * a node. ParseSkillEffect maps each attribute onto a SkillEffect field, mostly through
 * case-insensitive switches onto enums, then adds the record. ParseStrSheet_SkillEffect copies a
 * display name onto the already stored SkillEffect with the same id, so it must run after the
 * matching SkillEffect rows are parsed. Problems are written to ExceptionLog rather than thrown,
 * and the parse methods return normally after logging.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

public partial class DataSheet : SingletonFactory<DataSheet>
{	
    // xml 해석, int32
    private static List<int> GetInt32ListNodeFieldValue(XmlNode fieldNode, string fieldName)
    {
        // Finds the attribute named fieldName and converts its text with
        // ExtensionHelper.ToInt32List. A missing attribute leaves the text empty. So does a node
        // whose Attributes cannot be enumerated, such as a null fieldNode: the exception is
        // logged, and conversion still runs on the empty text.
        List<int> retVal = new List<int>();
        string nodeInnerText = string.Empty;
        try
        {
            // Attribute names are compared with ==, so the match is exact and case-sensitive. The
            // first match wins and the loop stops there.
            foreach (XmlAttribute attr in fieldNode.Attributes)
            {
                if (attr.Name == fieldName)
                {
                    nodeInnerText = attr.Value;
                    break;
                }
            }
        }
        catch (Exception e)
        {
            ExceptionLog.Log(e);
        }

        retVal = ExtensionHelper.ToInt32List(nodeInnerText);

        // A value longer than one character that converts to nothing, or to a lone 0, is logged
        // with the parent, node and attribute names. A plain "0" is one character, so it is never
        // reported, because a single zero is then the expected result. Empty text also skips this
        // block entirely.
        if (nodeInnerText.Length > 1)
        {
            if (retVal.Count == 0 || (retVal.Count == 1 && retVal[0] == 0))
            {
                string message = string.Format("Error node:{0}.{1} name:{2} strVal:{3}", fieldNode.ParentNode.Name, fieldNode.Name, fieldName, nodeInnerText);
                ExceptionLog.LogString(message);
            }
        }

        return retVal;
    }

    // xml 해석, string
    private static List<string> GetStringListNodeFieldValue(XmlNode fieldNode, string fieldName)
    {
        // Same lookup as the int version, but converts with ExtensionHelper.ToStringList. The log
        // check treats an empty result or a single null entry as a failed conversion, where the
        // int version looks for a single 0.
        List<string> retVal = new List<string>();
        string nodeInnerText = string.Empty;
        try
        {
            foreach (XmlAttribute attr in fieldNode.Attributes)
            {
                if (attr.Name == fieldName)
                {
                    nodeInnerText = attr.Value;
                    break;
                }
            }
        }
        catch (Exception e)
        {
            ExceptionLog.Log(e);
        }

        retVal = ExtensionHelper.ToStringList(nodeInnerText);

        if (nodeInnerText.Length > 1)
        {
            if (retVal.Count == 0 || (retVal.Count == 1 && retVal[0] == null))
            {
                string message = string.Format("Error node:{0}.{1} name:{2} strVal:{3}", fieldNode.ParentNode.Name, fieldNode.Name, fieldName, nodeInnerText);
                ExceptionLog.LogString(message);
            }
        }

        return retVal;
    }

    /// <summary>
    /// Returns the value of the first attribute named exactly fieldName. strDefault is returned
    /// only when no such attribute exists or enumeration throws. An attribute that is present but
    /// empty yields an empty string, not strDefault. Every caller in this file passes string.Empty
    /// as the default.
    /// </summary>
    private static string GetNodeFieldValue(XmlNode fieldNode, string fieldName, string strDefault = "")
    {
        try
        {
            foreach (XmlAttribute attr in fieldNode.Attributes)
            {
                if (attr.Name == fieldName)
                {
                    return attr.Value;
                }
            }
        }
        catch (Exception e)
        {
            // The exception is logged and swallowed, so the caller cannot tell this case from a
            // missing attribute.
            ExceptionLog.Log(e);
        }

        return strDefault;
    }

    /// <summary>
    /// Builds one SkillEffect from a SkillEffect element and stores it under its id. A null node,
    /// or one with another name, is ignored without a log entry. Each enum field follows one
    /// pattern: the text is upper-cased and matched against case labels. An unknown non-empty value
    /// is logged, and the field keeps whatever the new SkillEffect already held. An absent or empty
    /// value leaves the field the same way, but silently.
    /// </summary>
    public void ParseSkillEffect(XmlNode node)
    {
        if (node == null || node.Name != "SkillEffect")
        {
            return;
        }

        try
        {
            // The row is skipped when skillEffectId is missing or empty. The literal's length test
            // is always true, so only keyVal decides. A value of "0" passes this test, so id 0
            // stays usable.
            string keyVal = GetNodeFieldValue(node, "skillEffectId", string.Empty);

            // 0이 존재하므로 keyVal.Length<1이 예외처리
            if ("skillEffectId".Length > 0 && keyVal.Length < 1) { return; }
            
            // The id is read a second time and converted. Each field below is read straight from
            // the node, so their order does not change the result.
            SkillEffect data = new SkillEffect();

			//int
            data.SkillEffectId = GetNodeFieldValue(node, "skillEffectId", string.Empty).ToInt32();

            data.Desc = GetNodeFieldValue(node, "desc", string.Empty);
                        
			// E_EFFECT_TYPE
			switch (GetNodeFieldValue(node, "effectType", string.Empty).ToUpper())
			{
				// ToUpper makes the match case-insensitive, so "heal", "Heal" and "HEAL" all
				// select HEAL. ToUpper applies the current culture's casing rules.
				case "HEAL": 			data.EffectType = E_EFFECT_TYPE.HEAL; 				break;
				case "HEAL_ABSOLUTE": 	data.EffectType = E_EFFECT_TYPE.HEAL_ABSOLUTE; 		break;
				case "HEAL_FROMCAUSED": data.EffectType = E_EFFECT_TYPE.HEAL_FROMCAUSED; 	break;
				case "COND_HEAL": 		data.EffectType = E_EFFECT_TYPE.COND_HEAL; 			break;
				case "HEAL_PERCENT": 	data.EffectType = E_EFFECT_TYPE.HEAL_PERCENT; 		break;
				case "DAMAGE": 			data.EffectType = E_EFFECT_TYPE.DAMAGE; 			break;
				case "DAMAGE_ABSOLUTE": 	data.EffectType = E_EFFECT_TYPE.DAMAGE_ABSOLUTE; 	break;
				case "DAMAGE_FROMCAUSED": data.EffectType = E_EFFECT_TYPE.DAMAGE_FROMCAUSED; 	break;
				case "BUFF": 			data.EffectType = E_EFFECT_TYPE.BUFF; 				break;
				case "BUFF_ABSOLUTE": 	data.EffectType = E_EFFECT_TYPE.BUFF_ABSOLUTE; 		break;
				case "LOWHP_BUFF": 		data.EffectType = E_EFFECT_TYPE.LOWHP_BUFF; 		break;
				case "HIGHHP_BUFF": 		data.EffectType = E_EFFECT_TYPE.HIGHHP_BUFF; 		break;
				case "DEBUFF": 			data.EffectType = E_EFFECT_TYPE.DEBUFF; 			break;
				case "DEBUFF_ABSOLUTE": 	data.EffectType = E_EFFECT_TYPE.DEBUFF_ABSOLUTE; 	break;
				case "CANCEL_GOOD": 		data.EffectType = E_EFFECT_TYPE.CANCEL_GOOD; 		break;
				case "CANCEL_BAD": 		data.EffectType = E_EFFECT_TYPE.CANCEL_BAD; 			break;
				case "REVIVE": 			data.EffectType = E_EFFECT_TYPE.REVIVE; 			break;
				case "STUN": 			data.EffectType = E_EFFECT_TYPE.STUN; 				break;
				case "FREEZE": 			data.EffectType = E_EFFECT_TYPE.FREEZE; 			break;
				case "BLIND": 			data.EffectType = E_EFFECT_TYPE.BLIND; 				break;
				case "SILENCE": 			data.EffectType = E_EFFECT_TYPE.SILENCE; 			break;
				case "BOOSTED_HEAL": 	data.EffectType = E_EFFECT_TYPE.BOOSTED_HEAL; 		break;
				case "WEAK_HEAL": 		data.EffectType = E_EFFECT_TYPE.WEAK_HEAL; 			break;
				case "WEAK_CRIPROB": 	data.EffectType = E_EFFECT_TYPE.WEAK_CRIPROB; 		break;
				case "VULNERABLE_BAD": 	data.EffectType = E_EFFECT_TYPE.VULNERABLE_BAD; 	break;
				case "DOUBLE_SKILL": 	data.EffectType = E_EFFECT_TYPE.DOUBLE_SKILL; 		break;
				case "ZOMBIE": 			data.EffectType = E_EFFECT_TYPE.ZOMBIE; 			break;
				case "DEATH": 			data.EffectType = E_EFFECT_TYPE.DEATH; 				break;
				case "ALMOST_DEATH": 		data.EffectType = E_EFFECT_TYPE.ALMOST_DEATH; 		break;
				case "PASSIVE_IMMORTAL": data.EffectType = E_EFFECT_TYPE.PASSIVE_IMMORTAL; 	break;
				case "FIRST_TURN": 		data.EffectType = E_EFFECT_TYPE.FIRST_TURN; 		break;
				case "ADD_TURNDIST": 	data.EffectType = E_EFFECT_TYPE.ADD_TURNDIST; 		break;
				case "DAMAGE_SPLASH": 	data.EffectType = E_EFFECT_TYPE.DAMAGE_SPLASH; 		break;
				case "TAUNT": 			data.EffectType = E_EFFECT_TYPE.TAUNT; 				break;
				case "HIDE": 			data.EffectType = E_EFFECT_TYPE.HIDE; 				break;
				case "SAME_HEROS_COUNT": data.EffectType = E_EFFECT_TYPE.SAME_HEROS_COUNT; 	break;
				case "SWAP_HIGHLOW_HP": 	data.EffectType = E_EFFECT_TYPE.SWAP_HIGHLOW_HP; 	break;
				case "SHAREDAMAGE": 		data.EffectType = E_EFFECT_TYPE.SHAREDAMAGE; 		break;
				case "BOOST_EXTHEROEXP": data.EffectType = E_EFFECT_TYPE.BOOST_EXTHEROEXP; 	break;
				case "BOOST_EXTMONEY": 	data.EffectType = E_EFFECT_TYPE.BOOST_EXTMONEY; 	break;
				case "ADD_GAMEMONEY": 	data.EffectType = E_EFFECT_TYPE.ADD_GAMEMONEY; 		break;
				case "BOOST_DROP_ITEMPROB": data.EffectType = E_EFFECT_TYPE.BOOST_DROP_ITEMPROB; 	break;
				case "BOOST_DROP_HEROPROB": data.EffectType = E_EFFECT_TYPE.BOOST_DROP_HEROPROB; 	break;
				case "KILL_ONE_NORMALENEMY": data.EffectType = E_EFFECT_TYPE.KILL_ONE_NORMALENEMY; 	break;
				case "IMMUNE_TO_NORMAL": 	data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_NORMAL; 	break;
				case "IMMUNE_TO_SKILL": 	data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_SKILL; 	break;
				case "IMMUNE_TO_BAD_HIT": data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_BAD_HIT; 	break;
				case "IMMUNE_TO_BADSKILL": 	data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_BADSKILL; 	break;
				case "IMMUNE_TO_HIT": 	data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_HIT; 		break;
				case "IMMUNE_TO_DURATION": 	data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_DURATION; 	break;
				case "IMMUNE_TO_DURATION_EXCEPT_DEATH": 	
					data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_DURATION_EXCEPT_DEATH; 	
					break;
				case "IMMUNE_TO_DEATH": 	data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_DEATH; 	break;
				case "IMMUNE_TO_DEBUFF": data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_DEBUFF; 	break;
				case "IMMUNE_TO_STUN": 	data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_STUN; 	break;
				case "IMMUNE_TO_FREEZE": 	data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_FREEZE; 	break;
				case "IMMUNE_TO_BLIND": 	data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_BLIND; 	break;
				case "IMMUNE_TO_SILENCE": data.EffectType = E_EFFECT_TYPE.IMMUNE_TO_SILENCE; 	break;
				case "NORMAL_ATTACK": 	data.EffectType = E_EFFECT_TYPE.NORMAL_ATTACK; 		break;
				case "DOUBLE_ATTACK": 	data.EffectType = E_EFFECT_TYPE.DOUBLE_ATTACK; 		break;
				case "COUNTER_ATTACK": 	data.EffectType = E_EFFECT_TYPE.COUNTER_ATTACK; 	break;
				case "DOUBLE_SKILL_SEPERATOR": 	data.EffectType = E_EFFECT_TYPE.DOUBLE_SKILL_SEPERATOR; 	break;
				// Reached both for an unrecognized value and for an empty one. Only the non-empty
				// case is logged, so a blank effectType is silent and leaves EffectType unchanged.
				default: if (GetNodeFieldValue(node, "effectType", string.Empty).Length > 0) 
					{ExceptionLog.LogString("SkillEffect invalid colType: E_EFFECT_TYPE : " + GetNodeFieldValue(node, "effectType", string.Empty) + Environment.NewLine); } break;
			}
            
			// E_EFFECT_GROUP
			switch (GetNodeFieldValue(node, "effectGroup", string.Empty).ToUpper())
			{
				// Group, interval and cancel category use the same pattern. After upper-casing,
				// the sheet text must match the labels in full, prefixes such as EG_ and E_
				// included.
				case "EG_NONE": 		data.EffectGroup = E_EFFECT_GROUP.EG_NONE; 		break;
				case "E_DOT": 			data.EffectGroup = E_EFFECT_GROUP.E_DOT; 			break;
				case "E_DEBUF": 			data.EffectGroup = E_EFFECT_GROUP.E_DEBUF; 		break;
				case "E_CC": 			data.EffectGroup = E_EFFECT_GROUP.E_CC; 			break;
				case "E_DISTURB": 		data.EffectGroup = E_EFFECT_GROUP.E_DISTURB; 		break;
				case "E_DISPELL": 		data.EffectGroup = E_EFFECT_GROUP.E_DISPELL; 		break;
				default: if (GetNodeFieldValue(node, "effectGroup", string.Empty).Length > 0) 
					{ExceptionLog.LogString("SkillEffect invalid colType: E_EFFECT_GROUP : " + GetNodeFieldValue(node, "effectGroup", string.Empty) + Environment.NewLine); } break;
			}

			// E_EFFECT_INTERVAL
			switch (GetNodeFieldValue(node, "effectInterval", string.Empty).ToUpper())
			{
				// Six interval names are accepted here. Anything else that is non-empty is logged
				// and leaves EffectInterval unchanged.
				case "ON_OFF": 			data.EffectInterval = E_EFFECT_INTERVAL.ON_OFF; 			break;
				case "ON_ALLROUNDENDOFF": data.EffectInterval = E_EFFECT_INTERVAL.ON_ALLROUNDENDOFF; 	break;
				case "DOT": 				data.EffectInterval = E_EFFECT_INTERVAL.DOT; 				break;
				case "DEFERRED_DOT": 	data.EffectInterval = E_EFFECT_INTERVAL.DEFERRED_DOT; 	break;
				case "ENDOFROUNDFIRE": 	data.EffectInterval = E_EFFECT_INTERVAL.ENDOFROUNDFIRE; 	break;
				case "ON": 				data.EffectInterval = E_EFFECT_INTERVAL.ON; 				break;
				default: if (GetNodeFieldValue(node, "effectInterval", string.Empty).Length > 0) 
					{ExceptionLog.LogString("SkillEffect invalid colType: E_EFFECT_INTERVAL : " + GetNodeFieldValue(node, "effectInterval", string.Empty) + Environment.NewLine); } break;
			}
		

			// E_CANCEL_CATEGORY
			switch (GetNodeFieldValue(node, "cancelCategory", string.Empty).ToUpper())
			{
				case "GOOD": 			data.CancelCategory = E_CANCEL_CATEGORY.GOOD; 			break;
				case "BAD": 				data.CancelCategory = E_CANCEL_CATEGORY.BAD; 				break;
				case "NOCANCEL": 		data.CancelCategory = E_CANCEL_CATEGORY.NOCANCEL; 		break;
				default: if (GetNodeFieldValue(node, "cancelCategory", string.Empty).Length > 0) 
					{ExceptionLog.LogString("SkillEffect invalid colType: E_CANCEL_CATEGORY : " + GetNodeFieldValue(node, "cancelCategory", string.Empty) + Environment.NewLine); } break;
			}

			// int
            data.TakeRound = GetNodeFieldValue(node, "takeRound", string.Empty).ToInt32();

            //Enum
			switch (GetNodeFieldValue(node, "roundOrder", string.Empty).ToUpper())
			{
				// Only ON_ROUND_BEGIN and ON_ROUND_END are accepted for roundOrder.
				case "ON_ROUND_BEGIN": 	data.RoundOrder = E_ROUNDEFFECT_ORDER.ON_ROUND_BEGIN; 	break;
				case "ON_ROUND_END": 	data.RoundOrder = E_ROUNDEFFECT_ORDER.ON_ROUND_END; 	break;
				default: if (GetNodeFieldValue(node, "roundOrder", string.Empty).Length > 0) 
					{ExceptionLog.LogString("SkillEffect invalid colType: E_ROUNDEFFECT_ORDER : " + GetNodeFieldValue(node, "roundOrder", string.Empty) + Environment.NewLine); } break;
			}

			// E_BUFF_DEBUFF_TYPE
			switch (GetNodeFieldValue(node, "buffDebuffType", string.Empty).ToUpper())
			{
				case "NONE": 						data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.NONE; 						break;
				// The enum members are mixed case (MaxHP, Speed), but the labels are upper-case
				// and the input is upper-cased. For example, "maxHp" becomes MAXHP and selects
				// E_BUFF_DEBUFF_TYPE.MaxHP.
				case "MAXHP": 						data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.MaxHP; 					break;
				case "SPEED": 						data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.Speed; 				break;
				case "AGGRO": 						data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.Aggro; 					break;
				case "ATTACK": 						data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.Attack; 				break;
				case "DEFENCE": 						data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.Defence; 				break;
				case "CRITICALPROBPERCENT": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.CriticalProbPercent; 	break;
				case "REGISTCRITICALPROB": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistCriticalProb; 	break;
				case "EVADEPROBPERCENT": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.EvadeProbPercent; 		break;
				case "COUNTERPROBPERCENT": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.CounterProbPercent; 	break;
				case "CONCENTRATION": 				data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.Concentration; 		break;
				case "DOUBLEATTACK": 				data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.DoubleAttack; 			break;
				case "REGISTDOT": 					data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistDOT; 			break;
				case "REGISTDEBUFF": 				data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistDebuff; 			break;
				case "REGISTCC": 					data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistCC; 				break;
				case "REGISTDISTURB": 				data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistDisturb; 		break;
				case "REGISTDISPEL": 				data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistDispel; 			break;
				case "ADDPICKFRONTROW": 				data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.AddPickFrontRow; 		break;
				case "ADDPICKBACKROW": 				data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.AddPickBackRow; 		break;
				case "REDUCESKILLCOOLPERCENT": 		data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent; 	break;
				case "FRONTROWADDDAMAGE": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.FrontRowAddDamage; 	break;
				case "BACKROWADDDAMAGE": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.BackRowAddDamage; 		break;
				case "SOLOTARGETADDDAMAGE": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage; 	break;
				case "MANYTARGETADDDAMAGE": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage; 	break;
				case "PENETRATEADD": 				data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.PenetrateAdd; 			break;
				case "CRITICALATTACKBOOST": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.CriticalAttackBoost; 	break;
				case "NORMALATTACKEVADEADD": 		data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd; 	break;
				case "SOLOTARGETADDHEAL": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal; 	break;
				case "MANYTARGETADDHEAL": 			data.BuffDebuffType = E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal; 	break;
				default: if (GetNodeFieldValue(node, "buffDebuffType", string.Empty).Length > 0) 
					{ExceptionLog.LogString("SkillEffect invalid colType: E_BUFF_DEBUFF_TYPE : " + GetNodeFieldValue(node, "buffDebuffType", string.Empty) + Environment.NewLine); } break;
			}

			// E_SHARE_DAMAGE
			switch (GetNodeFieldValue(node, "shareDamageFor", string.Empty).ToUpper())
			{
				// Eight share targets are accepted. An empty shareDamageFor leaves ShareDamageFor
				// as constructed.
				case "NONE": 						data.ShareDamageFor = E_SHARE_DAMAGE.NONE; 						break;
				case "SHARE_DAMAGE_ONE": 			data.ShareDamageFor = E_SHARE_DAMAGE.SHARE_DAMAGE_ONE; 			break;
				case "SHARE_DAMAGE_ALL": 			data.ShareDamageFor = E_SHARE_DAMAGE.SHARE_DAMAGE_ALL; 			break;
				case "SHARE_DAMAGE_FRONT": 			data.ShareDamageFor = E_SHARE_DAMAGE.SHARE_DAMAGE_FRONT; 		break;
				case "SHARE_DAMAGE_BACK": 			data.ShareDamageFor = E_SHARE_DAMAGE.SHARE_DAMAGE_BACK; 		break;
				case "SHARE_DAMAGE_DEFENDER": 		data.ShareDamageFor = E_SHARE_DAMAGE.SHARE_DAMAGE_DEFENDER; 	break;
				case "SHARE_DAMAGE_SUPPORTER": 		data.ShareDamageFor = E_SHARE_DAMAGE.SHARE_DAMAGE_SUPPORTER; 	break;
				case "SHARE_DAMAGE_GENERALIST": 		data.ShareDamageFor = E_SHARE_DAMAGE.SHARE_DAMAGE_GENERALIST; 	break;
				default: if (GetNodeFieldValue(node, "shareDamageFor", string.Empty).Length > 0) 
					{ExceptionLog.LogString("SkillEffect invalid colType: E_SHARE_DAMAGE : " + GetNodeFieldValue(node, "shareDamageFor", string.Empty) + Environment.NewLine); } break;
			}

			// int
            data.ShareDamagePercent = GetNodeFieldValue(node, "shareDamagePercent", string.Empty).ToInt32(50);

			// int
            data.BuffAbsoluteMax = GetNodeFieldValue(node, "buffAbsoluteMax", string.Empty).ToInt32(200);

			// int
            data.EffectStackableCount = GetNodeFieldValue(node, "effectStackableCount", string.Empty).ToInt32(0);

			// E_SKILL_EFFECT_STACKEXTEND
			switch (GetNodeFieldValue(node, "effectStackOrExtend", string.Empty).ToUpper())
			{
				// Before this switch, ShareDamagePercent, BuffAbsoluteMax and EffectStackableCount
				// are read with ToInt32 arguments of 50, 200 and 0. The id and takeRound reads
				// pass no argument.
				case "E_STACKABLE": 				data.EffectStackOrExtend = E_SKILL_EFFECT_STACKEXTEND.E_STACKABLE; 				break;
				case "E_EFFECTID_EXTEND": 		data.EffectStackOrExtend = E_SKILL_EFFECT_STACKEXTEND.E_EFFECTID_EXTEND; 			break;
				case "E_EFFECTTYPE_EXTEND": 		data.EffectStackOrExtend = E_SKILL_EFFECT_STACKEXTEND.E_EFFECTTYPE_EXTEND; 		break;
				default: if (GetNodeFieldValue(node, "effectStackOrExtend", string.Empty).Length > 0) 
					{ExceptionLog.LogString("SkillEffect invalid colType: E_SKILL_EFFECT_STACKEXTEND : " + GetNodeFieldValue(node, "effectStackOrExtend", string.Empty) + Environment.NewLine); } break;
			}
		

			// E_SKILL_EFFECT_FONT
			switch (GetNodeFieldValue(node, "skillEffectFontType", string.Empty).ToUpper())
			{
				// Six font kinds are accepted. An unrecognized one is logged and leaves
				// SkillEffectFontType unchanged.
				case "E_NORMAL_DAMAGE_FONT": 	data.SkillEffectFontType = E_SKILL_EFFECT_FONT.E_NORMAL_DAMAGE_FONT; 	break;
				case "E_STATUS_NORMAL_FONT": 	data.SkillEffectFontType = E_SKILL_EFFECT_FONT.E_STATUS_NORMAL_FONT; 	break;
				case "E_ENEMY_SKILL_FONT": 		data.SkillEffectFontType = E_SKILL_EFFECT_FONT.E_ENEMY_SKILL_FONT; 		break;
				case "E_STATUS_GOOD_FONT": 		data.SkillEffectFontType = E_SKILL_EFFECT_FONT.E_STATUS_GOOD_FONT; 		break;
				case "E_STATUS_BAD_FONT": 		data.SkillEffectFontType = E_SKILL_EFFECT_FONT.E_STATUS_BAD_FONT; 		break;
				case "E_STATUS_HEAL_FONT": 		data.SkillEffectFontType = E_SKILL_EFFECT_FONT.E_STATUS_HEAL_FONT; 		break;
				default: if (GetNodeFieldValue(node, "skillEffectFontType", string.Empty).Length > 0) 
					{ExceptionLog.LogString("SkillEffect invalid colType: E_SKILL_EFFECT_FONT : " + GetNodeFieldValue(node, "skillEffectFontType", string.Empty) + Environment.NewLine); } break;
			}

			// This name is replaced later if a StrSheet_SkillEffect row with the same id is
			// parsed.
			data.SkillEffectDispName = GetNodeFieldValue(node, "skillEffectDispName", string.Empty);

			// E_SKILL_EFFECT_CONTINUE_NEXTSTAGE
			switch (GetNodeFieldValue(node, "onNextStage", string.Empty).ToUpper())
			{
				// Only the two next-stage names are accepted. Any other non-empty text is logged.
				case "E_EFFECT_OFF_NEXTSTAGE": data.OnNextStage = E_SKILL_EFFECT_CONTINUE_NEXTSTAGE.E_EFFECT_OFF_NEXTSTAGE; break;
				case "E_EFFECT_ON_NEXTSTAGE": 	data.OnNextStage = E_SKILL_EFFECT_CONTINUE_NEXTSTAGE.E_EFFECT_ON_NEXTSTAGE; 	break;
				default: if (GetNodeFieldValue(node, "onNextStage", string.Empty).Length > 0) 
					{ExceptionLog.LogString("SkillEffect invalid colType: E_SKILL_EFFECT_CONTINUE_NEXTSTAGE : " + GetNodeFieldValue(node, "onNextStage", string.Empty) + Environment.NewLine); } break;
			}


            // A duplicate id is only logged and does not stop the add. What becomes of the earlier
            // entry depends on AddVal.
            if (mSkillEffectDictionary.ContainsKey(data.SkillEffectId))
            {
                ExceptionLog.LogString("[SkillEffect] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("skillEffectId has duplicated key:" + data.SkillEffectId + Environment.NewLine + Environment.NewLine);
            }
            // The add comes last, so an exception anywhere above leaves the dictionary untouched
            // for this row.
            mSkillEffectDictionary.AddVal(data.SkillEffectId, data);
        }
        catch (Exception e)
        {
            // Catches failures from conversions and dictionary calls. The row is reported and
            // dropped, and the method returns normally.
            ExceptionLog.Log(e);
        }
    }
	/// <summary>
	/// Returns the stored record, or null when the id is absent, because TryGetValue sets the out
	/// value to null on a miss.
	/// </summary>
	public SkillEffect GetSkillEffect(int skillEffectId)
	{
		SkillEffect retval = null;
		mSkillEffectDictionary.TryGetValue(skillEffectId, out retval);
		return retval;
	}

	/// <summary>
	/// Never returns null. A miss yields a new default SkillEffect that is not stored, so edits to
	/// it are lost and two misses return different objects.
	/// </summary>
	public SkillEffect GetSkillEffectOrNotNull(int skillEffectId)
	{
		return GetSkillEffect(skillEffectId) ?? new SkillEffect();
	}

    /// <summary>
    /// Hands out the live dictionary itself. Callers that add or remove entries change what
    /// GetSkillEffect sees.
    /// </summary>
    public Dictionary<int, SkillEffect> GetSkillEffectDictionary()
    {
        return mSkillEffectDictionary;
    }

    // ===================================> StrSheet_SkillEffect
    public void ParseStrSheet_SkillEffect(XmlNode node)
    {
        // Reads a StrSheet_SkillEffect row holding an id and a display name. It depends on
        // ParseSkillEffect having stored that id already: an unknown id is logged and the row is
        // dropped. Parsing string rows first would therefore reject every one of them.
        if (node == null || node.Name != "StrSheet_SkillEffect")
        {
            return;
        }

        try
        {
            // Same empty-id skip as in ParseSkillEffect; "0" still passes.
            string keyVal = GetNodeFieldValue(node, "skillEffectId", string.Empty);

            // 0이 존재하므로 keyVal.Length<1이 예외처리
            if ("skillEffectId".Length > 0 && keyVal.Length < 1) { return; }
            
            StrSheet_SkillEffect data = new StrSheet_SkillEffect();

			//int
			data.SkillEffectId = GetNodeFieldValue(node, "skillEffectId", string.Empty).ToInt32();

			data.SkillEffectDispName = GetNodeFieldValue(node, "skillEffectDispName", string.Empty);


			if ( !mSkillEffectDictionary.ContainsKey(data.SkillEffectId) )
			{
				ExceptionLog.LogString( "[StrSheet_SkillEffect] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine );
				ExceptionLog.LogString( "skillEffectId has invalid key:" + data.SkillEffectId + Environment.NewLine + Environment.NewLine );
				return;
			}

			// The name is written onto the stored SkillEffect object, overriding the
			// skillEffectDispName read from the SkillEffect row. This runs before the duplicate
			// check, so when an id repeats, the later row's name ends up on the SkillEffect.
			mSkillEffectDictionary[data.SkillEffectId].SkillEffectDispName = data.SkillEffectDispName;

            // Duplicates here are only logged, as in ParseSkillEffect, and AddVal is still called.
            if (mStrSheet_SkillEffectDictionary.ContainsKey(data.SkillEffectId))
            {
                ExceptionLog.LogString("[StrSheet_SkillEffect] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("skillEffectId has duplicated key:" + data.SkillEffectId + Environment.NewLine + Environment.NewLine);
            }
            mStrSheet_SkillEffectDictionary.AddVal(data.SkillEffectId, data);
        }
        catch (Exception e)
        {
            // Any failure above is logged and the method returns normally. A name already copied
            // onto the SkillEffect stays there.
            ExceptionLog.Log(e);
        }
    }
	/// <summary>
	/// Returns null on a miss, like GetSkillEffect.
	/// </summary>
	public StrSheet_SkillEffect GetStrSheet_SkillEffect(int skillEffectId)
	{
		StrSheet_SkillEffect retval = null;
		mStrSheet_SkillEffectDictionary.TryGetValue(skillEffectId, out retval);
		return retval;
	}

	/// <summary>
	/// On a miss, returns a new StrSheet_SkillEffect that is not stored, so edits to it are lost.
	/// </summary>
	public StrSheet_SkillEffect GetStrSheet_SkillEffectOrNotNull(int skillEffectId)
	{
		return GetStrSheet_SkillEffect(skillEffectId) ?? new StrSheet_SkillEffect();
	}

    /// <summary>
    /// Returns the live dictionary, not a copy.
    /// </summary>
    public Dictionary<int, StrSheet_SkillEffect> GetStrSheet_SkillEffectDictionary()
    {
        return mStrSheet_SkillEffectDictionary;
    }

}
