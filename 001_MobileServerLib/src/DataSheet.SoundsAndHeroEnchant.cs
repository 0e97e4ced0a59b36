/*
 * Loads weapon and system sound tables, hero-class pick rows, announcements and two hero-enchant
 * tables from XML rows into keyed dictionaries on the DataSheet singleton, and serves lookups from
 * them. Each Parse method checks the element name and skips a row whose key field reads empty. It
 * then converts every field to a string, int, bool or enum value, logs a repeated key, and hands
 * the row to AddVal on that table's dictionary. Each table offers three lookups: a Get that
 * returns null on a miss, an OrNotNull variant that substitutes a new empty object, and an
 * accessor returning the live dictionary. Rows must be parsed into a dictionary before its lookups
 * can find them.
 */
using System;
using System.Xml;
using System.Collections.Generic;

public partial class DataSheet : SingletonFactory<DataSheet>  {

    /// <summary>
    /// Returns the dictionary object itself rather than a copy, so a caller that adds or removes
    /// entries changes what every later lookup through this class sees.
    /// </summary>
    public Dictionary<int, CharacterWeaponSync> GetCharacterWeaponSyncDictionary() {
        return this.mCharacterWeaponSyncDictionary;
    }

    /// <summary>
    /// Turns one WeaponeSoundData element into a record keyed by its weaponType text and stores it.
    /// The element name must match exactly, since a null node or any other name returns before
    /// anything is read.
    /// </summary>
    public void ParseWeaponeSoundData(XmlNode node) {
        if(node == null || node.Name != "WeaponeSoundData") { return; }

        // Any exception thrown while reading or storing the row is logged and swallowed, so a bad
        // row affects only itself and parsing of later rows can go on.
        try {
            
            string firstCheckField = GetNodeFieldValue(node,"weaponType",string.Empty);
            // The literal's length is always above zero, so this reduces to skipping the row
            // whenever the key field reads empty; such rows are dropped silently, with no log
            // entry.
            if("weaponType".Length > 0 && firstCheckField.Length < 1) { return; }
            WeaponeSoundData data = new WeaponeSoundData();

            // This method applies no case change to the key string, so "Sword" and "SWORD" would
            // become two separate entries.
            data.WeaponType = GetNodeFieldValue(node,"weaponType",string.Empty);
            data.WeaponSound1 = GetNodeFieldValue(node,"weaponSound1",string.Empty);
            // Each volume goes through ToInt32 with 50 as its argument, while the sound path
            // fields are stored as returned, with no check that they are non-empty.
            data.Volume1 = GetNodeFieldValue(node,"volume1",string.Empty).ToInt32(50);
            data.WeaponSound2 = GetNodeFieldValue(node,"weaponSound2",string.Empty);
            data.Volume2 = GetNodeFieldValue(node,"volume2",string.Empty).ToInt32(50);
            data.WeaponSound3 = GetNodeFieldValue(node,"weaponSound3",string.Empty);
            data.Volume3 = GetNodeFieldValue(node,"volume3",string.Empty).ToInt32(50);
            data.WeaponSound4 = GetNodeFieldValue(node,"weaponSound4",string.Empty);
            data.Volume4 = GetNodeFieldValue(node,"volume4",string.Empty).ToInt32(50);
            // Hit sounds have two slots, each with its own volume, kept apart from the four weapon
            // sound slots above.
            data.HitSound1 = GetNodeFieldValue(node,"hitSound1",string.Empty);
            data.HitVolume1 = GetNodeFieldValue(node,"hitVolume1",string.Empty).ToInt32(50);
            data.HitSound2 = GetNodeFieldValue(node,"hitSound2",string.Empty);
            data.HitVolume2 = GetNodeFieldValue(node,"hitVolume2",string.Empty).ToInt32(50);
            

            // A repeated weaponType only writes two log lines. The row is still handed to AddVal
            // below, so what becomes of the earlier entry depends on AddVal.
            if(this.mWeaponeSoundDataDictionary.ContainsKey(data.WeaponType)) {
                ExceptionLog.LogString("[WeaponeSoundData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(
                    "weaponType has duplicated key:" + data.WeaponType
                    + Environment.NewLine + Environment.NewLine);
            }
            // This is the parser's only write into the dictionary, and it happens only after every
            // field above converted without throwing.
            this.mWeaponeSoundDataDictionary.AddVal<string,WeaponeSoundData>(data.WeaponType,data);
        } catch(Exception ex) {
            // When an exception occurs, the half-built data object is discarded and the dictionary
            // is left as it was before this row, unless the throw came from inside AddVal itself.
            ExceptionLog.Log(ex);
        }
        
    }

