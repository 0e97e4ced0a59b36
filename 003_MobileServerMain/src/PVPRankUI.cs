using UnityEngine;

/// <summary>
/// The PvP window, opened from the world map; it closes with its close button or the back key.
/// </summary>
public class PVPRankUI : WindowBase
{
    public static void ShowPVPRankUI()
    {
        GameObject window = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.PVPRankUI);
        if (window != null)
        {
            window.Component<PVPRankUI>();
        }
    }

    protected override void OnAwake()
    {
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "70_Close_btn", sender => CloseWindow(), DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
    }
}
