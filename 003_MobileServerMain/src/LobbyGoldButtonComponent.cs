/// <summary>
/// The lobby's button to buy gold.
/// </summary>
public class LobbyGoldButtonComponent : LobbyButtonComponent
{
}
