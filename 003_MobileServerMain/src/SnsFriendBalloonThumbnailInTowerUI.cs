/// <summary>
/// A friend's balloon beside a tower floor: the friend's SNS picture, or the friend's leader hero.
/// </summary>
public class SnsFriendBalloonThumbnailInTowerUI : MMBehavior
{
    // Pictures come from the SNS's server, which is not reached here: the balloon shows the
    // default profile icon in their place.
    public void SetThumbnailWithUrl(string iconUrl)
    {
        Unity3dHelper.FindChildAndComponentDoAction<UITexture>(gameObject, "Profile_Texture", sender => sender.mainTexture = UISettingConfig.Ins.DefaultProfileIcon);
    }

    public void SetThumbnailWithHeroTemplate(int heroTemplateId)
    {
        Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Thumbnail_Sprite",
            sender => sender.spriteName = RewardSpriteDataHelper.GetSmallRewardSpriteName(DataSheet.E_RES_TYPE.ERT_HERO, heroTemplateId));
    }
}
