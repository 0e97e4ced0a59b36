/*
 * Loads sheet rows, one XML node per call, into keyed dictionaries on the DataSheet singleton and
 * serves lookups from them. The tables cover shops, shop price steps, world boss settings, rewards
 * and turn skills, asset bundle entries and dummy friends. Each Parse method checks the element
 * name, skips rows whose key cell is empty, builds a record and stores it, either once per key
 * with duplicates logged or appended to a per-key list. The StrSheet parsers copy text onto
 * records that are already loaded, so Shop rows must be parsed before StrSheet_Shop rows, and
 * DummyFriend rows before StrSheet_DummyFriend rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{
    // Shop
    public Shop GetShop(int shopId){
        // TryGetValue sets outObj to null on a miss, so an unknown shopId returns null rather than
        // throwing.
        Shop outObj = null;
        mShopDictionary.TryGetValue(shopId, out outObj);
        return outObj;
    }
    public Shop GetShopOrNotNull(int shopId){
        // On a miss this returns a fresh Shop that is never added to mShopDictionary, so each miss
        // gives a new object and changes made to it are not kept.
        return GetShop(shopId) ?? new Shop();
    }
    public Dictionary<int, Shop> GetShopDictionary(){
        // Returns the live dictionary itself, so entries added or removed through it change what
        // GetShop and ParseStrSheet_Shop see.
        return mShopDictionary;
    }
    
    // StrSheet_Shop
    public void ParseStrSheet_Shop(XmlNode node)
    {
        // Nodes with any other element name are ignored without a log line, so passing the wrong
        // node type to this parser has no effect.
        if (node == null || node.Name != "StrSheet_Shop")
            return;
        
        try
        {
            // The raw key text is read here only to test whether it is empty; it is read again and
            // converted below.
            String shopId = GetNodeFieldValue(node, "shopId", String.Empty);
            // The literal's length is always positive, so the test reduces to whether the shopId
            // cell is empty; rows without one are skipped silently.
            if (("shopId".Length > 0) && (shopId.Length < 1))
                return;

            StrSheet_Shop item = new StrSheet_Shop();
            // The key text goes through ToInt32 with 0 as its argument, and that integer is used
            // for every lookup below.
            item.ShopId = GetNodeFieldValue(node, "shopId", String.Empty).ToInt32(0);
            item.ShopName = GetNodeFieldValue(node, "shopName", String.Empty);
            // Text rows only label shops that already exist, so mShopDictionary must already hold
            // this shopId. For an unknown id the row is logged and dropped before any field is
            // copied.
            if (!this.mShopDictionary.ContainsKey(item.ShopId))
            {
                ExceptionLog.LogString("[StrSheet_Shop] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(("shopId has invalid key:" + item.ShopId.ToString() + Environment.NewLine + Environment.NewLine));
                return;
            }
            // Writes straight into the shared Shop record, so GetShop(shopId).ShopName shows the
            // text sheet value from here on, even if a later step throws.
            this.mShopDictionary[item.ShopId].ShopName = item.ShopName;
            item.ShopDescription = GetNodeFieldValue(node, "shopDescription", String.Empty);
            // mShopDictionary does not change between these checks, so this check and the next
            // give the same answer as the first one.
            if (!this.mShopDictionary.ContainsKey(item.ShopId))
            {
                ExceptionLog.LogString("[StrSheet_Shop] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(("shopId has invalid key:" + item.ShopId.ToString() + Environment.NewLine + Environment.NewLine));
                return;
            }
            this.mShopDictionary[item.ShopId].ShopDescription = item.ShopDescription;
            // Each text field is copied onto the Shop right after it is read, so ShopName,
            // ShopDescription and PriceDisplayStr all end up on the record.
            item.PriceDisplayStr = GetNodeFieldValue(node, "priceDisplayStr", String.Empty);
            if (!this.mShopDictionary.ContainsKey(item.ShopId))
            {
                ExceptionLog.LogString("[StrSheet_Shop] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(("shopId has invalid key:" + item.ShopId.ToString() + Environment.NewLine + Environment.NewLine));
                return;
            }
            this.mShopDictionary[item.ShopId].PriceDisplayStr = item.PriceDisplayStr;
            // A repeated shopId is logged but not rejected: by this point the Shop already carries
            // this later row's text, and the row still goes to AddVal.
            if (this.mStrSheet_ShopDictionary.ContainsKey(item.ShopId))
            {
                ExceptionLog.LogString("[StrSheet_Shop] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(("shopId has duplicated key:" + item.ShopId.ToString() + Environment.NewLine + Environment.NewLine));
            }
            this.mStrSheet_ShopDictionary.AddVal(item.ShopId, item, null);
        }
        catch (Exception ex)
        {
            // An exception is logged and swallowed, so loading goes on with the next node; any
            // fields already copied onto the Shop stay copied.
            ExceptionLog.Log(ex);
        }
    }
    public StrSheet_Shop GetStrSheet_Shop(int shopId){
        StrSheet_Shop outObj = null;
        // A miss returns null, the same as GetShop.
        mStrSheet_ShopDictionary.TryGetValue(shopId, out outObj);
        return outObj;
    }
    public StrSheet_Shop GetStrSheet_ShopOrNotNull(int shopId){
        // On a miss this returns a new, unstored StrSheet_Shop; the real text values live on the
        // Shop record as well.
        return GetStrSheet_Shop(shopId) ?? new StrSheet_Shop();
    }
    public Dictionary<int, StrSheet_Shop> GetStrSheet_ShopDictionary(){
        return mStrSheet_ShopDictionary;
    }
    
    // ShopIncPrice
    public void ParseShopIncPrice(XmlNode node)
    {
        // The element name must match exactly; other nodes are ignored.
        if (node == null || node.Name != "ShopIncPrice")
            return;
        
        try
        {
            String shopId = GetNodeFieldValue(node, "shopId", String.Empty);
            // As in ParseStrSheet_Shop, only an empty shopId cell skips the row.
            if (("shopId".Length > 0) && (shopId.Length < 1))
                return;

            ShopIncPrice item = new ShopIncPrice();
            item.ShopId = GetNodeFieldValue(node, "shopId", String.Empty).ToInt32(0);
            // The price text goes through ToInt32 with 0 as its argument; the description is kept
            // as raw text.
            item.Price = GetNodeFieldValue(node, "price", String.Empty).ToInt32(0);
            item.Description = GetNodeFieldValue(node, "description", String.Empty);
            // AddList groups rows by shopId, so one shop can have several price entries; unlike
            // the AddVal tables, a repeated shopId is not logged.
            this.mShopIncPriceDictionary.AddList(item.ShopId, item);
        }
        catch (Exception ex)
        {
            ExceptionLog.Log(ex);
        }
    }
    public List<ShopIncPrice> GetShopIncPrice(int shopId){
        List<ShopIncPrice> outObjArray = null;
        // A hit returns the stored list itself, so changes a caller makes to it change the table.
        if (mShopIncPriceDictionary.TryGetValue(shopId, out outObjArray)){
            return outObjArray;
        }
        // A miss returns a new empty list, never null, so callers can iterate without a check;
        // this list is not stored, so adding to it has no effect on the table.
        return new List<ShopIncPrice>();
    }
    public Dictionary<int, List<ShopIncPrice>> GetShopIncPriceDictionary(){
        return mShopIncPriceDictionary;
    }
    
    // WorldBossData
    public void ParseWorldBossData(XmlNode node)
    {
        // Only WorldBossData elements are parsed; other nodes return at once.
        if (node == null || node.Name != "WorldBossData")
            return;
        
        try
        {
            String worldBossTemplateId = GetNodeFieldValue(node, "worldBossTemplateId", String.Empty);
            // A row with an empty worldBossTemplateId cell is skipped without a log line.
            if (("worldBossTemplateId".Length > 0) && (worldBossTemplateId.Length < 1))
                return;

            WorldBossData item = new WorldBossData();
            item.WorldBossTemplateId = GetNodeFieldValue(node, "worldBossTemplateId", String.Empty).ToInt32(0);
            item.MapPrefabName = GetNodeFieldValue(node, "mapPrefabName", String.Empty);
            // WorldBossDirectClipPrefix passes 1 to ToInt32, unlike the template ids, which pass
            // 0.
            item.WorldBossDirectClipPrefix = GetNodeFieldValue(node, "worldBossDirectClipPrefix", String.Empty).ToInt32(1);
            item.HeroTemplateId = GetNodeFieldValue(node, "heroTemplateId", String.Empty).ToInt32(0);
            item.WorldBossLevel = GetNodeFieldValue(node, "WorldBossLevel", String.Empty).ToInt32(0);
            item.WorldBossAppearanceEffectPath = GetNodeFieldValue(node, "worldBossAppearanceEffectPath", String.Empty);
            item.WorldBossShowPhaseEffectPath = GetNodeFieldValue(node, "worldBossShowPhaseEffectPath", String.Empty);
            item.WorldBossDeathEffectPath = GetNodeFieldValue(node, "worldBossDeathEffectPath", String.Empty);
            // The argument given to ToInt32 rises by phase: 200, 400, 600, 800 and 1000 for HPEnd,
            // and 100 to 500 in steps of 100 for Attack, while every Defence passes -1. The phase
            // effects stay as raw text.
            item.Phase1HPEnd = GetNodeFieldValue(node, "phase1HPEnd", String.Empty).ToInt32(200);
            item.Phase1Effect = GetNodeFieldValue(node, "phase1Effect", String.Empty);
            item.Phase1Attack = GetNodeFieldValue(node, "phase1Attack", String.Empty).ToInt32(100);
            item.Phase1Defence = GetNodeFieldValue(node, "phase1Defence", String.Empty).ToInt32(-1);
            item.Phase2HPEnd = GetNodeFieldValue(node, "phase2HPEnd", String.Empty).ToInt32(400);
            item.Phase2Effect = GetNodeFieldValue(node, "phase2Effect", String.Empty);
            item.Phase2Attack = GetNodeFieldValue(node, "phase2Attack", String.Empty).ToInt32(200);
            item.Phase2Defence = GetNodeFieldValue(node, "phase2Defence", String.Empty).ToInt32(-1);
            item.Phase3HPEnd = GetNodeFieldValue(node, "phase3HPEnd", String.Empty).ToInt32(600);
            item.Phase3Effect = GetNodeFieldValue(node, "phase3Effect", String.Empty);
            item.Phase3Attack = GetNodeFieldValue(node, "phase3Attack", String.Empty).ToInt32(300);
            item.Phase3Defence = GetNodeFieldValue(node, "phase3Defence", String.Empty).ToInt32(-1);
            item.Phase4HPEnd = GetNodeFieldValue(node, "phase4HPEnd", String.Empty).ToInt32(800);
            item.Phase4Effect = GetNodeFieldValue(node, "phase4Effect", String.Empty);
            item.Phase4Attack = GetNodeFieldValue(node, "phase4Attack", String.Empty).ToInt32(400);
            item.Phase4Defence = GetNodeFieldValue(node, "phase4Defence", String.Empty).ToInt32(-1);
            item.Phase5HPEnd = GetNodeFieldValue(node, "phase5HPEnd", String.Empty).ToInt32(1000);
            item.Phase5Effect = GetNodeFieldValue(node, "phase5Effect", String.Empty);
            item.Phase5Attack = GetNodeFieldValue(node, "phase5Attack", String.Empty).ToInt32(500);
            item.Phase5Defence = GetNodeFieldValue(node, "phase5Defence", String.Empty).ToInt32(-1);
            // A repeated worldBossTemplateId is logged, but the row still goes to AddVal.
            if (this.mWorldBossDataDictionary.ContainsKey(item.WorldBossTemplateId))
            {
                ExceptionLog.LogString("[WorldBossData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(("worldBossTemplateId has duplicated key:" + item.WorldBossTemplateId.ToString() + Environment.NewLine + Environment.NewLine));
            }
            this.mWorldBossDataDictionary.AddVal(item.WorldBossTemplateId, item, null);
        }
        catch (Exception ex)
        {
            // Any exception from reading or converting a cell is logged, and the row is not stored
            // because AddVal is never reached.
            ExceptionLog.Log(ex);
        }
    }
    public WorldBossData GetWorldBossData(int worldBossTemplateId){
        WorldBossData outObj = null;
        mWorldBossDataDictionary.TryGetValue(worldBossTemplateId, out outObj);
        // An unknown boss id returns null.
        return outObj;
    }
    public WorldBossData GetWorldBossDataOrNotNull(int worldBossTemplateId){
        // On a miss this returns a new, unstored WorldBossData, so its fields hold whatever a new
        // object starts with.
        return GetWorldBossData(worldBossTemplateId) ?? new WorldBossData();
    }
    public Dictionary<int, WorldBossData> GetWorldBossDataDictionary(){
        return mWorldBossDataDictionary;
    }
    
    // WorldBossParticipationReward
    public void ParseWorldBossParticipationReward(XmlNode node)
    {
        // Only WorldBossParticipationReward elements are handled.
        if (node == null || node.Name != "WorldBossParticipationReward")
            return;
        
        try
        {
            // The cell and property keep the spelling paticipationCount; the key must be non-empty
            // or the row is skipped.
            String paticipationCount = GetNodeFieldValue(node, "paticipationCount", String.Empty);
            if (("paticipationCount".Length > 0) && (paticipationCount.Length < 1))
                return;

            WorldBossParticipationReward item = new WorldBossParticipationReward();
            // The participation count is the dictionary key, so the table holds one reward per
            // count.
            item.PaticipationCount = GetNodeFieldValue(node, "paticipationCount", String.Empty).ToInt32(0);
            // The name is upper-cased before matching, so the match ignores case: "ert_hero"
            // becomes "ERT_HERO" and maps to E_RES_TYPE.ERT_HERO.
            switch (GetNodeFieldValue(node, "rewardType", String.Empty).ToUpper())
            {
                case "ERT_NONE":
                    item.RewardType = E_RES_TYPE.ERT_NONE;
                    break;
                case "ERT_HERO":
                    item.RewardType = E_RES_TYPE.ERT_HERO;
                    break;
                case "ERT_EQUIPITEM":
                    item.RewardType = E_RES_TYPE.ERT_EQUIPITEM;
                    break;
                case "ERT_STACKITEM":
                    item.RewardType = E_RES_TYPE.ERT_STACKITEM;
                    break;
                case "ERT_DROPBOX":
                    item.RewardType = E_RES_TYPE.ERT_DROPBOX;
                    break;
                case "ERT_DROPBOX_HEROHOLDER":
                    item.RewardType = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
                    break;
                case "ERT_DROPBOX_EQUIPITEMHOLDER":
                    item.RewardType = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
                    break;
                // An unmatched non-empty name is logged and an empty one is not. In both cases
                // RewardType keeps the value the new object holds, and the row is still stored.
                default:
                    if (GetNodeFieldValue(node, "rewardType", String.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("WorldBossParticipationReward invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "rewardType", String.Empty) + Environment.NewLine);
                    }
                    break;
            }
            item.RewardTemplateId = GetNodeFieldValue(node, "rewardTemplateId", String.Empty).ToInt32(0);
            // RewardAmount passes 1 to ToInt32, while RewardTemplateId passes 0.
            item.RewardAmount = GetNodeFieldValue(node, "rewardAmount", String.Empty).ToInt32(1);
            // A repeated count is logged, but the row still goes to AddVal.
            if (this.mWorldBossParticipationRewardDictionary.ContainsKey(item.PaticipationCount))
            {
                ExceptionLog.LogString("[WorldBossParticipationReward] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(("paticipationCount has duplicated key:" + item.PaticipationCount.ToString() + Environment.NewLine + Environment.NewLine));
            }
            this.mWorldBossParticipationRewardDictionary.AddVal(item.PaticipationCount, item, null);
        }
        catch (Exception ex)
        {
            ExceptionLog.Log(ex);
        }
    }
    public WorldBossParticipationReward GetWorldBossParticipationReward(int paticipationCount){
        WorldBossParticipationReward outObj = null;
        mWorldBossParticipationRewardDictionary.TryGetValue(paticipationCount, out outObj);
        // A count with no reward row returns null.
        return outObj;
    }
    public WorldBossParticipationReward GetWorldBossParticipationRewardOrNotNull(int paticipationCount){
        // On a miss this returns a new, unstored reward object.
        return GetWorldBossParticipationReward(paticipationCount) ?? new WorldBossParticipationReward();
    }
    public Dictionary<int, WorldBossParticipationReward> GetWorldBossParticipationRewardDictionary(){
        return mWorldBossParticipationRewardDictionary;
    }
    
    // WorldBossFixedTurn
    public void ParseWorldBossFixedTurn(XmlNode node)
    {
        // Only WorldBossFixedTurn elements are handled.
        if (node == null || node.Name != "WorldBossFixedTurn")
            return;
        
        try
        {
            String worldBossTemplateId = GetNodeFieldValue(node, "worldBossTemplateId", String.Empty);
            // An empty worldBossTemplateId cell skips the row silently.
            if (("worldBossTemplateId".Length > 0) && (worldBossTemplateId.Length < 1))
                return;

            WorldBossFixedTurn item = new WorldBossFixedTurn();
            item.WorldBossTemplateId = GetNodeFieldValue(node, "worldBossTemplateId", String.Empty).ToInt32(0);
            // FixedTurn and SkillTemplateId both pass 0 to ToInt32.
            item.FixedTurn = GetNodeFieldValue(node, "fixedTurn", String.Empty).ToInt32(0);
            item.SkillTemplateId = GetNodeFieldValue(node, "skillTemplateId", String.Empty).ToInt32(0);
            // Rows are appended to a list per boss, so one boss can have several fixed-turn
            // skills; repeated ids are not logged.
            this.mWorldBossFixedTurnDictionary.AddList(item.WorldBossTemplateId, item);
        }
        catch (Exception ex)
        {
            ExceptionLog.Log(ex);
        }
    }
    public List<WorldBossFixedTurn> GetWorldBossFixedTurn(int worldBossTemplateId){
        List<WorldBossFixedTurn> outObjArray = null;
        // A hit returns the stored list itself.
        if (mWorldBossFixedTurnDictionary.TryGetValue(worldBossTemplateId, out outObjArray)){
            return outObjArray;
        }
        // An unknown boss returns a new empty list, never null, and that list is not stored.
        return new List<WorldBossFixedTurn>();
    }
    public Dictionary<int, List<WorldBossFixedTurn>> GetWorldBossFixedTurnDictionary(){
        return mWorldBossFixedTurnDictionary;
    }
    
    // WorldBossRepeatTurn
    public void ParseWorldBossRepeatTurn(XmlNode node)
    {
        // Only WorldBossRepeatTurn elements are handled.
        if (node == null || node.Name != "WorldBossRepeatTurn")
            return;
        
        try
        {
            String worldBossTemplateId = GetNodeFieldValue(node, "worldBossTemplateId", String.Empty);
            if (("worldBossTemplateId".Length > 0) && (worldBossTemplateId.Length < 1))
                return;

            WorldBossRepeatTurn item = new WorldBossRepeatTurn();
            item.WorldBossTemplateId = GetNodeFieldValue(node, "worldBossTemplateId", String.Empty).ToInt32(0);
            // RepeatTurn passes 3 to ToInt32, unlike the other turn and skill fields here, which
            // pass 0.
            item.RepeatTurn = GetNodeFieldValue(node, "repeatTurn", String.Empty).ToInt32(3);
            item.SkillTemplateId = GetNodeFieldValue(node, "skillTemplateId", String.Empty).ToInt32(0);
            // As with fixed turns, rows are grouped per boss in a list, with no duplicate log.
            this.mWorldBossRepeatTurnDictionary.AddList(item.WorldBossTemplateId, item);
        }
        catch (Exception ex)
        {
            ExceptionLog.Log(ex);
        }
    }
    public List<WorldBossRepeatTurn> GetWorldBossRepeatTurn(int worldBossTemplateId){
        List<WorldBossRepeatTurn> outObjArray = null;
        if (mWorldBossRepeatTurnDictionary.TryGetValue(worldBossTemplateId, out outObjArray)){
            return outObjArray;
        }
        // A miss returns a new, unstored empty list, so callers never get null.
        return new List<WorldBossRepeatTurn>();
    }
    public Dictionary<int, List<WorldBossRepeatTurn>> GetWorldBossRepeatTurnDictionary(){
        return mWorldBossRepeatTurnDictionary;
    }
    
    // AssetBundleConfig
    public void ParseAssetBundleConfig(XmlNode node)
    {
        // Only AssetBundleConfig elements are handled.
        if (node == null || node.Name != "AssetBundleConfig")
            return;
        
        try
        {
            // The key cell holds an enum member name as text; an empty cell skips the row.
            String assetBundleKey = GetNodeFieldValue(node, "assetBundleKey", String.Empty);
            if (("assetBundleKey".Length > 0) && (assetBundleKey.Length < 1))
                return;

            AssetBundleConfig item = new AssetBundleConfig();
            // The text is upper-cased and matched against the enum member of the same name, so
            // "e_fx_ui_asset" maps to E_ASSETBUNDLE.E_FX_UI_ASSET.
            switch (GetNodeFieldValue(node, "assetBundleKey", String.Empty).ToUpper())
            {
                case "E_NONE_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_NONE_ASSET;
                    break;
                case "E_HERO_01_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_HERO_01_ASSET;
                    break;
                case "E_HERO_02_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_HERO_02_ASSET;
                    break;
                case "E_HERO_03_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_HERO_03_ASSET;
                    break;
                case "E_HERO_04_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_HERO_04_ASSET;
                    break;
                case "E_HERO_05_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_HERO_05_ASSET;
                    break;
                case "E_HERO_06_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_HERO_06_ASSET;
                    break;
                case "E_BOSS_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_BOSS_ASSET;
                    break;
                case "E_FX_COMMON_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_FX_COMMON_ASSET;
                    break;
                case "E_FX_SKILL_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_FX_SKILL_ASSET;
                    break;
                case "E_FX_FINAL_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_FX_FINAL_ASSET;
                    break;
                case "E_FX_STATE_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_FX_STATE_ASSET;
                    break;
                case "E_FX_UI_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_FX_UI_ASSET;
                    break;
                case "E_BGM_SOUND_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_BGM_SOUND_ASSET;
                    break;
                case "E_CHARACTER_VOICE_SOUND_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_CHARACTER_VOICE_SOUND_ASSET;
                    break;
                case "E_COMMON_EFFECT_SOUND_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_COMMON_EFFECT_SOUND_ASSET;
                    break;
                case "E_HIT_SOUND_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_HIT_SOUND_ASSET;
                    break;
                case "E_INTERFACE_SOUND_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_INTERFACE_SOUND_ASSET;
                    break;
                case "E_SKILL_EFFECT_SOUND_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_SKILL_EFFECT_SOUND_ASSET;
                    break;
                case "E_SWISH_SOUND_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_SWISH_SOUND_ASSET;
                    break;
                case "E_BG_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_BG_ASSET;
                    break;
                case "E_IMAGE_NOTICE_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_IMAGE_NOTICE_ASSET;
                    break;
                case "E_IMAGE_SHOP_ASSET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_IMAGE_SHOP_ASSET;
                    break;
                case "E_NPC_SOUND":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_NPC_SOUND;
                    break;
                case "E_SHOP_SOUND":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_SHOP_SOUND;
                    break;
                case "E_STORY_NARRATION_SOUND":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_STORY_NARRATION_SOUND;
                    break;
                case "E_DATASHEET":
                    item.AssetBundleKey = E_ASSETBUNDLE.E_DATASHEET;
                    break;
                default:
                    // The guard above has already returned on an empty key, so this text is never
                    // empty here and every unmatched name is logged. AssetBundleKey then keeps the
                    // value the new object holds.
                    if (GetNodeFieldValue(node, "assetBundleKey", String.Empty).Length > 0)
                    {
                        ExceptionLog.LogString("AssetBundleConfig invalid colType: E_ASSETBUNDLE : " + GetNodeFieldValue(node, "assetBundleKey", String.Empty) + Environment.NewLine);
                    }
                    break;
            }
            // The editor source path and the bundle name are kept as raw text.
            item.FromPathInEditor = GetNodeFieldValue(node, "fromPathInEditor", String.Empty);
            item.AssetBundleName = GetNodeFieldValue(node, "assetBundleName", String.Empty);
            // Rows with unmatched names all share that one unchanged key value, so they meet this
            // duplicate check against each other.
            if (this.mAssetBundleConfigDictionary.ContainsKey(item.AssetBundleKey))
            {
                ExceptionLog.LogString("[AssetBundleConfig] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(("assetBundleKey has duplicated key:" + item.AssetBundleKey.ToString() + Environment.NewLine + Environment.NewLine));
            }
            // The row is handed to AddVal even when it was logged as a duplicate.
            this.mAssetBundleConfigDictionary.AddVal(item.AssetBundleKey, item, null);
        }
        catch (Exception ex)
        {
            ExceptionLog.Log(ex);
        }
    }
    public AssetBundleConfig GetAssetBundleConfig(E_ASSETBUNDLE assetBundleKey){
        AssetBundleConfig outObj = null;
        mAssetBundleConfigDictionary.TryGetValue(assetBundleKey, out outObj);
        // The lookup is keyed by the enum value, not the bundle name, and returns null on a miss.
        return outObj;
    }
    public AssetBundleConfig GetAssetBundleConfigOrNotNull(E_ASSETBUNDLE assetBundleKey){
        // On a miss this returns a new, unstored AssetBundleConfig.
        return GetAssetBundleConfig(assetBundleKey) ?? new AssetBundleConfig();
    }
    public Dictionary<E_ASSETBUNDLE, AssetBundleConfig> GetAssetBundleConfigDictionary(){
        // The live enum-keyed dictionary is returned.
        return mAssetBundleConfigDictionary;
    }
    
    // DummyFriend
    public void ParseDummyFriend(XmlNode node)
    {
        // Only DummyFriend elements are handled.
        if (node == null || node.Name != "DummyFriend")
            return;
        
        try
        {
            String dummyFriendTemplateId = GetNodeFieldValue(node, "dummyFriendTemplateId", String.Empty);
            // An empty dummyFriendTemplateId cell skips the row silently.
            if (("dummyFriendTemplateId".Length > 0) && (dummyFriendTemplateId.Length < 1))
                return;

            DummyFriend item = new DummyFriend();
            item.DummyFriendTemplateId = GetNodeFieldValue(node, "dummyFriendTemplateId", String.Empty).ToInt32(0);
            item.LeaderHeroTemplateId = GetNodeFieldValue(node, "leaderHeroTemplateId", String.Empty).ToInt32(0);
            // LeaderHeroLevel and UserRank pass 1 to ToInt32, while LeaderHeroTemplateId and
            // EnchantNo pass 0.
            item.LeaderHeroLevel = GetNodeFieldValue(node, "leaderHeroLevel", String.Empty).ToInt32(1);
            item.UserRank = GetNodeFieldValue(node, "userRank", String.Empty).ToInt32(1);
            item.EnchantNo = GetNodeFieldValue(node, "enchantNo", String.Empty).ToInt32(0);
            // The promotional text goes through ToBool with false as its argument.
            item.Promotional = GetNodeFieldValue(node, "promotional", String.Empty).ToBool(false);
            // A repeated id is logged, but the row still goes to AddVal.
            if (this.mDummyFriendDictionary.ContainsKey(item.DummyFriendTemplateId))
            {
                ExceptionLog.LogString("[DummyFriend] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(("dummyFriendTemplateId has duplicated key:" + item.DummyFriendTemplateId.ToString() + Environment.NewLine + Environment.NewLine));
            }
            this.mDummyFriendDictionary.AddVal(item.DummyFriendTemplateId, item, null);
        }
        catch (Exception ex)
        {
            ExceptionLog.Log(ex);
        }
    }
    /// <summary>
    /// The name comes from the DummyFriend record, not from the StrSheet table. In this file only
    /// ParseStrSheet_DummyFriend sets DummyFriendName. String.Empty is returned only when no
    /// DummyFriend exists for the id; otherwise the stored name is returned as it is, even if no
    /// text row ever set it.
    /// </summary>
    public String GetDummyFriendDispString(int dummyFriendTemplateId){
        DummyFriend outObj = this.GetDummyFriend(dummyFriendTemplateId);
        if (outObj != null) return outObj.DummyFriendName;
        return String.Empty;
    }
    public DummyFriend GetDummyFriend(int dummyFriendTemplateId){
        DummyFriend outObj = null;
        // An unknown id returns null.
        mDummyFriendDictionary.TryGetValue(dummyFriendTemplateId, out outObj);
        return outObj;
    }
    public DummyFriend GetDummyFriendOrNotNull(int dummyFriendTemplateId){
        // On a miss this returns a new, unstored DummyFriend.
        return GetDummyFriend(dummyFriendTemplateId) ?? new DummyFriend();
    }
    public Dictionary<int, DummyFriend> GetDummyFriendDictionary(){
        return mDummyFriendDictionary;
    }
    
    // StrSheet_DummyFriend
    public void ParseStrSheet_DummyFriend(XmlNode node)
    {
        // Only StrSheet_DummyFriend elements are handled.
        if (node == null || node.Name != "StrSheet_DummyFriend")
            return;
        
        try
        {
            String dummyFriendTemplateId = GetNodeFieldValue(node, "dummyFriendTemplateId", String.Empty);
            // An empty key cell skips the row silently.
            if (("dummyFriendTemplateId".Length > 0) && (dummyFriendTemplateId.Length < 1))
                return;

            StrSheet_DummyFriend item = new StrSheet_DummyFriend();
            item.DummyFriendTemplateId = GetNodeFieldValue(node, "dummyFriendTemplateId", String.Empty).ToInt32(0);
            item.DummyFriendName = GetNodeFieldValue(node, "dummyFriendName", String.Empty);
            // DummyFriend rows must already be loaded: for an id with no DummyFriend, the row is
            // logged and dropped, and no name is copied.
            if (!this.mDummyFriendDictionary.ContainsKey(item.DummyFriendTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_DummyFriend] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(("dummyFriendTemplateId has invalid key:" + item.DummyFriendTemplateId.ToString() + Environment.NewLine + Environment.NewLine));
                return;
            }
            // The name is written onto the shared DummyFriend record, which is what
            // GetDummyFriendDispString reads.
            this.mDummyFriendDictionary[item.DummyFriendTemplateId].DummyFriendName = item.DummyFriendName;
            // A repeated id is logged after the record already carries this later row's name, and
            // the row still goes to AddVal.
            if (this.mStrSheet_DummyFriendDictionary.ContainsKey(item.DummyFriendTemplateId))
            {
                ExceptionLog.LogString("[StrSheet_DummyFriend] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString(("dummyFriendTemplateId has duplicated key:" + item.DummyFriendTemplateId.ToString() + Environment.NewLine + Environment.NewLine));
            }
            this.mStrSheet_DummyFriendDictionary.AddVal(item.DummyFriendTemplateId, item, null);
        }
        catch (Exception ex)
        {
            // The exception is logged and swallowed; a name already copied onto the DummyFriend
            // record stays there.
            ExceptionLog.Log(ex);
        }
    }
    public StrSheet_DummyFriend GetStrSheet_DummyFriend(int dummyFriendTemplateId){
        StrSheet_DummyFriend outObj = null;
        mStrSheet_DummyFriendDictionary.TryGetValue(dummyFriendTemplateId, out outObj);
        // A miss returns null.
        return outObj;
    }
    public StrSheet_DummyFriend GetStrSheet_DummyFriendOrNotNull(int dummyFriendTemplateId){
        // On a miss this returns a new, unstored StrSheet_DummyFriend.
        return GetStrSheet_DummyFriend(dummyFriendTemplateId) ?? new StrSheet_DummyFriend();
    }
    public Dictionary<int, StrSheet_DummyFriend> GetStrSheet_DummyFriendDictionary(){
        return mStrSheet_DummyFriendDictionary;
    }
    
}
