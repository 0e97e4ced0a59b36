/// <summary>
/// The lobby's button to the world map: it opens the world map's areas.
/// </summary>
public class LobbyEnterMapButtonComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_ENTERMAP; }
    }

    protected override void OnClickButton()
    {
        WorldMapUI.ShowWorldMapAreaUI();
    }
}
