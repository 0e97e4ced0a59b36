/// <summary>
/// Names and sprites of the equipment.
/// </summary>
public static class ItemHelper
{
    // The slot's sprite on the crafting window's make button, e.g. "making_slot_equip_armor".
    public static string GetSlotSpriteName_NeedMakingEquipUI(DataSheet.E_ITEM_EQUIP_SLOT slot)
    {
        return "making_slot_" + slot.ToString().ToLower();
    }
}
