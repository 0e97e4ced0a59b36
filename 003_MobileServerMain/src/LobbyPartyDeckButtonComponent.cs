/// <summary>
/// The lobby's party deck button.
/// </summary>
public class LobbyPartyDeckButtonComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_PARTYDECK; }
    }
}
