/// <summary>
/// The lobby's achievement button.
/// </summary>
public class LobbyAchievementComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_ACHIEVEMENT; }
    }
}
