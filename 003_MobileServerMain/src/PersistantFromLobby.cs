/// <summary>
/// The user's state that the lobby holds and hands on to the other scenes.
/// </summary>
public class PersistantFromLobby : SingletonFactory<PersistantFromLobby>
{
    public UserData HoldingUserData = new UserData();
    public CurrentWorldBossData CurrentWorldBoss = new CurrentWorldBossData();

    // The battle speed the user chose, and whether the fastest one is open to the user.
    public TickCountHelper.E_TIMESCALER mGameSpeed = TickCountHelper.E_TIMESCALER.TSL_SPEED1;
    public bool canUse4xSpeed;
}
