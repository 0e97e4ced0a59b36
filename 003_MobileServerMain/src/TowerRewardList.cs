/// <summary>
/// A tower floor's reward: its icon and name.
/// </summary>
public class TowerRewardList : MMBehavior
{
    /// <summary>
    /// The icon and the name both come from the reward's resource type and template id.
    /// </summary>
    public void SetReward(DataSheet.E_RES_TYPE rewardType, int templateId)
    {
        // The icon is the small reward sprite, the same lookup the character book uses for hero
        // thumbnails.
        Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Reward_Sprite",
            sender => sender.spriteName = RewardSpriteDataHelper.GetSmallRewardSpriteName(rewardType, templateId));
        // The name comes from the shop's naming helper, given the same type and id.
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Reward_Label").SetText(ShopDataHelper.GetBuyWhatName(rewardType, templateId));
    }
}
