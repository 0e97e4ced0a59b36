/*
 * Opens the picker window and sets its title, then adds one clickable label per choice to its grid
 * and lays them out. A click closes the window, then passes the clicked label and that choice's
 * index to onSelect.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list picker: a title and one button a choice; a click closes it and reports the choice's
/// place in the list.
/// </summary>
public class ChannelUI : WindowBase
{
    public static void ShowChannelUI(string title, List<string> choices, System.Action<GameObject, int> onSelect)
    {
        GameObject window = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.ChannelUI);
        // With no window, nothing is shown and onSelect is never called.
        if (window == null)
        {
            return;
        }
        ChannelUI channel = Unity3dHelper.Component<ChannelUI>(window);
        window.FindChildAndComponent<UILabel>("Title_Label").SetText(title);
        UIGrid grid = window.FindChildAndComponent<UIGrid>("Grid");
        for (int i = 0; i < choices.Count; i++)
        {
            // A copy of i for each pass, so every click reports its own index instead of the
            // loop's final value.
            int index = i;
            UILabel button = NGUITools.AddChild<UILabel>(grid.gameObject);
            button.name = "Channel_" + i;
            button.text = choices[i];
            // A label takes no clicks until it has a collider sized to it.
            NGUITools.AddWidgetCollider(button.gameObject);
            UIEventListenerHelper.OnClickEvent(button.gameObject, sender =>
            {
                channel.CloseWindow();
                onSelect(sender, index);
            }, DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
        }
        // Lays out the labels added above, which would otherwise overlap.
        grid.Reposition();
    }
}
