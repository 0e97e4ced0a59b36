/*
 * Shows one craftable equipment entry: a thumbnail, a star-graded name, stats, a
 * held-versus-needed material bar and a make button. The row object is reused:
 * SetMakingEquipItemId rebinds it to a new entry id, and the stack-item packet event redraws the
 * material count for the current id. The same checks move the play-guide marker for the first
 * affordable armor entry onto or off this row's button. Pressing the button sends a crafting
 * request only when the held materials cover the price.
 */
using UnityEngine;

public class MakingitemList : MMBehavior
{
	ItemThumbnail itemThumbnail;
	UILabel makingItemNameLabel;
	UILabel makingItemBasicStatLabel;
	UILabel makingItemMoreStatLabel;

	/// <summary>
	/// Zero until SetMakingEquipItemId runs; when an id has no data, the handlers that look it up
	/// return early.
	/// </summary>
	int makingEquipItemId = 0;
	UIProgressBar makingProgressBar;
	UILabel progressLabel;
	UISprite itemSlotSprite;

	/// <summary>
	/// The object the play-guide marker is attached to and compared against.
	/// </summary>
	GameObject buttonGameObj;

	void Awake()
	{
		// Existing children are removed before a fresh thumbnail is added. If adding fails,
		// itemThumbnail stays null and SetMakingEquipItemId skips it.
		Unity3dHelper.FindChildAndDoAction(gameObject, "ItemThumnail_Parents",

		             (sender) => 
		             {
			Transform root = sender.transform;

			Unity3dHelper.RemoveAllChild(root);

			GameObject itemThumnail = Unity3dHelperEx.AddChild(root, "Art/UI/ItemThumbnail");

			if(null == itemThumnail)
			{
				return;
			}
			
			this.itemThumbnail = itemThumnail.Component<ItemThumbnail>();
		});

		makingItemNameLabel = Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Name_Label");

		makingItemBasicStatLabel = Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "status_Label");

