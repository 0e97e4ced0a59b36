/*
 * Opens a popup with two tabs, one for making heroes and one for making equipment, and switches
 * which tab's content group is shown. OnAwake finds each tab's content group and tab button and
 * stores them in two maps keyed by the tab enum. SetVisibleTab then uses those maps to show only
 * the selected group and disable only the selected button. The static opener and the button click
 * handlers both call SetVisibleTab, and the handlers also update the play-guide indicator for the
 * equipment tab.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExchangeItemOrHeroUI : WindowBase
{
	/// <summary>
	/// E_NONE is the starting value of currentSelectedTab, so the first real tab request is never
	/// skipped as a repeat.
	/// </summary>
	public enum E_ITEM_OR_HERO_TAB
	{
		E_NONE,
		E_HERO_TAB,
		E_ITEM_TAB
	}

	private Camera uiCam;
	/// <summary>
	/// Filled in OnAwake, one entry per tab whose content group is found; SetVisibleTab toggles
	/// these objects.
	/// </summary>
	private Dictionary<E_ITEM_OR_HERO_TAB, GameObject> tabGameObjectMap = new Dictionary<E_ITEM_OR_HERO_TAB, GameObject>();
	/// <summary>
	/// Filled in OnAwake, one entry per tab button found; SetVisibleTab enables or disables these
	/// buttons.
	/// </summary>
	private Dictionary<E_ITEM_OR_HERO_TAB, ExchangeItemOrHeroTab> tabButtonMap = new Dictionary<E_ITEM_OR_HERO_TAB, ExchangeItemOrHeroTab>();
	private E_ITEM_OR_HERO_TAB currentSelectedTab = E_ITEM_OR_HERO_TAB.E_NONE;

	public static void ShowExchangeItemOrHeroUI(E_ITEM_OR_HERO_TAB selectedTab)
	{
		// Opens the window through WindowManager and returns early if no window object comes back.
		GameObject gameObject = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.ExchangeItemOrHeroUI);
		if (null == gameObject)
		{
			return;
		}
		ExchangeItemOrHeroUI exchangeItemOrHeroUI = Unity3dHelper.Component<ExchangeItemOrHeroUI>(gameObject);
		// OnAwake must already have filled the maps; otherwise the loops in SetVisibleTab have
		// nothing to toggle.
		exchangeItemOrHeroUI.SetVisibleTab(selectedTab);
	}

	protected override void OnAwake()
	{
		this.uiCam = Unity3dHelper.FindChildAndComponent<Camera>(base.gameObject, "UICamera_Popup");
		this.FindTabVisibleGameObject(E_ITEM_OR_HERO_TAB.E_HERO_TAB, "Group_MakeHero");
		this.FindTabVisibleGameObject(E_ITEM_OR_HERO_TAB.E_ITEM_TAB, "Group_MakeEquip");
		this.FindTabButton(E_ITEM_OR_HERO_TAB.E_HERO_TAB, "MakeHero_Tab", new List<string>
		{
			"HeroOn_Label"
		}, new List<string>
		{
			"HeroOff_Label"
		});
		this.FindTabButton(E_ITEM_OR_HERO_TAB.E_ITEM_TAB, "MakeEquip_Tab", new List<string>
		{
			"EquipOn_Label"
		}, new List<string>
		{
			"EquipOff_Label"
		});
	}

	private void FindTabButton(E_ITEM_OR_HERO_TAB tab, string findName, List<string> onWidgetNames, List<string> offWidgetNames)
	{
		Unity3dHelper.FindChildAndComponentDoAction<ExchangeItemOrHeroTab>(base.gameObject, findName, delegate(ExchangeItemOrHeroTab sender)
		{
			// The click delegate below captures tab, so each button switches to the tab it was
			// registered with.
			tabButtonMap.AddVal(tab, sender, null);
			foreach (string current in onWidgetNames)
			{
				sender.FindOnOffGameObject(true, current);
			}
			foreach (string current2 in offWidgetNames)
			{
				sender.FindOnOffGameObject(false, current2);
			}
			// Only the equipment tab's button is registered as the target of the make-item
			// play-guide indicator.
			if (tab == E_ITEM_OR_HERO_TAB.E_ITEM_TAB)
			{
				UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_MAKE_ITEM_TAB, sender.gameObject);
			}
			UIEventListenerHelper.OnClickEvent(sender.gameObject, delegate(GameObject clickSender)
			{
				this.SetVisibleTab(tab);
				// Selecting the equipment tab removes the indicator. Going back to the hero tab
				// registers it again on the equipment button.
				if (tab == E_ITEM_OR_HERO_TAB.E_ITEM_TAB)
				{
					UnitySingletonPersistent<PlayGuideHelper>.Ins().RemoveIndicateButton(DataSheet.E_INDICATE_UI.E_INDICATE_MAKE_ITEM_TAB);
				}
				else
				{
					UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_MAKE_ITEM_TAB, tabButtonMap.GetVal(E_ITEM_OR_HERO_TAB.E_ITEM_TAB).gameObject);
				}
			}, DataSheet.E_SYSTEM_SOUND.BUTTON_TAB);
		});
	}

	private void FindTabVisibleGameObject(E_ITEM_OR_HERO_TAB tab, string findName)
	{
		Unity3dHelper.FindChildAndDoAction(base.gameObject, findName, delegate(GameObject sender)
		{
			this.tabGameObjectMap.AddVal(tab, sender, null);
			// Fetches the tab-specific UI component on the content group when it is found.
			switch (tab)
			{
			case E_ITEM_OR_HERO_TAB.E_HERO_TAB:
				Unity3dHelper.Component<MakingHeroUI>(sender);
				break;
			case E_ITEM_OR_HERO_TAB.E_ITEM_TAB:
				Unity3dHelper.Component<MakingEquipItemUI>(sender);
				break;
			}
		});
	}

	private void SetVisibleTab(E_ITEM_OR_HERO_TAB selectedTab)
	{
		// Repeat requests for the current tab do nothing. Passing E_NONE before any tab is chosen
		// also does nothing.
		if (this.currentSelectedTab == selectedTab)
		{
			return;
		}
		this.currentSelectedTab = selectedTab;
		foreach (KeyValuePair<E_ITEM_OR_HERO_TAB, GameObject> current in this.tabGameObjectMap)
		{
			GameObject value = current.Value;
			// Map entries are only written from found objects, but a stored object may since have
			// been destroyed, which Unity's null comparison catches.
			if (!(null == value))
			{
				Unity3dHelper.SetSafeActive(current.Value, current.Key == selectedTab);
			}
		}
		foreach (KeyValuePair<E_ITEM_OR_HERO_TAB, ExchangeItemOrHeroTab> current2 in this.tabButtonMap)
		{
			ExchangeItemOrHeroTab value2 = current2.Value;
			if (!(null == value2))
			{
				// The selected tab's button is disabled so it can't be clicked again, and every
				// other button is enabled.
				value2.SetEnable(current2.Key != selectedTab);
			}
		}
	}
}
