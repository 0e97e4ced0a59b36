/// <summary>
/// The guide that opens after a lost battle, with hints on growing the party; closing it leaves
/// the battle for the lobby.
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
        gameObject.FindChildAndAddClickEvent("Close_btn", sender =>
        {
            CloseWindow();
            SingletonFactory<PersistantFromLobby>.Ins().GoLobbySceneAndShowLobbyUI(LobbyUI.E_SHOW_LOBBY_UI.NONE);
        }, DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
    }
}
