/*
 * Represents one tab whose look is switched by toggling its "On" and "Off" child objects; Selected
 * reads straight from whether "On" is active. A click plays a sound, asks the controller to
 * refresh every tab, and disables the collider. The collider stays off until the tab is shown
 * unselected, which re-enables it. While a press is held, the tab shows its selected look.
 */
using UnityEngine;
using System;

public class TabItem : MMBehavior
{
	public TabController controller;
	
	private int TabIndex = 0;
	
	private GameObject SelectedGameObject;
	private GameObject NotSelectedGameObject;
	
	private BoxCollider mCollider;
	
	UIPanel panel;
	
	public bool Selected
	{
		get
		{
			if( SelectedGameObject != null )
			{
				return SelectedGameObject.activeSelf;
			}
			
			return false;
		}
		
		set
		{
			// With no "On" child, Selected stays false because SetSelectVisible returns early.
			if( Selected != value )
			{
				SetSelectVisible( value );
			}
		}
	}
	
	public void SetTabItemIndex( int tabIndex )
	{
		this.TabIndex = tabIndex;
	}
	
	public void SetTabName( string tabName )
	{
		SetGameObjectLabelText( SelectedGameObject, tabName );
		SetGameObjectLabelText( NotSelectedGameObject, tabName );
	}
	
	private void SetGameObjectLabelText( GameObject gameObj, string tabName )
	{
		if( gameObj != null )
		{
			Unity3dHelper.FindChildAndComponent<UILabel>( gameObj, "101_Label" ).text = tabName;
		}
	}
	
	public int Index
	{
		get
		{
			return TabIndex;
		}
	}
	
	void Awake()
	{
		mCollider = gameObject.GetComponent<BoxCollider>();
		SelectedGameObject		= Unity3dHelper.FindChild( gameObject, "On" );
		NotSelectedGameObject	= Unity3dHelper.FindChild( gameObject, "Off" );
		panel = NGUITools.FindInParents<UIPanel>( gameObject );
		
		UIEventListener eventListener = UIEventListener.Get( gameObject );
		eventListener.onClick 	= ClickEvent;
		eventListener.onPress 	= PressEvent;
	}
	
	void Start()
	{
		AddTouchColliderAndResize( gameObject );
	}
	
	/// <summary>
	/// The selected argument is ignored; the controller decides selection by comparing item
	/// identity.
	/// </summary>
	public void SetSelectedAndResfresh( bool selected )
	{
		if( controller != null )
		{
			controller.RefreshItem( this );
		}
	}
	
	void SetSelectVisible( bool IsVisible )
	{
		if( SelectedGameObject == null || NotSelectedGameObject == null )
		{
			return;
		}
		
		SelectedGameObject.SetActive( IsVisible );
		NotSelectedGameObject.SetActive( IsVisible == false );
		
		if( IsVisible == false )
		{
			SetTouchEnable( true );
		}
		
		// Tells parent widgets and the panel to rebuild so the swapped objects are redrawn.
		NGUITools.MarkParentAsChanged( gameObject );
		if( panel != null )
		{
			panel.Refresh();
		}
	}
	
	void SetTouchEnable( bool IsEnable )
	{
		if( mCollider == null )
		{
			return;
		}
		
		mCollider.enabled = IsEnable;
	}
	
	void ClickEvent( GameObject sender )
	{
		Action.Instance<BattleSoundAction>().PlaySystemSound( DataSheet.E_SYSTEM_SOUND.WINDOW_OPEN );
		SetSelectedAndResfresh( true );
		SetTouchEnable( false );
	}
	
	void PressEvent( GameObject sender, bool isPressed )
	{
		// A release shows the unselected look and re-enables the collider, so a selected tab
		// relies on RefreshItem to show it as selected again.
		SetSelectVisible( isPressed );
	}
}
