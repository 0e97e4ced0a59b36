/* **************************************************************
 * DataSheet.cs
 * 
 * Have information of Datasheet.
 * **************************************************************/
using UnityEngine;
using System;
using System.Xml;

// 공데이타 기본 클래스입니다.
public partial class DataSheet : SingletonFactory<DataSheet>
{
    public partial class _Tree_SystemConfig {
        /// <summary>
        /// Reads one AffirmativeAction XML element into the shared mAffirmativeAction record of
        /// _Tree_SystemConfig, overwriting its fields one after another in a fixed order. Four
        /// numeric settings pass through GetNodeFieldValue and the ToInt32 extension. Four enum
        /// settings are upper-cased and matched name-for-name against members of
        /// E_DROPBOX_HEROHOLDER, E_STARGRADE and E_DROPBOX_ITEMHOLDER. Enum text that is not empty
        /// and not recognised is reported through ExceptionLog.LogString, and that field keeps its
        /// earlier value. Any exception stops the remaining assignments and goes to
        /// ExceptionLog.Log, so the record can be left partly updated rather than rolled back.
        /// </summary>
        public void ParseAffirmativeAction(XmlNode node)
        {
            // A null node, or an element with any other name, returns before anything is written,
            // so mAffirmativeAction keeps whatever it held. The name test is C#'s ordinal,
            // case-sensitive string inequality, so an element named "affirmativeAction" is ignored
            // just like an unrelated one. This lets a caller hand over sibling nodes, and only the
            // matching element has any effect.
            if ((node == null) || (node.Name != "AffirmativeAction")) return;

            // Everything below runs inside one try block with no recovery for each field, so the
            // first throw skips all later fields. For example, if reading enchantHeroCountSucces
            // throws, BuyHeroCountGood and GoodHeroDropBox already hold their new values, while
            // NoviceRank and every field after it keep their old ones. Keep this order in mind
            // when adding or moving fields.
            try
            {
                // string.Empty is the default handed to GetNodeFieldValue and 1 is the argument
                // handed to ToInt32. What a missing or non-numeric cell turns into therefore
                // depends on those two helpers, not on any check here. The XML field name starts
                // with a lower-case letter, unlike the property it fills, and a spelling change in
                // the data must be matched in this string.
                mAffirmativeAction.BuyHeroCountGood = DataSheet.GetNodeFieldValue(node, "buyHeroCountGood", string.Empty).ToInt32(1);

                // ToUpper makes the match case-insensitive, because a C# switch on a string
                // compares ordinally against the all-caps labels. For example, a cell holding
                // "e_buy_rare_hero" becomes "E_BUY_RARE_HERO" and assigns
                // E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO. No trimming happens in this method, so
                // surrounding spaces that reach this point stop a label from matching.
                switch(DataSheet.GetNodeFieldValue(node, "goodHeroDropBox", string.Empty).ToUpper())
                {
                    // HERO_NONE is a real label and is assigned like any other. This differs from
                    // an empty cell, which falls to the default branch and leaves GoodHeroDropBox
                    // as it was instead of resetting it to HERO_NONE.
                    case "HERO_NONE":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.HERO_NONE;
                            break;
                    // Each case label is the exact upper-case name of the enum member it assigns,
                    // so the mapping is name-for-name. Renaming or adding a member of
                    // E_DROPBOX_HEROHOLDER needs a matching label here, and again in the
                    // firstClear11MapHeroDropBox switch below, which lists the same labels.
                    case "E_BUY_AFFIRMATIVE":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
                            break;
                    case "E_BUY_NORMAL_HERO":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;
                            break;
                    case "E_BUY_RARE_HERO":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;
                            break;
                    // Merge labels run from STAR2 to STAR6 with no STAR1 label, so text such as
                    // "E_MERGE_TO_STAR1" counts as unrecognised and is only logged.
                    case "E_MERGE_TO_STAR2":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;
                            break;
                    case "E_MERGE_TO_STAR3":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;
                            break;
                    case "E_MERGE_TO_STAR4":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;
                            break;
                    case "E_MERGE_TO_STAR5":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;
                            break;
                    case "E_MERGE_TO_STAR6":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;
                            break;
                    // Spirit labels begin at STAR3, so only STAR3 through STAR6 resolve here.
                    // Lower stars reach the default branch.
                    case "E_SPIRIT_STAR3":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;
                            break;
                    case "E_SPIRIT_STAR4":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;
                            break;
                    case "E_SPIRIT_STAR5":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;
                            break;
                    case "E_SPIRIT_STAR6":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;
                            break;
                    // The numbered hero labels cover 13 through 20 only. "E_HERO_12" or
                    // "E_HERO_21" would go to the default branch and leave the field unchanged.
                    case "E_HERO_13":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_13;
                            break;
                    case "E_HERO_14":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_14;
                            break;
                    case "E_HERO_15":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_15;
                            break;
                    case "E_HERO_16":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_16;
                            break;
                    case "E_HERO_17":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_17;
                            break;
                    case "E_HERO_18":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_18;
                            break;
                    case "E_HERO_19":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_19;
                            break;
                    case "E_HERO_20":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_20;
                            break;
                    // Attendance labels exist only for 3HERO and 4HERO, so any other digit in that
                    // position is unknown to this switch.
                    case "E_ATTENDANCE_EVENT_3HERO":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;
                            break;
                    case "E_ATTENDANCE_EVENT_4HERO":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;
                            break;
                    case "E_LUCKYHEROGACHA_GOOD":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;
                            break;
                    // Event hero types 1 to 5 are accepted. Type 6 or higher is logged and
                    // ignored.
                    case "E_EVENT_HERO_TYPE1":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;
                            break;
                    case "E_EVENT_HERO_TYPE2":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;
                            break;
                    case "E_EVENT_HERO_TYPE3":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;
                            break;
                    case "E_EVENT_HERO_TYPE4":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;
                            break;
                    case "E_EVENT_HERO_TYPE5":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;
                            break;
                    // E_FIRST_11MAP is also a label in the item switch below. The two belong to
                    // different enums and are matched separately, so the same text sets each field
                    // independently.
                    case "E_FIRST_11MAP":
                            mAffirmativeAction.GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
                            break;
                    // The default branch is reached both for empty text and for any unrecognised
                    // value. It reads the field again rather than reusing the switched value. As a
                    // result, the length test and the log message both see the original text, not
                    // the upper-cased copy: "e_hero_99" is logged as "e_hero_99".
                    default:
                            // The length check separates a blank cell, which is skipped without a
                            // message, from text that names no known member, which is reported. In
                            // both cases GoodHeroDropBox keeps its earlier value.
                            if (DataSheet.GetNodeFieldValue(node, "goodHeroDropBox", string.Empty).Length > 0)
                            {
                                // The message names the block, the XML field and the expected
                                // enum, then adds the raw value and Environment.NewLine. For
                                // example: "AffirmativeAction.goodHeroDropBox invalid colType:
                                // E_DROPBOX_HEROHOLDER : e_hero_99". Logging instead of throwing
                                // lets parsing continue with the next field.
                                ExceptionLog.LogString("AffirmativeAction.goodHeroDropBox invalid colType: E_DROPBOX_HEROHOLDER : " + DataSheet.GetNodeFieldValue(node, "goodHeroDropBox", string.Empty) + Environment.NewLine);
                            }
                            break;
                }
                // The XML field and the property share the spelling "Succes". Changing it in only
                // the data or only this string would stop the value being read. Like
                // buyHeroCountGood, it passes 1 as the ToInt32 argument.
                mAffirmativeAction.EnchantHeroCountSucces = DataSheet.GetNodeFieldValue(node, "enchantHeroCountSucces", string.Empty).ToInt32(1);

                // NoviceRank passes 3 as the ToInt32 argument. Nothing in this method clamps it or
                // compares it with the other fields.
                mAffirmativeAction.NoviceRank = DataSheet.GetNodeFieldValue(node, "noviceRank", string.Empty).ToInt32(3);

                // NoviceNonHeroDropStageClear passes 2 as the ToInt32 argument. Like the other
                // counts, it is stored as whatever int ToInt32 returns, and nothing here rejects
                // zero or negative results.
                mAffirmativeAction.NoviceNonHeroDropStageClear = DataSheet.GetNodeFieldValue(node, "noviceNonHeroDropStageClear", string.Empty).ToInt32(2);

                // Follows the same upper-case-then-match pattern as the drop box switches, but
                // targets E_STARGRADE. For example, "star_grade_2" becomes "STAR_GRADE_2" and
                // assigns E_STARGRADE.STAR_GRADE_2 to LuckyHeroGachaBadStar.
                switch(DataSheet.GetNodeFieldValue(node, "luckyHeroGachaBadStar", string.Empty).ToUpper())
                {
                    // Only grades 1 through 6 are recognised. Matching is by member name, not
                    // numeric value, so a bare "2" matches no label and is logged as invalid.
                    case "STAR_GRADE_1":
                            mAffirmativeAction.LuckyHeroGachaBadStar = DataSheet.E_STARGRADE.STAR_GRADE_1;
                            break;
                    case "STAR_GRADE_2":
                            mAffirmativeAction.LuckyHeroGachaBadStar = DataSheet.E_STARGRADE.STAR_GRADE_2;
                            break;
                    case "STAR_GRADE_3":
                            mAffirmativeAction.LuckyHeroGachaBadStar = DataSheet.E_STARGRADE.STAR_GRADE_3;
                            break;
                    case "STAR_GRADE_4":
                            mAffirmativeAction.LuckyHeroGachaBadStar = DataSheet.E_STARGRADE.STAR_GRADE_4;
                            break;
                    case "STAR_GRADE_5":
                            mAffirmativeAction.LuckyHeroGachaBadStar = DataSheet.E_STARGRADE.STAR_GRADE_5;
                            break;
                    case "STAR_GRADE_6":
                            mAffirmativeAction.LuckyHeroGachaBadStar = DataSheet.E_STARGRADE.STAR_GRADE_6;
                            break;
                    default:
                            // A non-empty value that matched no grade leaves LuckyHeroGachaBadStar
                            // unchanged, and parsing moves on to the gacha counts.
                            if (DataSheet.GetNodeFieldValue(node, "luckyHeroGachaBadStar", string.Empty).Length > 0)
                            {
                                // The message carries the E_STARGRADE name, so in the log it can
                                // be told apart from the drop box messages.
                                ExceptionLog.LogString("AffirmativeAction.luckyHeroGachaBadStar invalid colType: E_STARGRADE : " + DataSheet.GetNodeFieldValue(node, "luckyHeroGachaBadStar", string.Empty) + Environment.NewLine);
                            }
                            break;
                }
                // Min passes 3 as the ToInt32 argument and Max passes 5. If ToInt32 returns its
                // second argument for both, the stored range is 3 to 5.
                mAffirmativeAction.LuckyHeroGachaCountMin = DataSheet.GetNodeFieldValue(node, "luckyHeroGachaCountMin", string.Empty).ToInt32(3);

                // Max is read separately from Min. A sheet that sets luckyHeroGachaCountMin to 6
                // and leaves Max at 5 stores Min above Max, because this method enforces no
                // ordering between the two.
                mAffirmativeAction.LuckyHeroGachaCountMax = DataSheet.GetNodeFieldValue(node, "luckyHeroGachaCountMax", string.Empty).ToInt32(5);

                // FirstClear11MapHeroDropBox uses exactly the same labels as goodHeroDropBox but
                // writes a different property. The two switches are separate copies, so a new
                // E_DROPBOX_HEROHOLDER member must be added to both. Otherwise it is accepted for
                // one field and logged as invalid for the other.
                switch(DataSheet.GetNodeFieldValue(node, "firstClear11MapHeroDropBox", string.Empty).ToUpper())
                {
                    // As in the first hero switch, HERO_NONE is assigned when named, while a blank
                    // cell leaves the previous FirstClear11MapHeroDropBox in place.
                    case "HERO_NONE":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.HERO_NONE;
                            break;
                    case "E_BUY_AFFIRMATIVE":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
                            break;
                    case "E_BUY_NORMAL_HERO":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;
                            break;
                    case "E_BUY_RARE_HERO":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;
                            break;
                    case "E_MERGE_TO_STAR2":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;
                            break;
                    case "E_MERGE_TO_STAR3":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;
                            break;
                    case "E_MERGE_TO_STAR4":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;
                            break;
                    case "E_MERGE_TO_STAR5":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;
                            break;
                    case "E_MERGE_TO_STAR6":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;
                            break;
                    case "E_SPIRIT_STAR3":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;
                            break;
                    case "E_SPIRIT_STAR4":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;
                            break;
                    case "E_SPIRIT_STAR5":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;
                            break;
                    case "E_SPIRIT_STAR6":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;
                            break;
                    // For example, "E_Hero_15" upper-cases to "E_HERO_15" and assigns
                    // E_DROPBOX_HEROHOLDER.E_HERO_15 to FirstClear11MapHeroDropBox.
                    case "E_HERO_13":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_13;
                            break;
                    case "E_HERO_14":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_14;
                            break;
                    case "E_HERO_15":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_15;
                            break;
                    case "E_HERO_16":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_16;
                            break;
                    case "E_HERO_17":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_17;
                            break;
                    case "E_HERO_18":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_18;
                            break;
                    case "E_HERO_19":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_19;
                            break;
                    case "E_HERO_20":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_20;
                            break;
                    case "E_ATTENDANCE_EVENT_3HERO":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;
                            break;
                    case "E_ATTENDANCE_EVENT_4HERO":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;
                            break;
                    case "E_LUCKYHEROGACHA_GOOD":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;
                            break;
                    case "E_EVENT_HERO_TYPE1":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;
                            break;
                    case "E_EVENT_HERO_TYPE2":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;
                            break;
                    case "E_EVENT_HERO_TYPE3":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;
                            break;
                    case "E_EVENT_HERO_TYPE4":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;
                            break;
                    case "E_EVENT_HERO_TYPE5":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;
                            break;
                    // This is the hero-holder member. The item switch below assigns the
                    // item-holder member of the same name to a different property.
                    case "E_FIRST_11MAP":
                            mAffirmativeAction.FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
                            break;
                    default:
                            // Unknown or blank text leaves the field as it is, and only the
                            // non-empty case is logged.
                            if (DataSheet.GetNodeFieldValue(node, "firstClear11MapHeroDropBox", string.Empty).Length > 0)
                            {
                                // Built the same way as the goodHeroDropBox message, but it names
                                // firstClear11MapHeroDropBox, so the log shows which of the two
                                // hero fields held the text.
                                ExceptionLog.LogString("AffirmativeAction.firstClear11MapHeroDropBox invalid colType: E_DROPBOX_HEROHOLDER : " + DataSheet.GetNodeFieldValue(node, "firstClear11MapHeroDropBox", string.Empty) + Environment.NewLine);
                            }
                            break;
                }
                // The largest switch maps text onto E_DROPBOX_ITEMHOLDER. Labels are grouped by
                // family: plain numbered, graded, accessory, dungeon accessory, attendance, event,
                // ball, and the ARM and WEP rare sets. Order inside a switch has no effect on
                // which case runs, because each label is distinct.
                switch(DataSheet.GetNodeFieldValue(node, "firstClear11MapItemDropBox", string.Empty).ToUpper())
                {
                    // ITEM_NONE is the item counterpart of HERO_NONE. It is written when named,
                    // while a blank cell writes nothing.
                    case "ITEM_NONE":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.ITEM_NONE;
                            break;
                    // Plain numbered items 1 to 6 come first. Items 7 to 30 appear further down,
                    // after the graded variants, so a search for a label should cover the whole
                    // switch.
                    case "E_ITEM_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1;
                            break;
                    case "E_ITEM_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2;
                            break;
                    case "E_ITEM_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3;
                            break;
                    case "E_ITEM_4":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4;
                            break;
                    case "E_ITEM_5":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5;
                            break;
                    case "E_ITEM_6":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6;
                            break;
                    // Graded labels put the item number before the grade: "E_ITEM_1_GRADE_1" is
                    // accepted, while "E_ITEM_GRADE_1_1" is not. Grades 1 to 3 exist for items 1
                    // to 6.
                    case "E_ITEM_1_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;
                            break;
                    case "E_ITEM_2_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;
                            break;
                    case "E_ITEM_3_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;
                            break;
                    case "E_ITEM_4_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;
                            break;
                    case "E_ITEM_5_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;
                            break;
                    case "E_ITEM_6_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;
                            break;
                    case "E_ITEM_1_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;
                            break;
                    case "E_ITEM_2_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;
                            break;
                    case "E_ITEM_3_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;
                            break;
                    case "E_ITEM_4_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;
                            break;
                    case "E_ITEM_5_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;
                            break;
                    case "E_ITEM_6_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;
                            break;
                    case "E_ITEM_1_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;
                            break;
                    case "E_ITEM_2_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;
                            break;
                    case "E_ITEM_3_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;
                            break;
                    case "E_ITEM_4_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;
                            break;
                    case "E_ITEM_5_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;
                            break;
                    case "E_ITEM_6_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;
                            break;
                    // Items 7 to 10 have no graded labels, unlike items 1 to 6 and 11 to 16.
                    case "E_ITEM_7":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_7;
                            break;
                    case "E_ITEM_8":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_8;
                            break;
                    case "E_ITEM_9":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_9;
                            break;
                    case "E_ITEM_10":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_10;
                            break;
                    case "E_ITEM_11":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11;
                            break;
                    case "E_ITEM_12":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12;
                            break;
                    case "E_ITEM_13":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13;
                            break;
                    case "E_ITEM_14":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14;
                            break;
                    case "E_ITEM_15":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15;
                            break;
                    case "E_ITEM_16":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16;
                            break;
                    // Items 11 to 16 have graded forms for grades 1 to 3, with the same
                    // item-then-grade order as items 1 to 6.
                    case "E_ITEM_11_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;
                            break;
                    case "E_ITEM_12_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;
                            break;
                    case "E_ITEM_13_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;
                            break;
                    case "E_ITEM_14_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;
                            break;
                    case "E_ITEM_15_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;
                            break;
                    case "E_ITEM_16_GRADE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;
                            break;
                    case "E_ITEM_11_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;
                            break;
                    case "E_ITEM_12_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;
                            break;
                    case "E_ITEM_13_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;
                            break;
                    case "E_ITEM_14_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;
                            break;
                    case "E_ITEM_15_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;
                            break;
                    case "E_ITEM_16_GRADE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;
                            break;
                    case "E_ITEM_11_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;
                            break;
                    case "E_ITEM_12_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;
                            break;
                    case "E_ITEM_13_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;
                            break;
                    case "E_ITEM_14_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;
                            break;
                    case "E_ITEM_15_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;
                            break;
                    case "E_ITEM_16_GRADE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;
                            break;
                    // Plain numbered items continue from 17 to 30 without grades, so "E_ITEM_31"
                    // goes to the default branch.
                    case "E_ITEM_17":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_17;
                            break;
                    case "E_ITEM_18":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_18;
                            break;
                    case "E_ITEM_19":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_19;
                            break;
                    case "E_ITEM_20":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_20;
                            break;
                    case "E_ITEM_21":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_21;
                            break;
                    case "E_ITEM_22":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_22;
                            break;
                    case "E_ITEM_23":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_23;
                            break;
                    case "E_ITEM_24":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_24;
                            break;
                    case "E_ITEM_25":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_25;
                            break;
                    case "E_ITEM_26":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_26;
                            break;
                    case "E_ITEM_27":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_27;
                            break;
                    case "E_ITEM_28":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_28;
                            break;
                    case "E_ITEM_29":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_29;
                            break;
                    case "E_ITEM_30":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_30;
                            break;
                    // These buy labels parallel E_BUY_NORMAL_HERO and E_BUY_RARE_HERO in the hero
                    // switches, but they belong to the item enum.
                    case "E_BUY_NORMAL_ITEM":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;
                            break;
                    case "E_BUY_RARE_ITEM":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;
                            break;
                    // Accessory labels run from 1 to 18, so "E_ACCESSORY_19" is logged as invalid.
                    case "E_ACCESSORY_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;
                            break;
                    case "E_ACCESSORY_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;
                            break;
                    case "E_ACCESSORY_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;
                            break;
                    case "E_ACCESSORY_4":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;
                            break;
                    case "E_ACCESSORY_5":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;
                            break;
                    case "E_ACCESSORY_6":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;
                            break;
                    case "E_ACCESSORY_7":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;
                            break;
                    case "E_ACCESSORY_8":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;
                            break;
                    case "E_ACCESSORY_9":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;
                            break;
                    case "E_ACCESSORY_10":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;
                            break;
                    case "E_ACCESSORY_11":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;
                            break;
                    case "E_ACCESSORY_12":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;
                            break;
                    case "E_ACCESSORY_13":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;
                            break;
                    case "E_ACCESSORY_14":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;
                            break;
                    case "E_ACCESSORY_15":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;
                            break;
                    case "E_ACCESSORY_16":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;
                            break;
                    case "E_ACCESSORY_17":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;
                            break;
                    case "E_ACCESSORY_18":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;
                            break;
                    // Dungeon accessory labels cover stars 3 to 6 only.
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;
                            break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;
                            break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;
                            break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;
                            break;
                    // Only a 3EQUIP attendance label exists for items, unlike the 3HERO and 4HERO
                    // labels for heroes.
                    case "E_ATTENDANCE_EVENT_3EQUIP":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;
                            break;
                    // Event item types 1 to 5 mirror the five event hero types.
                    case "E_EVENT_ITEM_TYPE1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;
                            break;
                    case "E_EVENT_ITEM_TYPE2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;
                            break;
                    case "E_EVENT_ITEM_TYPE3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;
                            break;
                    case "E_EVENT_ITEM_TYPE4":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;
                            break;
                    case "E_EVENT_ITEM_TYPE5":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;
                            break;
                    // Assigns E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP. A sheet writing E_FIRST_11MAP in
                    // both first-clear cells sets each field to the member of that name in its own
                    // enum.
                    case "E_FIRST_11MAP":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;
                            break;
                    // Ball labels run 1 to 6.
                    case "E_BALL_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_1;
                            break;
                    case "E_BALL_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_2;
                            break;
                    case "E_BALL_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_3;
                            break;
                    case "E_BALL_4":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_4;
                            break;
                    case "E_BALL_5":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_5;
                            break;
                    case "E_BALL_6":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_6;
                            break;
                    // The E_ARM_RARE and E_WEP_RARE labels each run 1 to 6 and must be written
                    // with exactly those prefixes.
                    case "E_ARM_RARE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;
                            break;
                    case "E_ARM_RARE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;
                            break;
                    case "E_ARM_RARE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;
                            break;
                    case "E_ARM_RARE_4":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;
                            break;
                    case "E_ARM_RARE_5":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;
                            break;
                    case "E_ARM_RARE_6":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;
                            break;
                    case "E_WEP_RARE_1":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;
                            break;
                    case "E_WEP_RARE_2":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;
                            break;
                    case "E_WEP_RARE_3":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;
                            break;
                    case "E_WEP_RARE_4":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;
                            break;
                    case "E_WEP_RARE_5":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;
                            break;
                    case "E_WEP_RARE_6":
                            mAffirmativeAction.FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;
                            break;
                    // Anything outside the labels above ends here, such as a blank cell or
                    // "E_WEP_RARE_7", and FirstClear11MapItemDropBox keeps its earlier value.
                    default:
                            if (DataSheet.GetNodeFieldValue(node, "firstClear11MapItemDropBox", string.Empty).Length > 0)
                            {
                                // This is the last field read. After the message is logged, the
                                // try block ends normally, because invalid text is never raised as
                                // an exception.
                                ExceptionLog.LogString("AffirmativeAction.firstClear11MapItemDropBox invalid colType: E_DROPBOX_ITEMHOLDER : " + DataSheet.GetNodeFieldValue(node, "firstClear11MapItemDropBox", string.Empty) + Environment.NewLine);
                            }
                            break;
                }
            }
            catch (Exception e)
            {
                // Exceptions from any field lookup, conversion or assignment are logged and
                // swallowed. The caller sees a normal return and cannot tell from this method
                // whether parsing finished, and fields assigned before the failure stay updated.
                ExceptionLog.Log(e);
            }
        }

    }
}
