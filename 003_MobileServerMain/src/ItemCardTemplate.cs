/// <summary>
/// An item's card: its name, icon and star grade.
/// </summary>
public class ItemCardTemplate : MMBehavior
{
    public void SetItemTempalteId(int itemTemplateId)
    {
        DataSheet.ItemData itemData = SingletonFactory<DataSheet>.Ins().GetItemData(itemTemplateId);
        // A template id the item sheet does not hold returns here and leaves the card's name and
        // icon as they were.
        if (itemData == null)
        {
            return;
        }
        // The item's name goes through StarGradeConfig's WrappingColorStr with the item's star
        // grade before it is set.
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Name_Label").SetText(StarGradeConfig.Ins.WrappingColorStr(itemData.ItemDispName, itemData.ItemStarGrade));
        Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Icon_Sprite", sender => sender.spriteName = itemData.ItemIconPath);
    }
}
