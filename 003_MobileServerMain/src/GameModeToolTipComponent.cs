/// <summary>
/// The lobby's button that explains the game modes.
/// </summary>
public class GameModeToolTipComponent : LobbyButtonComponent
{
}
