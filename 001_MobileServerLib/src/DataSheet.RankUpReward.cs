/*
 * Turns one XML row describing a reward for reaching a user rank into a RankUpReward record and
 * stores it in mRankUpRewardDictionary, keyed by that rank. ParseRankUpReward checks the element
 * name and requires a non-empty userRank. It then reads the other columns by name through
 * GetNodeFieldValue: four text columns are upper-cased and matched against enum member names, and
 * two numeric columns are converted with ToInt32. Text that matches no case is logged and leaves
 * that field as the new record had it, so a row with a bad enum column is still stored. The record
 * reaches the shared dictionary only after every column is read, and any exception is logged
 * instead of thrown.
 */
using UnityEngine;
using System.Xml;
using System;
using System.Collections.Generic;

//----------------------------------------------------------------------------------
public partial class DataSheet : SingletonFactory<DataSheet>
{


    //----------------------------------------------------------------------------------
    public void ParseRankUpReward(XmlNode node)
    {
        // A null node, or an element with any other name such as "RankUpRewards" or
        // "rankupreward", returns at once and writes no log entry. The name test is an exact,
        // case-sensitive string comparison, unlike the upper-cased matching used for the column
        // values below.
        if (node == null || node.Name != "RankUpReward")
        {
            return;
        }
        // Everything after the guard runs inside this try. If any field lookup, conversion or the
        // final insert throws, the catch below logs it and the row is dropped instead of the
        // exception reaching the caller.
        try
        {
            string readVal;

            // A missing userRank column comes back as the supplied default, the empty string, and
            // the next test turns that into a silent skip.
            readVal = GetNodeFieldValue(node, "userRank", string.Empty);
            // The literal "userRank" always has length 8, so the first operand is always true and
            // the test depends only on readVal being empty. Such a row is dropped before any
            // record is built, and nothing is logged, unlike the unknown enum text handled further
            // down.
            if ("userRank".Length > 0 && readVal.Length < 1)
            {
                return;
            }

            // Created only after the rank is known to be present. An enum field whose column is
            // empty or unrecognised is never assigned, so it keeps whatever value this new
            // instance starts with.
            RankUpReward table = new RankUpReward();

            // The rank text becomes the integer key used both by the duplicate check and by AddVal
            // at the end. ToInt32 is given 0 here, while rewardAmount below passes 1.
            table.UserRank = readVal.ToInt32(0);
            

            // Upper-casing makes the match ignore letter case, so "ert_hero" or "Ert_Hero" selects
            // ERT_HERO. The column is fetched again inside the default branch, so the log line
            // quotes the text as written rather than the upper-cased form.
            switch (GetNodeFieldValue(node, "rewardResType", string.Empty).ToUpper())
            {
                // Each case label is spelled exactly like the enum member it assigns. A new
                // E_RES_TYPE member used in the data sheet needs a matching label here, or its
                // rows fall into the default branch and keep the record's starting value.
                case "ERT_NONE":
                    table.RewardResType = E_RES_TYPE.ERT_NONE;
                    break;
                case "ERT_HERO":
                    table.RewardResType = E_RES_TYPE.ERT_HERO;
                    break;
                case "ERT_EQUIPITEM":
                    table.RewardResType = E_RES_TYPE.ERT_EQUIPITEM;
                    break;
                case "ERT_STACKITEM":
                    table.RewardResType = E_RES_TYPE.ERT_STACKITEM;
                    break;
                case "ERT_DROPBOX":
                    table.RewardResType = E_RES_TYPE.ERT_DROPBOX;
                    break;
                case "ERT_DROPBOX_HEROHOLDER":
                    table.RewardResType = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
                    break;
                case "ERT_DROPBOX_EQUIPITEMHOLDER":
                    table.RewardResType = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
                    break;
                // An empty or missing rewardResType counts as absent and is not logged. Any other
                // unmatched text, for example "ERT_GOLD", writes one "invalid colType" line
                // quoting the column, and parsing continues with the next field.
                default:
                    if (GetNodeFieldValue(node, "rewardResType", string.Empty).Length > 0) { ExceptionLog.LogString("RankUpReward invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "rewardResType", string.Empty) + Environment.NewLine); }
                    break;
            }


            // Same pattern for the reward kind: the column is upper-cased and matched against a
            // member name of E_DROPBOX_REWARDTYPE, otherwise it falls through to the default
            // branch.
            switch (GetNodeFieldValue(node, "rewardType", string.Empty).ToUpper())
            {
                case "EDR_NONE":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_NONE;
                    break;
                case "EDR_MONEY":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_MONEY;
                    break;
                case "EDR_GEM":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_GEM;
                    break;
                case "EDR_STAMINA":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_STAMINA;
                    break;
                case "EDR_SPIRIT":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_SPIRIT;
                    break;
                case "EDR_ITEM":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_ITEM;
                    break;
                case "EDR_HERO":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO;
                    break;
                case "EDR_ITEM_HOLDER":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER;
                    break;
                case "EDR_HERO_HOLDER":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER;
                    break;
                case "EDR_RAIDTICKET":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET;
                    break;
				case "EDR_PARTICLE":
					table.RewardType = E_DROPBOX_REWARDTYPE.EDR_PARTICLE;
					break;

                case "EDR_PVPTICKET":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_PVPTICKET;
                    break;
                case "EDR_EQUIP_DUNGEON_TICKET":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET;
                    break;
                case "EDR_HERO_EXP_POINT_POTION":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION;
                    break;

                case "EDR_EQUIP_SLOT_1_MATERIAL":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL;
                    break;
                case "EDR_EQUIP_SLOT_2_MATERIAL":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL;
                    break;
                case "EDR_EQUIP_SLOT_3_MATERIAL":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL;
                    break;
                case "EDR_EQUIP_SLOT_4_MATERIAL":
                    table.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL;
                    break;


				// As with rewardResType, only non-empty unknown text is logged. RewardType stays
				// unassigned and the row is still stored, so a typo here yields a stored reward
				// carrying the record's starting RewardType.
				default:
                    if (GetNodeFieldValue(node, "rewardType", string.Empty).Length > 0) { ExceptionLog.LogString("RankUpReward invalid colType: E_DROPBOX_REWARDTYPE : " + GetNodeFieldValue(node, "rewardType", string.Empty) + Environment.NewLine); }
                    break;
            }

            // The template id and amount use ToInt32 instead of a switch. Malformed numbers in
            // these columns therefore produce none of the "invalid colType" lines that the
            // switches write.
            table.RewardTemplateId = GetNodeFieldValue(node, "rewardTemplateId", string.Empty).ToInt32(0);
            // This is the only numeric column passing 1 to ToInt32; rank and template id pass 0.
            table.RewardAmount = GetNodeFieldValue(node, "rewardAmount", string.Empty).ToInt32(1);


            // The largest mapping, to E_DROPBOX_ITEMHOLDER. The labels fall into families:
            // numbered items, grade variants, purchase, accessory, dungeon star, event, ball, and
            // rare armour and weapon entries. Matching is plain string equality on the upper-cased
            // text, so the order of the cases has no effect on the result.
            switch (GetNodeFieldValue(node, "itemHolder", string.Empty).ToUpper())
            {
                // Writing ITEM_NONE in the column assigns that member explicitly. Leaving the
                // column empty assigns nothing, which gives the same result only if the new record
                // already starts with ITEM_NONE.
                case "ITEM_NONE":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.ITEM_NONE;
                    break;
                case "E_ITEM_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1;
                    break;
                case "E_ITEM_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2;
                    break;
                case "E_ITEM_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3;
                    break;
                case "E_ITEM_4":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4;
                    break;
                case "E_ITEM_5":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5;
                    break;
                case "E_ITEM_6":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6;
                    break;
                // Grade-suffixed labels such as "E_ITEM_3_GRADE_2" are distinct strings and never
                // fall back to "E_ITEM_3". Every grade variant needs its own case, and only grades
                // 1 to 3 of items 1 to 6 and 11 to 16 have one.
                case "E_ITEM_1_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;
                    break;
                case "E_ITEM_2_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;
                    break;
                case "E_ITEM_3_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;
                    break;
                case "E_ITEM_4_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;
                    break;
                case "E_ITEM_5_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;
                    break;
                case "E_ITEM_6_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;
                    break;
                case "E_ITEM_1_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;
                    break;
                case "E_ITEM_2_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;
                    break;
                case "E_ITEM_3_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;
                    break;
                case "E_ITEM_4_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;
                    break;
                case "E_ITEM_5_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;
                    break;
                case "E_ITEM_6_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;
                    break;
                case "E_ITEM_1_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;
                    break;
                case "E_ITEM_2_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;
                    break;
                case "E_ITEM_3_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;
                    break;
                case "E_ITEM_4_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;
                    break;
                case "E_ITEM_5_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;
                    break;
                case "E_ITEM_6_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;
                    break;

                // Items 7 to 10 and 17 to 30 have only the plain label, so text such as
                // "E_ITEM_7_GRADE_1" reaches the default branch and is logged.
                case "E_ITEM_7":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_7;
                    break;
                case "E_ITEM_8":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_8;
                    break;
                case "E_ITEM_9":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_9;
                    break;
                case "E_ITEM_10":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_10;
                    break;

                case "E_ITEM_11":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11;
                    break;
                case "E_ITEM_12":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12;
                    break;
                case "E_ITEM_13":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13;
                    break;
                case "E_ITEM_14":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14;
                    break;
                case "E_ITEM_15":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15;
                    break;
                case "E_ITEM_16":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16;
                    break;

                case "E_ITEM_11_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;
                    break;
                case "E_ITEM_12_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;
                    break;
                case "E_ITEM_13_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;
                    break;
                case "E_ITEM_14_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;
                    break;
                case "E_ITEM_15_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;
                    break;
                case "E_ITEM_16_GRADE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;
                    break;

                case "E_ITEM_11_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;
                    break;
                case "E_ITEM_12_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;
                    break;
                case "E_ITEM_13_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;
                    break;
                case "E_ITEM_14_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;
                    break;
                case "E_ITEM_15_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;
                    break;
                case "E_ITEM_16_GRADE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;
                    break;

                case "E_ITEM_11_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;
                    break;
                case "E_ITEM_12_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;
                    break;
                case "E_ITEM_13_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;
                    break;
                case "E_ITEM_14_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;
                    break;
                case "E_ITEM_15_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;
                    break;
                case "E_ITEM_16_GRADE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;
                    break;

                case "E_ITEM_17":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_17;
                    break;
                case "E_ITEM_18":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_18;
                    break;
                case "E_ITEM_19":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_19;
                    break;
                case "E_ITEM_20":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_20;
                    break;

                case "E_ITEM_21":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_21;
                    break;
                case "E_ITEM_22":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_22;
                    break;
                case "E_ITEM_23":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_23;
                    break;
                case "E_ITEM_24":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_24;
                    break;
                case "E_ITEM_25":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_25;
                    break;
                case "E_ITEM_26":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_26;
                    break;
                case "E_ITEM_27":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_27;
                    break;
                case "E_ITEM_28":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_28;
                    break;
                case "E_ITEM_29":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_29;
                    break;
                case "E_ITEM_30":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_30;
                    break;

                // Purchase, accessory and dungeon-star labels follow the same rule as the numbered
                // items: the column text must equal the member name once upper-cased, with no
                // partial or prefix matching.
                case "E_BUY_NORMAL_ITEM":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;
                    break;
                case "E_BUY_RARE_ITEM":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;
                    break;

                case "E_ACCESSORY_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;
                    break;
                case "E_ACCESSORY_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;
                    break;
                case "E_ACCESSORY_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;
                    break;
                case "E_ACCESSORY_4":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;
                    break;
                case "E_ACCESSORY_5":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;
                    break;
                case "E_ACCESSORY_6":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;
                    break;
                case "E_ACCESSORY_7":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;
                    break;
                case "E_ACCESSORY_8":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;
                    break;
                case "E_ACCESSORY_9":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;
                    break;
                case "E_ACCESSORY_10":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;
                    break;
                case "E_ACCESSORY_11":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;
                    break;
                case "E_ACCESSORY_12":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;
                    break;
                case "E_ACCESSORY_13":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;
                    break;
                case "E_ACCESSORY_14":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;
                    break;
                case "E_ACCESSORY_15":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;
                    break;
                case "E_ACCESSORY_16":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;
                    break;
                case "E_ACCESSORY_17":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;
                    break;
                case "E_ACCESSORY_18":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;
                    break;

                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;
                    break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;
                    break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;
                    break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;
                    break;

                case "E_ATTENDANCE_EVENT_3EQUIP":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;
                    break;

                case "E_EVENT_ITEM_TYPE1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;
                    break;
                case "E_EVENT_ITEM_TYPE2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;
                    break;
                case "E_EVENT_ITEM_TYPE3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;
                    break;
                case "E_EVENT_ITEM_TYPE4":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;
                    break;
                case "E_EVENT_ITEM_TYPE5":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;
                    break;

                // "E_FIRST_11MAP" also appears in the heroHolder switch below. There it maps to a
                // member of E_DROPBOX_HEROHOLDER instead, so the same text is valid in both
                // columns and each column is resolved independently.
                case "E_FIRST_11MAP":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;
                    break;

                case "E_BALL_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_1;
                    break;

                case "E_BALL_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_2;
                    break;

                case "E_BALL_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_3;
                    break;

                case "E_BALL_4":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_4;
                    break;

                case "E_BALL_5":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_5;
                    break;

                case "E_BALL_6":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_6;
                    break;

                case "E_ARM_RARE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;
                    break;

                case "E_ARM_RARE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;
                    break;

                case "E_ARM_RARE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;
                    break;

                case "E_ARM_RARE_4":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;
                    break;

                case "E_ARM_RARE_5":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;
                    break;

                case "E_ARM_RARE_6":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;
                    break;

                case "E_WEP_RARE_1":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;
                    break;

                case "E_WEP_RARE_2":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;
                    break;

                case "E_WEP_RARE_3":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;
                    break;

                case "E_WEP_RARE_4":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;
                    break;

                case "E_WEP_RARE_5":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;
                    break;

                case "E_WEP_RARE_6":
                    table.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;
                    break;

                // An unknown non-empty itemHolder is logged with the raw column text. ItemHolder
                // then keeps its starting value, and the rank, amount and other enum fields
                // already read are kept.
                default:
                    if (GetNodeFieldValue(node, "itemHolder", string.Empty).Length > 0) { ExceptionLog.LogString("RankUpReward invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "itemHolder", string.Empty) + Environment.NewLine); }
                    break;
            }


            // heroHolder maps to E_DROPBOX_HEROHOLDER on its own. Nothing in this method checks
            // that the holder columns agree with rewardType or rewardResType, so any combination
            // of the four enum columns is accepted and stored.
            switch (GetNodeFieldValue(node, "heroHolder", string.Empty).ToUpper())
            {
                case "HERO_NONE":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.HERO_NONE;
                    break;
                case "E_BUY_AFFIRMATIVE":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
                    break;
                case "E_BUY_NORMAL_HERO":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;
                    break;
                case "E_BUY_RARE_HERO":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;
                    break;
                case "E_MERGE_TO_STAR2":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;
                    break;
                case "E_MERGE_TO_STAR3":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;
                    break;
                case "E_MERGE_TO_STAR4":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;
                    break;
                case "E_MERGE_TO_STAR5":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;
                    break;
                case "E_MERGE_TO_STAR6":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;
                    break;
                case "E_SPIRIT_STAR3":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;
                    break;
                case "E_SPIRIT_STAR4":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;
                    break;
                case "E_SPIRIT_STAR5":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;
                    break;
                case "E_SPIRIT_STAR6":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;
                    break;

                // In this switch the numbered hero labels start at 13. A value such as "E_HERO_1"
                // has no case, so it is logged by the default branch and HeroHolder is left
                // unassigned.
                case "E_HERO_13":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_13;
                    break;
                case "E_HERO_14":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_14;
                    break;
                case "E_HERO_15":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_15;
                    break;
                case "E_HERO_16":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_16;
                    break;
                case "E_HERO_17":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_17;
                    break;
                case "E_HERO_18":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_18;
                    break;
                case "E_HERO_19":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_19;
                    break;
                case "E_HERO_20":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_20;
                    break;

                case "E_ATTENDANCE_EVENT_3HERO":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;
                    break;
                case "E_ATTENDANCE_EVENT_4HERO":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;
                    break;

                case "E_LUCKYHEROGACHA_GOOD":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;
                    break;

                case "E_EVENT_HERO_TYPE1":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;
                    break;
                case "E_EVENT_HERO_TYPE2":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;
                    break;
                case "E_EVENT_HERO_TYPE3":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;
                    break;
                case "E_EVENT_HERO_TYPE4":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;
                    break;
                case "E_EVENT_HERO_TYPE5":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;
                    break;
                    
                case "E_FIRST_11MAP":
                    table.HeroHolder = E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
                    break;
                // Same handling as the other defaults: empty text is silent, and other unmatched
                // text logs one line and leaves HeroHolder as the record started.
                default:
                    if (GetNodeFieldValue(node, "heroHolder", string.Empty).Length > 0) { ExceptionLog.LogString("RankUpReward invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "heroHolder", string.Empty) + Environment.NewLine); }
                    break;
            }

            // The duplicate test only writes two log lines and does not return. The row with the
            // repeated rank still goes to AddVal, so what happens to the earlier entry depends on
            // how AddVal treats an existing key.
            if (mRankUpRewardDictionary.ContainsKey(table.UserRank))
            {
                ExceptionLog.LogString("[RankUpReward] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("userRank has duplicated key:" + table.UserRank + Environment.NewLine + Environment.NewLine);
            }

            // Insertion is the last step. A row that threw part-way through never reaches the
            // dictionary, while a row with unrecognised enum text does.
            mRankUpRewardDictionary.AddVal(table.UserRank, table);

        }
        catch (Exception e)
        {
            // The exception is logged and swallowed, so the caller cannot tell from this method
            // that the row was skipped. Only the log records the failure.
            ExceptionLog.Log(e);
        }
    }

}
