/// <summary>
/// An item's thumbnail: its icon and star grade.
/// </summary>
public class ItemThumbnail : MMBehavior
{
    public void SetMakingEquipId(int makingEquipItemId)
    {
        DataSheet.MakingEquipItemData data = SingletonFactory<DataSheet>.Ins().GetMakingEquipItemDataOrNotNull(makingEquipItemId);
        // The icon comes from the crafting sheet's row for this id, not from the item sheet.
        Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Icon_Sprite", sender => sender.spriteName = data.ItemIconPath);
    }

    public void SetStarGrade(DataSheet.E_STARGRADE starGrade)
    {
        // One asterisk per step of the grade's enum value, e.g. a value of 3 shows "***" and 0 an
        // empty label.
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Star_Label").SetText(new string('*', (int)starGrade));
    }
}
