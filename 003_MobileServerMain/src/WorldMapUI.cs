/*
 * Lobby window that switches between an area picker and a stage panel, and sends battle-type
 * buttons either to its stage panel or to other windows. The static Show methods open the window
 * through the window manager, put it in a starting state and then set ForceCloseWindow. Those
 * starting steps rely on OnAwake having found the area and stage managers; several of them return
 * early while the stage manager is null. currentMode controls which child is visible, the title,
 * and whether a close request steps back to the area picker. Separately, Start requests world boss
 * and PvP state, and a guide step runs once both replies have arrived.
 */
using System.Collections;
using System.Collections.Generic;
using SA.common.Datas.BattleDefine;
using UnityEngine;

public class WorldMapUI : WindowBase {
    /// <summary>
    /// EWM_NONE is only the starting value. Every shown call to SetWorldMapMode passes area mode or
    /// map mode.
    /// </summary>
    private enum E_WORLD_MAP_MODE {
        EWM_NONE = 0,
        EWM_SELECT_AREA_MODE,
        EWM_SELECT_MAP_MODE,
    }

    private E_WORLD_MAP_MODE currentMode = E_WORLD_MAP_MODE.EWM_NONE;
    private AreaManagerInWorldMap areaManagerInWorldMap = null;
    private StageManagerInWorldMap stageManagerInWorldMap = null;
    private CustomLobbyWindowTitle windowTitle = null;
    /// <summary>
    /// When true, OnBeforeWindowClose lets the window close from any mode instead of stepping back
    /// to the area picker.
    /// </summary>
    private bool ForceCloseWindow = false;
    /// <summary>
    /// Public and static, so it is readable outside this window. It is assigned only after a battle
    /// type passes its play check in ClickBattleTypeButton.
    /// </summary>
    public static BATTLETYPE currentBattleType = BATTLETYPE.NONE;
    /// <summary>
    /// Records which of the two awaited server replies have arrived. OnAwake registers both with
    /// false.
    /// </summary>
    private Dictionary<E_OBSERVER_EVENT, bool> HasPacketReceive = new Dictionary<E_OBSERVER_EVENT, bool>();

    public static void ShowWorldMapAreaUI(bool forceCloseWindow = false) {
        var windowObj = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.WorldMapUI);
        if (windowObj == null) {
            return;
        }

