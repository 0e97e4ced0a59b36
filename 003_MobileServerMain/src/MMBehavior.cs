using UnityEngine;

/// <summary>
/// The base of the game's scripts: a MonoBehaviour with the helpers they share.
/// </summary>
public class MMBehavior : MonoBehaviour
{
    // The camera on the object of that name.
    protected Camera FindCameraByName(string name)
    {
        GameObject cameraObject = GameObject.Find(name);
        return cameraObject == null ? null : cameraObject.GetComponent<Camera>();
    }
}
