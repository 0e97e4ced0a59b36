using System.Collections.Generic;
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

    // Rows of the list forward their drags to it, so a drag on a row scrolls the list.
    public static void AddDragScrollComponent_IfHasAnchorTarget(UIReuseDraggablePanel scrollView)
    {
        if (scrollView == null)
        {
            return;
        }
        foreach (UIListItem item in scrollView.List)
        {
            foreach (Collider collider in item.Target.GetComponentsInChildren<Collider>(true))
            {
                Unity3dHelper.Component<UIDragScrollView>(collider).scrollView = scrollView;
            }
        }
    }

    // Fills the list with the dictionary's keys, ordered by their values.
    public static void SortByValue<TKey, TValue>(ref List<TKey> list, Dictionary<TKey, TValue> dictionary, System.Comparison<TValue> comparison)
    {
        list = new List<TKey>(dictionary.Keys);
        list.Sort((first, second) => comparison(dictionary[first], dictionary[second]));
    }

    // A row put into a scrolling list draws with the list's panel, so its own panels go.
    public static void DestroyNotRequiredPanel(GameObject gameObject)
    {
        foreach (UIPanel panel in gameObject.GetComponentsInChildren<UIPanel>(true))
        {
            Object.Destroy(panel);
        }
    }
}
