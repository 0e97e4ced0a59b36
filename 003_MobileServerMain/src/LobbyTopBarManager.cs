/*
 * Builds the lobby top bar's map of elements by collecting the children of its NotMoveFirstTable
 * layouts, sorting them by name, and numbering them into E_LOBBY_TOP_INFO_TYPE values. Awake then
 * wires the back button, registers this manager with WindowManager and applies the basic
 * visibility set. Callers change the title and the visible elements through the public methods.
 * Every visibility change re-runs OnEnable so the tables lay themselves out again and close gaps
 * left by hidden entries.
 */
using System.Collections.Generic;
using UnityEngine;
using static DataSheet;
using System;

public class LobbyTopBarManager : MMBehavior
{
    #region Variable
    private UILabel mWindowNameLabel;
    public Camera UICamera;
    
    GameObject currentTopWindowGameObj;
    /// <summary>
    /// Keys are assigned purely by sorted position in Awake, so each enum value matches a child
    /// only while the child names sort in enum order.
    /// </summary>
    private Dictionary<UIWindowData.E_LOBBY_TOP_INFO_TYPE, GameObject> mLobbyTopInfo = new Dictionary<UIWindowData.E_LOBBY_TOP_INFO_TYPE, GameObject>();
    #endregion
    
    private void Awake()
    {
        List<Transform> childInfoList = new List<Transform>();
         
        NotMoveFirstTable[] notMoveFirstTables = this.gameObject.GetComponentsInChildren<NotMoveFirstTable>();
         foreach (NotMoveFirstTable nmft in notMoveFirstTables)
         {
            // NGUI tables leave inactive children out of GetChildList while hideInactive is on.
            // Turning it off for the call collects hidden entries too, and it is turned back on
            // afterwards.
            nmft.hideInactive = false;

            List<Transform> sortedTransList = nmft.GetChildList();
            for (int i = 0; i < sortedTransList.Count; i++)
            {
                Transform TargetTrans = sortedTransList.GetValue(i);
                if (TargetTrans == null)
                    continue;

                childInfoList.AddListVal(TargetTrans);
            }
            nmft.hideInactive = true;

        }
        // Children from every table are merged and sorted together by name, so the order no longer
        // depends on which table holds each entry.
        childInfoList.Sort(new Comparison<Transform>(UIGrid.SortByName));

        // Key numbering starts at 1. For example, the sorted children "a", "b" and "c" become enum
        // values 1, 2 and 3. Each index is used once, so Add never meets a duplicate key.
        int index = 0;
        foreach (Transform trans in childInfoList)
        {
            if(trans != null)
            mLobbyTopInfo.Add((UIWindowData.E_LOBBY_TOP_INFO_TYPE)(index + 1), trans.gameObject);
            index++;
        }

        mWindowNameLabel = Unity3dHelper.FindChildAndComponent<UILabel>(this.gameObject, "Label_menu");

        GameObject targetGameObj = mLobbyTopInfo.GetVal(UIWindowData.E_LOBBY_TOP_INFO_TYPE.LTIT_BACK_BUTTON);
        if (targetGameObj != null)
        {
            // Clicking the back button plays the window-close sound and queues an Escape key, so
            // it goes through the same path as the hardware back key.
            UIEventListenerHelper.OnClickEvent(targetGameObj, OnClickWindowBackButton, E_SYSTEM_SOUND.WINDOW_CLOSE);
            UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(E_INDICATE_UI.E_INDICATE_CLOSE_BUTTON_IN_WINDOW, targetGameObj);
        }

        targetGameObj = mLobbyTopInfo.GetVal(UIWindowData.E_LOBBY_TOP_INFO_TYPE.LTIT_OPTION_BUTTON);
        if (targetGameObj != null)
        {
            var component = Unity3dHelper.Component<LobbyOptionButtonComponent>(targetGameObj);
        }

        targetGameObj = mLobbyTopInfo.GetVal(UIWindowData.E_LOBBY_TOP_INFO_TYPE.LTIT_CHAT_BUTTON);
        if (targetGameObj != null)
        {
            var component = Unity3dHelper.Component<LobbyChattingComponent>(targetGameObj);
        }

        // Registers this instance with WindowManager; OnDestroy clears the registration again.
        SingletonFactory<WindowManager>.Ins().CurrentLobbyTopBarManager = this;

        // Applies the default hidden list at startup, before any window has set its own.
        SetBasicShowUI();
    }

    /// <summary>
    /// Adds a single named child under an explicit type, bypassing the name-sorted numbering used
    /// in Awake.
    /// </summary>
    private void FindWindowTypeAndAdd(string infoGameObjectName, UIWindowData.E_LOBBY_TOP_INFO_TYPE lobbyTopInfoType)
    {
        this.gameObject.FindChildAndDoAction(infoGameObjectName, sender =>
        {
            mLobbyTopInfo.AddVal(lobbyTopInfoType, sender);
        });
    }

