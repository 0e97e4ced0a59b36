/*
 * Turns NamedResource and UserExpRank XML elements into two lookup tables on DataSheet, and
 * answers lookups against them. ParseNamedResource reads each field by name and maps three text
 * fields (resType, itemHolder, heroHolder) onto enum values through upper-cased switch statements.
 * Non-empty text that matches no case is logged, and the entry is still stored under its name.
 * ParseUserExpRank reads a rank number and two experience bounds and stores them keyed by rank,
 * logging a rank it has already seen. Both parsers skip nodes with the wrong element name or an
 * empty key field, and they log and swallow exceptions, so the caller can keep feeding nodes. The
 * getters are only useful after the parsers have filled the tables.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections.Concurrent;

public partial class DataSheet : SingletonFactory<DataSheet>
{
    #region NamedResource
    /// <summary>
    /// Handles one XML element per call and adds at most one NamedResource to
    /// mNamedResourceDictionary. The node's fields are read through GetNodeFieldValue, with
    /// string.Empty passed as the fallback for every field.
    /// </summary>
    public void ParseNamedResource(XmlNode node)
    {
        // A null node or any other element name returns at once and adds nothing, so a caller can
        // hand every child of a sheet to this method.
        if (node == null || node.Name != "NamedResource")
            return;

        // Everything from here on is inside the try, so an exception from any field read or
        // conversion stops this node only. Nothing is added unless the code gets through to the
        // AddList call at the end.
        try
        {

            string strTemp = GetNodeFieldValue(node, "name", string.Empty);

            // The literal's length is a nonzero constant, so this test amounts to rejecting a node
            // whose name field is empty. A nameless entry would have no key to be stored under.
            if ("name".Length > 0 && strTemp.Length < 1)
                return;




            // A fresh instance per node. Fields whose text is empty or unrecognised below are not
            // assigned here and keep whatever the NamedResource type gives them.
            NamedResource namedResource = new NamedResource();


            // Reads the same field as strTemp, so the two values are equal. This is the key used
            // for the dictionary at the end.
            namedResource.Name = GetNodeFieldValue(node, "name", string.Empty);

            string strResType = GetNodeFieldValue(node, "resType", string.Empty);

            // Upper-casing makes the match ignore the letter case of the sheet text. For example,
            // "ert_hero" becomes "ERT_HERO" and selects E_RES_TYPE.ERT_HERO.
            switch (strResType.ToUpper())
            {
                // Each case maps one spelling to the enum member of the same name. Adding a new
                // E_RES_TYPE member needs a matching case here, or sheets using it fall to the
                // default branch.
                case "ERT_NONE":
                    namedResource.ResType = E_RES_TYPE.ERT_NONE;
                    break;
                case "ERT_HERO":
                    namedResource.ResType = E_RES_TYPE.ERT_HERO;
                    break;
                case "ERT_EQUIPITEM":
                    namedResource.ResType = E_RES_TYPE.ERT_EQUIPITEM;
                    break;
                case "ERT_STACKITEM":
                    namedResource.ResType = E_RES_TYPE.ERT_STACKITEM;
                    break;
                case "ERT_DROPBOX":
                    namedResource.ResType = E_RES_TYPE.ERT_DROPBOX;
                    break;
                case "ERT_DROPBOX_HEROHOLDER":
                    namedResource.ResType = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
                    break;
                case "ERT_DROPBOX_EQUIPITEMHOLDER":
                    namedResource.ResType = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
                    break;


                // Reached by an empty field as well as by a misspelled one. Only the non-empty
                // case is logged, and in both cases ResType is left unassigned by this method and
                // parsing goes on.
                default:
                    // Reads the raw field again instead of reusing strResType, so the log shows
                    // the text as written in the sheet, before upper-casing.
                    if (GetNodeFieldValue(node, "resType", string.Empty).Length > 0)
                        ExceptionLog.LogString("NamedResource invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "resType", string.Empty) + Environment.NewLine);
                    break;
            }//end switch


            // TemplateId and Amount are converted from text with 0 passed as the second argument
            // to ExtensionHelper.ToInt32.
            namedResource.TemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "templateId", string.Empty), 0);
            namedResource.Amount = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "amount", string.Empty), 0);

            // HeroLevel is given 1 as the second argument, unlike the 0 used for the neighbouring
            // numeric fields.
            namedResource.HeroLevel = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroLevel", string.Empty), 1);
            namedResource.HeroEnchant = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroEnchant", string.Empty), 0);
            // HeroAddDeck is converted with ToBool and true as the second argument.
            namedResource.HeroAddDeck = ExtensionHelper.ToBool(GetNodeFieldValue(node, "heroAddDeck", string.Empty), true);

            string strItemHolder = GetNodeFieldValue(node, "itemHolder", string.Empty);
            // Same pattern as the resType switch: the upper-cased text is matched against
            // E_DROPBOX_ITEMHOLDER member names. For example, "e_item_3_grade_2" selects
            // E_ITEM_3_GRADE_2.
            switch (strItemHolder.ToUpper())
            {
                // The cases fall into families: plain item slots, graded item slots, purchase,
                // accessory, event, ball and rare arm or weapon holders. A new enum member needs
                // its own case here.
                case "ITEM_NONE":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.ITEM_NONE;
                    break;
                case "E_ITEM_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1;
                    break;
                case "E_ITEM_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2;
                    break;
                case "E_ITEM_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3;
                    break;
                case "E_ITEM_4":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4;
                    break;
                case "E_ITEM_5":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5;
                    break;
                case "E_ITEM_6":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6;
                    break;
                // The graded names combine a slot number with a grade suffix, so each slot and
                // grade pair is a separate case, not a computed value.
                case "E_ITEM_1_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;
                    break;
                case "E_ITEM_2_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;
                    break;
                case "E_ITEM_3_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;
                    break;
                case "E_ITEM_4_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;
                    break;
                case "E_ITEM_5_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;
                    break;
                case "E_ITEM_6_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;
                    break;
                case "E_ITEM_1_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;
                    break;
                case "E_ITEM_2_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;
                    break;
                case "E_ITEM_3_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;
                    break;
                case "E_ITEM_4_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;
                    break;
                case "E_ITEM_5_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;
                    break;
                case "E_ITEM_6_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;
                    break;
                case "E_ITEM_1_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;
                    break;
                case "E_ITEM_2_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;
                    break;
                case "E_ITEM_3_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;
                    break;
                case "E_ITEM_4_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;
                    break;
                case "E_ITEM_5_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;
                    break;
                case "E_ITEM_6_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;
                    break;
                // Slots 7 to 16 are listed after the grade 3 block for slots 1 to 6. Order within
                // a switch does not affect which case matches.
                case "E_ITEM_7":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_7;
                    break;
                case "E_ITEM_8":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_8;
                    break;
                case "E_ITEM_9":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_9;
                    break;
                case "E_ITEM_10":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_10;
                    break;
                case "E_ITEM_11":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11;
                    break;
                case "E_ITEM_12":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12;
                    break;
                case "E_ITEM_13":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13;
                    break;
                case "E_ITEM_14":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14;
                    break;
                case "E_ITEM_15":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15;
                    break;
                case "E_ITEM_16":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16;
                    break;
                // Graded holders for slots 11 to 16 follow the same slot-plus-grade naming as
                // slots 1 to 6.
                case "E_ITEM_11_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;
                    break;
                case "E_ITEM_12_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;
                    break;
                case "E_ITEM_13_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;
                    break;
                case "E_ITEM_14_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;
                    break;
                case "E_ITEM_15_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;
                    break;
                case "E_ITEM_16_GRADE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;
                    break;
                case "E_ITEM_11_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;
                    break;
                case "E_ITEM_12_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;
                    break;
                case "E_ITEM_13_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;
                    break;
                case "E_ITEM_14_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;
                    break;
                case "E_ITEM_15_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;
                    break;
                case "E_ITEM_16_GRADE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;
                    break;
                case "E_ITEM_11_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;
                    break;
                case "E_ITEM_12_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;
                    break;
                case "E_ITEM_13_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;
                    break;
                case "E_ITEM_14_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;
                    break;
                case "E_ITEM_15_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;
                    break;
                case "E_ITEM_16_GRADE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;
                    break;


                // Slots 17 to 30 exist only in plain form; no graded cases are listed for them.
                case "E_ITEM_17":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_17;
                    break;
                case "E_ITEM_18":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_18;
                    break;
                case "E_ITEM_19":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_19;
                    break;
                case "E_ITEM_20":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_20;
                    break;
                case "E_ITEM_21":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_21;
                    break;
                case "E_ITEM_22":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_22;
                    break;
                case "E_ITEM_23":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_23;
                    break;
                case "E_ITEM_24":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_24;
                    break;
                case "E_ITEM_25":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_25;
                    break;
                case "E_ITEM_26":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_26;
                    break;
                case "E_ITEM_27":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_27;
                    break;
                case "E_ITEM_28":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_28;
                    break;
                case "E_ITEM_29":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_29;
                    break;
                case "E_ITEM_30":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_30;
                    break;

                // Purchase holders for normal and rare items.
                case "E_BUY_NORMAL_ITEM":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;
                    break;
                case "E_BUY_RARE_ITEM":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;
                    break;

                // Accessory holders 1 to 18, followed by four holders tied to dungeon star levels
                // 3 to 6.
                case "E_ACCESSORY_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;
                    break;
                case "E_ACCESSORY_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;
                    break;
                case "E_ACCESSORY_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;
                    break;
                case "E_ACCESSORY_4":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;
                    break;
                case "E_ACCESSORY_5":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;
                    break;
                case "E_ACCESSORY_6":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;
                    break;
                case "E_ACCESSORY_7":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;
                    break;
                case "E_ACCESSORY_8":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;
                    break;
                case "E_ACCESSORY_9":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;
                    break;
                case "E_ACCESSORY_10":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;
                    break;
                case "E_ACCESSORY_11":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;
                    break;
                case "E_ACCESSORY_12":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;
                    break;
                case "E_ACCESSORY_13":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;
                    break;
                case "E_ACCESSORY_14":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;
                    break;
                case "E_ACCESSORY_15":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;
                    break;
                case "E_ACCESSORY_16":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;
                    break;
                case "E_ACCESSORY_17":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;
                    break;
                case "E_ACCESSORY_18":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;
                    break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;
                    break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;
                    break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;
                    break;
                case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;
                    break;

                // E_ATTENDANCE_EVENT_3EQUIP is the only equipment-side attendance case.
                case "E_ATTENDANCE_EVENT_3EQUIP":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;
                    break;

                // Five event item holder types, numbered 1 to 5.
                case "E_EVENT_ITEM_TYPE1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;
                    break;
                case "E_EVENT_ITEM_TYPE2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;
                    break;
                case "E_EVENT_ITEM_TYPE3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;
                    break;
                case "E_EVENT_ITEM_TYPE4":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;
                    break;
                case "E_EVENT_ITEM_TYPE5":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;
                    break;

                // The same text, E_FIRST_11MAP, is also a case in the heroHolder switch. Because
                // each switch reads its own field, a node can set both holders independently.
                case "E_FIRST_11MAP":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;
                    break;

                // Ball holders 1 to 6.
                case "E_BALL_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_1;
                    break;
                case "E_BALL_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_2;
                    break;
                case "E_BALL_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_3;
                    break;
                case "E_BALL_4":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_4;
                    break;
                case "E_BALL_5":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_5;
                    break;
                case "E_BALL_6":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_6;
                    break;

                // Rare armour holders 1 to 6, matched as E_ARM_RARE_n.
                case "E_ARM_RARE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;
                    break;
                case "E_ARM_RARE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;
                    break;
                case "E_ARM_RARE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;
                    break;
                case "E_ARM_RARE_4":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;
                    break;
                case "E_ARM_RARE_5":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;
                    break;
                case "E_ARM_RARE_6":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;
                    break;

                // Rare weapon holders 1 to 6, matched as E_WEP_RARE_n.
                case "E_WEP_RARE_1":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;
                    break;
                case "E_WEP_RARE_2":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;
                    break;
                case "E_WEP_RARE_3":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;
                    break;
                case "E_WEP_RARE_4":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;
                    break;
                case "E_WEP_RARE_5":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;
                    break;
                case "E_WEP_RARE_6":
                    namedResource.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;
                    break;


                // As with resType, empty text passes silently and unknown text is logged.
                // ItemHolder is then left unassigned and the entry is still stored.
                default:
                    if (GetNodeFieldValue(node, "itemHolder", string.Empty).Length > 0)
                        ExceptionLog.LogString("NamedResource invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "itemHolder", string.Empty) + Environment.NewLine);
                    break;

            }//end switch



            string strHeroHolder = GetNodeFieldValue(node, "heroHolder", string.Empty);
            // Maps heroHolder text onto E_DROPBOX_HEROHOLDER in the same upper-cased way. For
            // example, "e_merge_to_star4" selects E_MERGE_TO_STAR4.
            switch (strHeroHolder.ToUpper())
            {
                // HERO_NONE and the three E_BUY_ cases are the purchase-related hero holders.
                case "HERO_NONE":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.HERO_NONE;
                    break;
                case "E_BUY_AFFIRMATIVE":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
                    break;
                case "E_BUY_NORMAL_HERO":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;
                    break;
                case "E_BUY_RARE_HERO":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;
                    break;
                // Merge targets cover stars 2 to 6, while the spirit cases below cover stars 3 to
                // 6 only.
                case "E_MERGE_TO_STAR2":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;
                    break;
                case "E_MERGE_TO_STAR3":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;
                    break;
                case "E_MERGE_TO_STAR4":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;
                    break;
                case "E_MERGE_TO_STAR5":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;
                    break;
                case "E_MERGE_TO_STAR6":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;
                    break;
                case "E_SPIRIT_STAR3":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;
                    break;
                case "E_SPIRIT_STAR4":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;
                    break;

                case "E_SPIRIT_STAR5":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;
                    break;

                case "E_SPIRIT_STAR6":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;
                    break;


                // Numbered hero holders here start at 13 and run to 20. No lower numbers are
                // matched by this switch.
                case "E_HERO_13":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_13;
                    break;
                case "E_HERO_14":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_14;
                    break;
                case "E_HERO_15":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_15;
                    break;
                case "E_HERO_16":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_16;
                    break;
                case "E_HERO_17":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_17;
                    break;
                case "E_HERO_18":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_18;
                    break;
                case "E_HERO_19":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_19;
                    break;
                case "E_HERO_20":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_20;
                    break;

                // Two attendance event hero holders, for 3 and 4 heroes.
                case "E_ATTENDANCE_EVENT_3HERO":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;
                    break;

                case "E_ATTENDANCE_EVENT_4HERO":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;
                    break;

                // The lucky hero gacha holder is listed apart from the event hero types 1 to 5
                // that follow.
                case "E_LUCKYHEROGACHA_GOOD":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;
                    break;

                case "E_EVENT_HERO_TYPE1":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;
                    break;

                case "E_EVENT_HERO_TYPE2":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;
                    break;

                case "E_EVENT_HERO_TYPE3":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;
                    break;

                case "E_EVENT_HERO_TYPE4":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;
                    break;

                case "E_EVENT_HERO_TYPE5":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;
                    break;


                // Shares its text with the itemHolder case of the same name but sets the hero
                // enum.
                case "E_FIRST_11MAP":
                    namedResource.HeroHolder = E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
                    break;


                // An empty heroHolder is silent and unknown text is logged. Either way HeroHolder
                // is left unassigned here.
                default:
                    if (GetNodeFieldValue(node, "heroHolder", string.Empty).Length > 0)
                        ExceptionLog.LogString("NamedResource invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "heroHolder", string.Empty) + Environment.NewLine);
                    break;
            }//end switch

            // Desc is copied as written, with an empty string when the field is missing.
            namedResource.Desc = GetNodeFieldValue(node, "desc", string.Empty);


            // The table's value type is a list, which lets several nodes that share a name be
            // grouped under one key. GetNamedResource returns that group.
            ExtensionHelper.AddList(mNamedResourceDictionary, namedResource.Name, namedResource);





        }
        catch (Exception e)
        {
            // The exception is logged and not rethrown. A node that fails part-way adds nothing,
            // and the caller continues with the next node.
            ExceptionLog.Log(e);
        }
    }
    /// <summary>
    /// Returns every entry parsed under this name. A found list is the one held by the table, so
    /// changes a caller makes to it change the table too.
    /// </summary>
    public List<NamedResource> GetNamedResource(string name)
    {
        List<NamedResource> list = null;
        // Dictionary.TryGetValue throws on a null key, so name must not be null.
        if (mNamedResourceDictionary.TryGetValue(name, out list))
            return list;

        // An unknown name yields a new empty list instead of null, so callers can loop over the
        // result without checking. Items added to that list are not stored anywhere.
        return new List<NamedResource>();
    }
    /// <summary>
    /// Hands out the live table, not a copy. Any change through it affects later GetNamedResource
    /// calls.
    /// </summary>
    public Dictionary<string, List<NamedResource>> GetNamedResourceDictionary()
    {
        return mNamedResourceDictionary;
    }



    #endregion

    #region UserExpRank
    /// <summary>
    /// Handles one UserExpRank element and stores it in mUserExpRankDictionary keyed by its numeric
    /// rank.
    /// </summary>
    public void ParseUserExpRank(XmlNode node)
    {
        // Any other element, or a null node, is ignored so the caller can pass every child node
        // through.
        if (node == null || node.Name != "UserExpRank")
            return;

        // As in ParseNamedResource, a failure on this node is logged by the catch and does not
        // stop the caller.
        try
        {

            string strTemp = GetNodeFieldValue(node, "userRank", string.Empty);

            // The literal's length is always nonzero, so a node is skipped exactly when its
            // userRank text is empty. Without a rank it has no key.
            if ("userRank".Length > 0 && strTemp.Length < 1)
                return;


            UserExpRank rank = new UserExpRank();

            // The rank is converted from text with 0 as the second argument, and the parsed
            // number, not the text, is the key checked and stored below.
            rank.UserRank = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "userRank", string.Empty), 0);
            // Both experience bounds are converted as 64-bit values, with 0 as the second
            // argument.
            rank.ExpBegin = ExtensionHelper.ToInt64(GetNodeFieldValue(node, "expBegin", string.Empty), 0);
            rank.ExpEnd = ExtensionHelper.ToInt64(GetNodeFieldValue(node, "expEnd", string.Empty), 0);

            // The duplicate test runs before the store, so it only sees ranks from earlier nodes.
            // For example, a second node with userRank 5 logs both lines below while the first
            // node's entry is already in the table.
            if (mUserExpRankDictionary.ContainsKey(rank.UserRank) == true)
            {
                ExceptionLog.LogString("[UserExpRank] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("userRank has duplicated key:" + rank.UserRank + Environment.NewLine + Environment.NewLine);

            }

            // The store runs whether or not the duplicate check fired. Logging does not prevent
            // this call.
            ExtensionHelper.AddVal(mUserExpRankDictionary, rank.UserRank, rank, null);


        }
        catch (Exception e)
        {
            // Logged and swallowed; a failing node leaves the table as it was before this call.
            ExceptionLog.Log(e);
        }
    }
    /// <summary>
    /// Returns null when the rank was never parsed. Callers that cannot handle null should use
    /// GetUserExpRankOrNotNull.
    /// </summary>
    public UserExpRank GetUserExpRank(int userRank)
    {
        UserExpRank rank = null;
        // The return value of TryGetValue is ignored because a miss already leaves rank null.
        mUserExpRankDictionary.TryGetValue(userRank, out rank);
        return rank;
    }
    /// <summary>
    /// Never returns null. A missing rank produces a new UserExpRank with the type's default field
    /// values.
    /// </summary>
    public UserExpRank GetUserExpRankOrNotNull(int userRank)
    {
        // The fallback object is not added to the table, so each miss creates a separate instance,
        // and changes to it are not seen by later lookups.
        return GetUserExpRank(userRank) ?? new UserExpRank();
    }
    /// <summary>
    /// Returns the live rank table, not a copy. Changes through it are visible to GetUserExpRank.
    /// </summary>
    public Dictionary<int, UserExpRank> GetUserExpRankDictionary()
    {
        return mUserExpRankDictionary;
    }







    #endregion

}
