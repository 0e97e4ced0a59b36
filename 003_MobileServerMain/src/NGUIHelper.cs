using UnityEngine;

/// <summary>
/// The game's helpers over NGUI.
/// </summary>
public static class NGUIHelper
{
    // A finished-callback that runs once and is then taken off the list.
    public static EventDelegate OneShotEventDelegate(EventDelegate.Callback callback)
    {
        EventDelegate eventDelegate = new EventDelegate(callback);
        eventDelegate.oneShot = true;
        return eventDelegate;
    }

    // The enabled camera that draws the object's layer.
    public static Camera FindCameraForLayer(GameObject gameObject)
    {
        int layerBit = Unity3dHelper.GetLayerBit(gameObject.layer);
        foreach (Camera camera in Camera.allCameras)
        {
            if ((camera.cullingMask & layerBit) != 0)
            {
                return camera;
            }
        }
        return null;
    }
}
