/// <summary>
/// The lobby's inventory button.
/// </summary>
public class LobbyInventoryButtonComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_INVENTORY; }
    }
}
