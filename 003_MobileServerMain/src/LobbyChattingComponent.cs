/// <summary>
/// The top bar's chat button.
/// </summary>
public class LobbyChattingComponent : LobbyButtonComponent
{
}
