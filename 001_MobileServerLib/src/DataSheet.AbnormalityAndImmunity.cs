/*
 * Loads three status-effect display tables from XML rows into dictionaries kept on the DataSheet
 * singleton, and answers lookups from them. Each Parse method takes one XmlNode and checks its
 * element name. It skips rows whose key field is empty, then maps the row's text fields onto a new
 * record and stores it. Effect and buff/debuff names are matched case-insensitively against fixed
 * names. Abnormality display rows are grouped in a list per effect type, while skill-effect and
 * immunity rows are keyed one per id or effect type, with repeats logged. The getters only read
 * these dictionaries, so they return data only after the matching Parse calls have run; an error
 * while parsing a row is logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 게임 데이터 테이블
/// </summary>
public partial class DataSheet : SingletonFactory<DataSheet>
{
    /// <summary>
    /// 상태이상 디스플레이 데이터 파싱
    /// </summary>
    /// <param name="node"></param>
    public void ParseAbnormalityDisplayData(XmlNode node)
    {
        // Nodes of any other element are ignored, so this method can be handed mixed nodes and it
        // reads only AbnormalityDisplayData elements.
        if (node == null || node.Name != "AbnormalityDisplayData")
            return;

        // Any exception while reading or mapping the row is caught at the end and logged, so a row
        // that throws before being stored is dropped and the rest of the load continues.
        try
        {
            // The key field is read first, with string.Empty passed as the default argument, to
            // decide whether the row is worth parsing at all.
            string keyFieldValue = GetNodeFieldValue(node, "effecType", string.Empty);
            // The literal tested here is a fixed non-empty string, so the inner check always runs.
            // A row whose effecType is empty is skipped, and the switch below never sees an empty
            // value.
            if (@"effecType".Length > 0)
            {
                if (keyFieldValue.Length < 1)
                {
                    // The skip is silent: no log line is written for a row without an effect type.
                    return;
                }
            }

            // A fresh record per row; any field not assigned below keeps whatever a new
            // AbnormalityDisplayData starts with.
            AbnormalityDisplayData item = new AbnormalityDisplayData();
            // The field is read again and upper-cased so sheet text matches the labels regardless
            // of case; for example 'heal_percent' becomes HEAL_PERCENT. Each label maps onto the
            // enum member of the same spelling.
            switch (GetNodeFieldValue(node, "effecType", string.Empty).ToUpper())
            {
                case "HEAL":
                    item.EffecType = E_EFFECT_TYPE.HEAL;
                    break;
                case "HEAL_ABSOLUTE":
                    item.EffecType = E_EFFECT_TYPE.HEAL_ABSOLUTE;
                    break;
                case "HEAL_FROMCAUSED":
                    item.EffecType = E_EFFECT_TYPE.HEAL_FROMCAUSED;
                    break;
                case "COND_HEAL":
                    item.EffecType = E_EFFECT_TYPE.COND_HEAL;
                    break;
                case "HEAL_PERCENT":
                    item.EffecType = E_EFFECT_TYPE.HEAL_PERCENT;
                    break;
                case "DAMAGE":
                    item.EffecType = E_EFFECT_TYPE.DAMAGE;
                    break;
                case "DAMAGE_ABSOLUTE":
                    item.EffecType = E_EFFECT_TYPE.DAMAGE_ABSOLUTE;
                    break;
                case "DAMAGE_FROMCAUSED":
                    item.EffecType = E_EFFECT_TYPE.DAMAGE_FROMCAUSED;
                    break;
                case "BUFF":
                    item.EffecType = E_EFFECT_TYPE.BUFF;
                    break;
                case "BUFF_ABSOLUTE":
                    item.EffecType = E_EFFECT_TYPE.BUFF_ABSOLUTE;
                    break;
                case "LOWHP_BUFF":
                    item.EffecType = E_EFFECT_TYPE.LOWHP_BUFF;
                    break;
                case "HIGHHP_BUFF":
                    item.EffecType = E_EFFECT_TYPE.HIGHHP_BUFF;
                    break;
                case "DEBUFF":
                    item.EffecType = E_EFFECT_TYPE.DEBUFF;
                    break;
                case "DEBUFF_ABSOLUTE":
                    item.EffecType = E_EFFECT_TYPE.DEBUFF_ABSOLUTE;
                    break;
                case "CANCEL_GOOD":
                    item.EffecType = E_EFFECT_TYPE.CANCEL_GOOD;
                    break;
                case "CANCEL_BAD":
                    item.EffecType = E_EFFECT_TYPE.CANCEL_BAD;
                    break;
                case "REVIVE":
                    item.EffecType = E_EFFECT_TYPE.REVIVE;
                    break;
                case "STUN":
                    item.EffecType = E_EFFECT_TYPE.STUN;
                    break;
                case "FREEZE":
                    item.EffecType = E_EFFECT_TYPE.FREEZE;
                    break;
                case "BLIND":
                    item.EffecType = E_EFFECT_TYPE.BLIND;
                    break;
                case "SILENCE":
                    item.EffecType = E_EFFECT_TYPE.SILENCE;
                    break;
                case "BOOSTED_HEAL":
                    item.EffecType = E_EFFECT_TYPE.BOOSTED_HEAL;
                    break;
                case "WEAK_HEAL":
                    item.EffecType = E_EFFECT_TYPE.WEAK_HEAL;
                    break;
                case "WEAK_CRIPROB":
                    item.EffecType = E_EFFECT_TYPE.WEAK_CRIPROB;
                    break;
                case "VULNERABLE_BAD":
                    item.EffecType = E_EFFECT_TYPE.VULNERABLE_BAD;
                    break;
                case "DOUBLE_SKILL":
                    item.EffecType = E_EFFECT_TYPE.DOUBLE_SKILL;
                    break;
                case "ZOMBIE":
                    item.EffecType = E_EFFECT_TYPE.ZOMBIE;
                    break;
                case "DEATH":
                    item.EffecType = E_EFFECT_TYPE.DEATH;
                    break;
                case "ALMOST_DEATH":
                    item.EffecType = E_EFFECT_TYPE.ALMOST_DEATH;
                    break;
                case "PASSIVE_IMMORTAL":
                    item.EffecType = E_EFFECT_TYPE.PASSIVE_IMMORTAL;
                    break;
                case "FIRST_TURN":
                    item.EffecType = E_EFFECT_TYPE.FIRST_TURN;
                    break;
                case "ADD_TURNDIST":
                    item.EffecType = E_EFFECT_TYPE.ADD_TURNDIST;
                    break;
                case "DAMAGE_SPLASH":
                    item.EffecType = E_EFFECT_TYPE.DAMAGE_SPLASH;
                    break;
                case "TAUNT":
                    item.EffecType = E_EFFECT_TYPE.TAUNT;
                    break;
                case "HIDE":
                    item.EffecType = E_EFFECT_TYPE.HIDE;
                    break;
                case "SAME_HEROS_COUNT":
                    item.EffecType = E_EFFECT_TYPE.SAME_HEROS_COUNT;
                    break;
                case "SWAP_HIGHLOW_HP":
                    item.EffecType = E_EFFECT_TYPE.SWAP_HIGHLOW_HP;
                    break;
                // Spelled without an underscore, unlike DAMAGE_SPLASH, so sheet text written as
                // SHARE_DAMAGE would not match this label and would reach the default case.
                case "SHAREDAMAGE":
                    item.EffecType = E_EFFECT_TYPE.SHAREDAMAGE;
                    break;
                case "BOOST_EXTHEROEXP":
                    item.EffecType = E_EFFECT_TYPE.BOOST_EXTHEROEXP;
                    break;
                case "BOOST_EXTMONEY":
                    item.EffecType = E_EFFECT_TYPE.BOOST_EXTMONEY;
                    break;
                case "ADD_GAMEMONEY":
                    item.EffecType = E_EFFECT_TYPE.ADD_GAMEMONEY;
                    break;
                case "BOOST_DROP_ITEMPROB":
                    item.EffecType = E_EFFECT_TYPE.BOOST_DROP_ITEMPROB;
                    break;
                case "BOOST_DROP_HEROPROB":
                    item.EffecType = E_EFFECT_TYPE.BOOST_DROP_HEROPROB;
                    break;
                case "KILL_ONE_NORMALENEMY":
                    item.EffecType = E_EFFECT_TYPE.KILL_ONE_NORMALENEMY;
                    break;
                case "IMMUNE_TO_NORMAL":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_NORMAL;
                    break;
                case "IMMUNE_TO_SKILL":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_SKILL;
                    break;
                case "IMMUNE_TO_BAD_HIT":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_BAD_HIT;
                    break;
                case "IMMUNE_TO_BADSKILL":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_BADSKILL;
                    break;
                case "IMMUNE_TO_HIT":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_HIT;
                    break;
                case "IMMUNE_TO_DURATION":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_DURATION;
                    break;
                case "IMMUNE_TO_DURATION_EXCEPT_DEATH":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_DURATION_EXCEPT_DEATH;
                    break;
                case "IMMUNE_TO_DEATH":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_DEATH;
                    break;
                case "IMMUNE_TO_DEBUFF":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_DEBUFF;
                    break;
                case "IMMUNE_TO_STUN":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_STUN;
                    break;
                case "IMMUNE_TO_FREEZE":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_FREEZE;
                    break;
                case "IMMUNE_TO_BLIND":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_BLIND;
                    break;
                case "IMMUNE_TO_SILENCE":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_SILENCE;
                    break;
                case "NORMAL_ATTACK":
                    item.EffecType = E_EFFECT_TYPE.NORMAL_ATTACK;
                    break;
                case "DOUBLE_ATTACK":
                    item.EffecType = E_EFFECT_TYPE.DOUBLE_ATTACK;
                    break;
                case "COUNTER_ATTACK":
                    item.EffecType = E_EFFECT_TYPE.COUNTER_ATTACK;
                    break;
                // Matched exactly as spelled, SEPERATOR, so sheet text with any other spelling
                // falls to the default case.
                case "DOUBLE_SKILL_SEPERATOR":
                    item.EffecType = E_EFFECT_TYPE.DOUBLE_SKILL_SEPERATOR;
                    break;

                // An unrecognised name is logged with the raw text and the switch ends, leaving
                // EffecType at its starting value. The row is not rejected, so it still reaches
                // the dictionary under that value. Empty keys returned earlier, so the length test
                // here always passes.
                default:
                    // 잘못된 파싱 표시
                    if (GetNodeFieldValue(node, @"effecType", string.Empty).Length > 0)
                    {
                        // The log shows the field as written in the sheet, before upper-casing,
                        // which makes the offending cell easy to find.
                        ExceptionLog.LogString(@"AbnormalityDisplayData invalid colType: E_EFFECT_TYPE : " +
                                               GetNodeFieldValue(node, @"effecType", string.Empty) + Environment.NewLine);
                    }
                    break;
            }

            // This field has no empty-key guard. An empty value falls to the default case, fails
            // the length test and is skipped silently, so BuffDebuffType keeps its starting value
            // and the row is still stored.
            switch (GetNodeFieldValue(node, "buffDebuffType", string.Empty).ToUpper())
            {
                // 'NONE' is the only text that sets NONE explicitly; an empty field leaves the
                // record's starting value instead.
                case "NONE":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.NONE;
                    break;

                // The enum members use mixed case while the labels are upper case, so 'MaxHP',
                // 'maxhp' and 'MAXHP' in the sheet all map to MaxHP.
                case "MAXHP":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.MaxHP;
                    break;
                case "SPEED":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.Speed;
                    break;
                case "AGGRO":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.Aggro;
                    break;
                case "ATTACK":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.Attack;
                    break;
                case "DEFENCE":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.Defence;
                    break;
                case "CRITICALPROBPERCENT":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.CriticalProbPercent;
                    break;
                case "REGISTCRITICALPROB":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistCriticalProb;
                    break;
                case "EVADEPROBPERCENT":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.EvadeProbPercent;
                    break;
                case "COUNTERPROBPERCENT":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.CounterProbPercent;
                    break;
                case "CONCENTRATION":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.Concentration;
                    break;
                case "DOUBLEATTACK":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.DoubleAttack;
                    break;
                case "REGISTDOT":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistDOT;
                    break;
                case "REGISTDEBUFF":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistDebuff;
                    break;
                case "REGISTCC":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistCC;
                    break;
                case "REGISTDISTURB":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistDisturb;
                    break;
                case "REGISTDISPEL":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.RegistDispel;
                    break;
                case "ADDPICKFRONTROW":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.AddPickFrontRow;
                    break;
                case "ADDPICKBACKROW":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.AddPickBackRow;
                    break;
                case "REDUCESKILLCOOLPERCENT":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;
                    break;
                case "FRONTROWADDDAMAGE":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;
                    break;
                case "BACKROWADDDAMAGE":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.BackRowAddDamage;
                    break;
                case "SOLOTARGETADDDAMAGE":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;
                    break;
                case "MANYTARGETADDDAMAGE":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;
                    break;
                case "PENETRATEADD":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.PenetrateAdd;
                    break;
                case "CRITICALATTACKBOOST":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;
                    break;
                case "NORMALATTACKEVADEADD":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;
                    break;
                case "SOLOTARGETADDHEAL":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;
                    break;
                case "MANYTARGETADDHEAL":
                    item.BuffDebuffType = E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;
                    break;
                
                // A non-empty unknown buff name is logged but does not drop the row; the record is
                // stored with BuffDebuffType left at its starting value.
                default:
                    // 잘못된 파싱 표시
                    if (GetNodeFieldValue(node, @"buffDebuffType", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString(@"AbnormalityDisplayData invalid colType: E_BUFF_DEBUFF_TYPE : " +
                                               GetNodeFieldValue(node, @"buffDebuffType", string.Empty) + Environment.NewLine);
                    }
                    break;
            }

            // The prefab path and icon name are copied as plain text with no validation, using
            // string.Empty as the default argument.
            item.EffectPrefabPath = GetNodeFieldValue(node, "effectPrefabPath", string.Empty);
            // After this field the record is stored by AddList under its effect type. The
            // dictionary holds a list per type, so several rows may share one type, and unlike the
            // other two parsers no duplicate is reported here.
            item.EffectIconName = GetNodeFieldValue(node, "effectIconName", string.Empty);

            // Add to dictionary
            mAbnormalityDisplayDataDictionary.AddList(item.EffecType, item);
        }
        catch (Exception e)
        {
            // Only the exception object is passed to the log, so the offending row is not
            // identified by this call.
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// 상태이상 디스플레이 데이터 획득
    /// </summary>
    /// <param name="effecType"></param>
    /// <returns></returns>
    public List<AbnormalityDisplayData> GetAbnormalityDisplayData(E_EFFECT_TYPE effecType)
    {
        List<AbnormalityDisplayData> result;
        // On a hit the stored list itself is returned, not a copy, so any change a caller makes to
        // it is seen by every later lookup.
        if (mAbnormalityDisplayDataDictionary.TryGetValue(effecType, out result))
        {
            return result;
        }

        // A miss returns a new empty list on every call rather than null, so callers can iterate
        // without a null check. Adding to this list does not touch the table.
        return new List<AbnormalityDisplayData>();
    }

    /// <summary>
    /// 상태이상 디스플레이 데이터 딕셔너리 획득
    /// </summary>
    /// <returns></returns>
    public Dictionary<E_EFFECT_TYPE, List<AbnormalityDisplayData>> GetAbnormalityDisplayDataDictionary()
    {
        // Returns the live dictionary filled by ParseAbnormalityDisplayData; edits made through it
        // change what GetAbnormalityDisplayData returns.
        return mAbnormalityDisplayDataDictionary;
    }

    /// <summary>
    /// 스킬 이펙트 상태이상 디스플레이 데이터 파싱
    /// </summary>
    /// <param name="node"></param>
    public void ParseSkillEffectAbnormalityDisplay(XmlNode node)
    {
        // Same element filter as the other parsers: only SkillEffectAbnormalityDisplay elements
        // are read.
        if (node == null || node.Name != "SkillEffectAbnormalityDisplay")
            return;

        // An exception anywhere in the row is caught below and logged, and the row is not stored.
        try
        {
            string keyFieldValue = GetNodeFieldValue(node, "skillEffectId", string.Empty);
            // As in the other parsers, the literal is non-empty, so a row with an empty
            // skillEffectId is skipped without logging.
            if (@"skillEffectId".Length > 0)
            {
                if (keyFieldValue.Length < 1)
                {
                    return;
                }
            }

            SkillEffectAbnormalityDisplay item = new SkillEffectAbnormalityDisplay();
            // The id text is converted by ToInt32 with 0 as its argument, and the resulting
            // number, not the text, becomes the dictionary key.
            item.SkillEffectId = GetNodeFieldValue(node, "skillEffectId", string.Empty).ToInt32(0);
            item.EffectPrefabPath = GetNodeFieldValue(node, "effectPrefabPath", string.Empty);
            item.EffectIconName = GetNodeFieldValue(node, "effectIconName", string.Empty);
            // This parser also keeps a desc text per record, which the abnormality display parser
            // does not read.
            item.Desc = GetNodeFieldValue(node, "desc", string.Empty);

            // A repeated id is reported with two log lines, but the row is not skipped. It still
            // goes to AddVal below, so which of the two records remains depends on AddVal.
            if (mSkillEffectAbnormalityDisplayDictionary.ContainsKey(item.SkillEffectId))
            {
                ExceptionLog.LogString(@"[SkillEffectAbnormalityDisplay] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " +
                                           Environment.NewLine);
                ExceptionLog.LogString(@"skillEffectId has duplicated key:" + item.SkillEffectId + Environment.NewLine +
                                           Environment.NewLine);
            }

            // Add to dictionary
            mSkillEffectAbnormalityDisplayDictionary.AddVal(item.SkillEffectId, item);
        }
        catch (Exception e)
        {
            // Logged, not rethrown, so one malformed row does not stop the caller from parsing the
            // rows after it.
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// 스킬 이펙트 상태이상 디스플레이 데이터 획득
    /// </summary>
    /// <param name="skillEffectId"></param>
    /// <returns></returns>
    public SkillEffectAbnormalityDisplay GetSkillEffectAbnormalityDisplay(int skillEffectId)
    {
        SkillEffectAbnormalityDisplay result;
        // TryGetValue sets result to null on a miss, so the return value of TryGetValue is not
        // needed. An unknown id yields null, and callers must check for it or use the OrNotNull
        // variant.
        mSkillEffectAbnormalityDisplayDictionary.TryGetValue(skillEffectId, out result);
        return result;
    }

    /// <summary>
    /// 스킬 이펙트 상태이상 디스플레이 데이터 획득, 없을 시 아무 내용 없는 객체 반환
    /// </summary>
    /// <param name="skillEffectId"></param>
    /// <returns></returns>
    public SkillEffectAbnormalityDisplay GetSkillEffectAbnormalityDisplayOrNotNull(int skillEffectId)
    {
        // A miss yields a new empty SkillEffectAbnormalityDisplay on each call, so callers can
        // read its fields without a null check. That object is not in the table, and two misses
        // never return the same instance.
        return GetSkillEffectAbnormalityDisplay(skillEffectId) ?? new SkillEffectAbnormalityDisplay();
    }

    /// <summary>
    /// 스킬 이펙트 상태이상 디스플레이 데이터 딕셔너리 획득
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, SkillEffectAbnormalityDisplay> GetSkillEffectAbnormalityDisplayDictionary()
    {
        // Returns the live dictionary, not a copy, so edits through it affect later lookups by id.
        return mSkillEffectAbnormalityDisplayDictionary;
    }

    /// <summary>
    /// 면역 데이터 파싱
    /// </summary>
    public void ParseImmunityData(XmlNode node)
    {
        // Only ImmunityData elements are read; anything else returns at once.
        if (node == null || node.Name != "ImmunityData")
            return;

        // Errors in the row are caught and logged at the end of the method, and the row is not
        // stored.
        try
        {
            string keyFieldValue = GetNodeFieldValue(node, "effecType", string.Empty);
            // The literal is non-empty, so a row with an empty effecType is skipped silently
            // before a record is created.
            if (@"effecType".Length > 0)
            {
                if (keyFieldValue.Length < 1)
                {
                    return;
                }
            }

            // The row's effect type is the only field this parser assigns; every other member of
            // the new ImmunityData keeps its starting value.
            ImmunityData item = new ImmunityData();
            // Same upper-cased name-to-enum mapping as the abnormality parser. A name added to
            // E_EFFECT_TYPE has to be added to both switches to be parsed in both tables.
            switch (GetNodeFieldValue(node, "effecType", string.Empty).ToUpper())
            {
                case "HEAL":
                    item.EffecType = E_EFFECT_TYPE.HEAL;
                    break;
                case "HEAL_ABSOLUTE":
                    item.EffecType = E_EFFECT_TYPE.HEAL_ABSOLUTE;
                    break;
                case "HEAL_FROMCAUSED":
                    item.EffecType = E_EFFECT_TYPE.HEAL_FROMCAUSED;
                    break;
                case "COND_HEAL":
                    item.EffecType = E_EFFECT_TYPE.COND_HEAL;
                    break;
                case "HEAL_PERCENT":
                    item.EffecType = E_EFFECT_TYPE.HEAL_PERCENT;
                    break;
                case "DAMAGE":
                    item.EffecType = E_EFFECT_TYPE.DAMAGE;
                    break;
                case "DAMAGE_ABSOLUTE":
                    item.EffecType = E_EFFECT_TYPE.DAMAGE_ABSOLUTE;
                    break;
                case "DAMAGE_FROMCAUSED":
                    item.EffecType = E_EFFECT_TYPE.DAMAGE_FROMCAUSED;
                    break;
                case "BUFF":
                    item.EffecType = E_EFFECT_TYPE.BUFF;
                    break;
                case "BUFF_ABSOLUTE":
                    item.EffecType = E_EFFECT_TYPE.BUFF_ABSOLUTE;
                    break;
                case "LOWHP_BUFF":
                    item.EffecType = E_EFFECT_TYPE.LOWHP_BUFF;
                    break;
                case "HIGHHP_BUFF":
                    item.EffecType = E_EFFECT_TYPE.HIGHHP_BUFF;
                    break;
                case "DEBUFF":
                    item.EffecType = E_EFFECT_TYPE.DEBUFF;
                    break;
                case "DEBUFF_ABSOLUTE":
                    item.EffecType = E_EFFECT_TYPE.DEBUFF_ABSOLUTE;
                    break;
                case "CANCEL_GOOD":
                    item.EffecType = E_EFFECT_TYPE.CANCEL_GOOD;
                    break;
                case "CANCEL_BAD":
                    item.EffecType = E_EFFECT_TYPE.CANCEL_BAD;
                    break;
                case "REVIVE":
                    item.EffecType = E_EFFECT_TYPE.REVIVE;
                    break;
                case "STUN":
                    item.EffecType = E_EFFECT_TYPE.STUN;
                    break;
                case "FREEZE":
                    item.EffecType = E_EFFECT_TYPE.FREEZE;
                    break;
                case "BLIND":
                    item.EffecType = E_EFFECT_TYPE.BLIND;
                    break;
                case "SILENCE":
                    item.EffecType = E_EFFECT_TYPE.SILENCE;
                    break;
                case "BOOSTED_HEAL":
                    item.EffecType = E_EFFECT_TYPE.BOOSTED_HEAL;
                    break;
                case "WEAK_HEAL":
                    item.EffecType = E_EFFECT_TYPE.WEAK_HEAL;
                    break;
                case "WEAK_CRIPROB":
                    item.EffecType = E_EFFECT_TYPE.WEAK_CRIPROB;
                    break;
                case "VULNERABLE_BAD":
                    item.EffecType = E_EFFECT_TYPE.VULNERABLE_BAD;
                    break;
                case "DOUBLE_SKILL":
                    item.EffecType = E_EFFECT_TYPE.DOUBLE_SKILL;
                    break;
                case "ZOMBIE":
                    item.EffecType = E_EFFECT_TYPE.ZOMBIE;
                    break;
                case "DEATH":
                    item.EffecType = E_EFFECT_TYPE.DEATH;
                    break;
                case "ALMOST_DEATH":
                    item.EffecType = E_EFFECT_TYPE.ALMOST_DEATH;
                    break;
                case "PASSIVE_IMMORTAL":
                    item.EffecType = E_EFFECT_TYPE.PASSIVE_IMMORTAL;
                    break;
                case "FIRST_TURN":
                    item.EffecType = E_EFFECT_TYPE.FIRST_TURN;
                    break;
                case "ADD_TURNDIST":
                    item.EffecType = E_EFFECT_TYPE.ADD_TURNDIST;
                    break;
                case "DAMAGE_SPLASH":
                    item.EffecType = E_EFFECT_TYPE.DAMAGE_SPLASH;
                    break;
                case "TAUNT":
                    item.EffecType = E_EFFECT_TYPE.TAUNT;
                    break;
                case "HIDE":
                    item.EffecType = E_EFFECT_TYPE.HIDE;
                    break;
                case "SAME_HEROS_COUNT":
                    item.EffecType = E_EFFECT_TYPE.SAME_HEROS_COUNT;
                    break;
                case "SWAP_HIGHLOW_HP":
                    item.EffecType = E_EFFECT_TYPE.SWAP_HIGHLOW_HP;
                    break;
                case "SHAREDAMAGE":
                    item.EffecType = E_EFFECT_TYPE.SHAREDAMAGE;
                    break;
                case "BOOST_EXTHEROEXP":
                    item.EffecType = E_EFFECT_TYPE.BOOST_EXTHEROEXP;
                    break;
                case "BOOST_EXTMONEY":
                    item.EffecType = E_EFFECT_TYPE.BOOST_EXTMONEY;
                    break;
                case "ADD_GAMEMONEY":
                    item.EffecType = E_EFFECT_TYPE.ADD_GAMEMONEY;
                    break;
                case "BOOST_DROP_ITEMPROB":
                    item.EffecType = E_EFFECT_TYPE.BOOST_DROP_ITEMPROB;
                    break;
                case "BOOST_DROP_HEROPROB":
                    item.EffecType = E_EFFECT_TYPE.BOOST_DROP_HEROPROB;
                    break;
                case "KILL_ONE_NORMALENEMY":
                    item.EffecType = E_EFFECT_TYPE.KILL_ONE_NORMALENEMY;
                    break;
                case "IMMUNE_TO_NORMAL":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_NORMAL;
                    break;
                case "IMMUNE_TO_SKILL":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_SKILL;
                    break;
                case "IMMUNE_TO_BAD_HIT":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_BAD_HIT;
                    break;
                case "IMMUNE_TO_BADSKILL":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_BADSKILL;
                    break;
                case "IMMUNE_TO_HIT":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_HIT;
                    break;
                case "IMMUNE_TO_DURATION":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_DURATION;
                    break;
                case "IMMUNE_TO_DURATION_EXCEPT_DEATH":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_DURATION_EXCEPT_DEATH;
                    break;
                case "IMMUNE_TO_DEATH":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_DEATH;
                    break;
                case "IMMUNE_TO_DEBUFF":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_DEBUFF;
                    break;
                case "IMMUNE_TO_STUN":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_STUN;
                    break;
                case "IMMUNE_TO_FREEZE":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_FREEZE;
                    break;
                case "IMMUNE_TO_BLIND":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_BLIND;
                    break;
                case "IMMUNE_TO_SILENCE":
                    item.EffecType = E_EFFECT_TYPE.IMMUNE_TO_SILENCE;
                    break;
                case "NORMAL_ATTACK":
                    item.EffecType = E_EFFECT_TYPE.NORMAL_ATTACK;
                    break;
                case "DOUBLE_ATTACK":
                    item.EffecType = E_EFFECT_TYPE.DOUBLE_ATTACK;
                    break;
                case "COUNTER_ATTACK":
                    item.EffecType = E_EFFECT_TYPE.COUNTER_ATTACK;
                    break;
                case "DOUBLE_SKILL_SEPERATOR":
                    item.EffecType = E_EFFECT_TYPE.DOUBLE_SKILL_SEPERATOR;
                    break;

                // An unknown name is logged, and the record keeps its starting EffecType, which is
                // then used as the key. Such a row can collide with a real row of that type and
                // trigger the duplicate report below.
                default:
                    // 잘못된 파싱 표시
                    if (GetNodeFieldValue(node, @"effecType", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString(@"ImmunityData invalid colType: E_EFFECT_TYPE : " +
                                               GetNodeFieldValue(node, @"effecType", string.Empty) + Environment.NewLine);
                    }
                    break;
            }

            // Effect type is the unique key of this table. A second row with the same type is
            // logged as a file error but is still handed to AddVal.
            if (mImmunityDataDictionary.ContainsKey(item.EffecType))
            {
                ExceptionLog.LogString(@"[ImmunityData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(@"effecType has duplicated key:" + item.EffecType + Environment.NewLine +
                                           Environment.NewLine);
            }

            // Add to dictionary
            mImmunityDataDictionary.AddVal(item.EffecType, item);
        }
        catch (Exception e)
        {
            // The exception is logged and swallowed, so the caller sees no failure for this row.
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// 면역 데이터 문구 획득
    /// </summary>
    public string GetImmunityDataDispString(E_EFFECT_TYPE effecType)
    {
        ImmunityData immunityData = GetImmunityData(effecType);
        // A missing record gives string.Empty instead of null, so the result can be shown directly
        // without a check.
        return immunityData == null ? string.Empty : immunityData.ImmunityShowMsg;
    }

    /// <summary>
    /// 면역 데이터 획득
    /// </summary>
    public ImmunityData GetImmunityData(E_EFFECT_TYPE effecType)
    {
        ImmunityData result;
        // On a miss TryGetValue leaves result null, so this returns null for any effect type with
        // no parsed row.
        mImmunityDataDictionary.TryGetValue(effecType, out result);
        return result;
    }

    /// <summary>
    /// 면역 데이터 획득, 없을 시 아무 내용 없는 객체 반환
    /// </summary>
    public ImmunityData GetImmunityDataOrNotNull(E_EFFECT_TYPE effecType)
    {
        // A miss yields a new empty ImmunityData each call; it is not added to the table, so later
        // lookups still miss.
        return GetImmunityData(effecType) ?? new ImmunityData();
    }

    /// <summary>
    /// 면역 데이터 딕셔너리 획득
    /// </summary>
    public Dictionary<E_EFFECT_TYPE, ImmunityData> GetImmunityDataDictionary()
    {
        // Returns the live dictionary keyed by effect type; edits through it change what
        // GetImmunityData and GetImmunityDataDispString return.
        return mImmunityDataDictionary;
    }
}
