/// <summary>
/// The lobby's message box button.
/// </summary>
public class LobbyMessageComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_MESSAGE; }
    }
}
