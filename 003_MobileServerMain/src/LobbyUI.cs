/// <summary>
/// The lobby scene's screen.
/// </summary>
public class LobbyUI : MMBehavior
{
    // What the lobby shows first when it opens.
    public enum E_SHOW_LOBBY_UI
    {
        NONE,
    }
}
