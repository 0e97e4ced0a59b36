using UnityEngine;

/// <summary>
/// The popup that congratulates the user on a rank up, an achievement or a first clear.
/// </summary>
public class CongratulationUI : WindowBase
{
    private System.Action mCloseCallback;

    public static void ShowCongratulationUI(string message, System.Action closeCallback)
    {
        GameObject targetGameObject = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.CongratulationUI);
        if (targetGameObject == null)
        {
            // With no window the caller is not left waiting.
            closeCallback.SafeInvoke();
            return;
        }

        CongratulationUI component = Unity3dHelper.Component<CongratulationUI>(targetGameObject);
        Unity3dHelper.FindChildAndComponent<UILabel>(targetGameObject, "Message_Label").SetText(message);
        component.mCloseCallback = closeCallback;
    }

    protected override void OnAwake()
    {
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "OK_btn", (sender) =>
        {
            CloseWindow();
        }, DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
    }

    protected override void OnAfterWindowClose()
    {
        System.Action closeCallback = mCloseCallback;
        mCloseCallback = null;
        closeCallback.SafeInvoke();
    }
}
