/*
 * Turns one XML element that describes an achievement into an Achievement object and stores it in
 * the shared mAchievementDictionary, keyed by its integer achievementId. ParseAchievement drops
 * null nodes, nodes not named Achievement and nodes whose achievementId text is empty. For every
 * other node it reads each field through GetNodeFieldValue, converts numbers and flags with
 * ToInt32 and ToBool, and maps enum-like text through upper-cased switch statements. Unrecognized
 * non-empty enum text is written to ExceptionLog and parsing carries on. A repeated achievementId
 * is logged before the entry is still passed to AddVal, and any exception is caught and logged, so
 * the caller never sees it.
 */
using System.Xml;
using UnityEngine;

public partial class DataSheet : SingletonFactory<DataSheet>
{

    /// <summary>
    /// Parses exactly one node and reads nothing but that node. It returns void, drops null or
    /// misnamed nodes silently and reports the other problems only through ExceptionLog, so a
    /// caller cannot tell from the call whether an entry was stored.
    /// </summary>
    public void ParseAchievement(XmlNode node)
    {
        // A null node is ignored with no log line, so a missing element produces neither an entry
        // nor a message.
        if (node == null) return;
        // C# string inequality is ordinal and case-sensitive, so an element named achievement or
        // ACHIEVEMENT is skipped here just like any differently named element, again without
        // logging.
        if (node.Name != "Achievement") return;

        // Everything past the guards runs inside this try. A failure in any conversion or lookup
        // before AddVal means the partly filled info is never stored, and the catch at the end
        // only logs it.
        try
        {
            // The raw key text is read here only to test that it is present; the conversion to an
            // integer reads the field a second time below.
            string str = GetNodeFieldValue(node, "achievementId", string.Empty);
            // This condition measures the literal field name, which is 13 characters, not the
            // value read into str, so it is always true and the inner check on str always runs.
            if (("achievementId").Length > 0)
            {
                // An empty achievementId ends the method before any object is built, so rows with
                // no key never reach the dictionary. A non-empty value such as "abc" passes this
                // test, and its final integer is whatever ToInt32 makes of it.
                if (str.Length < 1) return;
            }
            // A new Achievement is made per node. Any property whose column is empty or holds an
            // unrecognized enum name keeps whatever value it has after construction, because no
            // switch default assigns anything.
            Achievement info = new Achievement();

            // The key is converted with ToInt32 and the argument 0. This same integer is used for
            // the duplicate test and as the dictionary key, so two rows whose text converts to the
            // same number collide even if their text differs.
            info.AchievementId = GetNodeFieldValue(node, "achievementId", string.Empty).ToInt32(0);
            // The child id is stored as an integer without checking that an achievement with that
            // id exists; entries are stored one node at a time, so a referenced id may appear in a
            // later row.
            info.ChildAchievementId = GetNodeFieldValue(node, "childAchievementId", string.Empty).ToInt32(0);
            // Boolean columns go through ToBool with an explicit argument that varies per field:
            // false here and for the other flags, true only for rewardAddDeck.
            info.ShowImageTextView = GetNodeFieldValue(node, "showImageTextView", string.Empty).ToBool(false);
            // Display text is stored as GetNodeFieldValue returns it, with no conversion or case
            // change, unlike the enum columns.
            info.AchievementDispName = GetNodeFieldValue(node, "achievementDispName", string.Empty);

            // Every enum column follows one pattern. The text is upper-cased so matching ignores
            // case, each known name maps to the enum member of the same spelling, and the default
            // logs only non-empty text. For example "at_hero" becomes AT_HERO, an empty column is
            // silently left as constructed, and "AT_HEROS" logs a line ending in E_ACHIVEMENT_TAB
            // : AT_HEROS.
            switch (GetNodeFieldValue(node, "achievementTab", string.Empty).ToUpper())
            {
                // Each recognized value assigns once and breaks, so a row sets at most one tab
                // value, and later cases are never reached after a match.
                case "AT_EVENT": info.AchievementTab = E_ACHIVEMENT_TAB.AT_EVENT; break;
                case "AT_BATTLE": info.AchievementTab = E_ACHIVEMENT_TAB.AT_BATTLE; break;
                case "AT_HERO": info.AchievementTab = E_ACHIVEMENT_TAB.AT_HERO; break;
                case "AT_ADVENTURE": info.AchievementTab = E_ACHIVEMENT_TAB.AT_ADVENTURE; break;
                case "AT_SOCIAL": info.AchievementTab = E_ACHIVEMENT_TAB.AT_SOCIAL; break;
                case "AT_STORY": info.AchievementTab = E_ACHIVEMENT_TAB.AT_STORY; break;
                // The default re-reads the field instead of reusing the upper-cased switch value,
                // so the log shows the text with its original casing. The enum type name in the
                // message identifies which column of the row was bad.
                default: if (GetNodeFieldValue(node, "achievementTab", string.Empty).Length > 0) ExceptionLog.LogString("Achievement invalid colType: E_ACHIVEMENT_TAB : " + GetNodeFieldValue(node, "achievementTab", string.Empty) + System.Environment.NewLine); break;
            }

            // The event text is mapped onto E_ACHIEVEMENT_EVENT. A member of that enum that has no
            // case here cannot be set from the sheet, and its name would be logged as invalid, so
            // a new event needs a matching case added to this switch.
            switch (GetNodeFieldValue(node, "event", string.Empty).ToUpper())
            {
                // The case labels are the enum member names spelled exactly in upper case, which
                // is what makes the ToUpper call above sufficient for case-insensitive matching.
                case "USER_CLEAR_MAP": info.Event = E_ACHIEVEMENT_EVENT.USER_CLEAR_MAP; break;
                case "USER_FULL_ULTIMATESKILL": info.Event = E_ACHIEVEMENT_EVENT.USER_FULL_ULTIMATESKILL; break;
                case "FIRST_CREATED": info.Event = E_ACHIEVEMENT_EVENT.FIRST_CREATED; break;
                case "FINISH_PROLOGUE_PLAY_GUIDE": info.Event = E_ACHIEVEMENT_EVENT.FINISH_PROLOGUE_PLAY_GUIDE; break;
                case "COLLECT_HERO_CHAR_BOOK": info.Event = E_ACHIEVEMENT_EVENT.COLLECT_HERO_CHAR_BOOK; break;
                case "SAVED_USER_NICKNAME": info.Event = E_ACHIEVEMENT_EVENT.SAVED_USER_NICKNAME; break;
                case "LOGIN_AUTHED": info.Event = E_ACHIEVEMENT_EVENT.LOGIN_AUTHED; break;
                case "COUNT_BUY_GEM_HERO": info.Event = E_ACHIEVEMENT_EVENT.COUNT_BUY_GEM_HERO; break;
                case "COUNT_TRY_ENCHANT_HERO": info.Event = E_ACHIEVEMENT_EVENT.COUNT_TRY_ENCHANT_HERO; break;
                case "COUNT_TRY_MERGE_HERO": info.Event = E_ACHIEVEMENT_EVENT.COUNT_TRY_MERGE_HERO; break;
                case "COUNT_TRY_EVOLVE_HERO": info.Event = E_ACHIEVEMENT_EVENT.COUNT_TRY_EVOLVE_HERO; break;
                case "COUNT_TRY_TRANSCEND_HERO": info.Event = E_ACHIEVEMENT_EVENT.COUNT_TRY_TRANSCEND_HERO; break;
                case "COUNT_KILL_NORMAL_HERO": info.Event = E_ACHIEVEMENT_EVENT.COUNT_KILL_NORMAL_HERO; break;
                case "COUNT_KILL_BOSS_HERO": info.Event = E_ACHIEVEMENT_EVENT.COUNT_KILL_BOSS_HERO; break;
                case "COUNT_KILL_PVP_HERO": info.Event = E_ACHIEVEMENT_EVENT.COUNT_KILL_PVP_HERO; break;
                case "COUNT_CLEAR_MAP": info.Event = E_ACHIEVEMENT_EVENT.COUNT_CLEAR_MAP; break;
                case "COUNT_END_INSTANCEDUNGEON": info.Event = E_ACHIEVEMENT_EVENT.COUNT_END_INSTANCEDUNGEON; break;
                case "COUNT_END_PVP": info.Event = E_ACHIEVEMENT_EVENT.COUNT_END_PVP; break;
                case "COUNT_END_WORLDBOSS": info.Event = E_ACHIEVEMENT_EVENT.COUNT_END_WORLDBOSS; break;
                case "COUNT_END_TOWER": info.Event = E_ACHIEVEMENT_EVENT.COUNT_END_TOWER; break;
                case "COUNT_END_GOLDDUNGEON": info.Event = E_ACHIEVEMENT_EVENT.COUNT_END_GOLDDUNGEON; break;
                case "COUNT_END_EQUIP_DUNGEON": info.Event = E_ACHIEVEMENT_EVENT.COUNT_END_EQUIP_DUNGEON; break;
                case "COUNT_END_HERO_PIECE_DUNGEON": info.Event = E_ACHIEVEMENT_EVENT.COUNT_END_HERO_PIECE_DUNGEON; break;
                case "COUNT_LOOT_ITEM": info.Event = E_ACHIEVEMENT_EVENT.COUNT_LOOT_ITEM; break;
                case "COUNT_LOOT_HERO": info.Event = E_ACHIEVEMENT_EVENT.COUNT_LOOT_HERO; break;
                case "COUNT_HERO_LEVUPMAX": info.Event = E_ACHIEVEMENT_EVENT.COUNT_HERO_LEVUPMAX; break;
                case "COUNT_HERO_ENCHANT_MAX": info.Event = E_ACHIEVEMENT_EVENT.COUNT_HERO_ENCHANT_MAX; break;
                case "COUNT_HERO_TRANSCEND_MAX": info.Event = E_ACHIEVEMENT_EVENT.COUNT_HERO_TRANSCEND_MAX; break;
                case "COUNT_TRY_ENCHANT_ITEM": info.Event = E_ACHIEVEMENT_EVENT.COUNT_TRY_ENCHANT_ITEM; break;
                case "PVP_BECOME_GOLD": info.Event = E_ACHIEVEMENT_EVENT.PVP_BECOME_GOLD; break;
                case "PVP_BECOME_PLATINUM": info.Event = E_ACHIEVEMENT_EVENT.PVP_BECOME_PLATINUM; break;
                case "PVP_BECOME_DIAMOND": info.Event = E_ACHIEVEMENT_EVENT.PVP_BECOME_DIAMOND; break;
                case "PVP_BECOME_CHALLENGER": info.Event = E_ACHIEVEMENT_EVENT.PVP_BECOME_CHALLENGER; break;
                case "COUNT_FRIEND_SEND_PRESENT": info.Event = E_ACHIEVEMENT_EVENT.COUNT_FRIEND_SEND_PRESENT; break;
                case "COUNT_BEST_FRIEND_SEND_PRESENT": info.Event = E_ACHIEVEMENT_EVENT.COUNT_BEST_FRIEND_SEND_PRESENT; break;
                case "COUNT_CLEAR_TOWER": info.Event = E_ACHIEVEMENT_EVENT.COUNT_CLEAR_TOWER; break;
                case "COUNT_CLEAR_EQUIP_DUNGEON": info.Event = E_ACHIEVEMENT_EVENT.COUNT_CLEAR_EQUIP_DUNGEON; break;
                case "COUNT_CLEAR_GOLD_DUNGEON": info.Event = E_ACHIEVEMENT_EVENT.COUNT_CLEAR_GOLD_DUNGEON; break;
                case "COUNT_CLEAR_HERO_PIECE_DUNGEON": info.Event = E_ACHIEVEMENT_EVENT.COUNT_CLEAR_HERO_PIECE_DUNGEON; break;
                case "COUNT_MAKE_HERO": info.Event = E_ACHIEVEMENT_EVENT.COUNT_MAKE_HERO; break;
                case "COUNT_MAKE_ITEM": info.Event = E_ACHIEVEMENT_EVENT.COUNT_MAKE_ITEM; break;
                case "COUNT_ATTAIN_PERFECT_SCORE_AREA_IN_DUNGEON": info.Event = E_ACHIEVEMENT_EVENT.COUNT_ATTAIN_PERFECT_SCORE_AREA_IN_DUNGEON; break;
                case "USER_ATTAIN_PERFECT_SCORE_AREA_IN_DUNGEON": info.Event = E_ACHIEVEMENT_EVENT.USER_ATTAIN_PERFECT_SCORE_AREA_IN_DUNGEON; break;
                case "USER_CLEAR_EQUIP_DUNGEON": info.Event = E_ACHIEVEMENT_EVENT.USER_CLEAR_EQUIP_DUNGEON; break;
                case "USER_CLEAR_HERO_PIECE_DUNGEON": info.Event = E_ACHIEVEMENT_EVENT.USER_CLEAR_HERO_PIECE_DUNGEON; break;
                case "COUNT_LOOT_HERO_BY_STAR_GRADE": info.Event = E_ACHIEVEMENT_EVENT.COUNT_LOOT_HERO_BY_STAR_GRADE; break;
                case "COUNT_BUY_SHOP": info.Event = E_ACHIEVEMENT_EVENT.COUNT_BUY_SHOP; break;
                case "COUNT_BUY_SHOP_REAL_MONEY_PAYMENT": info.Event = E_ACHIEVEMENT_EVENT.COUNT_BUY_SHOP_REAL_MONEY_PAYMENT; break;
                case "COUNT_BUY_SHOP_REAL_MONEY_AMOUNT": info.Event = E_ACHIEVEMENT_EVENT.COUNT_BUY_SHOP_REAL_MONEY_AMOUNT; break;
                case "USER_ATTAIN_VIP_LEVEL": info.Event = E_ACHIEVEMENT_EVENT.USER_ATTAIN_VIP_LEVEL; break;
                // As with the tab, an unmatched non-empty event is logged with its original text
                // and info.Event is left as constructed. The row is still stored after that.
                default: if (GetNodeFieldValue(node, "event", string.Empty).Length > 0) ExceptionLog.LogString("Achievement invalid colType: E_ACHIEVEMENT_EVENT : " + GetNodeFieldValue(node, "event", string.Empty) + System.Environment.NewLine); break;
            }

            // The two compare arguments are parsed independently of the event above, and nothing
            // here checks which of them a given event uses. The first passes 1 to ToInt32, as
            // rewardAmount does, while every other integer column here passes 0.
            info.CompareArgument1 = GetNodeFieldValue(node, "compareArgument1", string.Empty).ToInt32(1);
            // compareArgument2 is read the same way as the other integer columns, with 0 as the
            // ToInt32 argument.
            info.CompareArgument2 = GetNodeFieldValue(node, "compareArgument2", string.Empty).ToInt32(0);

            // Period names map onto E_ACHIEVEMENT_PERIOD. A misspelling such as "AP_DAYLY" falls
            // to the default, which logs it and leaves AchievementPeriod as constructed.
            switch (GetNodeFieldValue(node, "achievementPeriod", string.Empty).ToUpper())
            {
                // AP_NONE is a named case, so writing it in the sheet assigns it explicitly, while
                // an empty column assigns nothing and logs nothing.
                case "AP_NONE": info.AchievementPeriod = E_ACHIEVEMENT_PERIOD.AP_NONE; break;
                case "AP_DAILY": info.AchievementPeriod = E_ACHIEVEMENT_PERIOD.AP_DAILY; break;
                case "AP_WEEKLY": info.AchievementPeriod = E_ACHIEVEMENT_PERIOD.AP_WEEKLY; break;
                case "AP_PVPSEASON": info.AchievementPeriod = E_ACHIEVEMENT_PERIOD.AP_PVPSEASON; break;
                default: if (GetNodeFieldValue(node, "achievementPeriod", string.Empty).Length > 0) ExceptionLog.LogString("Achievement invalid colType: E_ACHIEVEMENT_PERIOD : " + GetNodeFieldValue(node, "achievementPeriod", string.Empty) + System.Environment.NewLine); break;
            }

            // The weekday is parsed whatever period was chosen above, so a daily row can still
            // carry a weekday. This method stores both values as given and does not combine them.
            switch (GetNodeFieldValue(node, "weekDayPeriod", string.Empty).ToUpper())
            {
                // DW_NONE written in the sheet is matched as its own case; only an empty column
                // skips assignment without a log line.
                case "DW_NONE": info.WeekDayPeriod = E_DAYOFWEEK.DW_NONE; break;
                case "DW_SUNDAY": info.WeekDayPeriod = E_DAYOFWEEK.DW_SUNDAY; break;
                case "DW_MONDAY": info.WeekDayPeriod = E_DAYOFWEEK.DW_MONDAY; break;
                case "DW_TUESDAY": info.WeekDayPeriod = E_DAYOFWEEK.DW_TUESDAY; break;
                case "DW_WEDNESDAY": info.WeekDayPeriod = E_DAYOFWEEK.DW_WEDNESDAY; break;
                case "DW_THURSDAY": info.WeekDayPeriod = E_DAYOFWEEK.DW_THURSDAY; break;
                case "DW_FRIDAY": info.WeekDayPeriod = E_DAYOFWEEK.DW_FRIDAY; break;
                case "DW_SATURDAY": info.WeekDayPeriod = E_DAYOFWEEK.DW_SATURDAY; break;
                default: if (GetNodeFieldValue(node, "weekDayPeriod", string.Empty).Length > 0) ExceptionLog.LogString("Achievement invalid colType: E_DAYOFWEEK : " + GetNodeFieldValue(node, "weekDayPeriod", string.Empty) + System.Environment.NewLine); break;
            }

            // This flag is read with false as the ToBool argument, like the other flags except
            // rewardAddDeck.
            info.SaveOverflowCount = GetNodeFieldValue(node, "saveOverflowCount", string.Empty).ToBool(false);

            // Resource type and reward type are separate columns with separate enums. Nothing here
            // checks that they agree, so a row with ERT_HERO and EDR_MONEY is stored as written.
            switch (GetNodeFieldValue(node, "rewardResType", string.Empty).ToUpper())
            {
                case "ERT_NONE": info.RewardResType = E_RES_TYPE.ERT_NONE; break;
                case "ERT_HERO": info.RewardResType = E_RES_TYPE.ERT_HERO; break;
                case "ERT_EQUIPITEM": info.RewardResType = E_RES_TYPE.ERT_EQUIPITEM; break;
                case "ERT_STACKITEM": info.RewardResType = E_RES_TYPE.ERT_STACKITEM; break;
                case "ERT_DROPBOX": info.RewardResType = E_RES_TYPE.ERT_DROPBOX; break;
                case "ERT_DROPBOX_HEROHOLDER": info.RewardResType = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER; break;
                case "ERT_DROPBOX_EQUIPITEMHOLDER": info.RewardResType = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER; break;
                default: if (GetNodeFieldValue(node, "rewardResType", string.Empty).Length > 0) ExceptionLog.LogString("Achievement invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "rewardResType", string.Empty) + System.Environment.NewLine); break;
            }

            // Reward type text is matched against E_DROPBOX_REWARDTYPE. An unknown value is logged
            // with that enum's name, which tells it apart from an E_RES_TYPE error on the same
            // row.
            switch (GetNodeFieldValue(node, "rewardType", string.Empty).ToUpper())
            {
                case "EDR_NONE": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_NONE; break;
                case "EDR_MONEY": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_MONEY; break;
                case "EDR_GEM": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_GEM; break;
                case "EDR_STAMINA": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_STAMINA; break;
                case "EDR_SPIRIT": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_SPIRIT; break;
                case "EDR_ITEM": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_ITEM; break;
                case "EDR_HERO": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO; break;
                case "EDR_ITEM_HOLDER": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER; break;
                case "EDR_HERO_HOLDER": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER; break;
                case "EDR_RAIDTICKET": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET; break;
                case "EDR_PARTICLE": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_PARTICLE; break;
                case "EDR_PVPTICKET": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_PVPTICKET; break;
                case "EDR_EQUIP_DUNGEON_TICKET": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET; break;
                case "EDR_HERO_EXP_POINT_POTION": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION; break;
                case "EDR_EQUIP_SLOT_1_MATERIAL": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL; break;
                case "EDR_EQUIP_SLOT_2_MATERIAL": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL; break;
                case "EDR_EQUIP_SLOT_3_MATERIAL": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL; break;
                case "EDR_EQUIP_SLOT_4_MATERIAL": info.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL; break;
                default: if (GetNodeFieldValue(node, "rewardType", string.Empty).Length > 0) ExceptionLog.LogString("Achievement invalid colType: E_DROPBOX_REWARDTYPE : " + GetNodeFieldValue(node, "rewardType", string.Empty) + System.Environment.NewLine); break;
            }

            // The sprite name and the numeric reward fields below are read without being checked
            // against the reward type chosen above.
            info.RewardSpriteName = GetNodeFieldValue(node, "rewardSpriteName", string.Empty);
            // The template id is stored as an integer with 0 as the ToInt32 argument; no lookup of
            // that template happens here.
            info.RewardTemplateId = GetNodeFieldValue(node, "rewardTemplateId", string.Empty).ToInt32(0);
            // The enchant value is read the same way, independent of whether the reward is an item
            // or a hero.
            info.RewardEnchant = GetNodeFieldValue(node, "rewardEnchant", string.Empty).ToInt32(0);
            // rewardAddDeck is the only flag in this method given true as its ToBool argument; the
            // other four pass false.
            info.RewardAddDeck = GetNodeFieldValue(node, "rewardAddDeck", string.Empty).ToBool(true);
            // rewardAmount and compareArgument1 are the only two integers given 1 as the ToInt32
            // argument; every other integer column passes 0.
            info.RewardAmount = GetNodeFieldValue(node, "rewardAmount", string.Empty).ToInt32(1);

            // itemHolder and heroHolder are both read for every row regardless of rewardType, so
            // one row may set both. Each maps onto its own enum.
            switch (GetNodeFieldValue(node, "itemHolder", string.Empty).ToUpper())
            {
                case "ITEM_NONE": info.ItemHolder = E_DROPBOX_ITEMHOLDER.ITEM_NONE; break;
                case "E_ITEM_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1; break;
                case "E_ITEM_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2; break;
                case "E_ITEM_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3; break;
                case "E_ITEM_4": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4; break;
                case "E_ITEM_5": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5; break;
                case "E_ITEM_6": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6; break;
                case "E_ITEM_1_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1; break;
                case "E_ITEM_2_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1; break;
                case "E_ITEM_3_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1; break;
                case "E_ITEM_4_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1; break;
                case "E_ITEM_5_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1; break;
                case "E_ITEM_6_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1; break;
                case "E_ITEM_1_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2; break;
                case "E_ITEM_2_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2; break;
                case "E_ITEM_3_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2; break;
                case "E_ITEM_4_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2; break;
                case "E_ITEM_5_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2; break;
                case "E_ITEM_6_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2; break;
                case "E_ITEM_1_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3; break;
                case "E_ITEM_2_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3; break;
                case "E_ITEM_3_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3; break;
                case "E_ITEM_4_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3; break;
                case "E_ITEM_5_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3; break;
                case "E_ITEM_6_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3; break;
                case "E_ITEM_7": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_7; break;
                case "E_ITEM_8": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_8; break;
                case "E_ITEM_9": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_9; break;
                case "E_ITEM_10": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_10; break;
                case "E_ITEM_11": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11; break;
                case "E_ITEM_12": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12; break;
                case "E_ITEM_13": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13; break;
                case "E_ITEM_14": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14; break;
                case "E_ITEM_15": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15; break;
                case "E_ITEM_16": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16; break;
                case "E_ITEM_11_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1; break;
                case "E_ITEM_12_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1; break;
                case "E_ITEM_13_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1; break;
                case "E_ITEM_14_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1; break;
                case "E_ITEM_15_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1; break;
                case "E_ITEM_16_GRADE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1; break;
                case "E_ITEM_11_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2; break;
                case "E_ITEM_12_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2; break;
                case "E_ITEM_13_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2; break;
                case "E_ITEM_14_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2; break;
                case "E_ITEM_15_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2; break;
                case "E_ITEM_16_GRADE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2; break;
                case "E_ITEM_11_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3; break;
                case "E_ITEM_12_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3; break;
                case "E_ITEM_13_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3; break;
                case "E_ITEM_14_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3; break;
                case "E_ITEM_15_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3; break;
                case "E_ITEM_16_GRADE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3; break;
                case "E_ITEM_17": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_17; break;
                case "E_ITEM_18": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_18; break;
                case "E_ITEM_19": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_19; break;
                case "E_ITEM_20": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_20; break;
                case "E_ITEM_21": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_21; break;
                case "E_ITEM_22": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_22; break;
                case "E_ITEM_23": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_23; break;
                case "E_ITEM_24": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_24; break;
                case "E_ITEM_25": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_25; break;
                case "E_ITEM_26": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_26; break;
                case "E_ITEM_27": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_27; break;
                case "E_ITEM_28": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_28; break;
                case "E_ITEM_29": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_29; break;
                case "E_ITEM_30": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_30; break;
                case "E_BUY_NORMAL_ITEM": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM; break;
                case "E_BUY_RARE_ITEM": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM; break;
                case "E_ACCESSORY_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1; break;
                case "E_ACCESSORY_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2; break;
                case "E_ACCESSORY_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3; break;
                case "E_ACCESSORY_4": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4; break;
                case "E_ACCESSORY_5": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5; break;
                case "E_ACCESSORY_6": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6; break;
                case "E_ACCESSORY_7": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7; break;
                case "E_ACCESSORY_8": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8; break;
                case "E_ACCESSORY_9": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9; break;
                case "E_ACCESSORY_10": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10; break;
                case "E_ACCESSORY_11": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11; break;
                case "E_ACCESSORY_12": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12; break;
                case "E_ACCESSORY_13": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13; break;
                case "E_ACCESSORY_14": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14; break;
                case "E_ACCESSORY_15": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15; break;
                case "E_ACCESSORY_16": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16; break;
                case "E_ACCESSORY_17": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17; break;
                case "E_ACCESSORY_18": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18; break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3; break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4; break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5; break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6; break;
                case "E_ATTENDANCE_EVENT_3EQUIP": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP; break;
                case "E_EVENT_ITEM_TYPE1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1; break;
                case "E_EVENT_ITEM_TYPE2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2; break;
                case "E_EVENT_ITEM_TYPE3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3; break;
                case "E_EVENT_ITEM_TYPE4": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4; break;
                case "E_EVENT_ITEM_TYPE5": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5; break;
                case "E_FIRST_11MAP": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP; break;
                case "E_BALL_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_1; break;
                case "E_BALL_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_2; break;
                case "E_BALL_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_3; break;
                case "E_BALL_4": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_4; break;
                case "E_BALL_5": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_5; break;
                case "E_BALL_6": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_6; break;
                case "E_ARM_RARE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1; break;
                case "E_ARM_RARE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2; break;
                case "E_ARM_RARE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3; break;
                case "E_ARM_RARE_4": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4; break;
                case "E_ARM_RARE_5": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5; break;
                case "E_ARM_RARE_6": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6; break;
                case "E_WEP_RARE_1": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1; break;
                case "E_WEP_RARE_2": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2; break;
                case "E_WEP_RARE_3": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3; break;
                case "E_WEP_RARE_4": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4; break;
                case "E_WEP_RARE_5": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5; break;
                case "E_WEP_RARE_6": info.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6; break;
                // Only an exact match after upper-casing is accepted. Any other non-empty text is
                // logged here, including a hero holder name other than E_FIRST_11MAP.
                default: if (GetNodeFieldValue(node, "itemHolder", string.Empty).Length > 0) ExceptionLog.LogString("Achievement invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "itemHolder", string.Empty) + System.Environment.NewLine); break;
            }

            // The hero holder switch uses the same pattern with E_DROPBOX_HEROHOLDER, and a
            // misspelled value such as "E_HERO_21" is logged and left as constructed.
            switch (GetNodeFieldValue(node, "heroHolder", string.Empty).ToUpper())
            {
                case "HERO_NONE": info.HeroHolder = E_DROPBOX_HEROHOLDER.HERO_NONE; break;
                case "E_BUY_AFFIRMATIVE": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE; break;
                case "E_BUY_NORMAL_HERO": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO; break;
                case "E_BUY_RARE_HERO": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO; break;
                case "E_MERGE_TO_STAR2": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2; break;
                case "E_MERGE_TO_STAR3": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3; break;
                case "E_MERGE_TO_STAR4": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4; break;
                case "E_MERGE_TO_STAR5": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5; break;
                case "E_MERGE_TO_STAR6": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6; break;
                case "E_SPIRIT_STAR3": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3; break;
                case "E_SPIRIT_STAR4": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4; break;
                case "E_SPIRIT_STAR5": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5; break;
                case "E_SPIRIT_STAR6": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6; break;
                case "E_HERO_13": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_13; break;
                case "E_HERO_14": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_14; break;
                case "E_HERO_15": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_15; break;
                case "E_HERO_16": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_16; break;
                case "E_HERO_17": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_17; break;
                case "E_HERO_18": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_18; break;
                case "E_HERO_19": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_19; break;
                case "E_HERO_20": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_20; break;
                case "E_ATTENDANCE_EVENT_3HERO": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO; break;
                case "E_ATTENDANCE_EVENT_4HERO": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO; break;
                case "E_LUCKYHEROGACHA_GOOD": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD; break;
                case "E_EVENT_HERO_TYPE1": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1; break;
                case "E_EVENT_HERO_TYPE2": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2; break;
                case "E_EVENT_HERO_TYPE3": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3; break;
                case "E_EVENT_HERO_TYPE4": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4; break;
                case "E_EVENT_HERO_TYPE5": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5; break;
                // E_FIRST_11MAP is a case in both holder switches. The same text sets ItemHolder
                // when it is in the itemHolder column and HeroHolder when it is in the heroHolder
                // column; the two members belong to different enum types.
                case "E_FIRST_11MAP": info.HeroHolder = E_DROPBOX_HEROHOLDER.E_FIRST_11MAP; break;
                default: if (GetNodeFieldValue(node, "heroHolder", string.Empty).Length > 0) ExceptionLog.LogString("Achievement invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "heroHolder", string.Empty) + System.Environment.NewLine); break;
            }

            // The image-text ids are stored as plain integers with 0 as the ToInt32 argument.
            // ShowImageTextView, read earlier, is a separate flag, and this method does not tie
            // the two together.
            info.ImageTextViewId = GetNodeFieldValue(node, "imageTextViewId", string.Empty).ToInt32(0);
            info.ReOpenImageTextUnless = GetNodeFieldValue(node, "reOpenImageTextUnless", string.Empty).ToInt32(0);
            // Both of these flags pass false to ToBool, like most flags in this method.
            info.HiddenAchievement = GetNodeFieldValue(node, "hiddenAchievement", string.Empty).ToBool(false);
            info.AttainedAutoGiveReward = GetNodeFieldValue(node, "attainedAutoGiveReward", string.Empty).ToBool(false);
            // The reward display name is stored as returned, separate from rewardSpriteName and
            // with no link to the reward type.
            info.RewardDispName = GetNodeFieldValue(node, "rewardDispName", string.Empty);

            // NPC names map onto E_NPC_LOOK_AND_SOUND. An empty column logs nothing, while the
            // literal NONE is matched as its own case and assigned.
            switch (GetNodeFieldValue(node, "npcLookAndSound", string.Empty).ToUpper())
            {
                case "NONE": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.NONE; break;
                case "E_ARIN_ANGRY": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_ANGRY; break;
                case "E_ARIN_BIG_SMILE": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_BIG_SMILE; break;
                case "E_ARIN_DECIDE": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_DECIDE; break;
                case "E_ARIN_DEFAULT": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_DEFAULT; break;
                case "E_ARIN_HELP": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_HELP; break;
                case "E_ARIN_SMILE": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_SMILE; break;
                case "E_ARIN_SUPRISE": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_SUPRISE; break;
                case "E_ARIN_TEASE": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_TEASE; break;
                case "E_ARIN_CRY": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_CRY; break;
                case "E_ARIN_WORRY": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_WORRY; break;
                case "E_CATHERINE_ANGRY": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_ANGRY; break;
                case "E_CATHERINE_BIG_SMILE": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_BIG_SMILE; break;
                case "E_CATHERINE_NORMAL": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_NORMAL; break;
                case "E_CATHERINE_DEFAULT": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_DEFAULT; break;
                case "E_CATHERINE_SMILE": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_SMILE; break;
                case "E_CATHERINE_TEASE": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_TEASE; break;
                case "E_CATHERINE_WORRY": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_WORRY; break;
                case "E_POPORI_CRY": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_CRY; break;
                case "E_POPORI_DEFAULT": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_DEFAULT; break;
                case "E_POPORI_UGLY": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_UGLY; break;
                case "E_POPORI_SAD": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_SAD; break;
                case "E_POPORI_HAPPY": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_HAPPY; break;
                case "E_MINISTER_BEFORE_DEFAULT": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_MINISTER_BEFORE_DEFAULT; break;
                case "E_MINISTER_BEFORE_EVIL": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_MINISTER_BEFORE_EVIL; break;
                case "E_MINISTER_AFTER_DEFAULT": info.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_MINISTER_AFTER_DEFAULT; break;
                // This is the last enum column parsed; an invalid NPC name is only logged, so the
                // row is still stored below.
                default: if (GetNodeFieldValue(node, "npcLookAndSound", string.Empty).Length > 0) ExceptionLog.LogString("Achievement invalid colType: E_NPC_LOOK_AND_SOUND : " + GetNodeFieldValue(node, "npcLookAndSound", string.Empty) + System.Environment.NewLine); break;
            }

            // The NPC script text is stored as read; it is the last field filled in before the
            // entry is stored.
            info.NpcDispScript = GetNodeFieldValue(node, "npcDispScript", string.Empty);

            // The duplicate test runs only after the whole object is built, so every field of a
            // duplicate row is still parsed and its enum errors logged first. With two rows both
            // keyed 1001, the second writes the two lines below.
            if (mAchievementDictionary.ContainsKey(info.AchievementId))
            {
                ExceptionLog.LogString("[Achievement] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                // The message carries the integer key, not the raw text, so two rows such as
                // "1001" and "01001" would both be reported as 1001 if ToInt32 converts them to
                // the same number.
                ExceptionLog.LogString("achievementId has duplicated key:" + info.AchievementId + System.Environment.NewLine + System.Environment.NewLine);
            }

            // The entry is passed to AddVal even when the key already exists, with null as the
            // third argument. Whether the earlier entry is kept or replaced depends on AddVal.
            mAchievementDictionary.AddVal(info.AchievementId, info, null);

        }
        catch (System.Exception e)
        {
            // The exception is logged and swallowed, so the caller goes on to its next node. The
            // row is absent only if the failure happened before AddVal.
            ExceptionLog.Log(e);
        }
    }
}
