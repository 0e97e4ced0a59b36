/// <summary>
/// The user's state that the lobby holds and hands on to the other scenes.
/// </summary>
public class PersistantFromLobby : SingletonFactory<PersistantFromLobby>
{
    public UserData HoldingUserData = new UserData();
    public CurrentWorldBossData CurrentWorldBoss = new CurrentWorldBossData();
}
