using UnityEngine;

/// <summary>
/// The base of the game's scripts: a MonoBehaviour with the helpers they share.
/// </summary>
public class MMBehavior : MonoBehaviour
{
    protected Transform CachedTransform
    {
        get { return transform; }
    }

    // Makes the object touchable: a collider the size of its widget.
    protected void AddTouchColliderAndResize(GameObject target)
    {
        NGUITools.AddWidgetCollider(target);
    }

    // The camera on the object of that name.
    protected Camera FindCameraByName(string name)
    {
        GameObject cameraObject = GameObject.Find(name);
        return cameraObject == null ? null : cameraObject.GetComponent<Camera>();
    }

    // Whether Resources/ holds an asset at the path.
    public static bool CheckResourceExist(string path)
    {
        return !string.IsNullOrEmpty(path) && Resources.Load(path) != null;
    }

    // A new copy of the view at the path; null where there is none.
    protected GameObject LoadResourceFromGameObjectPool(string path)
    {
        return UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate(path);
    }

    // Runs the action on the object at the path, when there is one.
    protected void FindGameObjectAndDoAction(string path, System.Action<GameObject> action)
    {
        GameObject found = GameObject.Find(path);
        if (found != null)
        {
            action(found);
        }
    }

    // False once the object is destroyed or inactive.
    protected bool ThisGameObjectIsAlive()
    {
        return this != null && gameObject.activeInHierarchy;
    }
}
