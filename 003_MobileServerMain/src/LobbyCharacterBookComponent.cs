/// <summary>
/// The lobby's character book button.
/// </summary>
public class LobbyCharacterBookComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_CHARACTERBOOK; }
    }
}
