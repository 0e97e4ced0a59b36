/*
 * Validates the UI atlases held by the AtlasConfig singleton. CheckAtlasConfig hands each atlas to
 * CheckAtlas along with a display name and an optional content verifier. CheckAtlas first confirms
 * that the atlas, its sprite material and that material's main texture exist, and only then runs
 * the verifier. Each verifier reads the atlas sprite name list and confirms it holds the names
 * required by data sheet rows or AtlasConfig star settings, logging one error per missing name.
 * Failures go into one shared ref flag instead of stopping early, so a single run reports every
 * problem.
 */
using UnityEngine;

public static class DataVerifierAtlasConfig
{
    /// <summary>
    /// Signature every content check must have: it takes the atlas and returns false if any
    /// required sprite name is missing.
    /// </summary>
    private delegate bool AtlasVerifier(UIAtlas atlas);
    public static bool CheckAtlasConfig()
    {
        // Starts true and CheckAtlas can only clear it, so the final value is true only if all
        // five atlases pass.
        var data = true;
        CheckAtlas(AtlasConfig.Ins.window0Atlas, "Window0Atlas", VerifierWindow0Atlas, ref data);
        CheckAtlas(AtlasConfig.Ins.rewardAtlas, "rewardAtlas", RewardAtlasVerifier, ref data);
        CheckAtlas(AtlasConfig.Ins.frameCollectionAtlas, "frameCollectionAtlas", FrameAtlasVerifier, ref data);
        CheckAtlas(AtlasConfig.Ins.shopAtlas, "shopAtlas", ShopSpriteVerifier, ref data);
        // No verifier is passed here, so the in-game atlas gets only the null, material and
        // texture checks.
        CheckAtlas(AtlasConfig.Ins.inGameAtlas, "inGameAtlas", null, ref data);


        return data;
    }

    /// <summary>
    /// The checks run in the order atlas, material, texture because each step reads a property of
    /// the previous one. The first missing piece is logged under atlasName and returns without
    /// running the verifier.
    /// </summary>
    private static void CheckAtlas(UIAtlas atlas, string atlasName, AtlasVerifier verifier, ref bool verifierResult)
    {
        if (atlas == null)
        {
            DebugLogHelper.LogError(string.Format("{0} Atlas is null", atlasName));
            verifierResult = false;
            return;
        }

        var atlasMat = atlas.spriteMaterial;
        if (atlasMat == null)
        {
            DebugLogHelper.LogError(string.Format("{0} Atlas Material is null!!", atlasName));
            verifierResult = false;
            return;
        }

        var mat = atlasMat.mainTexture;
        if (mat == null)
        {
            DebugLogHelper.LogError(string.Format("{0} Atlas Material Texture is null!!", atlasName));
            verifierResult = false;
            return;
        }

        if (verifier != null)
        {
            var result = verifier(atlas);
            // An earlier false is kept: if verifierResult is already false it stays false,
            // otherwise it takes the verifier's result. For example, false from a previous atlas
            // and true here still gives false.
            verifierResult = verifierResult ? result : verifierResult;
        }
    }

