/// <summary>
/// Settings of the battle screen's floating texts: the wait between two texts of a kind and how
/// far an animated text may start from its place.
/// </summary>
public class BattleConfig
{
    public static readonly BattleConfig Ins = new BattleConfig();

    public float DamageFontDelayTime = 0.1f;
    public float NotDamageFontDelayTime = 0.3f;
    public float BattleTextRandomPosX = 20f;
    public float BattleTextRandomPosY = 10f;
    // How fast a projectile flies (units a second).
    public int ProjectileSpeed = 10;
    // How a hero turns back to its place in a guide's script.
    public iTween.EaseType OriginRotationEaseType = iTween.EaseType.linear;
    public float OriginRotationTime = 0.5f;
}
