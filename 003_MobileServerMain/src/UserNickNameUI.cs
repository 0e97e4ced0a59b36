/*
 * A window where the player types a nickname and sends it to the server. ShowUserNickNameUI opens
 * the window and attaches a callback that runs after it closes. OnAwake binds the input field's
 * submit and the OK button to OnSubmit. OnSubmit checks the trimmed length against the configured
 * limits, disables every BoxCollider under the window and sends the name. CloseAndSaveSuccess
 * stores the name and closes the window, while ReTouchEnableCamera turns the colliders back on.
 */
using System;
using System.Collections.Generic;
using static DataSheet;
using UnityEngine;

public class UserNickNameUI : WindowBase
{
    public System.Action CloseCallback;
    private UIInput mInput;
    private Dictionary<UICamera, LayerMask> mBeforeCameraEventMask = new Dictionary<UICamera, LayerMask>();

    public static void ShowUserNickNameUI(System.Action callback)
    {
        // If the window can't be opened, the callback is not attached and nothing runs on close.
        GameObject go = WindowManager.Ins().OpenWindowGetWindowGameObject( UIWindowConfig.Ins.InputNickNameUI );
        if (go == null)
        {
            return;
        }
        
        Unity3dHelper.Component<UserNickNameUI>(go).CloseCallback = callback;
    }

    /// <summary>
    /// Returning false keeps the back key from dismissing the window.
    /// </summary>
    protected override bool IsUseBackKey
    {
        get { return false; }
    }


    protected override void OnAwake()
    {
        // Registers this instance as the static one; OnDestroy clears it again.
        StaticClassDataHelper<UserNickNameUI>.SetStaticClass(this);

        Unity3dHelper.FindChildAndComponentDoAction<UIInput>(this.gameObject, "30_message_bg", delegate (UIInput sender)
        {
            // mInput is set only inside this callback, so until it runs, OnSubmit and the OK
            // button do nothing.
            this.mInput = sender;
            this.mInput.defaultText = string.Empty;

            sender.isSelected = true;

            EventDelegate.Set(sender.onSubmit, this.OnSubmit);

            // Each typed character passes through the special-character checker before it reaches
            // the field.
            mInput.onValidate = SingletonFactory<StringChecker>.Ins().SpecialChracterCheckerForUiInput;
        });

        this.gameObject.FindChildAndAddClickEvent("70_OK_btn", delegate(GameObject sender)
        {
            if(null == this.mInput)
            {
                return;
            }

            this.OnSubmit();
        }, DataSheet.E_SYSTEM_SOUND.BUTTON_LARGE);
    }



    protected override void OnAfterWindowClose()
    {
        if (null != this.CloseCallback)
        {
            this.CloseCallback.Invoke();
        }
    }

    private void OnDestroy()
    {
        StaticClassDataHelper<UserNickNameUI>.Clear();
    }

    private void OnSubmit()
    {
        if(null == this.mInput)
        {
            return;
        }

        string nickName = this.mInput.value;
        // Empty or otherwise invalid input shows the wrong-format popup and sends nothing.
        if(false == nickName.IsValidString())
        {
            PopupManager.ShowPopup( SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_ALERT_TITLE), SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.NOT_SAVE_NICKNAME_WRONG_FORMAT), PopupManager.PopupType.NO_CANCEL_POPUP, null);
            return;
        }

        string trimedNickName = nickName.TrimChatText();
        
        // Compares the character count of the trimmed name, and both limits are inclusive: with
        // limits 2 and 8, "ab" and an 8-character name pass, while 9 characters fail.
        int totalByteLength = trimedNickName.Length;
        if ( totalByteLength < SingletonFactory<DataSheet>.Ins().SystemConfig.NickName.MinNickNameLen|| 
            totalByteLength > SingletonFactory<DataSheet>.Ins().SystemConfig.NickName.MaxNickNameLen)
        {
            PopupManager.ShowPopup(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_ALERT_TITLE), SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.NOT_SAVE_NICKNAME_WRONG_FORMAT), PopupManager.PopupType.NO_CANCEL_POPUP, null);
            return;
        }

        // Disabling every BoxCollider, including those on inactive children, blocks further clicks
        // while the request is pending.
        BoxCollider[] colliders = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
        for (int i = 0; i < colliders.Length; ++i)
        {
            colliders[i].enabled = false;
        }

        // The trimmed name is sent, and the window stays open until CloseAndSaveSuccess closes it.
        PacketHandlerProcessor.Ins().SendToServer_UserNickname(trimedNickName);
    }

    /// <summary>
    /// Closing goes through CloseWindow, which leads to OnAfterWindowClose and the attached
    /// callback.
    /// </summary>
    public void CloseAndSaveSuccess()
    {
		if( null != this.mInput)
        {
            SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserNickName = this.mInput.value;
        }

        this.CloseWindow();
    }

    /// <summary>
    /// Re-enables the same set of colliders that OnSubmit disabled, so the player can edit and
    /// resubmit.
    /// </summary>
    public void ReTouchEnableCamera()
    {
        DebugLogHelper.Log("ReTouchEnableCamera");
        var colliders = this.gameObject.GetComponentsInChildren<BoxCollider>(true);

        for (var i = 0; i < colliders.Length; ++i)
        {
            colliders[i].enabled = true;
        }

        this.mBeforeCameraEventMask.Clear();
    }
}
