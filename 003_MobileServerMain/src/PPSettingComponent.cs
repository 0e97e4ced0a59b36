/// <summary>
/// The lobby's market settings button.
/// </summary>
public class PPSettingComponent : LobbyButtonComponent
{
}