    /// <summary>
    /// On a miss, TryGetValue sets returnValue to null, so unknown types return null. A null
    /// weaponType makes the string-keyed dictionary throw ArgumentNullException.
    /// </summary>
    public WeaponeSoundData GetWeaponeSoundData(string weaponType) {
        WeaponeSoundData returnValue = null;
        this.mWeaponeSoundDataDictionary.TryGetValue(weaponType,out returnValue);
        return returnValue;
    }

    /// <summary>
    /// On a miss, this returns a new WeaponeSoundData built by its parameterless constructor. It is
    /// not added to the dictionary, so each miss yields a different instance and changes made to it
    /// are lost.
    /// </summary>
    public WeaponeSoundData GetWeaponeSoundDataOrNotNull(string weaponType) {
        WeaponeSoundData returnValue = GetWeaponeSoundData(weaponType);
        return returnValue ?? new WeaponeSoundData();
    }

    /// <summary>
    /// Exposes the live string-keyed table, for example for iterating over all loaded weapon types.
    /// </summary>
    public Dictionary<string, WeaponeSoundData> GetWeaponeSoundDataDictionary() {
        return this.mWeaponeSoundDataDictionary;
    }

    /// <summary>
    /// Builds one pick-row record per hero class from a HeroClassPickRow element, keyed by the
    /// E_HERO_CLASS value parsed from the heroClass field.
    /// </summary>
    public void ParseHeroClassPickRow(XmlNode node) {
        if(node == null || node.Name != "HeroClassPickRow") { return; }

        try {
            
            string firstCheckField = GetNodeFieldValue(node,"heroClass",string.Empty);
            if("heroClass".Length > 0 && firstCheckField.Length < 1) { return; }
            HeroClassPickRow data = new HeroClassPickRow();

            // ToUpper makes the match case-insensitive: "hc_fighter" and "Hc_Fighter" both map to
            // HC_FIGHTER. The field is read again here instead of reusing firstCheckField.
            switch(GetNodeFieldValue(node,"heroClass",string.Empty).ToUpper()) {
            case "HC_UNDEFINED" : data.HeroClass = E_HERO_CLASS.HC_UNDEFINED; break;
            case "HC_DEFENDER" : data.HeroClass = E_HERO_CLASS.HC_DEFENDER; break;
            case "HC_FIGHTER" : data.HeroClass = E_HERO_CLASS.HC_FIGHTER; break;
            case "HC_ASSASIN" : data.HeroClass = E_HERO_CLASS.HC_ASSASIN; break;
            case "HC_HEALER" : data.HeroClass = E_HERO_CLASS.HC_HEALER; break;
            case "HC_SUPPORTER" : data.HeroClass = E_HERO_CLASS.HC_SUPPORTER; break;
            // Rows with an empty heroClass have already returned, so this branch handles
            // unrecognised names. Such a row is logged but still stored under whatever HeroClass
            // holds after construction, so two such rows collide on that key and also trigger the
            // duplicate log below.
            default : if(GetNodeFieldValue(node,"heroClass",string.Empty).Length > 0) { ExceptionLog.LogString("HeroClassPickRow invalid colType: E_HERO_CLASS : " + GetNodeFieldValue(node,"heroClass",string.Empty) + Environment.NewLine); } break;
            }
            // pickFrontRow goes through ToInt32 with 75 as its argument, unlike the 50 passed for
            // the sound volumes.
            data.PickFrontRow = GetNodeFieldValue(node,"pickFrontRow",string.Empty).ToInt32(75);
            
            // Keys are enum values, so rows that differ only in letter case, such as "HC_HEALER"
            // and "hc_healer", count as duplicates here.
            if(this.mHeroClassPickRowDictionary.ContainsKey(data.HeroClass)) {
                ExceptionLog.LogString("[HeroClassPickRow] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(
                    "heroClass has duplicated key:" + data.HeroClass
                    + Environment.NewLine + Environment.NewLine);
            }
            // Stored under the parsed enum value, so later lookups need the E_HERO_CLASS member,
            // not the text from the sheet.
            this.mHeroClassPickRowDictionary.AddVal<E_HERO_CLASS,HeroClassPickRow>(data.HeroClass,data);
        } catch(Exception ex) {
            ExceptionLog.Log(ex);
        }
        
    }

