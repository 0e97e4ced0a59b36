using System;
using System.Collections.Generic;

/// <summary>
/// What the server last said of the user's shop: items left today, the last buy of each item,
/// and how often the user paid real money.
/// </summary>
public static class ShopHelper
{
    public static Dictionary<int, int> ShopLeftCount = new Dictionary<int, int>();
    public static Dictionary<int, long> ShopLastBuyTick = new Dictionary<int, long>();
    public static int ShopPayRealMoneyCount;

    // Items of the shop row left today; the sheet's daily count with the user's VIP additional
    // count until the server says otherwise.
    public static int GetUserShopLeftCount(int shopId)
    {
        int leftCount;
        if (ShopLeftCount.TryGetValue(shopId, out leftCount))
        {
            return leftCount;
        }
        DataSheet.Shop shop = SingletonFactory<DataSheet>.Ins().GetShop(shopId);
        int vipLevel = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.GetCurrentUserVipLevel();
        return shop != null ? shop.DailyLeftCount + SharedFormula.GetAdditionalDailyLeftCount(vipLevel, shop.BuyResType, shop.BuyResTemplateId) : 0;
    }

    // How long until the item can be bought again (zero or less: now).
    public static TimeSpan GetUserShopCoolTime(int shopId)
    {
        DataSheet.Shop shop = SingletonFactory<DataSheet>.Ins().GetShop(shopId);
        long lastBuyTick;
        if (shop == null || shop.CoolTimeHour <= 0 || !ShopLastBuyTick.TryGetValue(shopId, out lastBuyTick))
        {
            return TimeSpan.Zero;
        }
        return new DateTime(lastBuyTick, DateTimeKind.Utc).AddHours(shop.CoolTimeHour) - DateTime.UtcNow;
    }
}
