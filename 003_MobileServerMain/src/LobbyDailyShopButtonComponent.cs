/// <summary>
/// The lobby's daily shop button.
/// </summary>
public class LobbyDailyShopButtonComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_DAILY_SHOP; }
    }
}
