/// <summary>
/// The lobby's guide button.
/// </summary>
public class LobbyGuideComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_GUIDE; }
    }
}
