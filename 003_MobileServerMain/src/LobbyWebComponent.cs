/// <summary>
/// The lobby's button to the game's web page.
/// </summary>
public class LobbyWebComponent : LobbyButtonComponent
{
}
