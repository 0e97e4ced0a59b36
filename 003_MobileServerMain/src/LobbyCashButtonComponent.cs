/// <summary>
/// The lobby's button to buy gems.
/// </summary>
public class LobbyCashButtonComponent : LobbyButtonComponent
{
}
