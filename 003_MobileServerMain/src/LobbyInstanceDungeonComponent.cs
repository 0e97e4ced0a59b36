/// <summary>
/// The lobby's instance dungeon button.
/// </summary>
public class LobbyInstanceDungeonComponent : LobbyButtonComponent
{
    protected override DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_LOBBY_INSTANCEDUNGEON; }
    }
}
