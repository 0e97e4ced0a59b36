/*
 * Drives the equipment crafting window, where hero-class tabs and a list of equipment slots choose
 * which craftable data-sheet entries fill a second, reusable list. OnAwake wires the tabs, one
 * material counter per payment resource and both panels, then selects a class. Every change of
 * class or slot goes through CreateMakingEquipItemList, which filters and sorts entry ids and
 * hands each one to a MakingitemList row. selectedHeroClass and selectedEquipSlot are the shared
 * state, read by both the filter and the slot rows. A stack-item packet event redraws the counters
 * and the material counts on the slot rows.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MakingEquipItemUI : WindowBase
{
	/// <summary>
	/// Holds the equipment-slot tabs. It is set when OnAwake finds ItemSlotList, and both
	/// RefreshUserToken and OnClickItemSlot read it.
	/// </summary>
	UIReuseDraggablePanel itemSlotReuseDraggablePanel;
	/// <summary>
	/// Holds the craftable rows and stays null until the MakingItemList child is found;
	/// CreateMakingEquipItemList does nothing while it is null.
	/// </summary>
	UIReuseDraggablePanel makingEquipItemReuseDraggablePanel;

	/// <summary>
	/// Class tab buttons keyed by class, filled by FindHeroClassButton; RefreshSelectedHeroClass
	/// walks this map to mark the current tab.
	/// </summary>
	Dictionary<DataSheet.E_HERO_CLASS, UIButton> heroClassButtonMap = new Dictionary<DataSheet.E_HERO_CLASS, UIButton>();
	DataSheet.E_HERO_CLASS selectedHeroClass;
	/// <summary>
	/// Starts on the weapon slot, so the first list built shows weapons.
	/// </summary>
	DataSheet.E_ITEM_EQUIP_SLOT selectedEquipSlot = DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_WEAPON;

	/// <summary>
	/// Material counters keyed by payment resource template id; the same key is passed back to
	/// SetUserToken on refresh.
	/// </summary>
	Dictionary<int, EquipUserToken> userTokenMap = new Dictionary<int, EquipUserToken>();

	/// <summary>
	/// Wires the panel's parts: the close button, a tab per hero class, a counter per material
	/// (named Token_ and the material's template id), the slot list and the item list; then
	/// selects the first class, which builds the item list.
	/// </summary>
	protected override void OnAwake()
	{
		NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "70_Close_btn", MakingEquipItemUI_UIEventListenerVoidDelegate, DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
		FindHeroClassButton("Defender_Tab", DataSheet.E_HERO_CLASS.HC_DEFENDER);
		FindHeroClassButton("Fighter_Tab", DataSheet.E_HERO_CLASS.HC_FIGHTER);
		FindHeroClassButton("Assasin_Tab", DataSheet.E_HERO_CLASS.HC_ASSASIN);
		FindHeroClassButton("Healer_Tab", DataSheet.E_HERO_CLASS.HC_HEALER);
		FindHeroClassButton("Supporter_Tab", DataSheet.E_HERO_CLASS.HC_SUPPORTER);
		// Each craftable entry names the resource it is paid with. After a resource id's counter
		// is registered, the ContainsKey check skips it, so ten entries paid in two resources
		// register two counters.
		foreach (var it in SingletonFactory<DataSheet>.Ins().GetMakingEquipItemDataDictionary())
		{
			if (!userTokenMap.ContainsKey(it.Value.PaymentResTemplateId))
			{
				FindUserToken("Token_" + it.Value.PaymentResTemplateId, it.Value.PaymentResTemplateId);
			}
		}
		// Both panels must be captured before the class is selected below, because
		// CreateMakingEquipItemList returns early without the item panel.
		Unity3dHelper.FindChildAndComponentDoAction<UIReuseDraggablePanel>(gameObject, "ItemSlotList", MakingEquipItemUI_UIReuseDraggablePanelDelegate);
		Unity3dHelper.FindChildAndComponentDoAction<UIReuseDraggablePanel>(gameObject, "MakingItemList", MakingEquipItemUI_UIReuseDraggablePanelDelegate2);
		gameObject.Component<ObserverManagerBehavior>().AddObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_USERSTACKITEM_PACKET, OnEventFromObserver);
		OnClickHeroClass(DataSheet.E_HERO_CLASS.HC_DEFENDER);
	}
	
	/// <summary>
	/// Only the stack-item packet event is handled; any other event type passes through the switch
	/// untouched.
	/// </summary>
	private void OnEventFromObserver(E_OBSERVER_EVENT eventType, ObserverEventData data)
	{
		switch(eventType)
		{
		case E_OBSERVER_EVENT.EOE_RECEIVE_USERSTACKITEM_PACKET:
			{
				RefreshUserToken();
			}
			break;
		}
	}

	void FindHeroClassButton(string findName, DataSheet.E_HERO_CLASS heroClass)
	{
		// The click handler captures heroClass, so each tab calls OnClickHeroClass with its own
		// class; its label text and icon come from HeroHelper for that class.
		Unity3dHelper.FindChildAndComponentDoAction<UIButton>(gameObject, findName, 
			sender =>
			{
				heroClassButtonMap.AddVal(heroClass, sender);
				Unity3dHelper.FindChildAndComponentDoAction<UILabel>(sender.gameObject, "tab_Label",
					label => label.text = HeroHelper.GetHeroClassString(heroClass));

				Unity3dHelper.FindChildAndComponentDoAction<UISprite>(sender.gameObject, "Type_Sprite",
				    classSprite => classSprite.spriteName = HeroHelper.GetHeroClassSpriteName(heroClass));

				UIEventListenerHelper.OnClickEvent(sender.gameObject,
					(clickSender) => OnClickHeroClass(heroClass));
			});
	}
	
	void FindUserToken(string findName, int templateId)
	{
		Unity3dHelper.FindChildAndComponentDoAction<EquipUserToken>(gameObject, findName, 
			sender => 
			{ 
				sender.SetUserToken(templateId);
				userTokenMap.AddVal(templateId, sender);
			});
	}

	void RefreshUserToken()
	{
		// Counters whose Unity object has been destroyed compare equal to null and are skipped.
		foreach(var it in userTokenMap)
		{
			if(it.Value == null)
				continue;

			it.Value.SetUserToken(it.Key);
		}

		// Slot rows also show material counts, so they are redrawn together with the counters.
		foreach (var it in itemSlotReuseDraggablePanel.List)
		{
			var itemSlotList = it.Target.GetComponent<ItemSlotList>();
			itemSlotList.RefreshItemEquipMaterialCount();
		}
	}

	void CreateMakingEquipItemList()
	{
		if (makingEquipItemReuseDraggablePanel == null)
			return;

		// The first-makable-armor guide marker is dropped before the rows are rebound, because
		// MakingitemList.SetMakingEquipItemId registers it again on a row that still qualifies.
		UnitySingletonPersistent<PlayGuideHelper>.Ins().RemoveIndicateButton(DataSheet.E_INDICATE_UI.E_INDICATE_FIRST_MAKABLE_ARMOR_ITEM_IN_MAKEUI);

		var listData = GetCurrentMakingItemList();

		// The panel gets the row count and a bind callback. The callback maps a row index to the
		// id at that index in the sorted list, so reused row objects show the entry for their
		// current index.
		makingEquipItemReuseDraggablePanel.Init(listData.Count,
			(item, index) => 
			{
				// Rows without a target object are left unbound.
				if(item.Target == null)
					return;

				var makingEquipItemId = listData.GetValue(index);
				item.Target.Component<MakingitemList>().SetMakingEquipItemId(makingEquipItemId);
			});

		NGUIHelper.AddDragScrollComponent_IfHasAnchorTarget(makingEquipItemReuseDraggablePanel);
	}

	/// <summary>
	/// Keeps ids whose slot matches selectedEquipSlot and whose class is HC_UNDEFINED or
	/// selectedHeroClass, so an HC_UNDEFINED entry appears under every class tab. An empty result
	/// gives a panel with zero rows.
	/// </summary>
	List<int> GetCurrentMakingItemList()
	{
		var list = new List<int>();
		foreach (var it in SingletonFactory<DataSheet>.Ins().GetMakingEquipItemDataDictionary())
		{
			var data = it.Value;
			var id = it.Key;
			if (data.ItemEquipSlot != selectedEquipSlot)
				continue;

			if (data.CanEquipHeroClass != DataSheet.E_HERO_CLASS.HC_UNDEFINED)
			{
				if (data.CanEquipHeroClass != selectedHeroClass)
				{
					continue;
				}
			}
			list.AddListVal(id);
		}

		// List.Sort is not stable, so entries that tie on both keys may come out in any order.
		list.Sort(SortMakingItemData);

		return list;
	}

	/// <summary>
	/// Affordable entries sort before unaffordable ones, then higher price comes first. For
	/// example, with 150 held, A at 100 and B at 300 sort A, B because only A is affordable; with
	/// 400 held both are affordable, so B comes first. A missing data entry compares equal to
	/// anything.
	/// </summary>
	static int SortMakingItemData(int aId, int bId)
	{
		var a = SingletonFactory<DataSheet>.Ins().GetMakingEquipItemData(aId);
		var b = SingletonFactory<DataSheet>.Ins().GetMakingEquipItemData(bId);
		if(null == a || null == b)
		{
			return 0;
		}

		var canIdDifference = SortMakingItemDataByCanMakable(a, b);
		if(0 != canIdDifference)
		{
			return canIdDifference;
		}

		return SortMakingItemDataByPrice(a, b);
	}

	static int SortMakingItemDataByPrice(DataSheet.MakingEquipItemData a, DataSheet.MakingEquipItemData b)
	{
		if(null == a || null == b)
		{
			return 0;
		}

		if(a.Price == b.Price)
		{
			return 0;
		}
		return a.Price > b.Price ? -1 : 1;
	}

	/// <summary>
	/// An entry is makable when the held stack of its payment resource is at least its price, so
	/// 120 held against a price of 120 is makable. Returns -1 when only a is makable, 1 when only b
	/// is, and 0 when both or neither are.
	/// </summary>
	static int SortMakingItemDataByCanMakable(DataSheet.MakingEquipItemData a, DataSheet.MakingEquipItemData b)
	{
		if (null == a || null == b)
		{
			return 0;
		}
		bool aCanMakable = false;
		// Holdings are read when the list is built; RefreshUserToken redraws the counts but does
		// not re-sort the list.
		if (SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken.GetStackItem(a.PaymentResTemplateId) >= a.Price)
		{
			aCanMakable = true;
		}

		bool bCanMakable = false;
		if (SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken.GetStackItem(b.PaymentResTemplateId) >= b.Price)
		{
			bCanMakable = true;
		}

		if (aCanMakable == bCanMakable)
		{
			return 0;
		}
		else if (aCanMakable)
		{
			return -1;
		}
		else if (bCanMakable)
		{
			return 1;
		}

		return 0;
	}
	
	void RefreshSelectedHeroClass()
	{
		foreach(var it in heroClassButtonMap)
		{
			// The selected tab is disabled and every other tab is enabled, which marks the chosen
			// class and makes its tab unclickable.
			it.Value.isEnabled = it.Key != selectedHeroClass;
		}
	}

	void OnClickItemSlot(DataSheet.E_ITEM_EQUIP_SLOT slot)
	{
		// Repeated clicks on the current slot are ignored.
		if (selectedEquipSlot == slot)
			return;

		// Updated before the refresh below, because the slot bind callback (for IsSelected) and
		// the item filter both read this field. If the slot panel is missing, the field still
		// changes but nothing is redrawn.
		selectedEquipSlot = slot;

		if (itemSlotReuseDraggablePanel == null)
			return;

		itemSlotReuseDraggablePanel.AgainAllExeCall();

		CreateMakingEquipItemList();
	}

	void OnClickHeroClass(DataSheet.E_HERO_CLASS heroClass)
	{
		// Same guard as for slots: clicking the current class again does not rebuild the list.
		if (selectedHeroClass == heroClass)
			return;

		selectedHeroClass = heroClass;
		RefreshSelectedHeroClass();

		CreateMakingEquipItemList();
	}

	private void MakingEquipItemUI_UIEventListenerVoidDelegate(UnityEngine.GameObject sender)
	{
		CloseWindow();
	}
	
	private void MakingEquipItemUI_UIReuseDraggablePanelDelegate(UIReuseDraggablePanel sender)
	{
		itemSlotReuseDraggablePanel = sender;
		// The row prefab is given as a delegate that loads it from an asset bundle or from
		// resources.
		itemSlotReuseDraggablePanel.templatePrefabDelegate = () =>
			UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/Making/MakingListUI");

		// Slot rows are built as soon as the panel is found, independent of the class selection.
		MakeItemSlotList();
	}
	
	void MakeItemSlotList()
	{
		var itemDataDict = SingletonFactory<DataSheet>.Ins().GetItemEquipSlotDataDictionary();
		var listData = new List<DataSheet.E_ITEM_EQUIP_SLOT>();

		// listData starts empty and is filled with the dictionary's slot keys, ordered by
		// ascending SortOrder; orders 3, 1, 2 come out as 1, 2, 3.
		NGUIHelper.SortByValue(ref listData, itemDataDict, 
			(first, second) =>
			{
				if(first.SortOrder == second.SortOrder)
				{
					return 0;
				}
				return first.SortOrder < second.SortOrder ? -1 : 1;
			});
		
		itemSlotReuseDraggablePanel.Init(listData.Count,
		                                 (item, index) =>
		{
			var slot = listData.GetValue(index);
			// A NONE slot leaves its row unbound.
			if(slot == DataSheet.E_ITEM_EQUIP_SLOT.NONE)
				return;

			var itemSlot = item.Target.Component<ItemSlotList>();
			itemSlot.IsSelected = slot == selectedEquipSlot;
			itemSlot.SetItemEquipSlot(slot);

			// Each slot tab registers its own guide marker so the play guide can point at that
			// tab.
			switch(slot)
			{
				case DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_WEAPON:
					UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_WEAPON_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
					break;
				case DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_ARMOR:
					UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_ARMOR_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
					break;
				case DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_ACCESSORY:
					UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_ACCESSORY_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
					break;
				case DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_CASH_ACCESSORY:
					UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_CLASS_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
					break;
			}

			// On click, the list switches to the clicked slot. The marker for this slot's tab is
			// then removed and the markers of the other three tabs are added again. The switch
			// uses the slot captured when the row was bound, not clickSlot.
			itemSlot.OnClickSlotCallBack = 
				clickSlot =>
				{
					OnClickItemSlot(clickSlot);
					switch(slot)
					{
						case DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_WEAPON:
							UnitySingletonPersistent<PlayGuideHelper>.Ins().RemoveIndicateButton(DataSheet.E_INDICATE_UI.E_INDICATE_WEAPON_ITEM_TAB_IN_MAKEUI);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_ARMOR_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_ACCESSORY_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_CLASS_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							break;
						case DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_ARMOR:
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_WEAPON_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().RemoveIndicateButton(DataSheet.E_INDICATE_UI.E_INDICATE_ARMOR_ITEM_TAB_IN_MAKEUI);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_ACCESSORY_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_CLASS_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							break;
						case DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_ACCESSORY:
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_WEAPON_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_ARMOR_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().RemoveIndicateButton(DataSheet.E_INDICATE_UI.E_INDICATE_ACCESSORY_ITEM_TAB_IN_MAKEUI);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_CLASS_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							break;
						case DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_CASH_ACCESSORY:
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_WEAPON_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_ARMOR_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_ACCESSORY_ITEM_TAB_IN_MAKEUI, itemSlot.gameObject);
							UnitySingletonPersistent<PlayGuideHelper>.Ins().RemoveIndicateButton(DataSheet.E_INDICATE_UI.E_INDICATE_CLASS_ITEM_TAB_IN_MAKEUI);
							break;
					}
				};
		});
	}

	void MakingEquipItemUI_UIReuseDraggablePanelDelegate2(UIReuseDraggablePanel sender)
	{
		// Only captured here; the item list is built when a class is selected.
		makingEquipItemReuseDraggablePanel = sender;
		makingEquipItemReuseDraggablePanel.templatePrefabDelegate = () =>
			UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/Making/ItemListUI");
	}
}
