/// <summary>
/// A crafting material the user holds, in the crafting window's header: its icon and count.
/// </summary>
public class EquipUserToken : MMBehavior
{
    public void SetUserToken(int templateId)
    {
        long count = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken.GetStackItem(templateId);
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Count_Label").SetText(count.ToStringWithComma());
        Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Icon_Sprite",
            sender => sender.spriteName = RewardSpriteDataHelper.GetSmallRewardSpriteName(DataSheet.E_RES_TYPE.ERT_STACKITEM, templateId));
    }
}