    /// <summary>
    /// Returns null when no row was loaded for the class, including classes the sheet left out.
    /// </summary>
    public HeroClassPickRow GetHeroClassPickRow(E_HERO_CLASS heroClass) {
        HeroClassPickRow returnValue = null;
        this.mHeroClassPickRowDictionary.TryGetValue(heroClass,out returnValue);
        return returnValue;
    }

    /// <summary>
    /// Callers that cannot handle null get a fresh HeroClassPickRow instead. They see whatever
    /// PickFrontRow holds after construction, not the 75 passed during parsing.
    /// </summary>
    public HeroClassPickRow GetHeroClassPickRowOrNotNull(E_HERO_CLASS heroClass) {
        HeroClassPickRow returnValue = GetHeroClassPickRow(heroClass);
        return returnValue ?? new HeroClassPickRow();
    }

    public Dictionary<E_HERO_CLASS, HeroClassPickRow> GetHeroClassPickRowDictionary() {
        return this.mHeroClassPickRowDictionary;
    }

    /// <summary>
    /// Parses a SystemSoundData element into a record keyed by its E_SYSTEM_SOUND type. The record
    /// holds one UI sound with its own volume and six voice slots that share a single volume.
    /// </summary>
    public void ParseSystemSoundData(XmlNode node) {
        if(node == null || node.Name != "SystemSoundData") { return; }

        try {
            
            string firstCheckField = GetNodeFieldValue(node,"systemSoundType",string.Empty);
            if("systemSoundType".Length > 0 && firstCheckField.Length < 1) { return; }
            SystemSoundData data = new SystemSoundData();

            // Each case maps the upper-cased text to the enum member of the same name. A new
            // E_SYSTEM_SOUND member needs a matching case here, or rows naming it are logged as
            // invalid and keyed by the value set at construction.
            switch(GetNodeFieldValue(node,"systemSoundType",string.Empty).ToUpper()) {
            // "NONE" is an ordinary key like the others, so a row naming it is stored and can be
            // looked up.
            case "NONE" : data.SystemSoundType = E_SYSTEM_SOUND.NONE; break;
            case "BATTLE_START" : data.SystemSoundType = E_SYSTEM_SOUND.BATTLE_START; break;
            case "WORLD_BOSS_BATTLE_START" : data.SystemSoundType = E_SYSTEM_SOUND.WORLD_BOSS_BATTLE_START; break;
            case "BATTLE_WIN" : data.SystemSoundType = E_SYSTEM_SOUND.BATTLE_WIN; break;
            case "BATTLE_LOSE" : data.SystemSoundType = E_SYSTEM_SOUND.BATTLE_LOSE; break;
            case "BUFF" : data.SystemSoundType = E_SYSTEM_SOUND.BUFF; break;
            case "DEBUFF" : data.SystemSoundType = E_SYSTEM_SOUND.DEBUFF; break;
            case "CARD_FLIP" : data.SystemSoundType = E_SYSTEM_SOUND.CARD_FLIP; break;
            case "EXP_UP" : data.SystemSoundType = E_SYSTEM_SOUND.EXP_UP; break;
            case "ENCHANT" : data.SystemSoundType = E_SYSTEM_SOUND.ENCHANT; break;
            case "MERGE" : data.SystemSoundType = E_SYSTEM_SOUND.MERGE; break;
            case "WINDOW_OPEN" : data.SystemSoundType = E_SYSTEM_SOUND.WINDOW_OPEN; break;
            case "WINDOW_CLOSE" : data.SystemSoundType = E_SYSTEM_SOUND.WINDOW_CLOSE; break;
            case "CLICK_ENTER_CHALLENGE" : data.SystemSoundType = E_SYSTEM_SOUND.CLICK_ENTER_CHALLENGE; break;
            case "EQUIP" : data.SystemSoundType = E_SYSTEM_SOUND.EQUIP; break;
            case "EXPENSE" : data.SystemSoundType = E_SYSTEM_SOUND.EXPENSE; break;
            case "FEVER_FILL" : data.SystemSoundType = E_SYSTEM_SOUND.FEVER_FILL; break;
            case "FEVER_FULL" : data.SystemSoundType = E_SYSTEM_SOUND.FEVER_FULL; break;
            case "USE_FEVER_SKILL" : data.SystemSoundType = E_SYSTEM_SOUND.USE_FEVER_SKILL; break;
            case "LEVEL_UP_IN_FIELD" : data.SystemSoundType = E_SYSTEM_SOUND.LEVEL_UP_IN_FIELD; break;
            case "PARTY_IN" : data.SystemSoundType = E_SYSTEM_SOUND.PARTY_IN; break;
            case "PARTY_OUT" : data.SystemSoundType = E_SYSTEM_SOUND.PARTY_OUT; break;
            case "SKILL_CLICK" : data.SystemSoundType = E_SYSTEM_SOUND.SKILL_CLICK; break;
            case "WAIT_COOLTIME_SKILL" : data.SystemSoundType = E_SYSTEM_SOUND.WAIT_COOLTIME_SKILL; break;
            case "SKILL_START" : data.SystemSoundType = E_SYSTEM_SOUND.SKILL_START; break;
            case "TEXT" : data.SystemSoundType = E_SYSTEM_SOUND.TEXT; break;
            case "RANK_UP" : data.SystemSoundType = E_SYSTEM_SOUND.RANK_UP; break;
            case "BUTTON_LARGE" : data.SystemSoundType = E_SYSTEM_SOUND.BUTTON_LARGE; break;
            case "BUTTON_SMALL" : data.SystemSoundType = E_SYSTEM_SOUND.BUTTON_SMALL; break;
            case "BUTTON_TAB" : data.SystemSoundType = E_SYSTEM_SOUND.BUTTON_TAB; break;
            case "GOLD_GET" : data.SystemSoundType = E_SYSTEM_SOUND.GOLD_GET; break;
            case "SUMMON_MY_FRIEND" : data.SystemSoundType = E_SYSTEM_SOUND.SUMMON_MY_FRIEND; break;
            case "SUMMON_HERO_GACHA" : data.SystemSoundType = E_SYSTEM_SOUND.SUMMON_HERO_GACHA; break;
            case "SHOW_LOGO" : data.SystemSoundType = E_SYSTEM_SOUND.SHOW_LOGO; break;
            case "SHOW_LOGO_FIRST_LOGIN" : data.SystemSoundType = E_SYSTEM_SOUND.SHOW_LOGO_FIRST_LOGIN; break;
            case "GO_EXPEDITION" : data.SystemSoundType = E_SYSTEM_SOUND.GO_EXPEDITION; break;
            case "EXPEDITION_FINISHED" : data.SystemSoundType = E_SYSTEM_SOUND.EXPEDITION_FINISHED; break;
            case "MEET_FIELD_BOSS" : data.SystemSoundType = E_SYSTEM_SOUND.MEET_FIELD_BOSS; break;
            case "USE_PASSIVE" : data.SystemSoundType = E_SYSTEM_SOUND.USE_PASSIVE; break;
            case "GACHA_RESULT_RARE" : data.SystemSoundType = E_SYSTEM_SOUND.GACHA_RESULT_RARE; break;
            case "GACHA_RESULT_SUPERRARE" : data.SystemSoundType = E_SYSTEM_SOUND.GACHA_RESULT_SUPERRARE; break;
            case "GACHA_RESULT_SUPERULTRARARE" : data.SystemSoundType = E_SYSTEM_SOUND.GACHA_RESULT_SUPERULTRARARE; break;
            case "SHOW_BOSS_WARNING" : data.SystemSoundType = E_SYSTEM_SOUND.SHOW_BOSS_WARNING; break;
            case "SUMMON_HERO_FLOOR" : data.SystemSoundType = E_SYSTEM_SOUND.SUMMON_HERO_FLOOR; break;
            case "HERO_GACHA_RARE_EXPECTED" : data.SystemSoundType = E_SYSTEM_SOUND.HERO_GACHA_RARE_EXPECTED; break;
            case "HERO_GACHA_STAR_GRADE_4_RESULT" : data.SystemSoundType = E_SYSTEM_SOUND.HERO_GACHA_STAR_GRADE_4_RESULT; break;
            case "HERO_GACHA_STAR_GRADE_5_RESULT" : data.SystemSoundType = E_SYSTEM_SOUND.HERO_GACHA_STAR_GRADE_5_RESULT; break;
            case "HERO_GACHA_STAR_GRADE_6_RESULT" : data.SystemSoundType = E_SYSTEM_SOUND.HERO_GACHA_STAR_GRADE_6_RESULT; break;
            case "TOWER_FLOOR_SELECT_SOUND" : data.SystemSoundType = E_SYSTEM_SOUND.TOWER_FLOOR_SELECT_SOUND; break;
            case "SHOP_ENTER_SOUND" : data.SystemSoundType = E_SYSTEM_SOUND.SHOP_ENTER_SOUND; break;
            case "QUEST_REWARD_OPEN_SOUND" : data.SystemSoundType = E_SYSTEM_SOUND.QUEST_REWARD_OPEN_SOUND; break;
            case "TOWER_LOCK_BREAK_SOUND" : data.SystemSoundType = E_SYSTEM_SOUND.TOWER_LOCK_BREAK_SOUND; break;
            case "CONGRATULATION_ITEM_ENCHANT_SUCCESS_SOUND" : data.SystemSoundType = E_SYSTEM_SOUND.CONGRATULATION_ITEM_ENCHANT_SUCCESS_SOUND; break;
            case "INCREASE_ENCHANT_POINT_SOUND" : data.SystemSoundType = E_SYSTEM_SOUND.INCREASE_ENCHANT_POINT_SOUND; break;
            case "REWARD_CARD_LODGE_SOUND" : data.SystemSoundType = E_SYSTEM_SOUND.REWARD_CARD_LODGE_SOUND; break;
            case "TAKE_HERO_EXP_POTION_SOUND" : data.SystemSoundType = E_SYSTEM_SOUND.TAKE_HERO_EXP_POTION_SOUND; break;
            // As in the other parsers, an unrecognised but non-empty type is logged, and parsing
            // continues with SystemSoundType left as constructed.
            default : if(GetNodeFieldValue(node,"systemSoundType",string.Empty).Length > 0) { ExceptionLog.LogString("SystemSoundData invalid colType: E_SYSTEM_SOUND : " + GetNodeFieldValue(node,"systemSoundType",string.Empty) + Environment.NewLine); } break;
            }
            // The UI sound and its volume are read independently of the voice slots, so a row may
            // fill either group or both.
            data.UiSoundPath = GetNodeFieldValue(node,"uiSoundPath",string.Empty);
            data.UiVolume = GetNodeFieldValue(node,"uiVolume",string.Empty).ToInt32(50);
            data.VoiceSound1 = GetNodeFieldValue(node,"voiceSound1",string.Empty);
            data.VoiceSound2 = GetNodeFieldValue(node,"voiceSound2",string.Empty);
            data.VoiceSound3 = GetNodeFieldValue(node,"voiceSound3",string.Empty);
            data.VoiceSound4 = GetNodeFieldValue(node,"voiceSound4",string.Empty);
            data.VoiceSound5 = GetNodeFieldValue(node,"voiceSound5",string.Empty);
            data.VoiceSound6 = GetNodeFieldValue(node,"voiceSound6",string.Empty);
            // One voiceVolume value, converted with ToInt32 given 50 like the other volumes,
            // applies to all six voice slots.
            data.VoiceVolume = GetNodeFieldValue(node,"voiceVolume",string.Empty).ToInt32(50);
            
            // Two rows that name the same sound type in different letter case land here, because
            // comparison is on the enum value.
            if(this.mSystemSoundDataDictionary.ContainsKey(data.SystemSoundType)) {
                ExceptionLog.LogString("[SystemSoundData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(
                    "systemSoundType has duplicated key:" + data.SystemSoundType
                    + Environment.NewLine + Environment.NewLine);
            }
            this.mSystemSoundDataDictionary.AddVal<E_SYSTEM_SOUND,SystemSoundData>(data.SystemSoundType,data);
        } catch(Exception ex) {
            ExceptionLog.Log(ex);
        }
        
    }

