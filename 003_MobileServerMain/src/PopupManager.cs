/*
 * Opens the popup window through the window manager, fills its title and message, and wires both
 * buttons to ClosePopup, which closes the window and then hands the callback true for OK or false
 * for cancel.
 */
using UnityEngine;

/// <summary>
/// Alert and confirm popups: a title, a text, an OK button and, for a confirm, a cancel button.
/// The callback hears which one was pressed.
/// </summary>
public static class PopupManager
{
    public enum PopupType
    {
        NO_CANCEL_POPUP,
        CONFIRM_POPUP,
    }

    public static GameObject ShowPopup(string title, string message, PopupType popupType, System.Action<bool> callback)
    {
        GameObject popup = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.PopupUI);
        // When the window manager gives no window, nothing is wired, callers get null and the
        // callback never runs.
        if (popup == null)
        {
            return null;
        }
        popup.FindChildAndComponent<UILabel>("Title_Label").SetText(title);
        popup.FindChildAndComponent<UILabel>("Message_Label").SetText(message);
        popup.FindChildAndAddClickEvent("OK_btn", sender => ClosePopup(popup, callback, true), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
        GameObject cancel = popup.FindChild("Cancel_btn");
        // The cancel button is shown only for a confirm popup, but its click is wired either way.
        Unity3dHelper.SetSafeActive(cancel, popupType == PopupType.CONFIRM_POPUP);
        popup.FindChildAndAddClickEvent("Cancel_btn", sender => ClosePopup(popup, callback, false), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
        return popup;
    }

    public static GameObject ShowPopupAlertMessage(string message, System.Action<bool> callback = null)
    {
        return ShowPopup(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_ALERT_TITLE), message, PopupType.NO_CANCEL_POPUP, callback);
    }

    static void ClosePopup(GameObject popup, System.Action<bool> callback, bool isOkButton)
    {
        // The window closes before the callback runs, so the callback finds this popup already
        // closed.
        SingletonFactory<WindowManager>.Ins().CloseWindow(popup);
        if (callback != null)
        {
            callback(isOkButton);
        }
    }
}
