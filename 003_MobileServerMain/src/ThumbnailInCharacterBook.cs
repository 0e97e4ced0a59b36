/// <summary>
/// A hero's square thumbnail, as the character book shows it: the hero's sprite with its level,
/// enchant, star grade and class, each of which can be hidden; a piece thumbnail shows the
/// piece mark.
/// </summary>
public class ThumbnailInCharacterBook : MMBehavior
{
    public void SetVisibleThumbnailInfo(bool IsShowLevel, bool IsShowEnchant, bool IsShowStarGrade, bool IsShowClass)
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Level_Label"), IsShowLevel);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Enchant_Label"), IsShowEnchant);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Star_Sprite"), IsShowStarGrade);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Class_Sprite"), IsShowClass);
    }

    public void SetHeroTemplateId(int heroTemplateId)
    {
        DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(heroTemplateId);
        Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Hero_Sprite",
            sender => sender.spriteName = RewardSpriteDataHelper.GetSmallRewardSpriteName(DataSheet.E_RES_TYPE.ERT_HERO, heroTemplateId));
        if (heroData != null)
        {
            Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Class_Sprite",
                sender => sender.spriteName = HeroHelper.GetHeroClassSpriteName(heroData.HeroClass));
        }
    }

    public void SetHeroLevelAndEnchantNo(int heroLevel, int enchantNo)
    {
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Level_Label").SetText(heroLevel.ToString());
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Enchant_Label").SetText(enchantNo > 0 ? "+" + enchantNo : string.Empty);
    }

    public void SetHeroPieceTemplate()
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Piece_Sprite"), true);
    }
}
