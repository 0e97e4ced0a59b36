using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tower: a floor for each floor of the sheet, stacked up; dragging moves the tower and,
/// when the drag ends, selects the floor closest to the window's middle.
/// </summary>
public class TowerUI : WindowBase
{
    // The height of a floor.
    public float FloorHeight = 100f;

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
            floor.GetComponent<TowerFloor>().SetTowerId(towerId);
        }
        towerDrag.towerTrans = tower.transform;
        Unity3dHelper.FindChildAndDoAction(gameObject, "Back", back => towerDrag.backTrans = back.transform);
        towerDrag.DragFinishCallback = () =>
        {
            TowerFloor closest = TowerFloor.GetClosestTowerId(transform.position);
            if (closest != null)
            {
                closest.SetSelected(true);
            }
        };
    }
}
