/*
 * Decides, for each E_INDICATE_UI, whether a tutorial step may be shown and whether its finish
 * must wait for a later event. IsCanIndicateUI checks game state for a fixed set of UIs and allows
 * every other value. A false result makes PlayGuideHelper end the whole queue, or skip an
 * executing step that was called directly. IsAfterEventCheckIndicateUI lists the UIs whose finish
 * callback PlayGuideHelper holds back after the real button action runs. Shop steps go through
 * CanUserBuyAtShop, which uses the shop id that TutorialIndicateManager cached for that UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static DataSheet;

public static class TutorialIndicateDataHelper
{
    /// <summary>
    /// These seven UIs keep their finish callback pending when the step executed the button, so a
    /// further FinishIndicateUI call is needed to complete them.
    /// </summary>
    public static bool IsAfterEventCheckIndicateUI(E_INDICATE_UI indicateUI)
    {
        switch (indicateUI)
        {
            case E_INDICATE_UI.E_INDICATE_PARTY_SELECT_YOURLEADER:
            case E_INDICATE_UI.E_INDICATE_EQUIP_BUTTON:
            case E_INDICATE_UI.E_INDICATE_CHARACTER_CHANGE_BATTLEPARTY_SELECTPOPUP:
            case E_INDICATE_UI.E_INDICATE_BACKKEY_PARTY:
            case E_INDICATE_UI.E_INDICATE_FIRST_HERO_CARD_IN_DECK:
            case E_INDICATE_UI.E_INDICATE_BACKKEY_MAP:
            case E_INDICATE_UI.E_INDICATE_MAKE_ITEM_UI_IN_EQUIPWORLDMAP:
                return true;
            default:
                return false;
        }
    }

    public static bool IsCanIndicateUI(E_INDICATE_UI indicateUI)
    {
        switch (indicateUI)
        {
            case E_INDICATE_UI.E_INDICATE_NORMAL_HERO_SPWAN_CARD_IN_SHOP:
            case E_INDICATE_UI.E_INDICATE_RARE_HERO_SPWAN_CARD_IN_SHOP:
                return CanUserBuyAtShop(indicateUI);

            case E_INDICATE_UI.E_INDICATE_FIRST_HERO_CARD_IN_DECK:
                {
                    // ret changes only if DoAction invokes the lambda; otherwise the step is
                    // refused. Every manager-based case below works the same way.
                    bool ret = false;
                    StaticClassDataHelper<DeckManager>.DoAction((deckManager) => {
                        ret = deckManager.IsAtLeastOneMoreCardCurrentDeck();
                    });
                    return ret;
                }

            case E_INDICATE_UI.E_INDICATE_ENCHANT_PROCESS_BUTTON:
                {
                    bool ret = false;

                    // Example: with UnlockEnchantMapId 10 and LastClearedMapId 9, the step is
                    // refused before CharacterInfoManager is consulted; at 10 or more, the manager
                    // decides.
                    int UnlockEnchantMapId = SingletonFactory<DataSheet>.Ins().SystemConfig.PlayerLimit.UnlockEnchantMapId;
                    int LastClearedMapId = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.LastClearedMapId;
                    if (LastClearedMapId < UnlockEnchantMapId) {
                        return false;
                    }

                    StaticClassDataHelper<CharacterInfoManager>.DoAction((charInfoManager) => {
                        ret = charInfoManager.IsCanEnchant();
                    });
                    return ret;
                }

            case E_INDICATE_UI.E_INDICATE_MERGE_IN_HEROINFO:
                {
                    bool ret = false;

                    // Looks up the hero selected in the character info screen; a missing hero
                    // leaves the result false.
                    StaticClassDataHelper<CharacterInfoManager>.DoAction((charInfoManager) => {
                        UserHero userHero = SingletonFactory<PersistantFromLobby>.Ins().GetUserHeroFromHeroUniqueId(
                            charInfoManager.SelectedHeroUniqueId
                        );

                        if (userHero != null) {
                            ret = userHero.IsCanMerge(false);
                        }
                    });

                    return ret;
                }

            case E_INDICATE_UI.E_INDICATE_EVOLVE_IN_HEROINFO:
                {
                    bool ret = false;

                    StaticClassDataHelper<CharacterInfoManager>.DoAction((charInfoManager) => {
                        UserHero userHero = SingletonFactory<PersistantFromLobby>.Ins().GetUserHeroFromHeroUniqueId(
                            charInfoManager.SelectedHeroUniqueId
                        );

                        if (userHero != null) {
                            // The star particle shop item depends on the hero's star grade, and
                            // the step needs both that the hero can evolve and that the user can
                            // afford that item.
                            int shopItemId = HeroHelper.GetEvolveNeedStarParticle(userHero.GetStarGrade());
                            ret = userHero.IsCanEvolve(false);

                            ret = ret && SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.IsCanBuyItem_UseStarParticle(shopItemId);                            
                        }
                    });

                    return ret;
                }

            case E_INDICATE_UI.E_INDICATE_SELL_IN_HEROINFO:
                {
                    bool ret = false;

                    StaticClassDataHelper<CharacterInfoManager>.DoAction((charInfoManager) => {
                        UserHero userHero = SingletonFactory<PersistantFromLobby>.Ins().GetUserHeroFromHeroUniqueId(
                            charInfoManager.SelectedHeroUniqueId
                        );

                        if (userHero != null) {
                            ret = userHero.IsCanSell(false);
                        }
                    });

                    return ret;
                }

            case E_INDICATE_UI.E_INDICATE_DECK_REINFORCE:
                {
                    bool ret = false;

                    StaticClassDataHelper<DeckManager>.DoAction((deckManager) => {
                        // Allowed when the user's money covers the deck's current reinforce cost.
                        ret = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.IsCanBuyItem_UseMoney(deckManager.GetCurrentReinforceNeedCost());
                    });

                    return ret;
                }

            case E_INDICATE_UI.E_INDICATE_EQUIP_BUTTON:
                {
                    // Allowed when at least one item is not equipped.
                    return SingletonFactory<PersistantFromLobby>.Ins().GetNotEquippedItemList().Count > 0;
                }
            case E_INDICATE_UI.E_INDICATE_FREIND_SELECT_BUTTON:
                {
                    // Refused once a friend hero is chosen or the last cleared map has reached the
                    // auto-select threshold. Otherwise the registered button's activeSelf decides,
                    // and an unregistered button gives false.
                    if (SingletonFactory<PersistantFromLobby>.Ins().CurrentFriendHero != null)
                        return false;

                    if (SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.LastClearedMapId >= SingletonFactory<DataSheet>.Ins().SystemConfig.FriendLeaderHero.EnableAutoFriendSelectClearedMapId)
                        return false;

                    bool IsActive = UnitySingletonPersistent<PlayGuideHelper>.Ins().IsActiveIndicateGameObject(E_INDICATE_UI.E_INDICATE_FREIND_SELECT_BUTTON);
                    return IsActive;
                }
            case E_INDICATE_UI.E_INDICATE_PARTYIN_BUTTON_HEROINFO:
                {
                    bool ret = false;

                    StaticClassDataHelper<CharacterInfoManager>.DoAction((sender) => {
                        ret = sender.IsCanInParty();
                    });

                    return ret;
                }
            case E_INDICATE_UI.E_INDICATE_LVELUP_BUTTON_IN_CHARACTERINFOUI:
                {
                    List<UserHero> heroLst = SingletonFactory<PersistantFromLobby>.Ins().GetUserHeroList();
                    // Counts heroes in the battle party deck; for example, 4 gives true and 5 or
                    // more give false.
                    return heroLst.Where(val => val.IsInBattlePartyDeck == true).Count() < 5;
                }

            case E_INDICATE_UI.E_INDICATE_MAKE_ITEM_UI_IN_EQUIPWORLDMAP:
                {
                    return SingletonFactory<PersistantFromLobby>.Ins().HasCanMakableEquipArmorItem();
                }

            case E_INDICATE_UI.E_INDICATE_FIRST_EQUIP_BUTTON:
                {
                    bool ret = false;

                    StaticClassDataHelper<CharacterInfoManager>.DoAction((charInfoManager) => {
                        UserHero userHero = SingletonFactory<PersistantFromLobby>.Ins().GetUserHeroFromHeroUniqueId(
                            charInfoManager.SelectedHeroUniqueId
                        );

                        if (userHero != null) {
                            // Allowed only when the selected hero is below max level.
                            ret = !userHero.IsMaxLevel();
                        }
                    });

                    return ret;
                }
            default:
                break;
        }

        // Any UI without a case is allowed.
        return true;
    }

    /// <summary>
    /// Looks up the shop cached for this UI, and refuses the step if no shop matches. Otherwise the
    /// inventory check result is passed by ref to the payment and price check, which can change it;
    /// the message it writes is not used.
    /// </summary>
    private static bool CanUserBuyAtShop(E_INDICATE_UI indicateUI)
    {
        Shop shop = SingletonFactory<DataSheet>.Ins().GetShop(
            SingletonFactory<TutorialIndicateManager>.Ins().GetIndicatedShopId(indicateUI)
        );

        if (shop == null) {
            return false;
        }

        bool IsCanInven = SingletonFactory<PersistantFromLobby>.Ins().IsPermitInven(shop.BuyResType, shop.BuyResTemplateId, shop.BuyHowMany);
        string msg = null;
        ShopDataHelper.IsCanBuyWithPaymentAndPrice(
            ref msg,
            ref IsCanInven,
            SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData,
            shop.Price,
            shop.PaymentResType,
            shop.PaymentResTemplateId,
            shop.ShopId
        );

        return IsCanInven;
    }
}
