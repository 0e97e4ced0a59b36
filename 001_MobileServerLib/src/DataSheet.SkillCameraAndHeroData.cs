/*
 * Reads XML rows from four sheets into keyed dictionaries held by the DataSheet singleton, and
 * serves lookups on them: skill camera settings and string-sheet skill text by skill template id,
 * and hero stats and string-sheet hero text by hero template id. Each Parse method takes one row
 * node and returns at once if the node is null or has another element name. Otherwise it converts
 * each column through GetNodeFieldValue and ExtensionHelper and stores the row; a duplicate key is
 * logged but the row is still stored. The two string-sheet parsers also write text onto records
 * already held in mSkillDataDictionary and mHeroDataDictionary. So the skill and hero sheets must
 * be parsed before their string sheets, or every string row is logged as an invalid key and
 * dropped. Getters return null on a miss, a fresh default object in the OrNotNull forms, or the
 * live dictionary itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
public partial class DataSheet : SingletonFactory<DataSheet>
{
    /// <summary>
    /// Parses one SkillCameraActionData row and stores it under its skill template id. A null node,
    /// or a node of another sheet, is ignored without any log, so passing a node of the wrong kind
    /// leaves every dictionary unchanged.
    /// </summary>
    public void ParseSkillCameraActionData(XmlNode node)
    {
        if (node == null || node.Name != "SkillCameraActionData")
        {
            return;
        }

        try
        {
            // The key column is read first as raw text. A row whose skillTemplateId cell is empty
            // is skipped before any object is built or any log is written, so it never reaches the
            // duplicate check below.
            string First = GetNodeFieldValue(node, "skillTemplateId", string.Empty);
            if (("skillTemplateId".Length > 0) && First.Length < 1)
            {
                return;
            }

            SkillCameraActionData NewSkillCameraActionData = new SkillCameraActionData();

            // The key is read a second time and converted with ToInt32. The second argument passed
            // to each converter is chosen per column: 0 for the key, 1 for the three ratios, true
            // for both hide flags and 0.2f for zoomOutDelay.
            NewSkillCameraActionData.SkillTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId", string.Empty), 0);
            NewSkillCameraActionData.TimeSlowRatio = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "timeSlowRatio", string.Empty), 1);
            NewSkillCameraActionData.CameraZoomFovRatio = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "cameraZoomFovRatio", string.Empty), 1);
            NewSkillCameraActionData.CameraTargetPrecision = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "cameraTargetPrecision", string.Empty), 1);
            NewSkillCameraActionData.BackgroundHide = ExtensionHelper.ToBool(GetNodeFieldValue(node, "backgroundHide", string.Empty), true);
            NewSkillCameraActionData.CharacterHide = ExtensionHelper.ToBool(GetNodeFieldValue(node, "characterHide", string.Empty), true);
            // backgroundColor stays a raw string and is not converted here. It passes "000000" as
            // GetNodeFieldValue's third argument, where the other columns pass string.Empty.
            NewSkillCameraActionData.BackgroundColor = GetNodeFieldValue(node, "backgroundColor", "000000");
            NewSkillCameraActionData.ZoomOutDelay = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "zoomOutDelay", string.Empty), 0.2f);
            
            // A repeated skill template id is only logged here; execution still goes on to AddVal.
            // So whether the earlier or the later row is kept for that key is decided inside
            // AddVal, not by this check.
            if (mSkillCameraActionDataDictionary.ContainsKey(NewSkillCameraActionData.SkillTemplateId))
            {
                ExceptionLog.LogString("[SkillCameraActionData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("skillTemplateId has duplicated key:" + NewSkillCameraActionData.SkillTemplateId + System.Environment.NewLine + System.Environment.NewLine);
            }

            mSkillCameraActionDataDictionary.AddVal(NewSkillCameraActionData.SkillTemplateId, NewSkillCameraActionData);
        }
        catch (System.Exception E)
        {
            // Any exception raised while converting or storing this row is logged and swallowed,
            // so the method always returns normally. Because AddVal is the last step, a failure at
            // any earlier column leaves the dictionary without this row.
            ExceptionLog.Log(E);
        }
    }

    /// <summary>
    /// On a miss this returns null, because TryGetValue sets the out value to its default. For a
    /// reference type such as SkillCameraActionData that default is null.
    /// </summary>
    public SkillCameraActionData GetSkillCameraActionData(int skillTemplateId)
    {
        SkillCameraActionData ReturnValue = null;
        mSkillCameraActionDataDictionary.TryGetValue(skillTemplateId, out ReturnValue);
        return ReturnValue;
    }

    /// <summary>
    /// Never returns null. A miss yields a new default-constructed SkillCameraActionData that is
    /// not added to the dictionary, so each miss returns a different object, and changes made to it
    /// are not seen by later lookups.
    /// </summary>
    public SkillCameraActionData GetSkillCameraActionDataOrNotNull(int skillTemplateId)
    {
        return GetSkillCameraActionData(skillTemplateId) ?? new SkillCameraActionData();
    }

    /// <summary>
    /// Returns the dictionary field itself, not a copy. A caller that adds or removes entries
    /// therefore changes what both getters above return from then on.
    /// </summary>
    public Dictionary<int, SkillCameraActionData> GetSkillCameraActionDataDictionary()
    {
        return mSkillCameraActionDataDictionary;
    }

    /// <summary>
    /// Parses one StrSheet_SkillData row. It copies the row's name and description onto the
    /// matching entry of mSkillDataDictionary and also keeps the row in
    /// mStrSheet_SkillDataDictionary. The skill entry must already exist, so the skill sheet has to
    /// be parsed before this one.
    /// </summary>
    public void ParseStrSheet_SkillData(XmlNode node)
    {
        if (node == null || node.Name != "StrSheet_SkillData")
        {
            return;
        }

        try
        {
            // As in the other parsers, an empty key cell ends the row silently, before the
            // invalid-key check below can log it.
            string First = GetNodeFieldValue(node, "skillTemplateId", string.Empty);
            if (("skillTemplateId".Length > 0) && First.Length < 1)
            {
                return;
            }

            StrSheet_SkillData NewStrSheet_SkillData = new StrSheet_SkillData();

            NewStrSheet_SkillData.SkillTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId", string.Empty), 0);
            NewStrSheet_SkillData.SkillDispName = GetNodeFieldValue(node, "skillDispName", string.Empty);
            // A skill template id with no entry in mSkillDataDictionary is logged as an invalid
            // key, and the whole row is dropped with nothing written to either dictionary. The
            // duplicate case at the end behaves differently: it still stores the row.
            if (!mSkillDataDictionary.ContainsKey(NewStrSheet_SkillData.SkillTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_SkillData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("skillTemplateId has invalid key:" + NewStrSheet_SkillData.SkillTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            // The write goes through the indexer onto the stored skill record itself, so any code
            // already holding that record sees the new name at once.
            mSkillDataDictionary[NewStrSheet_SkillData.SkillTemplateId].SkillDispName
              = NewStrSheet_SkillData.SkillDispName;
            NewStrSheet_SkillData.SkillDescription = GetNodeFieldValue(node, "skillDescription", string.Empty);
            // The key is checked again before the description is written. Nothing between the two
            // checks touches mSkillDataDictionary, so a row that passed the first check also
            // reaches this write.
            if (!mSkillDataDictionary.ContainsKey(NewStrSheet_SkillData.SkillTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_SkillData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("skillTemplateId has invalid key:" + NewStrSheet_SkillData.SkillTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mSkillDataDictionary[NewStrSheet_SkillData.SkillTemplateId].SkillDescription
              = NewStrSheet_SkillData.SkillDescription;
            // The duplicate check looks only at this sheet's own dictionary, and by the time it
            // runs the skill record has already been overwritten above. Example: two string rows
            // for skill 100 leave skill 100's record with the second row's name and description,
            // whatever AddVal then does.
            if (mStrSheet_SkillDataDictionary.ContainsKey(NewStrSheet_SkillData.SkillTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_SkillData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("skillTemplateId has duplicated key:" + NewStrSheet_SkillData.SkillTemplateId + System.Environment.NewLine + System.Environment.NewLine);
            }

            mStrSheet_SkillDataDictionary.AddVal(NewStrSheet_SkillData.SkillTemplateId, NewStrSheet_SkillData);
        }
        catch (System.Exception E)
        {
            // Exceptions are logged and swallowed as in the other parsers. Text already written
            // onto the skill record before the failure stays written.
            ExceptionLog.Log(E);
        }
    }

    /// <summary>
    /// Returns null when no string-sheet row with this skill template id was stored, including rows
    /// dropped for an invalid key.
    /// </summary>
    public StrSheet_SkillData GetStrSheet_SkillData(int skillTemplateId)
    {
        StrSheet_SkillData ReturnValue = null;
        mStrSheet_SkillDataDictionary.TryGetValue(skillTemplateId, out ReturnValue);
        return ReturnValue;
    }

    /// <summary>
    /// A miss returns a new, unstored StrSheet_SkillData, so this never returns null but never
    /// exposes a shared default either.
    /// </summary>
    public StrSheet_SkillData GetStrSheet_SkillDataOrNotNull(int skillTemplateId)
    {
        return GetStrSheet_SkillData(skillTemplateId) ?? new StrSheet_SkillData();
    }

    /// <summary>
    /// Returns the live dictionary, not a copy, so changes made by a caller affect later lookups.
    /// </summary>
    public Dictionary<int, StrSheet_SkillData> GetStrSheet_SkillDataDictionary()
    {
        return mStrSheet_SkillDataDictionary;
    }

    /// <summary>
    /// Parses one HeroData row into a new HeroData stored under its hero template id. Columns come
    /// in four kinds: raw strings; ints, floats and bools converted through ExtensionHelper; and
    /// enum columns matched by name in switch statements.
    /// </summary>
    public void ParseHeroData(XmlNode node)
    {
        if (node == null || node.Name != "HeroData")
        {
            return;
        }

        try
        {
            // An empty heroTemplateId cell ends the row before anything is built or logged.
            string First = GetNodeFieldValue(node, "heroTemplateId", string.Empty);
            if (("heroTemplateId".Length > 0) && First.Length < 1)
            {
                return;
            }

            HeroData NewHeroData = new HeroData();

            NewHeroData.HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroTemplateId", string.Empty), 0);

            // Enum columns are matched after ToUpper, so sheet text is case-insensitive:
            // "field_boss" and "Field_Boss" both give FIELD_BOSS. An empty cell falls to the
            // default branch without a log and leaves IsBoss at whatever a new HeroData holds. Any
            // other unknown text is logged and also leaves IsBoss unchanged.
            switch (GetNodeFieldValue(node, "isBoss", string.Empty).ToUpper())
            {
                case "NORMAL_HERO":
                    NewHeroData.IsBoss = E_NORMAL_OR_BOSS.NORMAL_HERO;
                    break;
                case "FIELD_BOSS":
                    NewHeroData.IsBoss = E_NORMAL_OR_BOSS.FIELD_BOSS;
                    break;
                case "WORLD_BOSS":
                    NewHeroData.IsBoss = E_NORMAL_OR_BOSS.WORLD_BOSS;
                    break;
                case "MID_FIELD_BOSS":
                    NewHeroData.IsBoss = E_NORMAL_OR_BOSS.MID_FIELD_BOSS;
                    break;
                case "BOUNTY_BOSS":
                    NewHeroData.IsBoss = E_NORMAL_OR_BOSS.BOUNTY_BOSS;
                    break;
                default:
                    // The column is fetched again here only to tell an empty cell, which passes
                    // silently, from an unmatched one, which is reported. Parsing of the row
                    // continues in both cases.
                    if (GetNodeFieldValue(node, "isBoss", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("HeroData invalid colType: E_NORMAL_OR_BOSS : " + GetNodeFieldValue(node, "isBoss", string.Empty) + System.Environment.NewLine);
                    }
                    break;
            }

            // heroClass follows the same pattern. A cell matches only if its upper-case form
            // equals one of these labels exactly; anything else non-empty is logged, and HeroClass
            // keeps its starting value.
            switch (GetNodeFieldValue(node, "heroClass", string.Empty).ToUpper())
            {
                case "HC_UNDEFINED":
                    NewHeroData.HeroClass = E_HERO_CLASS.HC_UNDEFINED;
                    break;
                case "HC_DEFENDER":
                    NewHeroData.HeroClass = E_HERO_CLASS.HC_DEFENDER;
                    break;
                case "HC_FIGHTER":
                    NewHeroData.HeroClass = E_HERO_CLASS.HC_FIGHTER;
                    break;
                case "HC_ASSASIN":
                    NewHeroData.HeroClass = E_HERO_CLASS.HC_ASSASIN;
                    break;
                case "HC_HEALER":
                    NewHeroData.HeroClass = E_HERO_CLASS.HC_HEALER;
                    break;
                case "HC_SUPPORTER":
                    NewHeroData.HeroClass = E_HERO_CLASS.HC_SUPPORTER;
                    break;
                default:
                    if (GetNodeFieldValue(node, "heroClass", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("HeroData invalid colType: E_HERO_CLASS : " + GetNodeFieldValue(node, "heroClass", string.Empty) + System.Environment.NewLine);
                    }
                    break;
            }

            // The bool and string columns up to starGrade are copied as read. The nine talk lines
            // set here are overwritten later by ParseStrSheet_HeroData whenever that sheet has a
            // row for this hero.
            NewHeroData.IsStarCard = ExtensionHelper.ToBool(GetNodeFieldValue(node, "isStarCard", string.Empty), false);
            NewHeroData.HeroDescription = GetNodeFieldValue(node, "heroDescription", string.Empty);
            NewHeroData.TalkWhenWinAnimation01 = GetNodeFieldValue(node, "talkWhenWinAnimation01", string.Empty);
            NewHeroData.TalkWhenWinAnimation02 = GetNodeFieldValue(node, "talkWhenWinAnimation02", string.Empty);
            NewHeroData.TalkWhenWinAnimation03 = GetNodeFieldValue(node, "talkWhenWinAnimation03", string.Empty);
            NewHeroData.TalkWhenHitAnimation01 = GetNodeFieldValue(node, "talkWhenHitAnimation01", string.Empty);
            NewHeroData.TalkWhenHitAnimation02 = GetNodeFieldValue(node, "talkWhenHitAnimation02", string.Empty);
            NewHeroData.TalkWhenHitAnimation03 = GetNodeFieldValue(node, "talkWhenHitAnimation03", string.Empty);
            NewHeroData.TalkWhenAttackAnimation01 = GetNodeFieldValue(node, "talkWhenAttackAnimation01", string.Empty);
            NewHeroData.TalkWhenAttackAnimation02 = GetNodeFieldValue(node, "talkWhenAttackAnimation02", string.Empty);
            NewHeroData.TalkWhenAttackAnimation03 = GetNodeFieldValue(node, "talkWhenAttackAnimation03", string.Empty);
            NewHeroData.HeroShapeName = GetNodeFieldValue(node, "heroShapeName", string.Empty);
            NewHeroData.HeroHeight = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "heroHeight", string.Empty), 0);

            // No case assigns anything for an empty starGrade cell, so StarGrade keeps whatever a
            // new HeroData starts with. That value is not necessarily STAR_GRADE_1.
            switch (GetNodeFieldValue(node, "starGrade", string.Empty).ToUpper())
            {
                case "STAR_GRADE_1":
                    NewHeroData.StarGrade = E_STARGRADE.STAR_GRADE_1;
                    break;
                case "STAR_GRADE_2":
                    NewHeroData.StarGrade = E_STARGRADE.STAR_GRADE_2;
                    break;
                case "STAR_GRADE_3":
                    NewHeroData.StarGrade = E_STARGRADE.STAR_GRADE_3;
                    break;
                case "STAR_GRADE_4":
                    NewHeroData.StarGrade = E_STARGRADE.STAR_GRADE_4;
                    break;
                case "STAR_GRADE_5":
                    NewHeroData.StarGrade = E_STARGRADE.STAR_GRADE_5;
                    break;
                case "STAR_GRADE_6":
                    NewHeroData.StarGrade = E_STARGRADE.STAR_GRADE_6;
                    break;
                default:
                    if (GetNodeFieldValue(node, "starGrade", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("HeroData invalid colType: E_STARGRADE : " + GetNodeFieldValue(node, "starGrade", string.Empty) + System.Environment.NewLine);
                    }
                    break;
            }

            // Skill, passive skill and leader buff ids are stored as plain ints. Nothing here
            // checks them against mSkillDataDictionary or any other table.
            NewHeroData.PassiveSkillTemplateId1 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "passiveSkillTemplateId1", string.Empty), 0);
            NewHeroData.PassiveSkillTemplateId2 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "passiveSkillTemplateId2", string.Empty), 0);
            NewHeroData.SkillTemplateId1 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId1", string.Empty), 0);
            NewHeroData.SkillTemplateId2 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId2", string.Empty), 0);
            NewHeroData.SkillTemplateId3 = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "skillTemplateId3", string.Empty), 0);
            NewHeroData.UltimateSkillTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "ultimateSkillTemplateId", string.Empty), 0);
            NewHeroData.LeaderBuffId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "leaderBuffId", string.Empty), 0);
            NewHeroData.HP = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "HP", string.Empty), 0);
            NewHeroData.Speed = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "Speed", string.Empty), 0);
            NewHeroData.Aggro = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "Aggro", string.Empty), 0);
            NewHeroData.Attack = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "Attack", string.Empty), 0);
            NewHeroData.Defence = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "Defence", string.Empty), 0);
            NewHeroData.MaxLevHP = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "MaxLevHP", string.Empty), 0);
            NewHeroData.MaxLevAttack = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "MaxLevAttack", string.Empty), 0);
            NewHeroData.MaxLevDefence = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "MaxLevDefence", string.Empty), 0);
            // Most numeric stats pass 0 as the converter's second argument. The exceptions are
            // criticalProbPercent, evadeProbPercent and counterProbPercent, which pass 10, and
            // concentration, which passes 20.
            NewHeroData.CriticalProbPercent = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "criticalProbPercent", string.Empty), 10);
            NewHeroData.RegistCriticalProb = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "registCriticalProb", string.Empty), 0);
            NewHeroData.EvadeProbPercent = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "evadeProbPercent", string.Empty), 10);
            NewHeroData.CounterProbPercent = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "counterProbPercent", string.Empty), 10);
            NewHeroData.Concentration = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "concentration", string.Empty), 20);
            NewHeroData.DoubleAttackProbPercent = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "doubleAttackProbPercent", string.Empty), 0);
            NewHeroData.AddPickFrontRow = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "addPickFrontRow", string.Empty), 0);
            NewHeroData.AddPickBackRow = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "addPickBackRow", string.Empty), 0);
            NewHeroData.RegistDOT = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "registDOT", string.Empty), 0);
            NewHeroData.RegistDebuff = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "registDebuff", string.Empty), 0);
            NewHeroData.RegistCC = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "registCC", string.Empty), 0);
            NewHeroData.RegistDisturb = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "registDisturb", string.Empty), 0);
            NewHeroData.RegistDispel = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "registDispel", string.Empty), 0);
            NewHeroData.NormalAttackRangeProjectile = GetNodeFieldValue(node, "normalAttackRangeProjectile", string.Empty);
            NewHeroData.ShadowSize = GetNodeFieldValue(node, "shadowSize", string.Empty);
            // heroScaleSize is converted to an int with 100 as its second argument.
            // heroPrefabScaleSize stays a raw string with "1,1,1" as GetNodeFieldValue's third
            // argument; splitting it into numbers is left to whoever reads HeroPrefabScaleSize.
            NewHeroData.HeroScaleSize = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroScaleSize", string.Empty), 100);
            NewHeroData.EffectDummyScale = ExtensionHelper.ToBool(GetNodeFieldValue(node, "effectDummyScale", string.Empty), false);
            NewHeroData.HeroRotationTime = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "heroRotationTime", string.Empty), 0.3f);
            NewHeroData.HeroPrefabScaleSize = GetNodeFieldValue(node, "heroPrefabScaleSize", "1,1,1");

            // characterVoice uses the same upper-case match over a longer list of labels. A new
            // E_CHARACTER_VOICE member is accepted from the sheet only after a case for it is
            // added here; until then its text is logged as invalid.
            switch (GetNodeFieldValue(node, "characterVoice", string.Empty).ToUpper())
            {
                case "NONE_VOICE":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.NONE_VOICE;
                    break;
                case "CAT":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.CAT;
                    break;
                case "COOL_MAN":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.COOL_MAN;
                    break;
                case "CUTE_MONSTER":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.CUTE_MONSTER;
                    break;
                case "DARK_MAN":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.DARK_MAN;
                    break;
                case "DEVIL_BOY":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.DEVIL_BOY;
                    break;
                case "DOG":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.DOG;
                    break;
                case "DRAGON":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.DRAGON;
                    break;
                case "ELIN":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.ELIN;
                    break;
                case "EVIL_MONSTER":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.EVIL_MONSTER;
                    break;
                case "FAT_WOMAN":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.FAT_WOMAN;
                    break;
                case "HOOKA":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.HOOKA;
                    break;
                case "MACHO":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.MACHO;
                    break;
                case "NORMAL_BOY":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.NORMAL_BOY;
                    break;
                case "PLANTS":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.PLANTS;
                    break;
                case "QUIET_BOY":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.QUIET_BOY;
                    break;
                case "QUIET_GIRL":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.QUIET_GIRL;
                    break;
                case "GOLEM":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.GOLEM;
                    break;
                case "SEXY_WOMAN":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.SEXY_WOMAN;
                    break;
                case "YOUNG_GIRL":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.YOUNG_GIRL;
                    break;
                case "POPORI":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.POPORI;
                    break;
                case "STRONG_MAN":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.STRONG_MAN;
                    break;
                case "BIRD":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.BIRD;
                    break;
                case "FISH":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.FISH;
                    break;
                case "MOTH":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.MOTH;
                    break;
                case "SCORPION":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.SCORPION;
                    break;
		case "WORLDBOSS_0910":
                    NewHeroData.CharacterVoice = E_CHARACTER_VOICE.WORLDBOSS_0910;
                    break;
                default:
                    if (GetNodeFieldValue(node, "characterVoice", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("HeroData invalid colType: E_CHARACTER_VOICE : " + GetNodeFieldValue(node, "characterVoice", string.Empty) + System.Environment.NewLine);
                    }
                    break;
            }

            NewHeroData.WeaponSound = GetNodeFieldValue(node, "weaponSound", string.Empty);
            // attackerComeOnScale is converted with ToInt32 and 1 as its second argument, so a
            // fractional value in the sheet is not kept as a float here.
            NewHeroData.AttackerComeOnScale = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "attackerComeOnScale", string.Empty), 1);
            
            // A repeated hero template id is logged, and the row still goes to AddVal, which
            // decides which row stays under that key.
            if (mHeroDataDictionary.ContainsKey(NewHeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has duplicated key:" + NewHeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);
            }

            mHeroDataDictionary.AddVal(NewHeroData.HeroTemplateId, NewHeroData);
        }
        catch (System.Exception E)
        {
            // Any conversion or storage failure is logged and swallowed; since AddVal comes last,
            // the hero is then absent from mHeroDataDictionary.
            ExceptionLog.Log(E);
        }
    }

    /// <summary>
    /// Returns HeroDispName, which in this file is assigned only by ParseStrSheet_HeroData. An
    /// unknown id gives string.Empty. A known hero with no string-sheet row gives whatever a new
    /// HeroData holds, which may not be string.Empty.
    /// </summary>
    public string GetHeroDataDispString(int heroTemplateId)
    {
        HeroData Data = GetHeroData(heroTemplateId);
        if (Data != null)
        {
            return Data.HeroDispName;
        }
        return string.Empty;
    }

    /// <summary>
    /// On a miss TryGetValue leaves ReturnValue null, so callers must test the result or use the
    /// OrNotNull form.
    /// </summary>
    public HeroData GetHeroData(int heroTemplateId)
    {
        HeroData ReturnValue = null;
        mHeroDataDictionary.TryGetValue(heroTemplateId, out ReturnValue);
        return ReturnValue;
    }

    /// <summary>
    /// A miss returns a new unstored HeroData, whose fields are all at their starting values rather
    /// than the sheet defaults passed during parsing.
    /// </summary>
    public HeroData GetHeroDataOrNotNull(int heroTemplateId)
    {
        return GetHeroData(heroTemplateId) ?? new HeroData();
    }

    /// <summary>
    /// Returns the dictionary field itself, so edits made by a caller change every later hero
    /// lookup.
    /// </summary>
    public Dictionary<int, HeroData> GetHeroDataDictionary()
    {
        return mHeroDataDictionary;
    }

    /// <summary>
    /// Parses one StrSheet_HeroData row and copies its name, description and nine talk lines onto
    /// the existing hero record. ParseHeroData must have stored that hero first; otherwise the row
    /// is logged as an invalid key and dropped.
    /// </summary>
    public void ParseStrSheet_HeroData(XmlNode node)
    {
        if (node == null || node.Name != "StrSheet_HeroData")
        {
            return;
        }

        try
        {
            string First = GetNodeFieldValue(node, "heroTemplateId", string.Empty);
            if (("heroTemplateId".Length > 0) && First.Length < 1)
            {
                return;
            }

            StrSheet_HeroData NewStrSheet_HeroData = new StrSheet_HeroData();

            NewStrSheet_HeroData.HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroTemplateId", string.Empty), 0);
            NewStrSheet_HeroData.HeroDispName = GetNodeFieldValue(node, "heroDispName", string.Empty);
            // A missing hero stops the row before anything is written, so neither dictionary
            // changes. A duplicate, checked at the end, is handled differently and is still
            // stored.
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            // Each column is read into the string-sheet row and then written onto the shared
            // HeroData record. Values read earlier from the HeroData sheet are replaced even when
            // this sheet's cell is empty, so this sheet decides the final text for every hero it
            // lists.
            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].HeroDispName
              = NewStrSheet_HeroData.HeroDispName;
            NewStrSheet_HeroData.HeroDescription = GetNodeFieldValue(node, "heroDescription", string.Empty);
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].HeroDescription
              = NewStrSheet_HeroData.HeroDescription;
            // The nine talk lines follow in win, hit, attack order, each with the same key check
            // before its write. All these checks test one unchanged key against a dictionary this
            // method does not modify, so once the first check passes, the rest pass too.
            NewStrSheet_HeroData.TalkWhenWinAnimation01 = GetNodeFieldValue(node, "talkWhenWinAnimation01", string.Empty);
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].TalkWhenWinAnimation01
              = NewStrSheet_HeroData.TalkWhenWinAnimation01;
            NewStrSheet_HeroData.TalkWhenWinAnimation02 = GetNodeFieldValue(node, "talkWhenWinAnimation02", string.Empty);
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].TalkWhenWinAnimation02
              = NewStrSheet_HeroData.TalkWhenWinAnimation02;
            NewStrSheet_HeroData.TalkWhenWinAnimation03 = GetNodeFieldValue(node, "talkWhenWinAnimation03", string.Empty);
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].TalkWhenWinAnimation03
              = NewStrSheet_HeroData.TalkWhenWinAnimation03;
            NewStrSheet_HeroData.TalkWhenHitAnimation01 = GetNodeFieldValue(node, "talkWhenHitAnimation01", string.Empty);
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].TalkWhenHitAnimation01
              = NewStrSheet_HeroData.TalkWhenHitAnimation01;
            NewStrSheet_HeroData.TalkWhenHitAnimation02 = GetNodeFieldValue(node, "talkWhenHitAnimation02", string.Empty);
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].TalkWhenHitAnimation02
              = NewStrSheet_HeroData.TalkWhenHitAnimation02;
            NewStrSheet_HeroData.TalkWhenHitAnimation03 = GetNodeFieldValue(node, "talkWhenHitAnimation03", string.Empty);
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].TalkWhenHitAnimation03
              = NewStrSheet_HeroData.TalkWhenHitAnimation03;
            NewStrSheet_HeroData.TalkWhenAttackAnimation01 = GetNodeFieldValue(node, "talkWhenAttackAnimation01", string.Empty);
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].TalkWhenAttackAnimation01
              = NewStrSheet_HeroData.TalkWhenAttackAnimation01;
            NewStrSheet_HeroData.TalkWhenAttackAnimation02 = GetNodeFieldValue(node, "talkWhenAttackAnimation02", string.Empty);
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].TalkWhenAttackAnimation02
              = NewStrSheet_HeroData.TalkWhenAttackAnimation02;
            NewStrSheet_HeroData.TalkWhenAttackAnimation03 = GetNodeFieldValue(node, "talkWhenAttackAnimation03", string.Empty);
            if (!mHeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);

                return;
            }

            mHeroDataDictionary[NewStrSheet_HeroData.HeroTemplateId].TalkWhenAttackAnimation03
              = NewStrSheet_HeroData.TalkWhenAttackAnimation03;
            // As in the skill string sheet, this duplicate check runs only after the hero record
            // has been overwritten, so the last string row for a hero sets its text.
            if (mStrSheet_HeroDataDictionary.ContainsKey(NewStrSheet_HeroData.HeroTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has duplicated key:" + NewStrSheet_HeroData.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);
            }

            mStrSheet_HeroDataDictionary.AddVal(NewStrSheet_HeroData.HeroTemplateId, NewStrSheet_HeroData);
        }
        catch (System.Exception E)
        {
            // A failure partway through leaves the fields already copied onto the hero record in
            // place, while this string-sheet row itself is not stored.
            ExceptionLog.Log(E);
        }
    }

    /// <summary>
    /// Returns null for heroes with no stored string-sheet row, including rows dropped because
    /// their hero was missing.
    /// </summary>
    public StrSheet_HeroData GetStrSheet_HeroData(int heroTemplateId)
    {
        StrSheet_HeroData ReturnValue = null;
        mStrSheet_HeroDataDictionary.TryGetValue(heroTemplateId, out ReturnValue);
        return ReturnValue;
    }

    /// <summary>
    /// A miss returns a new StrSheet_HeroData that is not added to the dictionary.
    /// </summary>
    public StrSheet_HeroData GetStrSheet_HeroDataOrNotNull(int heroTemplateId)
    {
        return GetStrSheet_HeroData(heroTemplateId) ?? new StrSheet_HeroData();
    }

    /// <summary>
    /// Returns the live dictionary rather than a copy.
    /// </summary>
    public Dictionary<int, StrSheet_HeroData> GetStrSheet_HeroDataDictionary()
    {
        return mStrSheet_HeroDataDictionary;
    }
} // public class DataSheet : SingletonFactory<DataSheet>
