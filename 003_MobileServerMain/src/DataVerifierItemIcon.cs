/*
 * Checks that icon resources named in the data sheet exist. CheckItemIcon asks
 * MMBehavior.CheckResourceExist about each item's icon path. CheckSkillItemBuffIcon loads each
 * abnormality display icon and each skill effect abnormality icon as a Texture through
 * AssetBundleManager. Both methods log every failure, keep going and return false if anything was
 * missing.
 */
using UnityEngine;

public static class DataVerifierItemIcon
{
    public static bool CheckItemIcon()
    {
        var data = true;
        foreach (var iter in SingletonFactory<DataSheet>.Ins().GetItemDataDictionary())
        {
            var itemDataId = iter.Key;
            var itemData = iter.Value;
            if (MMBehavior.CheckResourceExist(itemData.ItemIconPath) == false)
            {
                DebugLogHelper.LogError(string.Format("[ItemData TemplateId: {0} {1}] {2} resource not exist", itemDataId, itemData.ItemDispName, itemData.ItemIconPath));
                data = false;
            }
        }
        return data;
    }

    public static bool CheckSkillItemBuffIcon()
    {
        var data = true;
        // Each value in this dictionary is a collection of display entries, so every entry under a
        // key is checked. The key and the buff/debuff type appear in the log.
        foreach (var item in SingletonFactory<DataSheet>.Ins().GetAbnormalityDisplayDataDictionary())
        {
            foreach (var iter in item.Value)
            {
                // Entries without an icon name are skipped. The skill effect table below has no
                // such skip, so an empty name there is still loaded and checked.
                if (string.IsNullOrEmpty(iter.EffectIconName))
                    continue;
                if (UnitySingletonPersistent<AssetBundleManager>
                        .Ins()
                        .LoadResource_AssetBundleOrResource<Texture>(iter.EffectIconName) == null)
                {
                    data = false;
                    Debug.LogError(string.Format(
                        "AbnormalityDisplayData.effectIconName {0} {1} IconPath: {2} Invalide", item.Key, iter.BuffDebuffType, iter.EffectIconName));
                }
            }
        }
        foreach (var iter in SingletonFactory<DataSheet>.Ins().GetSkillEffectAbnormalityDisplayDictionary())
        {
            var skillEffectAbnormalityDisplay = iter.Value;
            if (UnitySingletonPersistent<AssetBundleManager>
                    .Ins()
                    .LoadResource_AssetBundleOrResource<Texture>(skillEffectAbnormalityDisplay.EffectIconName) == null)
            {
                data = false;
                Debug.LogError(string.Format(
                    "SkillEffectAbnormalityDisplay.effectIconName {0} IconPath: {1} Invalide", iter.Key, skillEffectAbnormalityDisplay.EffectIconName));
            }
        }

        return data;
    }
}
