/// <summary>
/// The play guide's settings that ship with the game: fades and the run-away moves.
/// </summary>
public class PlayGuideConfig
{
    public static readonly PlayGuideConfig Ins = new PlayGuideConfig();

    public float FadeInDurationForPlayGuideStart = 0.5f;
    public float FadeOutDelayForPlayGuideStart = 0.2f;
    public float FadeOutDurationForPlayGuideStart = 0.5f;
    public float RunAway_FadeOutDelay = 0.5f;
    public float RunAway_FadeOutDuration = 1.0f;
    public float WorldBossRun_FadeOutDelay = 0.5f;
    public float WorldBossRun_FadeOutDuration = 1.0f;
    public float WorldBossRun_NextEventWaitTime = 1.0f;
}
