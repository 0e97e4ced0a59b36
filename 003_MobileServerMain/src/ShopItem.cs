using UnityEngine;

/// <summary>
/// One item of the shop's lists.
/// </summary>
public class ShopItem : MMBehavior
{
    // An item sold a limited number of times a day can't be bought once none is left.
    public static bool CanBuyShopItemMoreShopLeftCountFailReasonString(int shopId, ref string failReason)
    {
        DataSheet.Shop shop = SingletonFactory<DataSheet>.Ins().GetShop(shopId);
        if (shop == null || shop.DailyLeftCount < 0)
        {
            return true;
        }
        if (ShopHelper.GetUserShopLeftCount(shopId) > 0)
        {
            return true;
        }
        failReason = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CAN_NOT_USE_BUY_LEFT_COUNT_EMPTY);
        return false;
    }

    // Buying is closed while a purchase's result is shown; the gacha's reward window opens it again.
    public static bool IsCanBuyItem = true;

    // A card shown only to look at, such as a reward's, hides its buy button and takes no click.
    public bool IsBuyButtonVisible = true;
    public bool CanClickEvent = true;
    public int ShopId;

    // Fills the card: name, description, price with its sprite, the left count and the icon.
    public void SetData(int shopId, int price, string shopName, string shopDescription, int leftCount, bool IsVipItem, bool IsBonusItem, bool IsDailyItem, string priceSpriteName, string iconSpriteName, string tagString)
    {
        ShopId = shopId;
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Name_Label").SetText(shopName);
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Description_Label").SetText(shopDescription);
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Price_Label").SetText(price > 0 ? price.ToStringWithComma() : string.Empty);
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "LeftCount_Label").SetText(IsDailyItem ? leftCount.ToString() : tagString);
        Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Price_Sprite", sender => sender.spriteName = priceSpriteName);
        Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Icon_Sprite", sender => sender.spriteName = iconSpriteName);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Vip"), IsVipItem);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Bonus"), IsBonusItem);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Buy_btn"), IsBuyButtonVisible);
        foreach (BoxCollider collider in gameObject.GetComponentsInChildren<BoxCollider>(true))
        {
            collider.enabled = CanClickEvent;
        }
    }
}
