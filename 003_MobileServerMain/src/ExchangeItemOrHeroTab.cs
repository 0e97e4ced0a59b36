using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tab button of the crafting window: its "on" widgets show while its tab is selected, its
/// "off" widgets while another is; the selected tab takes no click.
/// </summary>
public class ExchangeItemOrHeroTab : MMBehavior
{
    List<GameObject> mOnGameObjects = new List<GameObject>();
    List<GameObject> mOffGameObjects = new List<GameObject>();

    public void FindOnOffGameObject(bool IsOn, string findName)
    {
        Unity3dHelper.FindChildAndDoAction(gameObject, findName, sender => (IsOn ? mOnGameObjects : mOffGameObjects).Add(sender));
    }

    // Enabled is the state of a tab that is not selected.
    public void SetEnable(bool IsEnable)
    {
        mOnGameObjects.ForEach(on => Unity3dHelper.SetSafeActive(on, !IsEnable));
        mOffGameObjects.ForEach(off => Unity3dHelper.SetSafeActive(off, IsEnable));
        BoxCollider boxCollider = GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            boxCollider.enabled = IsEnable;
        }
    }
}
