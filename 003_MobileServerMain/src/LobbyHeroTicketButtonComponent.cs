/// <summary>
/// The lobby's button to buy hero tickets.
/// </summary>
public class LobbyHeroTicketButtonComponent : LobbyButtonComponent
{
}
