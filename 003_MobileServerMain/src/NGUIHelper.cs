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

    // Puts a guide's arrow on the target, drawn above the target's panel.
    public static void SetIndicatePrefabSortingOrderAndPosition(GameObject target, GameObject indicatePrefab)
    {
        if (target == null || indicatePrefab == null)
        {
            return;
        }
        indicatePrefab.transform.position = target.transform.position;
        UIPanel targetPanel = NGUITools.FindInParents<UIPanel>(target);
        if (targetPanel == null)
        {
            return;
        }
        foreach (UIPanel panel in indicatePrefab.GetComponentsInChildren<UIPanel>(true))
        {
            panel.depth = targetPanel.depth + 1;
            panel.sortingOrder = targetPanel.sortingOrder + 1;
        }
    }
}
