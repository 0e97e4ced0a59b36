/*
 * MonoBehaviour singleton that survives scene loads. Ins returns the cached T, or else searches
 * the scene and then creates a hidden GameObject. Awake caches the first instance and destroys any
 * later duplicate.
 */
using UnityEngine;

public class UnitySingletonPersistent<T> : MonoBehaviour where T : UnitySingletonPersistent<T>
{
    #region Field & Singleton
    private static T _instance = null;
    public static T Ins()
    {
        if (_instance == null)
        {
            _instance = FindObjectOfType(typeof (T)) as T;
            if (_instance == null)
            {
                var objName = string.Format("{0}", typeof (T));
                _instance = new GameObject(objName) {hideFlags = HideFlags.HideAndDontSave}.Component<T>();
            }
        }
        return _instance;
    }
    #endregion

    #region Usable Methods
    public virtual void InitUnitySingleton()
    {

    }
    #endregion

    #region Unity Runtime Methods
    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this as T;
            // InitUnitySingleton runs once, for the first instance only.
            _instance.InitUnitySingleton();
        }
        else
        {
            // A duplicate removes its whole GameObject and returns before DontDestroyOnLoad, so
            // only the first instance persists.
            Destroy(this.gameObject);
            return;
        }

        DontDestroyOnLoad(this.gameObject);
    }

    private void OnApplicationQuit()
    {
        Destroy(this.gameObject);
        // Clearing the static lets a later Ins call search or create again.
        _instance = null;
    }
    #endregion
}
