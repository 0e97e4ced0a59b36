/// <summary>
/// The lobby's button to buy stamina.
/// </summary>
public class LobbyStaminaButtonComponent : LobbyButtonComponent
{
}
