/// <summary>
/// The lobby's friend button.
/// </summary>
public class LobbyFriendComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_FRIEND; }
    }
}
