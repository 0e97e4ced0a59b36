/// <summary>
/// An item the user owns, as the server sent it.
/// </summary>
public class UserItem
{
    public long ItemUniqueId;
    public int ItemTemplateId;
    // The hero wearing the item, 0 for none.
    public long EquippedHeroUniqueId;

    // The stat the item gives before enchanting, e.g. "Attack +12".
    public string GetItemBasicEquipStatDisp()
    {
        DataSheet.ItemData itemData = SingletonFactory<DataSheet>.Ins().GetItemData(ItemTemplateId);
        return itemData == null ? string.Empty : string.Format("{0} +{1}", itemData.ItemEquipStat, itemData.ItemEquipVal);
    }
}
