/// <summary>
/// What this device keeps for the player between sessions: the chosen server and the settings.
/// </summary>
public class PlayerData : SingletonFactory<PlayerData>
{
    public int SelectedServerIndex;
}