    /// <summary>
    /// Returns null for any sound type that had no row in the sheet.
    /// </summary>
    public SystemSoundData GetSystemSoundData(E_SYSTEM_SOUND systemSoundType) {
        SystemSoundData returnValue = null;
        this.mSystemSoundDataDictionary.TryGetValue(systemSoundType,out returnValue);
        return returnValue;
    }

    /// <summary>
    /// A miss gives a new, unstored SystemSoundData, so callers can read its fields without a null
    /// check.
    /// </summary>
    public SystemSoundData GetSystemSoundDataOrNotNull(E_SYSTEM_SOUND systemSoundType) {
        SystemSoundData returnValue = GetSystemSoundData(systemSoundType);
        return returnValue ?? new SystemSoundData();
    }

    /// <summary>
    /// Exposes the live enum-keyed table itself, not a snapshot.
    /// </summary>
    public Dictionary<E_SYSTEM_SOUND, SystemSoundData> GetSystemSoundDataDictionary() {
        return this.mSystemSoundDataDictionary;
    }

    /// <summary>
    /// Parses a TestAnnounce element into a record keyed by its integer announceId.
    /// </summary>
    public void ParseTestAnnounce(XmlNode node) {
        if(node == null || node.Name != "TestAnnounce") { return; }

        try {
            
            string firstCheckField = GetNodeFieldValue(node,"announceId",string.Empty);
            // Only an empty announceId skips the row. A non-numeric value passes this check and is
            // then converted by ToInt32 with 0, so such rows share whatever key that conversion
            // yields and are reported as duplicates.
            if("announceId".Length > 0 && firstCheckField.Length < 1) { return; }
            TestAnnounce data = new TestAnnounce();

            data.AnnounceId = GetNodeFieldValue(node,"announceId",string.Empty).ToInt32(0);
            // isTopAnnounce goes through ToBool with false, and the message text is stored as
            // read.
            data.IsTopAnnounce = GetNodeFieldValue(node,"isTopAnnounce",string.Empty).ToBool(false);
            data.AnnounceMessage = GetNodeFieldValue(node,"announceMessage",string.Empty);
            
            // Duplicates are detected on the converted integer, not on the original text.
            if(this.mTestAnnounceDictionary.ContainsKey(data.AnnounceId)) {
                ExceptionLog.LogString("[TestAnnounce] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(
                    "announceId has duplicated key:" + data.AnnounceId
                    + Environment.NewLine + Environment.NewLine);
            }
            // Stored under the integer id, so later lookups must pass the same converted number.
            this.mTestAnnounceDictionary.AddVal<int,TestAnnounce>(data.AnnounceId,data);
        } catch(Exception ex) {
            ExceptionLog.Log(ex);
        }
        
    }

