/*
 * Finds the lobby's button components under this object one frame after start, registers most of
 * the sign-board buttons in a map keyed by E_UI_NAME, and then polls once per second to refresh
 * their "new" markers. The toolbar and right-side buttons are only looked up, not stored, so the
 * later polling and SetVisibleUI never reach them. The daily quest button is kept in its own field
 * and refreshed through its own check rather than through SetShowNewComponent. SetVisibleUI works
 * only on buttons already in the map, so it has an effect only once Start has filled it.
 */
using static DataSheet;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LobbyButtonManager : MMBehavior
{
    #region Variable
    /// <summary>
    /// Set in the "Lobby_Daily_Quest" callback; stays null if that child is not found, and
    /// ShowNewIndex then skips the quest refresh.
    /// </summary>
    private LobbyDailQuestButtonComponent dailQuestComponent;
    /// <summary>
    /// Filled only by the FindChildAndComponentDoAction callbacks in Start; read by ShowNewIndex
    /// for new markers and by SetVisibleUI for locking.
    /// </summary>
    private Dictionary<E_UI_NAME, Component> mLobbyBtnMap = new Dictionary<E_UI_NAME, Component>();
    #endregion

    /// <summary>
    /// Runs as a Unity coroutine: one setup pass, then an endless one-second polling loop.
    /// </summary>
    private IEnumerator Start()
    {
        // Child lookups and registration happen only after the first frame has finished, so the
        // map is empty until then.
        yield return new WaitForEndOfFrame();

        // Toolbar button
        Unity3dHelper.FindChildAndComponent<LobbyStaminaButtonComponent>(this.gameObject, "6_lobby_stamina_btn");
        // No reference is kept from these lookups, so these buttons are neither polled for new
        // markers nor reachable through SetVisibleUI.
        Unity3dHelper.FindChildAndComponent<LobbyGoldButtonComponent>(this.gameObject, "6_lobby_gold_plusBtn");
        Unity3dHelper.FindChildAndComponent<LobbyCashButtonComponent>(this.gameObject, "6_lobby_cash_plusBtn");
        Unity3dHelper.FindChildAndComponent<LobbyHeroTicketButtonComponent>(this.gameObject, "PlusBtn");
        
        // 로비 우측 기능버튼
        Unity3dHelper.FindChildAndComponent<LobbyAnnounceButtonComponent>(this.gameObject, "23_lobby_announce");
        Unity3dHelper.FindChildAndComponent<EventNoticeComponent>(this.gameObject, "23-23_lobby_message");
        Unity3dHelper.FindChildAndComponent<LobbyWebComponent>(this.gameObject, "23-23_lobby_web");
        Unity3dHelper.FindChildAndComponent<PPSettingComponent>(this.gameObject, "Market_pp");
        Unity3dHelper.FindChildAndComponent<CouponCodeComponent>(gameObject, "23-23_lobby_coupon");
        Unity3dHelper.FindChildAndComponent<GameModeToolTipComponent>(this.gameObject, "Explain_Button");
        

        // 로비 중앙 표지판 버튼
        Unity3dHelper.FindChildAndComponentDoAction<LobbyShopButtonComponent>(this.gameObject, "19-20_lobby_shop", (LobbyShopButtonComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_SHOP, sender);
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyDailyShopButtonComponent>(this.gameObject, "19-20_lobby_Dailyshop", (LobbyDailyShopButtonComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_DAILY_SHOP, sender);
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyPartyDeckButtonComponent>(this.gameObject, "11-12_lobby_partyDeck_btn", (LobbyPartyDeckButtonComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_PARTYDECK, sender);
        });
        // The callback body is empty, so the cash shop sign is looked up but not added to the map.
        Unity3dHelper.FindChildAndComponentDoAction<LobbyCashButtonComponent>(this.gameObject, "19-20_lobby_CashShop", (LobbyCashButtonComponent sender) =>
        {
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyEnterMapButtonComponent>(this.gameObject, "44_lobby_entermap_btn", (LobbyEnterMapButtonComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_ENTERMAP, sender);
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyMessageComponent>(this.gameObject, "21-22_lobby_message", (LobbyMessageComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_MESSAGE, sender);
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyGuideComponent>(this.gameObject, "Guide_Button", (LobbyGuideComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_GUIDE, sender);
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyAchievementComponent>(this.gameObject, "19-21_lobby_Achievement", (LobbyAchievementComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_ACHIEVEMENT, sender);
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyCharacterBookComponent>(this.gameObject, "19-21_lobby_CharacterBook", (LobbyCharacterBookComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_CHARACTERBOOK, sender);
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyKnightComponent>(this.gameObject, "19-21_lobby_Knight", (LobbyKnightComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_KNIGHT, sender);
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyInstanceDungeonComponent>(this.gameObject, "44_lobby_instancedungeon_btn", (LobbyInstanceDungeonComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_INSTANCEDUNGEON, sender);
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyFriendComponent>(this.gameObject, "lobby_Friend", (LobbyFriendComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_FRIEND, sender);
        });
        // The callback body is empty here as well, so the make-item sign is not polled or lockable
        // through the map.
        Unity3dHelper.FindChildAndComponentDoAction<LobbyMakeItemComponent>(this.gameObject, "19-20_lobby_MakeItem", (LobbyMakeItemComponent sender) =>
        {
        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyDailQuestButtonComponent>(this.gameObject, "Lobby_Daily_Quest", (LobbyDailQuestButtonComponent sender) =>
        {
            dailQuestComponent = sender;
            // The daily quest button is made visible and checked right away, so its state is
            // correct before the first one-second poll.
            dailQuestComponent.SetVisible(true);
            dailQuestComponent.CheckCompleteOrNewVisible();

        });
        Unity3dHelper.FindChildAndComponentDoAction<LobbyInventoryButtonComponent>(this.gameObject, "19-21_lobby_Inventory", (LobbyInventoryButtonComponent sender) =>
        {
            mLobbyBtnMap.AddVal(E_UI_NAME.E_BUTTON_LOBBY_INVENTORY, sender);
        });
        
        // This loop never exits. It stops only when Unity stops the coroutine, for example when
        // the object is destroyed or deactivated. The first refresh runs immediately after
        // registration and then once every second.
        while (true)
        {
            ShowNewIndex();
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// For each registered button that carries a SetShowNewComponent, asks it to update its new
    /// marker; buttons without one are skipped. The daily quest button is then refreshed
    /// separately.
    /// </summary>
    private void ShowNewIndex()
    {
        foreach (var mLobbyBtn in mLobbyBtnMap)
        {
            // Unity's null check is also true for destroyed components, so buttons removed after
            // registration are skipped here instead of throwing.
            if (mLobbyBtn.Value == null)
                continue;
            var component = mLobbyBtn.Value.GetComponent<SetShowNewComponent>();
            if (component == null)
                continue;
            component.CheckSetVisibleNew();
        }

        if (dailQuestComponent != null)
        {
            dailQuestComponent.CheckCompleteOrNewVisible();
        }
    }

    /// <summary>
    /// Locks or unlocks a registered button. For example, IsVisible=false disables the widget
    /// colour and the button and shows its "Lock" child; IsVisible=true reverses all three. The
    /// fade-in runs only when both IsAnimation and IsVisible are true.
    /// </summary>
    private void SetVisibleUI(E_UI_NAME uiName, bool IsVisible, bool IsAnimation = false)
    {
        Component targetUI = mLobbyBtnMap.GetVal(uiName);
        // If the lookup yields no component or a destroyed one, nothing is changed.
        if (targetUI == null || targetUI.gameObject == null)
            return;

        UIWidgetEnableColor uiWidgetColorChanger = targetUI.Component<UIWidgetEnableColor>();
        uiWidgetColorChanger.SetWidgetEnable(IsVisible);
        UIButtonEnable uiButtonEnable = targetUI.Component<UIButtonEnable>();
        uiButtonEnable.SetButtonEnable(IsVisible);
        // The Lock child is shown exactly when the button is disabled, so the two states never
        // overlap.
        targetUI.gameObject.FindChildAndDoAction("Lock", sender => sender.SetActive(!IsVisible));

        if (IsAnimation == true && IsVisible == true)
        {
            UIWidget[] widgets = targetUI.GetComponentsInChildren<UIWidget>();
            foreach (UIWidget widget in widgets)
            {
                // Each active child widget starts fully transparent and tweens to opaque over the
                // tutorial fade-in duration; inactive children are not collected by
                // GetComponentsInChildren here and do not fade.
                widget.alpha = 0f;
                TweenAlpha.Begin(widget.gameObject, NpcUIConfig.Ins.FadeInDurationInTutorial, 1f);
            }
        }

        // The guide button is the only one that is also hidden or shown outright, not just locked.
        if (uiName == E_UI_NAME.E_BUTTON_LOBBY_GUIDE)
            targetUI.gameObject.SetActive(IsVisible);
    }
}
