/*
 * Looks up reward sprite names and icon paths for a resource type. Stack items read the names from
 * their own item data by template id. Every other type is first mapped onto a reward-sprite
 * category by GetRewardTypeSprite, and the name then comes from that category's sprite data. All
 * lookups go through the shared DataSheet singleton.
 */
using static DataSheet;

public static class RewardSpriteDataHelper
{
    public static string GetSmallRewardSpriteName(E_RES_TYPE rewardType, int templateId)
    {
        switch (rewardType)
        {
            // Only stack items use templateId; every other type ignores it and falls through to
            // the category lookup.
            case E_RES_TYPE.ERT_STACKITEM: { return SingletonFactory<DataSheet>.Ins().GetStackItemDataOrNotNull(templateId).SmallRewardSpriteName; }
            // Overloads are chosen by argument type, so this calls the E_REWARDTYPE_SPRITE version
            // below rather than recursing.
            default: return GetSmallRewardSpriteName(GetRewardTypeSprite(rewardType));
        }
    }
    public static string GetMediumRewardSpriteName(E_RES_TYPE rewardType, int templateId)
    {
        switch (rewardType)
        {
            case E_RES_TYPE.ERT_STACKITEM: { return SingletonFactory<DataSheet>.Ins().GetStackItemDataOrNotNull(templateId).MediumRewardSpriteName; }
            default: return GetMediumRewardSpriteName(GetRewardTypeSprite(rewardType));
        }
    }
    public static string GetLargeRewardSpriteName(E_RES_TYPE rewardType, int templateId)
    {
        switch (rewardType)
        {
            case E_RES_TYPE.ERT_STACKITEM: { return SingletonFactory<DataSheet>.Ins().GetStackItemDataOrNotNull(templateId).LargeRewardSpriteName; }
            default: return GetLargeRewardSpriteName(GetRewardTypeSprite(rewardType));
        }
    }

    public static string GetSmallRewardSpriteName(E_REWARDTYPE_SPRITE rewardSprite)
    {
        // The null-conditional read below means an unregistered sprite category yields a null name
        // instead of throwing.
        var spriteData = SingletonFactory<DataSheet>.Ins().GetRewardSpriteData(rewardSprite);
        return spriteData?.SmallRewardSpriteName;
    }
    public static string GetMediumRewardSpriteName(E_REWARDTYPE_SPRITE rewardSprite)
    {
        var spriteData = SingletonFactory<DataSheet>.Ins().GetRewardSpriteData(rewardSprite);
        return spriteData?.MediumRewardSpriteName;
    }
    public static string GetLargeRewardSpriteName(E_REWARDTYPE_SPRITE rewardSprite)
    {
        var spriteData = SingletonFactory<DataSheet>.Ins().GetRewardSpriteData(rewardSprite);
        return spriteData?.LargeRewardSpriteName;
    }

    private static DataSheet.E_REWARDTYPE_SPRITE GetRewardTypeSprite(DataSheet.E_RES_TYPE rewardType)
    {
        // ERS_NONE is only a starting value; every branch of the switch overwrites it, so it is
        // never returned.
        var rewardSprite = DataSheet.E_REWARDTYPE_SPRITE.ERS_NONE;
        switch (rewardType)
        {
            case DataSheet.E_RES_TYPE.RT_CHIP: { rewardSprite = DataSheet.E_REWARDTYPE_SPRITE.RST_CHIP; break; }
            case DataSheet.E_RES_TYPE.RT_COIN: { rewardSprite = DataSheet.E_REWARDTYPE_SPRITE.RST_COIN; break; }
            case DataSheet.E_RES_TYPE.RT_CHIP_CHEST: { rewardSprite = DataSheet.E_REWARDTYPE_SPRITE.RST_CHIP_CHEST; break; }
            case DataSheet.E_RES_TYPE.RT_RUSH_TICKET: { rewardSprite = DataSheet.E_REWARDTYPE_SPRITE.RST_RUSH_TICKET; break; }
            // Anything not listed, such as an unknown type, falls back to the generic item sprite.
            // ERT_STACKITEM never reaches here from the public methods, because they handle it
            // first.
            default: { rewardSprite = DataSheet.E_REWARDTYPE_SPRITE.ERS_ITEM; break; }
        }
        return rewardSprite;
    }

    public static string GetRewardIconPath(DataSheet.E_RES_TYPE rewardType, int templateId)
    {
        // Only stack items have an icon path; every other type returns an empty string, never
        // null.
        var rewardAssetPath = string.Empty;
        switch (rewardType)
        {
            // A null IconPath is turned into an empty string so callers get the same result as for
            // non-stack types.
            case E_RES_TYPE.ERT_STACKITEM: { rewardAssetPath = SingletonFactory<DataSheet>.Ins().GetStackItemDataOrNotNull(templateId).IconPath ?? string.Empty; break; }
            default: break;
        }
        return rewardAssetPath;
    }
}
