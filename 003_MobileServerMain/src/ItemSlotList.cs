/// <summary>
/// An equipment slot's row in the crafting window: its sprite, whether it is the selected slot
/// and how many of its items the user has the materials for; a click selects it.
/// </summary>
public class ItemSlotList : MMBehavior
{
    public bool IsSelected;
    public System.Action<DataSheet.E_ITEM_EQUIP_SLOT> OnClickSlotCallBack;
    private DataSheet.E_ITEM_EQUIP_SLOT mSlot;

    void Awake()
    {
        UIEventListenerHelper.OnClickEvent(gameObject, sender => OnClickSlotCallBack.SafeInvoke(mSlot), DataSheet.E_SYSTEM_SOUND.BUTTON_TAB);
    }

    public void SetItemEquipSlot(DataSheet.E_ITEM_EQUIP_SLOT slot)
    {
        mSlot = slot;
        Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Slot_Sprite", sender => sender.spriteName = ItemHelper.GetSlotSpriteName_NeedMakingEquipUI(slot));
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Selected"), IsSelected);
        RefreshItemEquipMaterialCount();
    }

    public void RefreshItemEquipMaterialCount()
    {
        UserToken userToken = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken;
        int makableCount = 0;
        foreach (DataSheet.MakingEquipItemData data in SingletonFactory<DataSheet>.Ins().GetMakingEquipItemDataDictionary().Values)
        {
            if (data.ItemEquipSlot == mSlot && userToken.IsCanUseStackItem(data.PaymentResTemplateId, data.Price))
            {
                makableCount++;
            }
        }
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Count_Label").SetText(makableCount.ToString());
    }
}
