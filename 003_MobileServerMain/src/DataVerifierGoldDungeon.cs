/*
 * Confirms that every prefab the gold dungeon needs can be loaded through AssetBundleManager. This
 * covers each non-empty map prefab name in every gold dungeon row, then the UI map prefab and UI
 * background prefab named in the world map system config. Each missing prefab is logged and clears
 * the result, and loading continues.
 */
using UnityEngine;

public static class DataVerifierGoldDungeon
{
    public static bool CheckGoldDungeonData()
    {
        bool data = true;

        foreach (var iter in SingletonFactory<DataSheet>.Ins().GetGoldDungeonDictionary())
        {
            var goldDungeonData = iter.Value;
            foreach (var backgroundPrefabName in goldDungeonData.MapPrefabList)
            {
                // Empty entries in a row's map prefab list are skipped rather than reported.
                if (string.IsNullOrEmpty(backgroundPrefabName))
                {
                    continue;
                }

                var prefab = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>(backgroundPrefabName);
                if (prefab == null)
                {
                    Debug.LogError(string.Format("{0} Back Prefab Is null!!", backgroundPrefabName));
                    data = false;
                }
            }
        }

        // The two world map prefab names are not checked for emptiness; both are always loaded and
        // tested for null.
        var goldDungeonMapPrefabName = SingletonFactory<DataSheet>.Ins().SystemConfig.WorldMap.GoldDungeonUIMapPrefab;
        var goldDungeonMapPrefab = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>(goldDungeonMapPrefabName);
        if (goldDungeonMapPrefab == null)
        {
            Debug.LogError(string.Format("{0} Map Prefab is null!!", goldDungeonMapPrefabName));
            data = false;
        }


        var goldDungeonBackPrefabName = SingletonFactory<DataSheet>.Ins().SystemConfig.WorldMap.GoldDungeonUIBackgroundPrefab;
        var goldDungeonBackPrefab = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>(goldDungeonBackPrefabName);
        if (goldDungeonBackPrefab == null)
        {
            Debug.LogError(string.Format("{0} GoldDungeon Background Prefab is null!!", goldDungeonBackPrefabName));
            data = false;
        }


        return data;
    }
}
