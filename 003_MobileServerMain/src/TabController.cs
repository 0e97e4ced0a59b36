/*
 * Collects the TabItem on each direct child at Awake, sorts the items by object name and numbers
 * them in that order, so indices follow names rather than hierarchy order. Selection arrives
 * through SetSelectedItem or a tab's own click. Both paths end in RefreshItem, which marks only
 * the chosen tab selected, records its index and raises tabSelect.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class TabController : MMBehavior
{
	public delegate void TabItemSelect( TabItem item );
	public TabController.TabItemSelect tabSelect;
	/// <summary>
	/// Stays -1 until a tab is first selected.
	/// </summary>
	public int SelectedIndex = -1;
	
	
	List<TabItem> tabitems = new List<TabItem>();
	public List<TabItem> TabItems
	{
		get
		{
			return tabitems;
		}
	}
	
	void Awake()
	{
		Transform tf = gameObject.transform;
		
		for( int i = 0, count = tf.childCount; i < count; ++i )
		{
			Transform t = tf.GetChild( i );
			TabItem item = t.Component<TabItem>();
			item.controller = this;
			ExtensionHelper.AddListVal<TabItem>( tabitems, item );
		}
		
		tabitems.Sort((TabItem a, TabItem b) =>{ return string.Compare(a.name, b.name);});
		int tabIndex = 0;
		foreach( TabItem item in tabitems )
		{
			item.SetTabItemIndex( tabIndex++ );
		}
	}
	
	public TabItem GetTabItem( int index )
	{
		return ExtensionHelper.GetValue<TabItem>( tabitems, index );
	}
	
	public void AddComponentInTabItem<T>() where T : Component
	{
		foreach( TabItem item in tabitems )
		{
			item.Component<T>();			
		}
	}
	
	public void SetSelectedItem( int index )
	{
		if( index < 0 || index >= tabitems.Count )
		{
			return;
		}
		
		TabItem item = tabitems[ index ] as TabItem;
		if( item != null )
		{
			item.SetSelectedAndResfresh(true);
		}
	}
	
	public void RefreshItem( TabItem selectedItem )
	{
		// If selectedItem is not in the list, every tab becomes unselected and SelectedIndex keeps
		// its old value.
		for( int i=0, count = tabitems.Count; i < count; i++ )
		{
			TabItem tabitem = tabitems[i];
			tabitem.Selected = tabitem == selectedItem;
			if( tabitem.Selected )
			{
				this.SelectedIndex = i;
				if( tabSelect != null )
				{
					tabSelect( tabitem );
				}
			}
		}
	}
}