    /// <summary>
    /// Window0 must hold every non-empty small, medium and large reward sprite named in the reward
    /// sprite table. It must also hold two fixed icon names and four star sprite names from
    /// AtlasConfig.
    /// </summary>
    private static bool VerifierWindow0Atlas(UIAtlas window0Atlas)
    {
        // CheckAtlas has already rejected null before calling this, so the guard only matters if
        // the verifier is called some other way.
        if (window0Atlas == null)
            return false;

        var result = true;
        var window0SpriteNames = window0Atlas.GetListOfSprites();
        // Each row is checked in full, so a row missing all three sizes logs three separate
        // errors.
        foreach (var rewardSpriteData in SingletonFactory<DataSheet>.Ins().GetRewardSpriteDataDictionary())
        {
            var data = rewardSpriteData.Value;
            // An empty name means the row has no sprite of that size, so it is skipped rather than
            // counted as missing.
            if (!string.IsNullOrEmpty(data.SmallRewardSpriteName) && !window0SpriteNames.Contains(data.SmallRewardSpriteName))
            {
                result = false;
                DebugLogHelper.LogError(string.Format("Window0Atlas is not contains {0} spriteNames", data.SmallRewardSpriteName));
            }
            if (!string.IsNullOrEmpty(data.MediumRewardSpriteName) && !window0SpriteNames.Contains(data.MediumRewardSpriteName))
            {
                result = false;
                DebugLogHelper.LogError(string.Format("Window0Atlas is not contains {0} spriteNames", data.MediumRewardSpriteName));
            }
            if (!string.IsNullOrEmpty(data.LargeRewardSpriteName) && !window0SpriteNames.Contains(data.LargeRewardSpriteName))
            {
                result = false;
                DebugLogHelper.LogError(string.Format("Window0Atlas is not contains {0} spriteNames", data.LargeRewardSpriteName));
            }
        }

        // These two fixed names are checked once, after the table loop, and are not read from any
        // table.
        if (!window0SpriteNames.Contains("BossIcon"))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("Window0Atlas is not contains {0} spriteNames", "BossIcon"));
        }

        if (!window0SpriteNames.Contains("NormalIcon"))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("Window0Atlas is not contains {0} spriteNames", "NormalIcon"));
        }

        // The star names come from AtlasConfig, so changing those settings changes what this atlas
        // must contain.
        if (!window0SpriteNames.Contains(AtlasConfig.Ins.Star_Off_SpriteName_In_CharcterInfo_With_Window0))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("Window0Atlas is not contains {0} spriteNames", AtlasConfig.Ins.Star_Off_SpriteName_In_CharcterInfo_With_Window0));
        }

        if (!window0SpriteNames.Contains(AtlasConfig.Ins.Star_Off_SpriteName_In_Window0))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("Window0Atlas is not contains {0} spriteNames", AtlasConfig.Ins.Star_Off_SpriteName_In_Window0));
        }

        if (!window0SpriteNames.Contains(AtlasConfig.Ins.Star_On_SpriteName_In_CharcterInfo_With_Window0))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("Window0Atlas is not contains {0} spriteNames", AtlasConfig.Ins.Star_On_SpriteName_In_CharcterInfo_With_Window0));
        }

        if (!window0SpriteNames.Contains(AtlasConfig.Ins.Star_On_SpriteName_In_Window0))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("Window0Atlas is not contains {0} spriteNames", AtlasConfig.Ins.Star_On_SpriteName_In_Window0));
        }

        return result;
    }

    /// <summary>
    /// Checks the achievement table against the reward atlas: each achievement with an image reward
    /// must name a sprite that is present in the atlas.
    /// </summary>
    private static bool RewardAtlasVerifier(UIAtlas rewardAtlas)
    {
        if (rewardAtlas == null)
        {
            return false;
        }
        var result = true;
        var rewardSpriteNames = rewardAtlas.GetListOfSprites();
        foreach (var iter in SingletonFactory<DataSheet>.Ins().GetAchievementDictionary())
        {
            var data = iter.Value;
            // Image-text and gold rewards and hidden achievements are skipped; every other reward
            // type needs a sprite here. Unlike the Window0 checks, an empty RewardSpriteName is
            // not skipped and is looked up like any other name.
            if (data.RewardResType == DataSheet.E_RES_TYPE.IMAGETEXT ||
                data.RewardResType == DataSheet.E_RES_TYPE.GOLD ||
                data.HiddenAchievement)
            {
                continue;
            }

            if (!rewardSpriteNames.Contains(data.RewardSpriteName))
            {
                result = false;
                DebugLogHelper.LogError(string.Format("[{0} AchievementData] RewardAtlas is not contains {1} RewardSpriteName", data.AchievementId, data.RewardSpriteName));
            }
        }

        return result;
    }

    /// <summary>
    /// The frame collection atlas needs four fixed card type sprites and the two frame collection
    /// star sprites from AtlasConfig. No table is read.
    /// </summary>
    private static bool FrameAtlasVerifier(UIAtlas frameAtlas)
    {
        if (frameAtlas == null)
        {
            return false;
        }
        var result = true;
        var frameSpriteNames = frameAtlas.GetListOfSprites();

        if (!frameSpriteNames.Contains("Card_Attack"))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("FrameColliectionAtlas is not contains {0} Sprite", "Card_Attack"));
        }

        if (!frameSpriteNames.Contains("Card_defend"))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("FrameColliectionAtlas is not contains {0} Sprite", "Card_defend"));
        }

        if (!frameSpriteNames.Contains("Card_Support"))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("FrameColliectionAtlas is not contains {0} Sprite", "Card_Support"));
        }

        if (!frameSpriteNames.Contains("Card_Multi"))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("FrameColliectionAtlas is not contains {0} Sprite", "Card_Multi"));
        }

        if (!frameSpriteNames.Contains(AtlasConfig.Ins.Star_Off_SpriteName_In_FrameCollection))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("FrameColliectionAtlas is not contains {0} Sprite", AtlasConfig.Ins.Star_Off_SpriteName_In_FrameCollection));
        }

        if (!frameSpriteNames.Contains(AtlasConfig.Ins.Star_On_SpriteName_In_FrameCollection))
        {
            result = false;
            DebugLogHelper.LogError(string.Format("FrameColliectionAtlas is not contains {0} Sprite", AtlasConfig.Ins.Star_On_SpriteName_In_FrameCollection));
        }

        return result;
    }

    /// <summary>
    /// For each shop row, the icon sprite must be in the shop atlas. The price sprite returned by
    /// ShopDataHelper is checked only when it is non-empty.
    /// </summary>
    private static bool ShopSpriteVerifier(UIAtlas shopAtlas)
    {
        if (shopAtlas == null)
        {
            return false;
        }
        var result = true;
        var shopSpriteNames = shopAtlas.GetListOfSprites();
        foreach (var iter in SingletonFactory<DataSheet>.Ins().GetShopDictionary())
        {
            var data = iter.Value;
            // ShopIconSpriteName is looked up even when empty, so every shop row needs a matching
            // atlas entry.
            if (!shopSpriteNames.Contains(data.ShopIconSpriteName))
            {
                result = false;
                DebugLogHelper.LogError(string.Format("[ShopId {0}] ShopIconSpriteName {1} Is Not Contains ShopAtlas!", data.ShopId, data.ShopIconSpriteName));
            }

            var priceSpriteName = ShopDataHelper.GetPriceSpriteName(data);
            // An empty price sprite name means the row's price needs no sprite, so nothing is
            // checked for it.
            if (!string.IsNullOrEmpty(priceSpriteName) &&
                !shopSpriteNames.Contains(priceSpriteName))
            {
                result = false;
                DebugLogHelper.LogError(string.Format("[ShopId {0}] SpriteName {1} Is Not Contains ShopAtlas!", data.ShopId, priceSpriteName));
            }

        }

        return result;
    }
}
