using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's scrolling list on NGUI: rows made from a template, cellWidth apart, each filled
/// by the caller's callback.
/// </summary>
public class UIReuseDraggablePanel : UIScrollView
{
    public delegate GameObject TemplatePrefabDelegate();
    public TemplatePrefabDelegate templatePrefabDelegate;
    public int cellWidth = 150;

    private List<UIListItem> mItems = new List<UIListItem>();
    private System.Action<UIListItem, int> mOnItem;

    public List<UIListItem> List
    {
        get { return mItems; }
    }

    public int ItemCount
    {
        get { return mItems.Count; }
    }

    public void Init(int count, System.Action<UIListItem, int> onItem)
    {
        // The old rows leave the list at once; their objects go at the frame's end.
        foreach (UIListItem item in mItems)
        {
            item.Target.transform.parent = null;
            Destroy(item.Target);
        }
        mItems.Clear();
        mOnItem = onItem;
        GameObject template = templatePrefabDelegate != null ? templatePrefabDelegate() : null;
        for (int i = 0; i < count; i++)
        {
            UIListItem item = new UIListItem { Target = NGUITools.AddChild(gameObject, template), Index = i };
            item.Target.transform.localPosition = new Vector3(cellWidth * i, 0f, 0f);
            mItems.Add(item);
            onItem(item, i);
        }
    }

    // Runs the fill callback again on every row, after what the rows show has changed.
    public void AgainAllExeCall()
    {
        foreach (UIListItem item in mItems)
        {
            mOnItem(item, item.Index);
        }
    }
}
