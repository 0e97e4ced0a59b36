/// <summary>
/// The lobby's crafting button.
/// </summary>
public class LobbyMakeItemComponent : LobbyButtonComponent
{
}