    /// <summary>
    /// Int keys cannot be null, so this only ever returns the stored row or null.
    /// </summary>
    public TestAnnounce GetTestAnnounce(int announceId) {
        TestAnnounce returnValue = null;
        this.mTestAnnounceDictionary.TryGetValue(announceId,out returnValue);
        return returnValue;
    }

    /// <summary>
    /// A miss returns a fresh TestAnnounce that is not kept, so repeated misses give distinct
    /// objects.
    /// </summary>
    public TestAnnounce GetTestAnnounceOrNotNull(int announceId) {
        TestAnnounce returnValue = GetTestAnnounce(announceId);
        return returnValue ?? new TestAnnounce();
    }

    public Dictionary<int, TestAnnounce> GetTestAnnounceDictionary() {
        return this.mTestAnnounceDictionary;
    }

    /// <summary>
    /// Parses an EnchantHeroSuccessFail element. For one hero star grade it holds twelve integers:
    /// a success value and a failed value for each of star grades 1 to 6.
    /// </summary>
    public void ParseEnchantHeroSuccessFail(XmlNode node) {
        if(node == null || node.Name != "EnchantHeroSuccessFail") { return; }

        try {
            
            string firstCheckField = GetNodeFieldValue(node,"enchantHeroStarGrade",string.Empty);
            if("enchantHeroStarGrade".Length > 0 && firstCheckField.Length < 1) { return; }
            EnchantHeroSuccessFail data = new EnchantHeroSuccessFail();

            // Only STAR_GRADE_1 through STAR_GRADE_6 are accepted, after upper-casing. Any other
            // non-empty spelling falls to the default branch.
            switch(GetNodeFieldValue(node,"enchantHeroStarGrade",string.Empty).ToUpper()) {
            case "STAR_GRADE_1" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_1; break;
            case "STAR_GRADE_2" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_2; break;
            case "STAR_GRADE_3" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_3; break;
            case "STAR_GRADE_4" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_4; break;
            case "STAR_GRADE_5" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_5; break;
            case "STAR_GRADE_6" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_6; break;
            default : if(GetNodeFieldValue(node,"enchantHeroStarGrade",string.Empty).Length > 0) { ExceptionLog.LogString("EnchantHeroSuccessFail invalid colType: E_STARGRADE : " + GetNodeFieldValue(node,"enchantHeroStarGrade",string.Empty) + Environment.NewLine); } break;
            }
            // All twelve values go through ToInt32 with 0. The parser applies no range check and
            // does not relate each success value to its failed value.
            data.StarGrade1_success = GetNodeFieldValue(node,"starGrade1_success",string.Empty).ToInt32(0);
            data.StarGrade2_success = GetNodeFieldValue(node,"starGrade2_success",string.Empty).ToInt32(0);
            data.StarGrade3_success = GetNodeFieldValue(node,"starGrade3_success",string.Empty).ToInt32(0);
            data.StarGrade4_success = GetNodeFieldValue(node,"starGrade4_success",string.Empty).ToInt32(0);
            data.StarGrade5_success = GetNodeFieldValue(node,"starGrade5_success",string.Empty).ToInt32(0);
            data.StarGrade6_success = GetNodeFieldValue(node,"starGrade6_success",string.Empty).ToInt32(0);
            data.StarGrade1_failed = GetNodeFieldValue(node,"starGrade1_failed",string.Empty).ToInt32(0);
            data.StarGrade2_failed = GetNodeFieldValue(node,"starGrade2_failed",string.Empty).ToInt32(0);
            data.StarGrade3_failed = GetNodeFieldValue(node,"starGrade3_failed",string.Empty).ToInt32(0);
            data.StarGrade4_failed = GetNodeFieldValue(node,"starGrade4_failed",string.Empty).ToInt32(0);
            data.StarGrade5_failed = GetNodeFieldValue(node,"starGrade5_failed",string.Empty).ToInt32(0);
            data.StarGrade6_failed = GetNodeFieldValue(node,"starGrade6_failed",string.Empty).ToInt32(0);
            
            // The key is the parsed star grade, so a second row for the same grade is logged here
            // before being passed to AddVal.
            if(this.mEnchantHeroSuccessFailDictionary.ContainsKey(data.EnchantHeroStarGrade)) {
                ExceptionLog.LogString("[EnchantHeroSuccessFail] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(
                    "enchantHeroStarGrade has duplicated key:" + data.EnchantHeroStarGrade
                    + Environment.NewLine + Environment.NewLine);
            }
            this.mEnchantHeroSuccessFailDictionary.AddVal<E_STARGRADE,EnchantHeroSuccessFail>(data.EnchantHeroStarGrade,data);
        } catch(Exception ex) {
            ExceptionLog.Log(ex);
        }
        
    }

