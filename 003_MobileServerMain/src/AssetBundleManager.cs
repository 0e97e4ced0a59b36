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

    // Loads the asset and hands it to the callback (null where there is none).
    public void LoadResourceFromAssetBundle<T>(string path, System.Action<T> callback) where T : Object
    {
        callback(LoadResource_AssetBundleOrResource<T>(path));
    }

    public GameObject LoadResouceAndIntantiate(string path)
    {
        GameObject prefab = LoadResource_AssetBundleOrResource<GameObject>(path);
        return prefab == null ? null : (GameObject)Instantiate(prefab);
    }

    public void LoadResouceAndIntantiate(string path, System.Action<GameObject> callback)
    {
        callback(LoadResouceAndIntantiate(path));
    }

    // Fetches every bundle of the AssetBundleConfig sheet, reporting done and total after each.
    // The bundles' assets ship under Resources/, so there is nothing to download and no WWW to
    // report.
    public void AllPreLoadAssetBundleAndDownload(System.Action<int, int> progressCallback, System.Action<WWW, int, int> downloadCallback)
    {
        int total = SingletonFactory<DataSheet>.Ins().GetAssetBundleConfigDictionary().Count;
        for (int index = 1; index <= total; index++)
        {
            downloadCallback(null, index, total);
            progressCallback(index, total);
        }
    }

    // Loads and instantiates on the next frame, then hands the new object to the callback.
    public void AsyncLoadResouceAndInstantiate(string path, System.Action<GameObject> callback)
    {
        StartCoroutine(AsyncInstantiate(path, callback));
    }

    System.Collections.IEnumerator AsyncInstantiate(string path, System.Action<GameObject> callback)
    {
        yield return null;
        callback(LoadResouceAndIntantiate(path));
    }
}
