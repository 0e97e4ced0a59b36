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
        return ShopHelper.GetUserShopLeftCount(shopId) > 0;
    }
}