    /// <summary>
    /// Callers look up by the hero's star grade. Grades without a row return null.
    /// </summary>
    public EnchantHeroSuccessFail GetEnchantHeroSuccessFail(E_STARGRADE enchantHeroStarGrade) {
        EnchantHeroSuccessFail returnValue = null;
        this.mEnchantHeroSuccessFailDictionary.TryGetValue(enchantHeroStarGrade,out returnValue);
        return returnValue;
    }

    /// <summary>
    /// A miss yields a new EnchantHeroSuccessFail whose twelve values are whatever its constructor
    /// leaves, not the 0 passed during parsing.
    /// </summary>
    public EnchantHeroSuccessFail GetEnchantHeroSuccessFailOrNotNull(E_STARGRADE enchantHeroStarGrade) {
        EnchantHeroSuccessFail returnValue = GetEnchantHeroSuccessFail(enchantHeroStarGrade);
        return returnValue ?? new EnchantHeroSuccessFail();
    }

    /// <summary>
    /// Returns the live grade-keyed table.
    /// </summary>
    public Dictionary<E_STARGRADE, EnchantHeroSuccessFail> GetEnchantHeroSuccessFailDictionary() {
        return this.mEnchantHeroSuccessFailDictionary;
    }

    /// <summary>
    /// Parses an EnchantHeroCostGameMoney element. For one hero star grade it holds ten integer
    /// costs, in fields numbered 1 to 10.
    /// </summary>
    public void ParseEnchantHeroCostGameMoney(XmlNode node) {
        if(node == null || node.Name != "EnchantHeroCostGameMoney") { return; }

        try {
            
            // The key field has the same name as in the success-fail table, but rows go into a
            // separate dictionary. One grade can therefore appear once in each table without
            // counting as a duplicate.
            string firstCheckField = GetNodeFieldValue(node,"enchantHeroStarGrade",string.Empty);
            if("enchantHeroStarGrade".Length > 0 && firstCheckField.Length < 1) { return; }
            EnchantHeroCostGameMoney data = new EnchantHeroCostGameMoney();

            switch(GetNodeFieldValue(node,"enchantHeroStarGrade",string.Empty).ToUpper()) {
            case "STAR_GRADE_1" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_1; break;
            case "STAR_GRADE_2" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_2; break;
            case "STAR_GRADE_3" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_3; break;
            case "STAR_GRADE_4" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_4; break;
            case "STAR_GRADE_5" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_5; break;
            case "STAR_GRADE_6" : data.EnchantHeroStarGrade = E_STARGRADE.STAR_GRADE_6; break;
            default : if(GetNodeFieldValue(node,"enchantHeroStarGrade",string.Empty).Length > 0) { ExceptionLog.LogString("EnchantHeroCostGameMoney invalid colType: E_STARGRADE : " + GetNodeFieldValue(node,"enchantHeroStarGrade",string.Empty) + Environment.NewLine); } break;
            }
            // The costs are separate properties rather than an array, so code that needs the cost
            // for a computed level must choose the matching property itself; each value goes
            // through ToInt32 with 0.
            data.EnchantTo1MoneyCost = GetNodeFieldValue(node,"enchantTo1MoneyCost",string.Empty).ToInt32(0);
            data.EnchantTo2MoneyCost = GetNodeFieldValue(node,"enchantTo2MoneyCost",string.Empty).ToInt32(0);
            data.EnchantTo3MoneyCost = GetNodeFieldValue(node,"enchantTo3MoneyCost",string.Empty).ToInt32(0);
            data.EnchantTo4MoneyCost = GetNodeFieldValue(node,"enchantTo4MoneyCost",string.Empty).ToInt32(0);
            data.EnchantTo5MoneyCost = GetNodeFieldValue(node,"enchantTo5MoneyCost",string.Empty).ToInt32(0);
            data.EnchantTo6MoneyCost = GetNodeFieldValue(node,"enchantTo6MoneyCost",string.Empty).ToInt32(0);
            data.EnchantTo7MoneyCost = GetNodeFieldValue(node,"enchantTo7MoneyCost",string.Empty).ToInt32(0);
            data.EnchantTo8MoneyCost = GetNodeFieldValue(node,"enchantTo8MoneyCost",string.Empty).ToInt32(0);
            data.EnchantTo9MoneyCost = GetNodeFieldValue(node,"enchantTo9MoneyCost",string.Empty).ToInt32(0);
            data.EnchantTo10MoneyCost = GetNodeFieldValue(node,"enchantTo10MoneyCost",string.Empty).ToInt32(0);
            
            // The duplicate check uses only this table's dictionary, so the same grade in the
            // success-fail table does not trigger it.
            if(this.mEnchantHeroCostGameMoneyDictionary.ContainsKey(data.EnchantHeroStarGrade)) {
                ExceptionLog.LogString("[EnchantHeroCostGameMoney] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(
                    "enchantHeroStarGrade has duplicated key:" + data.EnchantHeroStarGrade
                    + Environment.NewLine + Environment.NewLine);
            }
            this.mEnchantHeroCostGameMoneyDictionary.AddVal<E_STARGRADE,EnchantHeroCostGameMoney>(data.EnchantHeroStarGrade,data);
        } catch(Exception ex) {
            ExceptionLog.Log(ex);
        }
        
    }

