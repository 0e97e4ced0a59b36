/*
 * Lists in the drop info window the names of the hero piece dungeons whose first drop box can
 * yield the hero's stack item, one name per line. The window closes with its OK button.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Where a hero's pieces drop: the hero piece dungeons whose drop box holds the piece.
/// </summary>
public class DropInfoUI : WindowBase
{
    public static void ShowHeroPieceDropInfoUI(int makingHeroId)
    {
        DataSheet.MakingHeroData makingHeroData = SingletonFactory<DataSheet>.Ins().GetMakingHeroData(makingHeroId);
        GameObject window = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.DropInfoUI);
        // An unknown making hero id still leaves the opened window up, with its label untouched.
        if (window == null || makingHeroData == null)
        {
            return;
        }
        Unity3dHelper.Component<DropInfoUI>(window);
        List<string> places = new List<string>();
        foreach (DataSheet.HeroPieceDungeon dungeon in SingletonFactory<DataSheet>.Ins().GetHeroPieceDungeonDictionary().Values)
        {
            // Only DropBoxId1 of each dungeon is checked.
            if (SingletonFactory<MapHelper>.Ins().IsDropBoxContainResType(dungeon.DropBoxId1, DataSheet.E_RES_TYPE.ERT_STACKITEM, makingHeroData.StackItemId))
            {
                places.Add(dungeon.HeroPieceDunName);
            }
        }
        // With no matching dungeon the label is set to an empty string.
        Unity3dHelper.FindChildAndComponent<UILabel>(window, "Drop_Label").SetText(string.Join("\n", places.ToArray()));
    }

    protected override void OnAwake()
    {
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "70_OK_btn", sender => CloseWindow(), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
    }
}