		makingItemMoreStatLabel = Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "plusStatus_Label");

		// The progress bar, the count label and the slot sprite sit under the make button.
		Unity3dHelper.FindChildAndDoAction(gameObject, "make_Button", 
		
		                                   delegate(GameObject sender) 
		                                   {

			buttonGameObj = sender;
			UIEventListenerHelper.OnClickEvent(sender, OnClickMakeButton);

			makingProgressBar = Unity3dHelper.FindChildAndComponent<UIProgressBar>(sender, "Make_Progress Bar");
			progressLabel = Unity3dHelper.FindChildAndComponent<UILabel>(sender, "makeProgress_Label");
			itemSlotSprite = Unity3dHelper.FindChildAndComponent<UISprite>(sender, "Making_Sprite");
		});

		var observer = gameObject.Component<ObserverManagerBehavior>();
		// Each row listens for stack-item packets itself, so counts update without the window
		// rebinding its rows.
		observer.AddObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_USERSTACKITEM_PACKET, OnEventFromObserver);
	}
	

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

	void RefreshUserToken()
	{
		var makingItemData = SingletonFactory<DataSheet>.Ins().GetMakingEquipItemData(makingEquipItemId);
		if (makingItemData == null)
			return;

		SetNeedTokenCount(SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken.GetStackItem(makingItemData.PaymentResTemplateId), 
		                  makingItemData.Price);

		CheckIndicateFirstMakableAccessoryItem(makingItemData);
	}

	/// <summary>
	/// Before the first-makable-armor marker exists, an armor row the player can afford claims it
	/// for its button. Once the marker exists, a cash-accessory row the player cannot afford
	/// removes it if it points at this button, then notifies observers; this can happen because
	/// rebinding keeps the same button.
	/// </summary>
	private void CheckIndicateFirstMakableAccessoryItem(DataSheet.MakingEquipItemData makingEquipItemData)
	{
		if (null == makingEquipItemData)
		{
			return;
		}

		// 이 튜토리얼 스텝 완료 여부를 계산하는 것으로 이미 첫 완료가 지나갔는지 체크할 수 있음. 
		if (false == UnitySingletonPersistent<PlayGuideHelper>.Ins().IsAlreadyAddIndicateGameObject(DataSheet.E_INDICATE_UI.E_INDICATE_FIRST_MAKABLE_ARMOR_ITEM_IN_MAKEUI))
		{
			if (DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_ARMOR != makingEquipItemData.ItemEquipSlot)
			{
				return;
			}

			if (SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken.GetStackItem(makingEquipItemData.PaymentResTemplateId) < makingEquipItemData.Price)
			{
				return;
			}
			UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_FIRST_MAKABLE_ARMOR_ITEM_IN_MAKEUI, buttonGameObj);
		}
		else
		{
			if (DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_CASH_ACCESSORY != makingEquipItemData.ItemEquipSlot)
			{
				return;
			}

			if (SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken.GetStackItem(makingEquipItemData.PaymentResTemplateId) >= makingEquipItemData.Price)
			{
				return;
			}

			GameObject goItem = UnitySingletonPersistent<PlayGuideHelper>.Ins().GetIndicateGameObj(DataSheet.E_INDICATE_UI.E_INDICATE_FIRST_MAKABLE_ARMOR_ITEM_IN_MAKEUI);

			if (goItem == buttonGameObj)
			{
				UnitySingletonPersistent<PlayGuideHelper>.Ins().RemoveIndicateButton(DataSheet.E_INDICATE_UI.E_INDICATE_FIRST_MAKABLE_ARMOR_ITEM_IN_MAKEUI);

				SingletonFactory<ObserverManager>.Ins().NotifyObserverEvent(E_OBSERVER_EVENT.EOE_CHANGE_INDICATE_BUTTON_STATE);
			}
		}
	}

	public void SetMakingEquipItemId(int makingEquipItemId)
	{
		this.makingEquipItemId = makingEquipItemId;

		// For an unknown id nothing on the row changes, so it keeps showing the previous entry's
		// text.
		var makingItemData = SingletonFactory<DataSheet>.Ins().GetMakingEquipItemData(this.makingEquipItemId);
		if (makingItemData == null)
			return;

		CheckIndicateFirstMakableAccessoryItem(makingItemData);

		var appendedName = StarGradeConfig.Ins.WrappingColorStr(makingItemData.MakingEquipItemName, makingItemData.ItemStarGrade);
		NGUIExtensionHelper.SetText(makingItemNameLabel, appendedName);

		NGUIExtensionHelper.SetText(makingItemMoreStatLabel, makingItemData.MakingEquipItemDescription);
		NGUIExtensionHelper.SetSafeSpriteName(itemSlotSprite, ItemHelper.GetSlotSpriteName_NeedMakingEquipUI(makingItemData.ItemEquipSlot));
		
		RefreshUserToken();
		
		if(itemThumbnail != null)
		{
			itemThumbnail.SetMakingEquipId(makingEquipItemId);
			itemThumbnail.SetStarGrade((SingletonFactory<DataSheet>.Ins().GetMakingEquipItemData(makingEquipItemId)).ItemStarGrade);
		}

		string itemBasicStat = string.Empty;

		// The data sheet override text comes first; otherwise a temporary UserItem with only the
		// template id set produces the stat text; with neither, the label is cleared.
		if (false == string.IsNullOrEmpty(makingItemData.MakingEquipItemBasicStatOverride))
		{
			itemBasicStat = makingItemData.MakingEquipItemBasicStatOverride;
		}
		else if (makingItemData.ItemTemplateId > 0)
		{
			UserItem bashicItem = new UserItem();
			bashicItem.ItemTemplateId = makingItemData.ItemTemplateId;
			itemBasicStat = bashicItem.GetItemBasicEquipStatDisp();
		}

		NGUIExtensionHelper.SetText(makingItemBasicStatLabel, itemBasicStat ?? string.Empty);
	}

	/// <summary>
	/// The label shows held and needed counts formatted by ToStringWithComma, and the bar gets held
	/// divided by needed, so 1500 held of 2000 gives 0.75.
	/// </summary>
	void SetNeedTokenCount(long currentToken, long needToken)
	{
		NGUIExtensionHelper.SetText(progressLabel, string.Format("{0}/{1}", 
		                                                         currentToken.ToStringWithComma(),
		                                                         needToken.ToStringWithComma()));

		if(makingProgressBar != null)
		{
			makingProgressBar.value = (float)currentToken / (float)needToken;
		}
	}

	void OnClickMakeButton(GameObject sender)
	{
		var makingEquipItemData = SingletonFactory<DataSheet>.Ins().GetMakingEquipItemData(makingEquipItemId);
		if (makingEquipItemData == null)
			return;

		// The held count is checked on the client first; on a shortage, a popup names the resource
		// and nothing is sent.
		if(false == SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken.IsCanUseStackItem(makingEquipItemData.PaymentResTemplateId, makingEquipItemData.Price))
		{
			string lowTokenMessage = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CANNOT_MAKING_EQUIP_ITEM_LOW_MATERIAL);
			PopupManager.ShowPopupAlertMessage(ExtensionHelper.SetParams(lowTokenMessage, new object[] { EquipDungeonDataHelper.GetTokenName(makingEquipItemData.PaymentResTemplateId) }));
			return;
		}

		// Only the request is sent here; the counts on screen change when the stack-item packet
		// event fires.
		UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_MAKING_EQUIP_ITEM(makingEquipItemId);
	}
}