    /// <summary>
    /// Returns null when the sheet had no cost row for that star grade.
    /// </summary>
    public EnchantHeroCostGameMoney GetEnchantHeroCostGameMoney(E_STARGRADE enchantHeroStarGrade) {
        EnchantHeroCostGameMoney returnValue = null;
        this.mEnchantHeroCostGameMoneyDictionary.TryGetValue(enchantHeroStarGrade,out returnValue);
        return returnValue;
    }

    /// <summary>
    /// A miss returns a new, unstored EnchantHeroCostGameMoney, so its costs are whatever the
    /// constructor sets rather than parsed values.
    /// </summary>
    public EnchantHeroCostGameMoney GetEnchantHeroCostGameMoneyOrNotNull(E_STARGRADE enchantHeroStarGrade) {
        EnchantHeroCostGameMoney returnValue = GetEnchantHeroCostGameMoney(enchantHeroStarGrade);
        return returnValue ?? new EnchantHeroCostGameMoney();
    }

    /// <summary>
    /// Returns the live grade-keyed cost table; edits made through it affect every later lookup.
    /// </summary>
    public Dictionary<E_STARGRADE, EnchantHeroCostGameMoney> GetEnchantHeroCostGameMoneyDictionary() {
        return this.mEnchantHeroCostGameMoneyDictionary;
    }
}
