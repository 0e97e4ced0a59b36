using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's scrolling list on NGUI: rows made from a template, cellWidth apart, each filled
/// by the caller's callback.
/// </summary>
public class UIReuseDraggablePanel : MMBehavior
{
    public delegate GameObject TemplatePrefabDelegate();
    public TemplatePrefabDelegate templatePrefabDelegate;
    public int cellWidth = 150;

    private List<UIListItem> mItems = new List<UIListItem>();

    public int ItemCount
    {
        get { return mItems.Count; }
    }

    public void Init(int count, System.Action<UIListItem, int> onItem)
    {
        foreach (UIListItem item in mItems)
        {
            Destroy(item.Target);
        }
        mItems.Clear();
        GameObject template = templatePrefabDelegate != null ? templatePrefabDelegate() : null;
        for (int i = 0; i < count; i++)
        {
            UIListItem item = new UIListItem { Target = NGUITools.AddChild(gameObject, template), Index = i };
            item.Target.transform.localPosition = new Vector3(cellWidth * i, 0f, 0f);
            mItems.Add(item);
            onItem(item, i);
        }
    }
}
