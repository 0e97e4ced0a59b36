/// <summary>
/// The guide that opens after a lost battle, with hints on growing the party.
/// </summary>
public class GuideWindow : WindowBase
{
    public static void ShowWhenBattleLose()
    {
        UnityEngine.GameObject window = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.GuideUI);
        if (window != null)
        {
            Unity3dHelper.Component<GuideWindow>(window);
        }
    }

    protected override void OnAwake()
    {
        gameObject.FindChildAndAddClickEvent("Close_btn", sender => CloseWindow(), DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
    }
}
