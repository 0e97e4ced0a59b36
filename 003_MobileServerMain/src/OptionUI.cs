/*
 * Builds the admin option menu. ShowOptionUI opens the window and attaches OptionUI. OptionUI's
 * OnAwake makes one clickable label under the Grid child for each entry of CreateOptionSelects,
 * then lays the grid out once and wires the close button.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The admin option menu: one clickable label for each option entry, laid out in its grid.
/// </summary>
public class OptionUI : WindowBase
{
    public static List<OptionSelectBase> CreateOptionSelects()
    {
        // Each call returns a new list of twelve new entries, so no entry object is shared between
        // two openings of the menu.
        return new List<OptionSelectBase>
        {
            new OptionSelect_ViewAllMessages(), new OptionSelect_MakeDebugLog(), new OptionSelect_FrameRate(),
            new OptionSelect_ConnectedCount(), new OptionSelect_OpenAllMaps(), new OptionSelect_ClearMapId(),
            new OptionSelect_SetHighLevel(), new OptionSelect_CustomBattle(), new OptionSelect_Initialize(),
            new OptionSelect_MovingBGMap(), new OptionSelect_SetItemEnchantNo(), new OptionSelect_ShowPing(),
        };
    }

    public static void ShowOptionUI()
    {
        GameObject window = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.OptionUI);
        if (window != null)
        {
            // If the window fails to open, no OptionUI is attached and nothing else happens.
            Unity3dHelper.Component<OptionUI>(window);
        }
    }

    protected override void OnAwake()
    {
        UIGrid grid = gameObject.FindChildAndComponent<UIGrid>("Grid");
        // The first UIFont found under the window, inactive children included, is used for every
        // entry.
        UIFont font = gameObject.GetComponentInChildren<UIFont>(true);
        foreach (OptionSelectBase option in CreateOptionSelects())
        {
            option.Make_ClickableView(grid.gameObject, font);
        }
        // Called once, after all labels exist, so the grid places them all together.
        grid.Reposition();
        gameObject.FindChildAndAddClickEvent("Close_btn", sender => CloseWindow(), DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
    }

    // Closes the menu, then runs what an entry opens next.
    public void ForceCloseWindow(System.Action afterClose)
    {
        // The window closes through WindowManager before the callback runs, so whatever afterClose
        // opens comes after the menu is gone.
        SingletonFactory<WindowManager>.Ins().CloseWindow(gameObject);
        Unity3dHelper.SafeInvoke(afterClose);
    }
}
