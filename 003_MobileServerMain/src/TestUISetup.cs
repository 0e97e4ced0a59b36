using UnityEngine;

/// <summary>
/// The test options screen of the admin menu (custom battle settings).
/// </summary>
public class TestUISetup : WindowBase
{
    public static void ShowTestOptionUI()
    {
        GameObject window = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.TestOptionUI);
        if (window != null)
        {
            Unity3dHelper.Component<TestUISetup>(window);
        }
    }

    protected override void OnAwake()
    {
        gameObject.FindChildAndAddClickEvent("Close_btn", sender => CloseWindow(), DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
    }
}
