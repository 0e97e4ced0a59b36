/*
 * Builds the price, name, description and popup texts for shop rows, and decides whether the
 * holding user can buy one. A price is either the repeat price or SharedFormula's price, which
 * depends on VIP level and remaining count. Names and descriptions pass counts from
 * GetTotalBuyHowMany and GetShopBonusCount into SetParams templates. The purchase check runs in
 * this order: currency balance, shop cooldown, remaining purchase count, then inventory capacity.
 * It shows an alert popup only when the payment stage fails. User state comes from
 * PersistantFromLobby.HoldingUserData, and static rows come from DataSheet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

// 전용 유틸리티는 가급적 Static을 사용해서 절약하도록 하시오.
public static class ShopDataHelper
{
    /// <summary>
    /// Returns the display name of the paying resource; GetBuyWhatName supplies the fallbacks for
    /// unnamed or unknown templates.
    /// </summary>
    public static string GetPaymentString
    (
        DataSheet.E_RES_TYPE payment, 
        int templateId)
    {
        return GetBuyWhatName(payment, templateId);
    }

    public static string GetShopItemBackPriceSpriteName(this DataSheet.Shop data)
    {
        return data.BackPriceSprite;
    }

    /// <summary>
    /// There is no null check here; the public callers shown check data first. A non-repeat
    /// purchase asks SharedFormula for a price from the shop id, the user's VIP level and the
    /// user's remaining count for this shop, so the result depends on those three values at call
    /// time.
    /// </summary>
    public static int GetPrice(this DataSheet.Shop data, bool IsRepeatBuy)
    {
        int Price = 0;
        if (IsRepeatBuy)
        {
            Price = data.RepeatBuyPrice;
        }
        else
        {
            Price = SharedFormula.GetShopIncPrice
            (
                data.ShopId,
                SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.GetCurrentUserVipLevel(),
                ShopHelper.GetUserShopLeftCount(data.ShopId)
            );
        }
        return Price;
    }

    public static string GetDisplayPriceString(this DataSheet.Shop data, bool IsRepeatBuy)
    {
        if(data == null)
        {
            return null;
        }
        // Resolves to the private int overload below, which fills the formatted price into the
        // row's PriceDisplayStr template.
        int Price = data.GetPrice(IsRepeatBuy);
        return data.GetDisplayPriceString(Price);
    }

    private static string GetDisplayPriceString(this DataSheet.Shop data, int price)
    {
        if (data == null)
        {
            return null;
        }
        return data.PriceDisplayStr.SetParams(price.Format());
    }

    /// <summary>
    /// [강제표시] 결제 리스트에서 가격 및 단위 스트링을 제공한다.
    /// </summary>
    public static string GetPriceStringWithUnit(this DataSheet.Shop data, bool IsRepeatBuy)
    {
        if(data == null)
        {
            return null;
        }
        E_DisplayString? displayType = null;
        // A stack-item payment is shown as a reward message naming the item, with the price as its
        // amount and an empty trailing text. Every other payment type falls through to the plain
        // display price string.
        switch (data.PaymentResType)
        {
            case DataSheet.E_RES_TYPE.ERT_STACKITEM:
                return MessageHelper.GetRewardMessage
                (
                    data.PaymentResType, 
                    data.PaymentResTemplateId, 
                    data.GetPrice(IsRepeatBuy), 
                    string.Empty
                );
        }
        return 
        (
            displayType != null 
            ? SingletonFactory<DisplayStringHelper>.Ins().GetDisplayStringWithParam(displayType.Value, data.GetDisplayPriceString(IsRepeatBuy))
            : data.GetDisplayPriceString(IsRepeatBuy)
        );
    }
    
    public static string GetPriceSpriteName(this DataSheet.Shop data)
    {
        if(data == null)
        {
            return null;
        }

        // Only stack-item payments have an icon here; other payment types and unknown stack items
        // return null.
        if (data.PaymentResType == DataSheet.E_RES_TYPE.ERT_STACKITEM)
        {
            DataSheet.StackItemData stackItemData = SingletonFactory<DataSheet>.Ins().GetStackItemData(data.PaymentResTemplateId);
            if(stackItemData != null)
            {
                return stackItemData.PaymentIconSpriteNameInShop;
            }
        }
        return null;
    }

    /// <summary>
    /// 구매 가능하면 true, 아니면 팝업 표시 후 false
    /// </summary>
    public static bool IsCanBuy_IfNotShowPopup(this DataSheet.Shop shopData, bool IsRepeatBuy)
    {
        if(shopData == null)
        {
            return false;
        }

        bool isPossibleBuyPayment = false;
        UserData userData = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData;
        if(userData == null)
        {
            return false;
        }

        int price = IsRepeatBuy ? shopData.RepeatBuyPrice : shopData.Price;
        {
            DataSheet.E_RES_TYPE paymentType = shopData.PaymentResType;
            string paymentFailReasonString = null;
            // isPossibleBuyPayment starts false, and the helper sets it true only for the special
            // stack items it knows. Any other payment is refused at this stage.
            IsCanBuyWithPaymentAndPrice
            (
                ref paymentFailReasonString,
                ref isPossibleBuyPayment,
                userData,
                price,
                paymentType,
                shopData.PaymentResTemplateId,
                shopData.ShopId
            );
            if(isPossibleBuyPayment == false)
            {
                // The popup shows the last reason the helper wrote, so a cooldown message replaces
                // a low-balance message.
                PopupManager.ShowPopup
                (
                    SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_ALERT_TITLE), 
                    paymentFailReasonString, 
                    PopupManager.PopupType.NO_CANCEL_POPUP, 
                    null
                );
                return isPossibleBuyPayment;
            }
        }

        // check inven count
        bool isNowInBattle = !SingletonFactory<WindowManager>.Ins().IsOpenedWindow(UIWindowConfig.Ins.DeckUI);
        // Example: BuyHowMany 10 and AdditionalBuyHowMany 2 give 12. If the bonus drop box has any
        // entry of the bought resource type, the count becomes 13; the break keeps that extra at
        // one, however many such entries exist.
        int checkInvenCount = shopData.BuyHowMany + shopData.AdditionalBuyHowMany;
        List<DataSheet.DropBox> dropBoxList = SingletonFactory<DataSheet>.Ins().GetDropBox(shopData.BuyWhichDropBoxIdBonus);
        if (dropBoxList != null)
        {
            foreach (DataSheet.DropBox dropBox in dropBoxList)
            {
                if (dropBox.RewardResType == shopData.BuyResType)
                {
                    ++checkInvenCount;
                    break;
                }
            }
        }

        // This overwrites the payment result, so once payment passes, the method returns only the
        // inventory decision. This method shows no popup of its own for an inventory refusal.
        isPossibleBuyPayment = SingletonFactory<PersistantFromLobby>.Ins().IsPermitInven(shopData.BuyResType, shopData.BuyResTemplateId, checkInvenCount, isNowInBattle);

        return isPossibleBuyPayment;
    }

    /// <summary>
    /// Reports through ref parameters, so the caller gets both a verdict and a message. ret is
    /// written only by the branches below, so the caller's starting value stands for unhandled
    /// payments. The cooldown and count checks that follow can only turn ret false.
    /// </summary>
    public static void IsCanBuyWithPaymentAndPrice
    (
        ref string failReason, 
        ref bool ret, 
        UserData userData,
        int price, 
        DataSheet.E_RES_TYPE payment, 
        int templateId, 
        int shopId = -1)
    {
        switch (payment)
        {
            case DataSheet.E_RES_TYPE.ERT_STACKITEM:
                // Each currency branch sets failReason before it tests the balance, so failReason
                // holds the low-balance text even when the balance suffices.
                if (templateId == SingletonFactory<DataSheet>.Ins().SystemConfig.SpecialStackItem.GemTemplateId)
                {
                    failReason = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CAN_NOT_USE_GEM_LOW);
                    ret = userData.IsCanBuyItem_UseGem(price);
                }
                else if (templateId == SingletonFactory<DataSheet>.Ins().SystemConfig.SpecialStackItem.GoldTemplateId)
                {
                    failReason = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CAN_NOT_USE_MONEY_LOW);
                    ret = userData.IsCanBuyItem_UseMoney(price);
                }
                else if (templateId == SingletonFactory<DataSheet>.Ins().SystemConfig.SpecialStackItem.RealMoneyTemplateId)
                {
                    // 캐시충전은 항상 가능
                    ret = true;
                }
                else if (templateId == SingletonFactory<DataSheet>.Ins().SystemConfig.SpecialStackItem.SpiritTemplateId)
                {
                    failReason = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CAN_NOT_USE_SPIRIT_LOW);
                    ret = userData.IsCanBuyItem_UseSpirit(price);
                }
                break;

            default:
                break;
        }

        // A shopId of -1, the default, skips the cooldown check.
        if (shopId != -1)
        {
            TimeSpan cooltime = ShopHelper.GetUserShopCoolTime(shopId);
            // Any positive remaining cooldown refuses the purchase, and the message shows the
            // duration formatted in minutes.
            if (cooltime.Ticks > 0)
            {
                failReason = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CAN_NOT_USE_BUY_COOLTIME_EXISTS).SetParams(cooltime.Duration().ToMinuteDurationFormat());
                ret = false;
            }
        }

        // Runs even when shopId is -1, and may replace failReason through the ref.
        if (ShopItem.CanBuyShopItemMoreShopLeftCountFailReasonString(shopId, ref failReason) == false) // 월정액갯수 검사
        {
            ret = false;
        }
    }    

    public static string GetShopName(this DataSheet.Shop shopData)
    {
        if (shopData == null)
        {
            return null;
        }

        // Only stack items fill the name template with the total amount as comma-grouped text;
        // other types call SetParams with no values.
        switch(shopData.BuyResType)
        {
            case DataSheet.E_RES_TYPE.ERT_STACKITEM:
                return shopData.ShopName.SetParams(shopData.GetTotalBuyHowMany().ToStringWithComma());
        }

        return shopData.ShopName.SetParams();
    }

    public static int GetTotalBuyHowMany(this DataSheet.Shop shopData)
    {
        if (shopData == null)
        {
            return 0;
        }

        // Example: BuyHowMany 100, a bonus of 20 and a subscription of 30 days at 10 per day give
        // 100 + 20 + 300 = 420.
        int totalBuyHowMany = shopData.BuyHowMany + shopData.GetShopBonusCount();
        
        DataSheet.ShopSubscription shopSubscription = SingletonFactory<DataSheet>.Ins().GetShopSubscription(shopData.ShopSubscriptionId);
        if (shopSubscription != null)
        {
            totalBuyHowMany += (shopSubscription.SubscriptionDays * shopSubscription.RewardAmount);
        }

        return totalBuyHowMany;
    }

    public static string GetShopDescription(this DataSheet.Shop shopData)
    {
        if (shopData == null)
        {
            return null;
        }

        switch (shopData.BuyResType)
        {
            case DataSheet.E_RES_TYPE.ERT_STACKITEM:
                // 보너스 수량
                if (shopData.GetShopBonusCount() > 0)
                {
                    // Example: with BuyHowMany 1000 and a bonus of 200, the parameter is the base
                    // amount followed by the bonus in parentheses with a plus sign. With no bonus,
                    // it is the base amount alone.
                    return shopData.ShopDescription.SetParams(($"{shopData.BuyHowMany.ToStringWithComma()} (+{shopData.GetShopBonusCount().ToStringWithComma()})"));
                }
                else
                {
                    return shopData.ShopDescription.SetParams(shopData.BuyHowMany.ToStringWithComma());
                }
        }

        return shopData.ShopDescription.SetParams();
    }

    public static int GetShopBonusCount(this DataSheet.Shop shopData)
    {
        if (shopData == null)
        {
            return 0;
        }

        switch (shopData.BuyResType)
        {
            case DataSheet.E_RES_TYPE.ERT_STACKITEM:
                // Only gem purchases can get the first-payment bonus, and only while the config
                // flag is on and ShopPayRealMoneyCount is 0. Every other case returns
                // AdditionalBuyHowMany alone. Example: an additional 50 and a first-pay 100 give
                // 150 before the first real-money payment and 50 after it.
                if (shopData.BuyResTemplateId == SingletonFactory<DataSheet>.Ins().SystemConfig.SpecialStackItem.GemTemplateId)
                {
                    // 기존 보너스 + 처음 결제 구매면 보너스
                    if (SingletonFactory<DataSheet>.Ins().SystemConfig.ShopPayMoney.FirstPayMoneyBonusAmount && ShopHelper.ShopPayRealMoneyCount == 0)
                    {
                        return shopData.AdditionalBuyHowMany + shopData.AdditionalFirstPayBuyHowMany;
                    }
                    else
                    {
                        return shopData.AdditionalBuyHowMany;
                    }
                }
                else
                {
                    return shopData.AdditionalBuyHowMany;
                }
        }

        return shopData.AdditionalBuyHowMany;
    }
    
    public static string GetItemDetailDescriptiongInPopup(this DataSheet.Shop shopData, out string pricePointLeftStr, out string pricePointRightStr)
    {
        pricePointLeftStr = null;
        pricePointRightStr = null;

        if (shopData == null)
        {
            return string.Empty;
        }

        // When the row grants VIP points, the method fills two columns instead of returning a
        // message. Titles go to pricePointLeftStr and amounts to pricePointRightStr, one
        // AppendLine each, so row n of one column matches row n of the other; the return value is
        // then empty. Otherwise both outs stay null, and the method returns a purchase
        // confirmation with the shop name and the non-repeat price.
        if (shopData.AddPricePoint > 0)
        {
            StringBuilder pricePopupTitleString = new StringBuilder();
            StringBuilder pricePopupReasonString = new StringBuilder();

            string buyWhat = shopData.GetBuyWhatName();
            {
                // basic buy
                if (shopData.BuyHowMany > 0)
                {
                    pricePopupTitleString.AppendLine(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_BASIC_BUY));
                    pricePopupReasonString.AppendLine(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_BASIC_BUY_AMOUNT).SetParams(shopData.BuyHowMany.ToStringWithComma(), buyWhat));
                }

                // bonus
                if (shopData.GetShopBonusCount() > 0)
                {
                    pricePopupTitleString.AppendLine(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_BONUS_BUY));
                    string buyBonusCountFormatString = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_BONUS_BUY_AMOUNT);
                    pricePopupReasonString.AppendLine(buyBonusCountFormatString.SetParams(shopData.GetShopBonusCount().ToStringWithComma(), buyWhat));
                }

                // vip benefit
                if (shopData.AddPricePoint > 0)
                {
                    pricePopupTitleString.AppendLine(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_VIP));
                    string vipFormatString = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_VIP_POINT);
                    pricePopupReasonString.AppendLine(vipFormatString.SetParams(shopData.AddPricePoint.ToStringWithComma()));
                }

                // The subscription row shows the daily amount and the number of days;
                // GetTotalBuyHowMany folds their product into the total.
                DataSheet.ShopSubscription shopSubscription = SingletonFactory<DataSheet>.Ins().GetShopSubscription(shopData.ShopSubscriptionId);
                if (shopSubscription != null)
                {
                    // daily bonus
                    pricePopupTitleString.AppendLine(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_DAILY).SetParams(buyWhat));
                    string formatString = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_DAILY_AMOUNT);
                    pricePopupReasonString.AppendLine(formatString.SetParams(shopSubscription.RewardAmount.ToStringWithComma(), shopSubscription.SubscriptionDays, buyWhat));
                }
            }

            pricePointLeftStr = pricePopupTitleString.ToString();
            pricePointRightStr = pricePopupReasonString.ToString();
            return string.Empty;
        }
        else
        {
            return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayStringWithParam(E_DisplayString.POPUP_SHOP_CONFIRM_PURCHASE, shopData.GetShopName(), shopData.GetPriceStringWithUnit(false));
        }
    }

    public static void GetItemTotalBuyItemDescriptionAndVipBenefitInPopup(this DataSheet.Shop shopData, out string leftStr, out string rightStr)
    {
        leftStr = null;
        rightStr = null;

        if (shopData == null)
        {
            return;
        }
        
        // Only rows with VIP points get the total and VIP bonus rows; for any other row, both outs
        // stay null.
        if (shopData.AddPricePoint > 0)
        {
            {
                StringBuilder pricePopupTitleString = new StringBuilder();
                StringBuilder pricePopupReasonString = new StringBuilder();

                // totals
                pricePopupTitleString.AppendLine(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_TOTAL));
                string formatString = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_TOTAL_AMOUNT);
                pricePopupReasonString.AppendLine(formatString.SetParams(shopData.GetTotalBuyHowMany().ToStringWithComma(), shopData.GetBuyWhatName()));
                
                // vip level
                int CurrentUserVipLevel = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.GetCurrentUserVipLevel();
                // The VIP bonus row appears only when the VIP level is above 0 and SharedFormula
                // gives a positive bonus for this shop.
                if (CurrentUserVipLevel > 0)
                {
                    int vipBonusAmount = SharedFormula.CalculateVipGemBonusAmount(CurrentUserVipLevel, shopData.ShopId);
                    if (vipBonusAmount > 0)
                    {
                        pricePopupTitleString.AppendLine(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_VIP_LEVEL_BONUS).SetParams(CurrentUserVipLevel));
                        string vipFormatString = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_SHOP_ITEM_VIP_LEVEL_BONUS_AMOUNT);
                        pricePopupReasonString.AppendLine(vipFormatString.SetParams(vipBonusAmount.ToStringWithComma(), shopData.GetBuyWhatName()));
                    }
                }

                leftStr = pricePopupTitleString.ToString();
                rightStr = pricePopupReasonString.ToString();
            }
            return;
        }
        else
        {
            return;
        }
    }

    public static string GetBuyWhatName(DataSheet.E_RES_TYPE resType, int templateId)
    {
        switch (resType)
        {
            case DataSheet.E_RES_TYPE.ERT_STACKITEM:
                // A null DispName falls back to "Template " plus the id, for example "Template
                // 3001".
                return SingletonFactory<DataSheet>.Ins().GetStackItemDataOrNotNull(templateId).DispName ?? "Template " + templateId;

            case DataSheet.E_RES_TYPE.ERT_HERO:
                return SingletonFactory<DataSheet>.Ins().GetHeroData(templateId).HeroDispName;

            case DataSheet.E_RES_TYPE.ERT_EQUIPITEM:
                return SingletonFactory<DataSheet>.Ins().GetItemData(templateId).ItemDispName;
            default:
                break;
        }

        // Resource types other than stack item, hero and equip item are labelled "<Unresolved>".
        return "<Unresolved>";
    }

    public static string GetBuyWhatName(this DataSheet.Shop shopData)
    {
        if (shopData == null)
        {
            return string.Empty;
        }

        return GetBuyWhatName(shopData.BuyResType, shopData.BuyResTemplateId);
    }

    public static bool IsWeekendRenewalShopItem(this DataSheet.Shop data)
    {
        if (data == null)
        {
            return false;
        }

        // Scans every renewal group and entry. The row counts as weekend-only if any entry picks
        // this shop id with OnlyPickWeekend set, even when other entries pick it without that
        // flag.
        Dictionary<int, List<DataSheet.RenewalShopData>> renewalShopDataDic = SingletonFactory<DataSheet>.Ins().GetRenewalShopDataDictionary();
        foreach (var item in renewalShopDataDic)
        {
            foreach (var renewalShop in item.Value)
            {
                if (renewalShop.OnlyPickWeekend && renewalShop.PickShopId == data.ShopId)
                {
                    return true;
                }
            }
        }

        return false;
    }
}
