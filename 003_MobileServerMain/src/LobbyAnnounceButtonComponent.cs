/// <summary>
/// The lobby's announcement button.
/// </summary>
public class LobbyAnnounceButtonComponent : LobbyButtonComponent
{
}
