/*
 * Maps the two shop-card indicate UIs to a shop id after the data sheet is read. Each shop selling
 * heroes, equipment, guard armor, drop boxes or stack items counts as a rare or normal card
 * according to its RareLottery flag. Its id is cached only if some tutorial indicate entry names
 * that UI with that id as IndicatedItemId.
 */
using System.Collections.Generic;

using static DataSheet;

public class TutorialIndicateManager : SingletonFactory<TutorialIndicateManager>
{
    private Dictionary<E_INDICATE_UI, int> mCacheIndicateShopItemMap = new Dictionary<E_INDICATE_UI, int>();

    public override void AfterReadDataSheet_PostProcessing()
    {
        // Shop 탭을 돌며 Indicate할 UI를 확인한다.
        Dictionary<int, Shop> shopDic = SingletonFactory<DataSheet>.Ins().GetShopDictionary();
        foreach (KeyValuePair<int, Shop> pair in shopDic) {
            Shop shop = pair.Value;
            switch (shop.BuyResType) {
                case E_RES_TYPE.ERT_HERO:
                case E_RES_TYPE.ERT_EQUIPITEM:
                case E_RES_TYPE.RES_TYPE_GUARD_ARMOR:
                case E_RES_TYPE.ERT_DROPBOX:
                case E_RES_TYPE.ERT_STACKITEM: {
                    CheckContainTutorialIndicateAndAddData(
                        shop.RareLottery ? 
                            E_INDICATE_UI.E_INDICATE_RARE_HERO_SPWAN_CARD_IN_SHOP : 
                            E_INDICATE_UI.E_INDICATE_NORMAL_HERO_SPWAN_CARD_IN_SHOP,
                        shop.ShopId
                    );
                } break;
            }
        }
    }

    /// <summary>
    /// True only when the UI has a cached shop id equal to shopId; E_INDICATE_NONE and uncached UIs
    /// give false.
    /// </summary>
    public bool IsIndicatedShopItem(E_INDICATE_UI indicateUI, int shopId)
    {
        if (indicateUI == E_INDICATE_UI.E_INDICATE_NONE) {
            return false;
        }

        int cacheShopId = 0;
        if (mCacheIndicateShopItemMap.TryGetValue(indicateUI, out cacheShopId)) {
            return cacheShopId == shopId;
        }

        return false;
    }

    public int GetIndicatedShopId(E_INDICATE_UI indicateUI)
    {
        return mCacheIndicateShopItemMap.GetVal(indicateUI);
    }

    private void CheckContainTutorialIndicateAndAddData(E_INDICATE_UI indicateUI, int shopId)
    {
        if (!IsContainTutorialIndicateDataSheet(indicateUI, shopId)) {
            return;
        }

        mCacheIndicateShopItemMap.AddVal(indicateUI, shopId);
    }

    /// <summary>
    /// A linear scan over every tutorial indicate list, run once for each matching shop; it stops
    /// at the first entry that has both the same UI and the same item id.
    /// </summary>
    private bool IsContainTutorialIndicateDataSheet(E_INDICATE_UI indicateUI, int indicatedItemId)
    {
        Dictionary<int, List<TutorialIndicateId>> tutIndIdDic = SingletonFactory<DataSheet>.Ins().GetTutorialIndicateIdDictionary();
        foreach (KeyValuePair<int, List<TutorialIndicateId>> pair in tutIndIdDic) {
            List<TutorialIndicateId> list = pair.Value;
            foreach (TutorialIndicateId one in list) {
                if (one.WhatIndicateUI == indicateUI && one.IndicatedItemId == indicatedItemId) {
                    return true;
                }           
            }
        }

        return false;
    }
}
