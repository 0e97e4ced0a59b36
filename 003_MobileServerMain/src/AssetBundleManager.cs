using UnityEngine;

/// <summary>
/// Loads the game's assets. There is no asset-bundle server here, so every asset comes from the
/// Resources folder.
/// </summary>
public class AssetBundleManager : UnitySingletonPersistent<AssetBundleManager>
{
    public T LoadResource_AssetBundleOrResource<T>(string path) where T : Object
    {
        T asset = Resources.Load<T>(path);
        if (asset == null)
        {
            Debug.LogWarning("AssetBundleManager: no resource at " + path);
        }
        return asset;
    }
}
