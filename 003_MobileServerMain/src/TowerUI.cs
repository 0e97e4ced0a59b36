using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tower: a floor for each floor of the sheet, stacked up; dragging moves the tower and,
/// when the drag ends, selects the floor closest to the window's middle, as a tap on a floor
/// selects it. The selected floor shows its stamina and reward; the enter button starts its
/// battle. The next floor to play is selected first.
/// </summary>
public class TowerUI : WindowBase
{
    // The height of a floor.
    public float FloorHeight = 100f;
    private int mSelectedTowerId;

    public static void ShowTowerUI()
    {
        GameObject window = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.TowerUI);
        if (window != null)
        {
            window.Component<TowerUI>();
        }
    }

    protected override void OnAwake()
    {
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "70_Close_btn", sender => CloseWindow(), DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
        GameObject tower = gameObject.FindChild("Tower");
        TowerDrag towerDrag = Unity3dHelper.FindChildAndComponent<TowerDrag>(gameObject, "DragArea");
        if (tower == null || towerDrag == null)
        {
            return;
        }
        GameObject enterButton = gameObject.FindChild("BattleEnter_btn");
        UIEventListenerHelper.OnClickEvent(enterButton, sender => EnterSelectedFloor(), DataSheet.E_SYSTEM_SOUND.CLICK_ENTER_CHALLENGE);
        UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.E_INDICATE_BATTLE_ENTER_IN_TOWER, enterButton);
        int nextPlayTowerFloor = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.NextPlayTowerFloor;
        List<int> towerIds = SingletonFactory<DataSheet>.Ins().GetTowerDataDictionary().ToKeyList();
        towerIds.Sort();
        foreach (int towerId in towerIds)
        {
            GameObject floor = tower.transform.AddChild("Art/UI/TowerUI/TowerFloor");
            if (floor == null)
            {
                continue;
            }
            floor.transform.localPosition = new Vector3(0f, FloorHeight * (towerId - 1), 0f);
            TowerFloor towerFloor = floor.GetComponent<TowerFloor>();
            towerFloor.SetTowerId(towerId);
            towerFloor.ClickCallBack = SelectFloor;
            if (towerId == nextPlayTowerFloor)
            {
                SelectFloor(towerFloor);
            }
        }
        towerDrag.towerTrans = tower.transform;
        Unity3dHelper.FindChildAndDoAction(gameObject, "Back", back => towerDrag.backTrans = back.transform);
        towerDrag.DragFinishCallback = () => SelectFloor(TowerFloor.GetClosestTowerId(transform.position));
    }

    void SelectFloor(TowerFloor floor)
    {
        if (floor == null)
        {
            return;
        }
        floor.SetSelected(true);
        mSelectedTowerId = floor.TowerId;
        DataSheet.TowerData towerData = SingletonFactory<DataSheet>.Ins().GetTowerData(floor.TowerId);
        bool isRepeat = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserClearedMaxTowerId >= floor.TowerId;
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "NeedStamina_Label").SetText(towerData.NeedStamina().ToString());
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "RewardDisp_Label").SetText(towerData.GetRewardDispName(isRepeat));
    }

    // Floors past the next one to play are not open to a battle (nor is none selected).
    void EnterSelectedFloor()
    {
        if (mSelectedTowerId == 0 || mSelectedTowerId > SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.NextPlayTowerFloor)
        {
            return;
        }
        SingletonFactory<PersistantFromLobby>.Ins().FromLobbyEnterGame(false, mSelectedTowerId, SA.common.Datas.BattleDefine.BATTLETYPE.TOWER, false, 0, false, false);
    }
}
