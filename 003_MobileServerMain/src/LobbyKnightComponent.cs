/// <summary>
/// The lobby's knight (hero info) button.
/// </summary>
public class LobbyKnightComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_KNIGHT; }
    }
}
