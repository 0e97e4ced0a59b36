/// <summary>
/// The play guide's settings that ship with the game: fades and the team's runs.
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
    // How far and how long the team runs at the boss, and runs away.
    public UnityEngine.Vector3 WorldBossRunOffSet = new UnityEngine.Vector3(10f, 0f, 0f);
    public float WorldBossRunMoveTime = 1.0f;
    public UnityEngine.Vector3 RunAwayMoveOffSet = new UnityEngine.Vector3(-10f, 0f, 0f);
    public float RunAwayMoveTime = 1.0f;
}
