/// <summary>
/// The reward windows' settings that ship with the game.
/// </summary>
public class RewardWindowConfig
{
    public static readonly RewardWindowConfig Ins = new RewardWindowConfig();

    // Seconds a reward card takes to turn over.
    public float CardFlipAnimationTime = 0.6f;
}