    private void FindGameObjectAndAddShowToolTip(string findGameObjectName, E_DisplayString dispEnum, params object[] param)
    {
        // Clicking the found child shows a tooltip with the display string for dispEnum, formatted
        // with param, positioned through UICamera.
        this.gameObject.FindChildAndDoAction(findGameObjectName, sender => 
            ToolTip.AddOnClickToolTipShowEvent(sender, 
            UICamera, 
            SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(dispEnum).SetParams(param),
            true));
    }

    public void AddToolTipShowEvent()
    {
        FindGameObjectAndAddShowToolTip("31_lobby_stamina", E_DisplayString.STAMINA_INFO);
        // The value 3 is passed as a format parameter into the challenge-ticket tooltip text.
        FindGameObjectAndAddShowToolTip("31_lobby_ticket", E_DisplayString.CHALLENGE_TICKET_INFO, 3);
        FindGameObjectAndAddShowToolTip("32_lobby_gold", E_DisplayString.GOLD_INFO);
        FindGameObjectAndAddShowToolTip("33_lobby_cash", E_DisplayString.CASH_INFO);
        FindGameObjectAndAddShowToolTip("34_lobby_medal", E_DisplayString.MEDAL_INFO);
        FindGameObjectAndAddShowToolTip("31_lobby_Star", E_DisplayString.STAR_PIECE_INFO);
        FindGameObjectAndAddShowToolTip("HeroTicket", E_DisplayString.HERO_TICKET_INFO);
    }


    private void OnEnable()
    {
        NotMoveFirstTable[] notMoveFirstTables = this.gameObject.GetComponentsInChildren<NotMoveFirstTable>();
        foreach (NotMoveFirstTable nmft in notMoveFirstTables)
        {
            // Setting repositionNow asks each table to lay out its children again, so visible
            // entries close up around hidden ones.
            nmft.repositionNow = true;
        }
    }
    
    void OnDestroy()
    {
        SingletonFactory<WindowManager>.Ins().CurrentLobbyTopBarManager = null;
    }

    private void OnClickWindowBackButton(GameObject sender)
    {
        // Feeds Escape into the back-key listener instead of closing the window directly.
        UnitySingletonPersistent<BackKeyListenerManager>.Ins().AddKeyCode(KeyCode.Escape);
    }

    /// <summary>
    /// Returns true and sets the label only when the first-use window exists, has a
    /// CustomLobbyWindowTitle and has a non-empty title. Otherwise it returns false and leaves the
    /// label unchanged.
    /// </summary>
    public bool CheckTitleStringAndChange()
    {
        GameObject FirstUseObj = SingletonFactory<WindowManager>.Ins().GetFirstUseLobbyTopBarWindowGameObj();
        if (FirstUseObj == null)
            return false;
        
        CustomLobbyWindowTitle customTitle = FirstUseObj.GetComponent<CustomLobbyWindowTitle>();
        if (customTitle == null)
            return false;

        string title = customTitle.CustomTitle;
        if (string.IsNullOrEmpty(title))
            return false;

        SetWindowTitleString(title);
        return true;
    }

    public void SetCurrentTopWindowData(UIWindowData windowData, GameObject currentWindowGameObj)
    {
        // Only windows of type WT_USE_WITH_USER_INFO change the top bar. Any other window, or
        // null, leaves the current visibility and stored window as they were.
        if (windowData == null || windowData.windowType != UIWindowData.E_WINDOW_TYPE.WT_USE_WITH_USER_INFO)
           return;

        currentTopWindowGameObj = currentWindowGameObj;
        SetUIVisible(windowData.NotShowUserInfo);
    }

    public void SetWindowTitleFromFirstUseLobbyTopBarWindowData(UIWindowData windowData)
    {
        if (windowData == null)
            return;
        
        // A custom title on the first-use window wins, and the window data's display string is
        // used only as the fallback.
        if (CheckTitleStringAndChange() == false)
            SetWindowTitle(windowData.GetDisplayEnum());
    }

    private void SetWindowTitle(E_DisplayString displayString)
    {
        SetWindowTitleString(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(displayString));
    }

    private void SetWindowTitleString(string titleStr)
    {
        mWindowNameLabel.SetText(titleStr);
    }

    private void SetUIVisible(List<UIWindowData.E_LOBBY_TOP_INFO_TYPE> notShowUIInfoList)
    {
        foreach (KeyValuePair<UIWindowData.E_LOBBY_TOP_INFO_TYPE, GameObject> item in mLobbyTopInfo)
        {
            UIWindowData.E_LOBBY_TOP_INFO_TYPE infoType = item.Key;
            GameObject infoGameObj = item.Value;
            if (infoGameObj == null)
                continue;
            // Every element not listed is switched on. For example, a list holding only
            // LTIT_CHAT_BUTTON hides the chat button and activates all the rest.
            infoGameObj.SetActive(!notShowUIInfoList.Contains(infoType));
        }
        // Re-runs the table reposition so the new active set is laid out without gaps.
        OnEnable();
    }

    public void SetBasicShowUI()
    {
        // Resets the bar to the configured default set of hidden elements.
        SetUIVisible(UIWindowConfig.Ins.NotShowBasicUserInfo);
    }
}