        var component = windowObj.Component<WorldMapUI>();
        component.SetWorldMapMode(E_WORLD_MAP_MODE.EWM_SELECT_AREA_MODE, BATTLETYPE.NONE);
        component.ForceCloseWindow = forceCloseWindow;
    }

    /// <summary>
    /// Unknown map ids are ignored inside SetSelectedMapId, and the window then stays in its
    /// starting mode.
    /// </summary>
    public static void ShowSelectedMapId(int mapId, bool forceCloseWindow = false) {
        var windowObj = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.WorldMapUI);
        if (windowObj == null) {
            return;
        }

        var component = windowObj.Component<WorldMapUI>();
        component.SetSelectedMapId(mapId);
        component.ForceCloseWindow = forceCloseWindow;
    }

    /// <summary>
    /// Opens the area of the user's next map to play. It goes through the same lock check as a user
    /// click on an area.
    /// </summary>
    public static void ShowRecentlyPlayAreaWorldMapUI(bool forceCloseWindow = false) {
        var windowObj = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.WorldMapUI);
        if (windowObj == null) {
            return;
        }

        var component = windowObj.Component<WorldMapUI>();
        component.ClickAreaId(SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.GetAreaNumberFromNextPlayMapId());
        component.ForceCloseWindow = forceCloseWindow;
    }

    public static void ShowGoldDungeonUI(bool forceCloseWindow = false) {
        var windowObj = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.WorldMapUI);
        if (windowObj == null) {
            return;
        }

        var component = windowObj.Component<WorldMapUI>();
        component.ClickBattleTypeButton(BATTLETYPE.GOLD_DUNGEON);
        component.ForceCloseWindow = forceCloseWindow;
    }

    /// <summary>
    /// Switches to hero piece dungeons first, then hands the group id to the stage panel to choose
    /// the page. The group id is passed even if the play check refused the switch.
    /// </summary>
    public static void ShowHeroPieceDungeonUI(int heroPieceGroupId, bool forceCloseWindow = false) {
        var windowObj = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.WorldMapUI);
        if (windowObj == null) {
            return;
        }

        var component = windowObj.Component<WorldMapUI>();
        component.ClickBattleTypeButton(BATTLETYPE.HERO_PIECE_DUNGEON);
        component.SetHeroPieceDungeonGroupId(heroPieceGroupId);
        component.ForceCloseWindow = forceCloseWindow;
    }

    protected override void OnAwake() {
        NGUITools.SetLayer(gameObject, gameObject.layer);
        this.SetStaticClass();
        // The area picker starts visible and the stage panel hidden, matching area mode, although
        // currentMode stays EWM_NONE until SetWorldMapMode runs.
        gameObject.FindChildAndComponentDoAction<AreaManagerInWorldMap>("AreaUI", (sender) => {
            areaManagerInWorldMap = sender;
            areaManagerInWorldMap.SetVisible(true);
            areaManagerInWorldMap.OnClickBattleTypeButton = ClickBattleTypeButton;
            areaManagerInWorldMap.SetClearAreaCallbackAndCreateMapAreas(ClickAreaId);
        });

        gameObject.FindChildAndComponentDoAction<StageManagerInWorldMap>("UI_templete", (sender) => {
            stageManagerInWorldMap = sender;
            stageManagerInWorldMap.SetVisible(false);
        });


        //작업용 카메라가 하위에 붙어 있기에 이런식으로 놔둔다.
        var cameraArray = gameObject.GetComponentsInChildren<Camera>(true);
        // Depth-only clearing keeps these child cameras from wiping colour already drawn by
        // earlier cameras.
        foreach (var item in cameraArray) {
            item.clearFlags = CameraClearFlags.Depth;
        }

        windowTitle = gameObject.Component<CustomLobbyWindowTitle>();
        var windowObserver = gameObject.Component<ObserverManagerBehavior>();
        // Both events share one handler. Their flags must start false so that GetAllRecievePacket
        // waits for both replies.
        windowObserver.AddObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_CURRENT_PVP_PACKET, OnEventFromObserver);
        windowObserver.AddObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_CURRENT_WORLDBOSS_PACKET, OnEventFromObserver);
        HasPacketReceive.AddVal(E_OBSERVER_EVENT.EOE_RECEIVE_CURRENT_PVP_PACKET, false);
        HasPacketReceive.AddVal(E_OBSERVER_EVENT.EOE_RECEIVE_CURRENT_WORLDBOSS_PACKET, false);
    }

    /// <summary>
    /// Records true for this event through AddVal, then checks whether every awaited reply is in.
    /// </summary>
    void OnEventFromObserver(E_OBSERVER_EVENT eventType, ObserverEventData data) {
        HasPacketReceive.AddVal(eventType, true);
        GetAllRecievePacket();
    }

    /// <summary>
    /// Returns at the first false flag. Only when both flags are true does it fire the guide event
    /// and finish the world map indicator. No shown code sets a flag back to false, so each later
    /// reply repeats both calls.
    /// </summary>
    private void GetAllRecievePacket() {
        foreach (var statePair in HasPacketReceive) {
            if (statePair.Value == false) {
                return;
            }
        }
        UnitySingletonPersistent<NpcEventManager>.Ins().AddEventWhen_CheckPossible(DataSheet.E_WHEN_WILL_DO.BEFORE_PACKET_RECEIVE_GO_TO_POS);
        UnitySingletonPersistent<PlayGuideHelper>.Ins().FinishIndicateUI(DataSheet.E_INDICATE_UI.WORLDMAP, false);
    }

    /// <summary>
    /// Sends both requests after OnAwake has registered the observers and their flags.
    /// </summary>
    IEnumerator Start() {
        UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_GetCurrentWorldBoss();
        UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_GetCurrentPVP();
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Runs WorldMapStageIcon's static cleanup when the window is destroyed.
    /// </summary>
    private void OnDestroy() {
        WorldMapStageIcon.DestroyLoadedHeroObj();
    }

    /// <summary>
    /// Returning false keeps the window open. In map mode a close request goes back to the area
    /// picker, while area mode and EWM_NONE close the window.
    /// </summary>
    protected override bool OnBeforeWindowClose() {
        if (ForceCloseWindow) {
            return true;
        }

        switch (currentMode) {
            case E_WORLD_MAP_MODE.EWM_SELECT_AREA_MODE:
                return true;
            case E_WORLD_MAP_MODE.EWM_SELECT_MAP_MODE:
                SetWorldMapMode(E_WORLD_MAP_MODE.EWM_SELECT_AREA_MODE, BATTLETYPE.NONE);
                return false;
        }
        return true;
    }

    private void SetWorldMapMode(E_WORLD_MAP_MODE worldMapMode, BATTLETYPE battleType) {
        // Returns before touching visibility, title or the change notification. A second call in
        // map mode with a different battle type therefore keeps the earlier title.
        if (currentMode == worldMapMode) {
            return;
        }

        currentMode = worldMapMode;
        areaManagerInWorldMap.SetVisible(currentMode == E_WORLD_MAP_MODE.EWM_SELECT_AREA_MODE);
        stageManagerInWorldMap.SetVisible(currentMode == E_WORLD_MAP_MODE.EWM_SELECT_MAP_MODE);


        // Area mode gets the world map title. In map mode the title follows the battle type, and
        // any type other than gold or hero piece gets the normal dungeon title. The top bar then
        // re-reads the title.
        if (windowTitle != null) {
            switch (currentMode) {
                case E_WORLD_MAP_MODE.EWM_SELECT_AREA_MODE:
                    windowTitle.CustomTitle = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.WORLDMAP_UI_WINDOW_TITLE);
                    break;

                case E_WORLD_MAP_MODE.EWM_SELECT_MAP_MODE:
                    string title = null;
                    switch (battleType) {
                        case BATTLETYPE.GOLD_DUNGEON:
                            title = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.GOLD_DUNGEION_UI_WINDOW_TITLE);
                            break;
                        case BATTLETYPE.HERO_PIECE_DUNGEON:
                            title = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_BATTLETYPE_HERO_PIECE_DUNGEON);
                            break;
                        default:
                            title = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_BATTLETYPE_NORMAL_DUNGEON);
                            break;
                    }
                    windowTitle.CustomTitle = title;

                    break;
            }
            if (SingletonFactory<WindowManager>.Ins().CurrentLobbyTopBarManager != null) {
                SingletonFactory<WindowManager>.Ins().CurrentLobbyTopBarManager.CheckTitleStringAndChange();
            }
        }

        // Sent on every real mode change, since same-mode calls returned earlier.
        SingletonFactory<ObserverManager>.Ins().NotifyObserverEvent(E_OBSERVER_EVENT.EOE_CHANNGE_WINDOW);
    }

    /// <summary>
    /// The map is selected before ClickAreaId runs, and ClickAreaId may still refuse the area and
    /// show an alert.
    /// </summary>
    private void SetSelectedMapId(int mapId) {
        if (stageManagerInWorldMap == null) {
            return;
        }

        var mapData = SingletonFactory<DataSheet>.Ins().GetMapData(mapId);
        if (mapData == null) {
            return;
        }

        stageManagerInWorldMap.SetSelectedMapIdFromUser(mapId);
        ClickAreaId(mapData.AreaNumber);
    }

    /// <summary>
    /// An area is refused when it exceeds the user's area from the next map to clear. For example,
    /// with the user at area 2, clicking area 3 shows an alert naming area 2. When no data exists
    /// for the previous area, the refusal is silent.
    /// </summary>
    private void ClickAreaId(int areaId) {
        if (stageManagerInWorldMap == null) {
            return;
        }

        //열 수 없다면 얼럿을 띄워준다.
        var nextUserPlayAreaNumber = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.GetAreaNumberFromNextLastClearMapId();
        if (nextUserPlayAreaNumber < areaId) {
            var prevAreaData = SingletonFactory<DataSheet>.Ins().GetArea(areaId - 1);
            if (prevAreaData != null) {
                var textToShow = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CANNOT_USE_THIS_NEED_CLEAR_MAP);
                PopupManager.ShowPopupAlertMessage(textToShow.SetParams(prevAreaData.AreaDispName));
            }
            return;
        }

        SetWorldMapMode(E_WORLD_MAP_MODE.EWM_SELECT_MAP_MODE, BATTLETYPE.NORMAL_DUNGEON);
        stageManagerInWorldMap.SetAreaId(areaId);
    }

    private void SetHeroPieceDungeonGroupId(int groupId) {
        if (stageManagerInWorldMap == null) {
            return;
        }

        stageManagerInWorldMap.SetHeroPieceDungeon(groupId);
    }

    /// <summary>
    /// Nothing changes if the play check fails. Only gold and hero piece dungeons stay in this
    /// window; the other listed types open their own windows, and unlisted types do nothing beyond
    /// setting currentBattleType.
    /// </summary>
    private void ClickBattleTypeButton(BATTLETYPE battleType) {
        var battleTypeHelper = BattleTypeHelperHandler.GetBattleTypeHelper(battleType);
        if (battleTypeHelper.UserCanPlayBattleContent(true) == false) {
            return;
        }

        currentBattleType = battleType;
        switch (battleType) {
            case BATTLETYPE.EQUIP:
                EquipDungeonWorldMapUI.ShowEquipDungeonWorldMap();
                break;
            case BATTLETYPE.GOLD_DUNGEON:
                if (stageManagerInWorldMap != null) {
                    SetWorldMapMode(E_WORLD_MAP_MODE.EWM_SELECT_MAP_MODE, battleType);
                    stageManagerInWorldMap.OnClickGoldEnterBtn();
                }
                break;
            case BATTLETYPE.HERO_PIECE_DUNGEON:
                if (stageManagerInWorldMap != null) {
                    SetWorldMapMode(E_WORLD_MAP_MODE.EWM_SELECT_MAP_MODE, battleType);
                    stageManagerInWorldMap.OnClickHeroPieceDungeonEnterBtn();
                }
                break;
            case BATTLETYPE.PVP:
                PVPRankUI.ShowPVPRankUI();
                break;
            case BATTLETYPE.TOWER:
                TowerUI.ShowTowerUI();
                break;
            case BATTLETYPE.WORLDBOSS:
                WorldBossRankUI.ShowWorldBossRankUI();
                break;
        }
    }

}
