/*
 * Loads several configuration tables from XML rows into the dictionaries of the shared DataSheet
 * instance, and gives keyed lookups over them. Each Parse method takes one XmlNode, returns early
 * unless the element name matches its table, and skips rows whose key field is empty. It maps enum
 * text case-insensitively, copies the remaining fields, logs a duplicate key, and then hands the
 * row to AddVal. ParseStrSheet_WorldMapDifficulty only accepts keys already present from
 * ParseWorldMapDifficulty, so those rows must be parsed first. Each lookup returns null on a miss,
 * and each OrNotNull variant returns a fresh default object instead.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{
    /// <summary>
    /// Returns the stored reward for this rank, or null when no row has that rank, because
    /// TryGetValue leaves the out value at its default on a miss.
    /// </summary>
    public RankUpReward GetRankUpReward(int userRank)
    {
        RankUpReward returnData = null;
        mRankUpRewardDictionary.TryGetValue(userRank, out returnData);
        return returnData;
    }
    /// <summary>
    /// Never returns null, but on a miss the new RankUpReward is not added to the dictionary, so
    /// changes made to it are not kept by the sheet.
    /// </summary>
    public RankUpReward GetRankUpRewardOrNotNull(int userRank)
    {
        return GetRankUpReward(userRank) ?? new RankUpReward();
    }
    /// <summary>
    /// Hands out the live dictionary rather than a copy, so anything a caller adds or removes
    /// changes what every later lookup sees.
    /// </summary>
    public Dictionary<int, RankUpReward> GetRankUpRewardDictionary()
    {
        return mRankUpRewardDictionary;
    }

    /// <summary>
    /// Turns one RewardSpriteData row into an entry keyed by its reward type. Nodes with another
    /// element name are ignored, so a caller can offer every node of a document to each parser.
    /// </summary>
    public void ParseRewardSpriteData(XmlNode node)
    {
        if (node == null || node.Name != "RewardSpriteData")
        {
            return;
        }
        try
        {
            string nodeFieldValue;
            // The key text is read once here only to decide whether to go on. The switch and the
            // log lines below read the same field again through GetNodeFieldValue.
            nodeFieldValue = GetNodeFieldValue(node, "rewardType", string.Empty);
            // The literal's length is always positive, so this test comes down to skipping the row
            // when rewardType is missing or empty. Such a row is dropped without any log entry.
            if ("rewardType".Length > 0 && nodeFieldValue.Length < 1)
            {
                return;
            }
            RewardSpriteData onceData = new RewardSpriteData();
            // ToUpper makes the match ignore case, so "ers_item" in the sheet selects ERS_ITEM.
            // Each case must spell an E_REWARDTYPE_SPRITE member exactly in upper case.
            switch (GetNodeFieldValue(node, "rewardType", string.Empty).ToUpper())
            {
                case "ERS_NONE":
                    onceData.RewardType = E_REWARDTYPE_SPRITE.ERS_NONE;
                    break;
                case "ERS_ITEM":
                    onceData.RewardType = E_REWARDTYPE_SPRITE.ERS_ITEM;
                    break;
                case "ERS_HERO":
                    onceData.RewardType = E_REWARDTYPE_SPRITE.ERS_HERO;
                    break;
                case "ERS_ITEM_HOLDER":
                    onceData.RewardType = E_REWARDTYPE_SPRITE.ERS_ITEM_HOLDER;
                    break;
                case "ERS_HERO_HOLDER":
                    onceData.RewardType = E_REWARDTYPE_SPRITE.ERS_HERO_HOLDER;
                    break;
                case "ERS_GIFT":
                    onceData.RewardType = E_REWARDTYPE_SPRITE.ERS_GIFT;
                    break;
                case "ERS_RANK_UP_EXP":
                    onceData.RewardType = E_REWARDTYPE_SPRITE.ERS_RANK_UP_EXP;
                    break;
                case "ERS_STORY":
                    onceData.RewardType = E_REWARDTYPE_SPRITE.ERS_STORY;
                    break;
                // An unrecognised name is logged but parsing continues, so RewardType keeps
                // whatever value the new object was built with, and the row is stored under that
                // key. Because empty keys were rejected above, the length test here always passes
                // for this field.
                default:
                    if (GetNodeFieldValue(node, "rewardType", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("RewardSpriteData invalid colType: E_REWARDTYPE_SPRITE : " + GetNodeFieldValue(node, "rewardType", string.Empty) + Environment.NewLine);
                    }
                    break;
            }
            // The three sprite names are copied as text with an empty-string fallback. Nothing
            // checks that a named sprite exists.
            onceData.SmallRewardSpriteName = GetNodeFieldValue(node, "smallRewardSpriteName", string.Empty);
            onceData.MediumRewardSpriteName = GetNodeFieldValue(node, "mediumRewardSpriteName", string.Empty);
            onceData.LargeRewardSpriteName = GetNodeFieldValue(node, "largeRewardSpriteName", string.Empty);
            // A repeated key is reported but not rejected. The row still reaches AddVal below,
            // which decides what happens to the earlier entry.
            if (mRewardSpriteDataDictionary.ContainsKey(onceData.RewardType))
            {
                ExceptionLog.LogString("[RewardSpriteData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("rewardType has duplicated key:" + onceData.RewardType + Environment.NewLine + Environment.NewLine);
            }
            mRewardSpriteDataDictionary.AddVal(onceData.RewardType, onceData);
        }
        catch (Exception e)
        {
            // Any exception from reading this row is logged and swallowed, so loading continues
            // with the next node. If the exception came before AddVal, this row is not stored.
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// Returns null when no RewardSpriteData row was parsed for this type. That includes a type
    /// whose row was skipped because its key text was empty.
    /// </summary>
    public RewardSpriteData GetRewardSpriteData(E_REWARDTYPE_SPRITE rewardType)
    {
        RewardSpriteData returnData = null;
        mRewardSpriteDataDictionary.TryGetValue(rewardType, out returnData);
        return returnData;
    }
    /// <summary>
    /// The default RewardSpriteData built on a miss is not stored. Each miss yields a separate
    /// object whose sprite names are whatever the constructor sets.
    /// </summary>
    public RewardSpriteData GetRewardSpriteDataOrNotNull(E_REWARDTYPE_SPRITE rewardType)
    {
        return GetRewardSpriteData(rewardType) ?? new RewardSpriteData();
    }
    /// <summary>
    /// Returns the same dictionary the parser fills, so a caller enumerating it while rows are
    /// still being parsed would see a changing collection.
    /// </summary>
    public Dictionary<E_REWARDTYPE_SPRITE, RewardSpriteData> GetRewardSpriteDataDictionary()
    {
        return mRewardSpriteDataDictionary;
    }

    /// <summary>
    /// Builds one PaymentSpriteData entry per payment type from a PaymentSpriteData row. It follows
    /// the same skip, map, duplicate-log and AddVal sequence as the reward sprite parser.
    /// </summary>
    public void ParsePaymentSpriteData(XmlNode node)
    {
        if (node == null || node.Name != "PaymentSpriteData")
        {
            return;
        }
        try
        {
            string nodeFieldValue;
            nodeFieldValue = GetNodeFieldValue(node, "paymentType", string.Empty);
            // A row with no paymentType text is dropped silently, before any object is created.
            if ("paymentType".Length > 0 && nodeFieldValue.Length < 1)
            {
                return;
            }
            PaymentSpriteData onceData = new PaymentSpriteData();
            // Only the ten E_PAYMENT names listed below are recognised. Adding a payment kind to
            // the enum also needs a case here, or rows naming it fall to the default branch.
            switch (GetNodeFieldValue(node, "paymentType", string.Empty).ToUpper())
            {
                case "PAYMENT_NONE":
                    onceData.PaymentType = E_PAYMENT.PAYMENT_NONE;
                    break;
                case "PAYMENT_REAL_MONEY":
                    onceData.PaymentType = E_PAYMENT.PAYMENT_REAL_MONEY;
                    break;
                case "PAYMENT_GEM":
                    onceData.PaymentType = E_PAYMENT.PAYMENT_GEM;
                    break;
                case "PAYMENT_GAME_MONEY":
                    onceData.PaymentType = E_PAYMENT.PAYMENT_GAME_MONEY;
                    break;
                case "PAYMENT_SPIRIT":
                    onceData.PaymentType = E_PAYMENT.PAYMENT_SPIRIT;
                    break;
                case "PAYMENT_STAR_PARTICLE":
                    onceData.PaymentType = E_PAYMENT.PAYMENT_STAR_PARTICLE;
                    break;
                case "PAYMENT_EQUIP_SLOT_1_MATERIAL":
                    onceData.PaymentType = E_PAYMENT.PAYMENT_EQUIP_SLOT_1_MATERIAL;
                    break;
                case "PAYMENT_EQUIP_SLOT_2_MATERIAL":
                    onceData.PaymentType = E_PAYMENT.PAYMENT_EQUIP_SLOT_2_MATERIAL;
                    break;
                case "PAYMENT_EQUIP_SLOT_3_MATERIAL":
                    onceData.PaymentType = E_PAYMENT.PAYMENT_EQUIP_SLOT_3_MATERIAL;
                    break;
                case "PAYMENT_EQUIP_SLOT_4_MATERIAL":
                    onceData.PaymentType = E_PAYMENT.PAYMENT_EQUIP_SLOT_4_MATERIAL;
                    break;
                // An unknown payment name is logged, and the row is then still stored under the
                // PaymentType value the new object already holds.
                default:
                    if (GetNodeFieldValue(node, "paymentType", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("PaymentSpriteData invalid colType: E_PAYMENT : " + GetNodeFieldValue(node, "paymentType", string.Empty) + Environment.NewLine);
                    }
                    break;
            }
            // Two icon names are kept per payment type, one for the shop and one for the popup,
            // each defaulting to an empty string when the column is absent.
            onceData.PaymentIconSpriteNameInShop = GetNodeFieldValue(node, "paymentIconSpriteNameInShop", string.Empty);
            onceData.PaymentIconSpriteNameInPopup = GetNodeFieldValue(node, "paymentIconSpriteNameInPopup", string.Empty);
            // The duplicate test runs after the enum mapping, so two different misspelled names
            // that both fall to the default branch also collide here.
            if (mPaymentSpriteDataDictionary.ContainsKey(onceData.PaymentType))
            {
                ExceptionLog.LogString("[PaymentSpriteData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("paymentType has duplicated key:" + onceData.PaymentType + Environment.NewLine + Environment.NewLine);
            }
            mPaymentSpriteDataDictionary.AddVal(onceData.PaymentType, onceData);
        }
        catch (Exception e)
        {
            // The exception is logged with no row identification beyond what ExceptionLog records.
            // The remaining rows still load.
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// Lookup by payment type. It returns null when no row for that type was accepted.
    /// </summary>
    public PaymentSpriteData GetPaymentSpriteData(E_PAYMENT paymentType)
    {
        PaymentSpriteData returnData = null;
        mPaymentSpriteDataDictionary.TryGetValue(paymentType, out returnData);
        return returnData;
    }
    /// <summary>
    /// Callers that cannot handle null get a new PaymentSpriteData, which is never inserted into
    /// the dictionary.
    /// </summary>
    public PaymentSpriteData GetPaymentSpriteDataOrNotNull(E_PAYMENT paymentType)
    {
        return GetPaymentSpriteData(paymentType) ?? new PaymentSpriteData();
    }
    /// <summary>
    /// The returned dictionary is the one owned by the sheet, not a snapshot.
    /// </summary>
    public Dictionary<E_PAYMENT, PaymentSpriteData> GetPaymentSpriteDataDictionary()
    {
        return mPaymentSpriteDataDictionary;
    }

    /// <summary>
    /// Reads a FirstClearDungeon row keyed by its integer map id, holding up to three drop box ids
    /// for that map.
    /// </summary>
    public void ParseFirstClearDungeon(XmlNode node)
    {
        if (node == null || node.Name != "FirstClearDungeon")
        {
            return;
        }
        try
        {
            string nodeFieldValue;
            // The empty-key check is done on the raw text. A non-empty but non-numeric mapId
            // passes it and is converted below with 0 as the fallback.
            nodeFieldValue = GetNodeFieldValue(node, "mapId", string.Empty);
            if ("mapId".Length > 0 && nodeFieldValue.Length < 1)
            {
                return;
            }
            FirstClearDungeon onceData = new FirstClearDungeon();
            // Converted with 0 passed as the fallback. For example, a mapId of "abc" passes the
            // empty check, and if the conversion gives up it becomes 0, so the row is stored under
            // map 0.
            onceData.MapId = GetNodeFieldValue(node, "mapId", string.Empty).ToInt32(0);
            // Each of the three drop box columns is optional in the same way, with a missing or
            // unparsable value given 0 as its fallback.
            onceData.RewardDropBoxId1 = GetNodeFieldValue(node, "rewardDropBoxId1", string.Empty).ToInt32(0);
            onceData.RewardDropBoxId2 = GetNodeFieldValue(node, "rewardDropBoxId2", string.Empty).ToInt32(0);
            onceData.RewardDropBoxId3 = GetNodeFieldValue(node, "rewardDropBoxId3", string.Empty).ToInt32(0);
            // Map id keys are compared after conversion, so "7" and "007" would both land on key 7
            // if the conversion treats them alike, and that would be logged as a duplicate.
            if (mFirstClearDungeonDictionary.ContainsKey(onceData.MapId))
            {
                ExceptionLog.LogString("[FirstClearDungeon] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("mapId has duplicated key:" + onceData.MapId + Environment.NewLine + Environment.NewLine);
            }
            // Stored by map id. GetFirstClearDungeon below reads from this same dictionary.
            mFirstClearDungeonDictionary.AddVal(onceData.MapId, onceData);
        }
        catch (Exception e)
        {
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// Returns null for a map with no first-clear row. Callers must tell that apart from a row
    /// whose drop box ids are all 0.
    /// </summary>
    public FirstClearDungeon GetFirstClearDungeon(int mapId)
    {
        FirstClearDungeon returnData = null;
        mFirstClearDungeonDictionary.TryGetValue(mapId, out returnData);
        return returnData;
    }
    /// <summary>
    /// A miss returns a new FirstClearDungeon holding the class's default drop box ids, and it is
    /// not cached.
    /// </summary>
    public FirstClearDungeon GetFirstClearDungeonOrNotNull(int mapId)
    {
        return GetFirstClearDungeon(mapId) ?? new FirstClearDungeon();
    }
    /// <summary>
    /// Live dictionary keyed by map id. Changes made by a caller affect every later lookup.
    /// </summary>
    public Dictionary<int, FirstClearDungeon> GetFirstClearDungeonDictionary()
    {
        return mFirstClearDungeonDictionary;
    }

    /// <summary>
    /// Reads an ImageGuideData row keyed by guide type, together with a prefab path and two further
    /// enum fields: a link type and a UI name.
    /// </summary>
    public void ParseImageGuideData(XmlNode node)
    {
        if (node == null || node.Name != "ImageGuideData")
        {
            return;
        }
        try
        {
            string nodeFieldValue;
            // Only imageGuideType is required. imageGuideLinkType and checkEnableUI may be empty
            // without the row being skipped.
            nodeFieldValue = GetNodeFieldValue(node, "imageGuideType", string.Empty);
            if ("imageGuideType".Length > 0 && nodeFieldValue.Length < 1)
            {
                return;
            }
            ImageGuideData onceData = new ImageGuideData();
            // The guide type names are matched after ToUpper, so their spelling in the sheet,
            // including "SPWAN" and "EXPORATION", must match these case labels exactly apart from
            // case.
            switch (GetNodeFieldValue(node, "imageGuideType", string.Empty).ToUpper())
            {
                case "EIT_NONE":
                    onceData.ImageGuideType = E_IMAGEGUIDE_TYPE.EIT_NONE;
                    break;
                case "EIT_HERO_EVOLVE":
                    onceData.ImageGuideType = E_IMAGEGUIDE_TYPE.EIT_HERO_EVOLVE;
                    break;
                case "EIT_FRIEND":
                    onceData.ImageGuideType = E_IMAGEGUIDE_TYPE.EIT_FRIEND;
                    break;
                case "EIT_HERO_LEVELUP":
                    onceData.ImageGuideType = E_IMAGEGUIDE_TYPE.EIT_HERO_LEVELUP;
                    break;
                case "EIT_HERO_MERGE":
                    onceData.ImageGuideType = E_IMAGEGUIDE_TYPE.EIT_HERO_MERGE;
                    break;
                case "EIT_HERO_ENCHANT":
                    onceData.ImageGuideType = E_IMAGEGUIDE_TYPE.EIT_HERO_ENCHANT;
                    break;
                case "EIT_SPWAN_HERO_SHOP":
                    onceData.ImageGuideType = E_IMAGEGUIDE_TYPE.EIT_SPWAN_HERO_SHOP;
                    break;
                case "EIT_GO_EXPORATION":
                    onceData.ImageGuideType = E_IMAGEGUIDE_TYPE.EIT_GO_EXPORATION;
                    break;
                case "EIT_ITEM_EQUIP":
                    onceData.ImageGuideType = E_IMAGEGUIDE_TYPE.EIT_ITEM_EQUIP;
                    break;
                default:
                    if (GetNodeFieldValue(node, "imageGuideType", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("ImageGuideData invalid colType: E_IMAGEGUIDE_TYPE : " + GetNodeFieldValue(node, "imageGuideType", string.Empty) + Environment.NewLine);
                    }
                    break;
            }
            // The prefab path is copied as text. An empty path is stored as it is.
            onceData.ShowPrefabPath = GetNodeFieldValue(node, "showPrefabPath", string.Empty);
            // Unlike the key, the link type is not checked for emptiness beforehand. An empty
            // value takes the default branch below without logging.
            switch (GetNodeFieldValue(node, "imageGuideLinkType", string.Empty).ToUpper())
            {
                case "EILT_NONE":
                    onceData.ImageGuideLinkType = E_IMAGEGUIDE_LINK_TYPE.EILT_NONE;
                    break;
                case "EILT_GO_PARTYDECK":
                    onceData.ImageGuideLinkType = E_IMAGEGUIDE_LINK_TYPE.EILT_GO_PARTYDECK;
                    break;
                case "EILT_GO_SHOP_SPWANTAB":
                    onceData.ImageGuideLinkType = E_IMAGEGUIDE_LINK_TYPE.EILT_GO_SHOP_SPWANTAB;
                    break;
                case "EILT_GO_FRIEND":
                    onceData.ImageGuideLinkType = E_IMAGEGUIDE_LINK_TYPE.EILT_GO_FRIEND;
                    break;
                case "EILT_GO_KNIGHT":
                    onceData.ImageGuideLinkType = E_IMAGEGUIDE_LINK_TYPE.EILT_GO_KNIGHT;
                    break;
                case "EILT_GO_ITEM_INVENTORY":
                    onceData.ImageGuideLinkType = E_IMAGEGUIDE_LINK_TYPE.EILT_GO_ITEM_INVENTORY;
                    break;
                // The length test separates two cases: a missing link type is silent and keeps the
                // constructor's value, while a misspelled one is logged and also keeps that value.
                default:
                    if (GetNodeFieldValue(node, "imageGuideLinkType", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("ImageGuideData invalid colType: E_IMAGEGUIDE_LINK_TYPE : " + GetNodeFieldValue(node, "imageGuideLinkType", string.Empty) + Environment.NewLine);
                    }
                    break;
            }
            // checkEnableUI is mapped the same way. Only the thirteen E_UI_NAME members listed
            // here are recognised, so any other member of that enum cannot be set from the sheet.
            switch (GetNodeFieldValue(node, "checkEnableUI", string.Empty).ToUpper())
            {
                case "E_BUTTON_NONE":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_NONE;
                    break;
                case "E_BUTTON_LOBBY_PARTYDECK":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_PARTYDECK;
                    break;
                case "E_BUTTON_LOBBY_SHOP":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_SHOP;
                    break;
                case "E_BUTTON_LOBBY_ACHIEVEMENT":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_ACHIEVEMENT;
                    break;
                case "E_BUTTON_LOBBY_CHARACTERBOOK":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_CHARACTERBOOK;
                    break;
                case "E_BUTTON_LOBBY_KNIGHT":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_KNIGHT;
                    break;
                case "E_BUTTON_LOBBY_FRIEND":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_FRIEND;
                    break;
                case "E_BUTTON_LOBBY_MESSAGE":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_MESSAGE;
                    break;
                case "E_BUTTON_LOBBY_ENTERMAP":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_ENTERMAP;
                    break;
                case "E_BUTTON_LOBBY_INSTANCEDUNGEON":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_INSTANCEDUNGEON;
                    break;
                case "E_BUTTON_LOBBY_GUIDE":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_GUIDE;
                    break;
                case "E_BUTTON_LOBBY_INVENTORY":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_INVENTORY;
                    break;
                case "E_BUTTON_LOBBY_DAILY_SHOP":
                    onceData.CheckEnableUI = E_UI_NAME.E_BUTTON_LOBBY_DAILY_SHOP;
                    break;
                // An empty checkEnableUI passes silently, and unknown text is logged. In both
                // cases CheckEnableUI keeps its initial value and the row is still stored.
                default:
                    if (GetNodeFieldValue(node, "checkEnableUI", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("ImageGuideData invalid colType: E_UI_NAME : " + GetNodeFieldValue(node, "checkEnableUI", string.Empty) + Environment.NewLine);
                    }
                    break;
            }
            // Only the guide type is the key. Two rows with the same type but different link or UI
            // values are reported as duplicates.
            if (mImageGuideDataDictionary.ContainsKey(onceData.ImageGuideType))
            {
                ExceptionLog.LogString("[ImageGuideData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("imageGuideType has duplicated key:" + onceData.ImageGuideType + Environment.NewLine + Environment.NewLine);
            }
            mImageGuideDataDictionary.AddVal(onceData.ImageGuideType, onceData);
        }
        catch (Exception e)
        {
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// Returns null when no guide row exists for this type.
    /// </summary>
    public ImageGuideData GetImageGuideData(E_IMAGEGUIDE_TYPE imageGuideType)
    {
        ImageGuideData returnData = null;
        mImageGuideDataDictionary.TryGetValue(imageGuideType, out returnData);
        return returnData;
    }
    /// <summary>
    /// Gives a fresh ImageGuideData on a miss. Its ShowPrefabPath and enum fields are whatever the
    /// constructor sets, not values from the sheet.
    /// </summary>
    public ImageGuideData GetImageGuideDataOrNotNull(E_IMAGEGUIDE_TYPE imageGuideType)
    {
        return GetImageGuideData(imageGuideType) ?? new ImageGuideData();
    }
    /// <summary>
    /// Exposes the sheet's own dictionary keyed by guide type.
    /// </summary>
    public Dictionary<E_IMAGEGUIDE_TYPE, ImageGuideData> GetImageGuideDataDictionary()
    {
        return mImageGuideDataDictionary;
    }

    /// <summary>
    /// Reads a WorldMapDifficulty row keyed by difficulty and chapter, with a display text and two
    /// map ids. Its entries must exist before ParseStrSheet_WorldMapDifficulty runs.
    /// </summary>
    public void ParseWorldMapDifficulty(XmlNode node)
    {
        if (node == null || node.Name != "WorldMapDifficulty")
        {
            return;
        }
        try
        {
            string nodeFieldValue;
            nodeFieldValue = GetNodeFieldValue(node, "worldMapDifficultyType", string.Empty);
            if ("worldMapDifficultyType".Length > 0 && nodeFieldValue.Length < 1)
            {
                return;
            }
            WorldMapDifficulty onceData = new WorldMapDifficulty();
            // Ten difficulty names are recognised: none, plus normal, medium and hard for chapters
            // 1 to 3. An unlisted chapter falls to the default branch.
            switch (GetNodeFieldValue(node, "worldMapDifficultyType", string.Empty).ToUpper())
            {
                case "EWD_NONE":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_NONE;
                    break;
                case "EWD_NORMAL_1_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_NORMAL_1_CHAPTER;
                    break;
                case "EWD_NORMAL_2_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_NORMAL_2_CHAPTER;
                    break;
                case "EWD_NORMAL_3_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_NORMAL_3_CHAPTER;
                    break;
                case "EWD_MEDIUM_1_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_MEDIUM_1_CHAPTER;
                    break;
                case "EWD_MEDIUM_2_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_MEDIUM_2_CHAPTER;
                    break;
                case "EWD_MEDIUM_3_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_MEDIUM_3_CHAPTER;
                    break;
                case "EWD_HARD_1_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_HARD_1_CHAPTER;
                    break;
                case "EWD_HARD_2_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_HARD_2_CHAPTER;
                    break;
                case "EWD_HARD_3_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_HARD_3_CHAPTER;
                    break;
                default:
                    if (GetNodeFieldValue(node, "worldMapDifficultyType", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("WorldMapDifficulty invalid colType: E_WORLDMAP_DIFFICULTY : " + GetNodeFieldValue(node, "worldMapDifficultyType", string.Empty) + Environment.NewLine);
                    }
                    break;
            }
            // DifficultyDisp set here can later be replaced by ParseStrSheet_WorldMapDifficulty
            // for the same key.
            onceData.DifficultyDisp = GetNodeFieldValue(node, "difficultyDisp", string.Empty);
            // Both map ids use 0 as the conversion fallback, so a blank column reads as map 0
            // rather than as absent.
            onceData.OpenDifficultyClearedMapId = GetNodeFieldValue(node, "openDifficultyClearedMapId", string.Empty).ToInt32(0);
            onceData.StartDifficultyMapId = GetNodeFieldValue(node, "startDifficultyMapId", string.Empty).ToInt32(0);
            // Duplicate keys are logged and the row still goes to AddVal.
            // ParseStrSheet_WorldMapDifficulty then works with whichever entry the dictionary
            // holds.
            if (mWorldMapDifficultyDictionary.ContainsKey(onceData.WorldMapDifficultyType))
            {
                ExceptionLog.LogString("[WorldMapDifficulty] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("worldMapDifficultyType has duplicated key:" + onceData.WorldMapDifficultyType + Environment.NewLine + Environment.NewLine);
            }
            mWorldMapDifficultyDictionary.AddVal(onceData.WorldMapDifficultyType, onceData);
        }
        catch (Exception e)
        {
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// Returns null when no row for this difficulty has been stored.
    /// </summary>
    public WorldMapDifficulty GetWorldMapDifficulty(E_WORLDMAP_DIFFICULTY worldMapDifficultyType)
    {
        WorldMapDifficulty returnData = null;
        mWorldMapDifficultyDictionary.TryGetValue(worldMapDifficultyType, out returnData);
        return returnData;
    }
    /// <summary>
    /// On a miss the new WorldMapDifficulty is discarded after use. Writing to it does not create a
    /// dictionary entry.
    /// </summary>
    public WorldMapDifficulty GetWorldMapDifficultyOrNotNull(E_WORLDMAP_DIFFICULTY worldMapDifficultyType)
    {
        return GetWorldMapDifficulty(worldMapDifficultyType) ?? new WorldMapDifficulty();
    }
    /// <summary>
    /// Live dictionary. ParseStrSheet_WorldMapDifficulty both reads it and changes its stored
    /// values in place.
    /// </summary>
    public Dictionary<E_WORLDMAP_DIFFICULTY, WorldMapDifficulty> GetWorldMapDifficultyDictionary()
    {
        return mWorldMapDifficultyDictionary;
    }

    /// <summary>
    /// Applies a string-sheet row to an existing difficulty. It overwrites the stored
    /// WorldMapDifficulty's DifficultyDisp and also keeps its own copy keyed by the same
    /// difficulty.
    /// </summary>
    public void ParseStrSheet_WorldMapDifficulty(XmlNode node)
    {
        if (node == null || node.Name != "StrSheet_WorldMapDifficulty")
        {
            return;
        }
        try
        {
            string nodeFieldValue;
            // The same empty-key rule applies: a row without worldMapDifficultyType text is
            // dropped before any lookup.
            nodeFieldValue = GetNodeFieldValue(node, "worldMapDifficultyType", string.Empty);
            if ("worldMapDifficultyType".Length > 0 && nodeFieldValue.Length < 1)
            {
                return;
            }
            StrSheet_WorldMapDifficulty onceData = new StrSheet_WorldMapDifficulty();
            // This mapping repeats the one in ParseWorldMapDifficulty. A name added there must
            // also be added here, or its string rows fall to the default branch and are stored
            // under the wrong key.
            switch (GetNodeFieldValue(node, "worldMapDifficultyType", string.Empty).ToUpper())
            {
                case "EWD_NONE":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_NONE;
                    break;
                case "EWD_NORMAL_1_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_NORMAL_1_CHAPTER;
                    break;
                case "EWD_NORMAL_2_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_NORMAL_2_CHAPTER;
                    break;
                case "EWD_NORMAL_3_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_NORMAL_3_CHAPTER;
                    break;
                case "EWD_MEDIUM_1_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_MEDIUM_1_CHAPTER;
                    break;
                case "EWD_MEDIUM_2_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_MEDIUM_2_CHAPTER;
                    break;
                case "EWD_MEDIUM_3_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_MEDIUM_3_CHAPTER;
                    break;
                case "EWD_HARD_1_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_HARD_1_CHAPTER;
                    break;
                case "EWD_HARD_2_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_HARD_2_CHAPTER;
                    break;
                case "EWD_HARD_3_CHAPTER":
                    onceData.WorldMapDifficultyType = E_WORLDMAP_DIFFICULTY.EWD_HARD_3_CHAPTER;
                    break;
                default:
                    if (GetNodeFieldValue(node, "worldMapDifficultyType", string.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("StrSheet_WorldMapDifficulty invalid colType: E_WORLDMAP_DIFFICULTY : " + GetNodeFieldValue(node, "worldMapDifficultyType", string.Empty) + Environment.NewLine);
                    }
                    break;
            }
            // Only the display text is taken from this row. The map id columns belong to the main
            // difficulty table.
            onceData.DifficultyDisp = GetNodeFieldValue(node, "difficultyDisp", string.Empty);
            // The key must already be in the main difficulty dictionary. If
            // ParseWorldMapDifficulty has not run, every row is logged as an invalid key and
            // rejected.
            if (!mWorldMapDifficultyDictionary.ContainsKey(onceData.WorldMapDifficultyType))
            {
                ExceptionLog.LogString("[StrSheet_WorldMapDifficulty] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("worldMapDifficultyType has invalid key:" + onceData.WorldMapDifficultyType + Environment.NewLine + Environment.NewLine);
                // Returning inside the try leaves both dictionaries unchanged for this row, so the
                // string sheet never stores a difficulty the main sheet lacks.
                return;
            }
            // The check above guarantees a hit here, so this returns the stored object and not a
            // throwaway default, and the write below reaches the main table.
            WorldMapDifficulty outerData = GetWorldMapDifficultyOrNotNull(onceData.WorldMapDifficultyType);
            // The overwrite happens before the duplicate test. For example, two string rows for
            // EWD_HARD_1_CHAPTER, the first with text A and the second with B, leave B on the main
            // entry even though the second row is logged as a duplicate.
            outerData.DifficultyDisp = onceData.DifficultyDisp;
            // This tests the string sheet's own dictionary, separate from the main-table check
            // above.
            if (mStrSheet_WorldMapDifficultyDictionary.ContainsKey(onceData.WorldMapDifficultyType))
            {
                ExceptionLog.LogString("[StrSheet_WorldMapDifficulty] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("worldMapDifficultyType has duplicated key:" + onceData.WorldMapDifficultyType + Environment.NewLine + Environment.NewLine);
            }
            // The string-sheet entry is stored even though its text has already been copied into
            // the main entry. Callers can read the text from either table.
            mStrSheet_WorldMapDifficultyDictionary.AddVal(onceData.WorldMapDifficultyType, onceData);
        }
        catch (Exception e)
        {
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// Returns null when no string-sheet row was accepted for this difficulty, even if the main
    /// table has one.
    /// </summary>
    public StrSheet_WorldMapDifficulty GetStrSheet_WorldMapDifficulty(E_WORLDMAP_DIFFICULTY worldMapDifficultyType)
    {
        StrSheet_WorldMapDifficulty returnData = null;
        mStrSheet_WorldMapDifficultyDictionary.TryGetValue(worldMapDifficultyType, out returnData);
        return returnData;
    }
    /// <summary>
    /// A miss yields a new, unstored StrSheet_WorldMapDifficulty.
    /// </summary>
    public StrSheet_WorldMapDifficulty GetStrSheet_WorldMapDifficultyOrNotNull(E_WORLDMAP_DIFFICULTY worldMapDifficultyType)
    {
        return GetStrSheet_WorldMapDifficulty(worldMapDifficultyType) ?? new StrSheet_WorldMapDifficulty();
    }
    /// <summary>
    /// Returns the string sheet's own live dictionary, not the main difficulty table.
    /// </summary>
    public Dictionary<E_WORLDMAP_DIFFICULTY, StrSheet_WorldMapDifficulty> GetStrSheet_WorldMapDifficultyDictionary()
    {
        return mStrSheet_WorldMapDifficultyDictionary;
    }

    /// <summary>
    /// Reads one VIP level row, keyed by level, holding the start and end of its point range.
    /// </summary>
    public void ParseUserVipPointLevel(XmlNode node)
    {
        if (node == null || node.Name != "UserVipPointLevel")
        {
            return;
        }
        try
        {
            string nodeFieldValue;
            // A row without vipLevel text is skipped silently, and its point range is never read.
            nodeFieldValue = GetNodeFieldValue(node, "vipLevel", string.Empty);
            if ("vipLevel".Length > 0 && nodeFieldValue.Length < 1)
            {
                return;
            }
            UserVipPointLevel onceData = new UserVipPointLevel();
            // The level is converted with 0 as the fallback, so a non-numeric level text can end
            // up stored as level 0.
            onceData.VipLevel = GetNodeFieldValue(node, "vipLevel", string.Empty).ToInt32(0);
            // Point bounds are read as 64-bit values with 0L as the fallback. Begin and end are
            // read independently, and the range is stored exactly as given.
            onceData.VipPointBegin = GetNodeFieldValue(node, "vipPointBegin", string.Empty).ToInt64(0L);
            onceData.VipPointEnd = GetNodeFieldValue(node, "vipPointEnd", string.Empty).ToInt64(0L);
            // Duplicate levels are logged and then still handed to AddVal.
            if (mUserVipPointLevelDictionary.ContainsKey(onceData.VipLevel))
            {
                ExceptionLog.LogString("[UserVipPointLevel] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("vipLevel has duplicated key:" + onceData.VipLevel + Environment.NewLine + Environment.NewLine);
            }
            // Keyed by the converted level, which GetUserVipPointLevel uses for lookup.
            mUserVipPointLevelDictionary.AddVal(onceData.VipLevel, onceData);
        }
        catch (Exception e)
        {
            // A failure while reading a level row is logged and the next row is still processed.
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// Exact-key lookup by level number. It returns null when that level was not loaded, and it
    /// does not search the point ranges.
    /// </summary>
    public UserVipPointLevel GetUserVipPointLevel(int vipLevel)
    {
        UserVipPointLevel returnData = null;
        mUserVipPointLevelDictionary.TryGetValue(vipLevel, out returnData);
        return returnData;
    }
    /// <summary>
    /// On a miss it returns a new UserVipPointLevel with the constructor's bounds. It is not
    /// stored, so repeated misses give separate objects.
    /// </summary>
    public UserVipPointLevel GetUserVipPointLevelOrNotNull(int vipLevel)
    {
        return GetUserVipPointLevel(vipLevel) ?? new UserVipPointLevel();
    }
}
