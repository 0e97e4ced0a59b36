/// <summary>
/// The lobby's shop button.
/// </summary>
public class LobbyShopButtonComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_SHOP; }
    }
}
