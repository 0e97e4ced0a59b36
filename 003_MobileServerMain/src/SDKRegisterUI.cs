
/*
 * Drives a three-field account registration window: a static opener creates the window object and
 * binds this component, OnAwake wires the buttons and the user, password and repeat-password
 * inputs, and OnRegister checks the entries in turn. Submitting each input moves focus to the next
 * field, and submitting the last one runs the same OnRegister as the register button. Each input
 * filters typed characters against the Unicode ranges from the DataSheet table. The instance is
 * registered as a static reference on awake and cleared on destroy, so those two calls bracket its
 * lifetime.
 */
using UnityEngine;
using System.Collections.Generic;

using static DataSheet;

public class SDKRegisterUI : WindowBase
{
    /// <summary>
    /// Returns silently when the window manager yields no object, so callers get no sign that the
    /// window did not open.
    /// </summary>
    public static void ShowSDKRegisterUI()
    {
        GameObject pLoginObj = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.SDKRegisterUI);
        if (pLoginObj == null) return;

        Unity3dHelper.Component<SDKRegisterUI>(pLoginObj);
    }

    /// <summary>
    /// Reports false to the WindowBase back-key flag for this window.
    /// </summary>
    protected override bool IsUseBackKey
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Filled in by the lookups in OnAwake; OnRegister does nothing while any of the three is still
    /// null.
    /// </summary>
    UIInput mInputUser;
    UIInput mInputPwd;
    UIInput mInputPwdAgain;

    protected override void OnAwake()
    {
        // Paired with the Clear in OnDestroy.
        StaticClassDataHelper<SDKRegisterUI>.SetStaticClass(this);

        gameObject.FindChildAndAddClickEvent("60_Register_btn",sender=>OnRegister());
        gameObject.FindChildAndAddClickEvent("70_Cancel_btn", sender => { CloseWindow(); });

        this.FindChildAndComponentDoAction<UIInput>("30_username_bg",
            sender =>
            {
                mInputUser = sender;
                mInputUser.defaultText = string.Empty;
                sender.isSelected = true;
                // The lambda reads mInputPwd only when the user submits, not now, so it can rely
                // on the password field that a later lookup in OnAwake assigns.
                EventDelegate.Set(sender.onSubmit, ()=> { mInputPwd.isSelected = true; });
                // NGUI's validator drops a typed character when this returns '\0'. A character is
                // kept if it lies within any MinimumChar to MaximumChar range, inclusive; with a
                // range of 'a' to 'z', typing 'q' keeps it and '#' is dropped. The table is
                // fetched again on every keystroke.
                mInputUser.onValidate = (string str, int charIndex, char addedChar) =>
                {
                    Dictionary<int, UnicodeCharacterSet> listData = SingletonFactory<DataSheet>.Ins().GetUnicodeCharacterSetDictionary();
                    foreach (KeyValuePair<int, UnicodeCharacterSet> kvp in listData)
                    {
                        if (addedChar >= kvp.Value.MinimumChar && addedChar <= kvp.Value.MaximumChar)
                        {
                            return addedChar;
                        }
                    }

                    return '\0';
                };
            });

        this.FindChildAndComponentDoAction<UIInput>("31_password_bg",
            sender =>
            {
                mInputPwd = sender;
                mInputPwd.defaultText = string.Empty;
                // Only the user field starts focused.
                sender.isSelected = false;
                EventDelegate.Set(sender.onSubmit, () => { mInputPwdAgain.isSelected = true; });

                // Same range filter as the user field.
                mInputPwd.onValidate = (string str, int charIndex, char addedChar) =>
                {
                    Dictionary<int, UnicodeCharacterSet> listData = SingletonFactory<DataSheet>.Ins().GetUnicodeCharacterSetDictionary();
                    foreach (KeyValuePair<int, UnicodeCharacterSet> kvp in listData)
                    {
                        if (addedChar >= kvp.Value.MinimumChar && addedChar <= kvp.Value.MaximumChar)
                        {
                            return addedChar;
                        }
                    }

                    return '\0';
                };
            });

        this.FindChildAndComponentDoAction<UIInput>("31_pwd_again_bg",
            sender =>
            {
                mInputPwdAgain = sender;
                mInputPwdAgain.defaultText = string.Empty;
                sender.isSelected = false;
                // Submitting the last field registers directly, just as the register button does.
                EventDelegate.Set(sender.onSubmit, OnRegister);

                mInputPwdAgain.onValidate = (string str, int charIndex, char addedChar) =>
                {
                    Dictionary<int, UnicodeCharacterSet> listData = SingletonFactory<DataSheet>.Ins().GetUnicodeCharacterSetDictionary();
                    foreach (KeyValuePair<int, UnicodeCharacterSet> kvp in listData)
                    {
                        if (addedChar >= kvp.Value.MinimumChar && addedChar <= kvp.Value.MaximumChar)
                        {
                            return addedChar;
                        }
                    }

                    return '\0';
                };
            });
    }

    void OnRegister()
    {
        // Stops here if any field lookup in OnAwake failed.
        if (mInputUser == null || mInputPwd == null || mInputPwdAgain == null) return;

        // The checks run in a fixed order and stop at the first failure, each showing one alert
        // with a single confirm button: user ID, then password, then the repeated password, then
        // the match between the two.
        string szUserID = mInputUser.value.TrimChatText();
        if (!szUserID.IsValidString())
        {
            PopupManager.ShowPopup(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_ALERT_TITLE), SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.USER_ID_WRONG_FORMAT), PopupManager.PopupType.NO_CANCEL_POPUP, null);
            return;
        }

        string szPwd = mInputPwd.value.TrimChatText();
        if (!szPwd.IsValidString())
        {
            PopupManager.ShowPopup(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_ALERT_TITLE), SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.USER_PASSWORD_WRONG_FORMAT), PopupManager.PopupType.NO_CANCEL_POPUP, null);
            return;
        }

        string szPwdAgain = mInputPwdAgain.value.TrimChatText();
        if (!szPwdAgain.IsValidString())
        {
            PopupManager.ShowPopup(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_ALERT_TITLE), SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.USER_PASSWORD_NEED_AGAIN), PopupManager.PopupType.NO_CANCEL_POPUP, null);
            return;
        }

        // string.Equals is an ordinal, case-sensitive comparison, so "Abc" and "abc" count as
        // different passwords.
        if (!szPwdAgain.Equals(szPwd))
        {
            PopupManager.ShowPopup(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_ALERT_TITLE), SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.USER_PASSWORD_NOT_EQUAL), PopupManager.PopupType.NO_CANCEL_POPUP, null);
            return;
        }

        // Only in the Unity editor does a form that passes every check show the success alert, and
        // confirming it closes the window; elsewhere the method ends here with no further action.
        if (Application.isEditor)
        {
            PopupManager.ShowPopup(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_ALERT_TITLE), SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.USER_REGISTER_SUCCESS), PopupManager.PopupType.NO_CANCEL_POPUP, isOk => { if (isOk) { CloseWindow(); } });
        }
    }

    void OnDestroy()
    {
        // Removes the static reference set in OnAwake so it does not outlive the window.
        StaticClassDataHelper<SDKRegisterUI>.Clear();
    }


}
