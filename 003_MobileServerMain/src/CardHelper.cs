using UnityEngine;

/// <summary>
/// The cards of the shop's results: a hero card or an item card.
/// </summary>
public static class CardHelper
{
    public static GameObject GetHeroCardPrefab()
    {
        return UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/Card/HeroCard");
    }

    public static GameObject GetItemCardPrefab()
    {
        return UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/Card/ItemCard");
    }

    // The hero's name, class and star grade on its card.
    public static void CardTemplateInit(GameObject card, DataSheet.HeroData heroData)
    {
        if (card == null || heroData == null)
        {
            return;
        }
        Unity3dHelper.FindChildAndComponent<UILabel>(card, "Name_Label").SetText(HeroHelper.GetHeroDispName(heroData));
        Unity3dHelper.FindChildAndComponent<UILabel>(card, "Class_Label").SetText(HeroHelper.GetHeroClassString(heroData.HeroClass));
        Unity3dHelper.FindChildAndComponent<UILabel>(card, "Star_Label").SetText(new string('*', (int)heroData.StarGrade));
    }
}
