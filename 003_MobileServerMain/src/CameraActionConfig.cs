/// <summary>
/// The camera's battle actions: the slow motion on a hit and how much of it is applied now.
/// </summary>
public class CameraActionConfig
{
    public static readonly CameraActionConfig Ins = new CameraActionConfig();

    // The slow motion now applied to the game speed (1 when none), and how many hits hold it.
    public float appliedCamSlowRatio = 1f;
    public int appliedCamSlowCount;

    // The slow motion on a hit from afar: after the offset, the game runs at the ratio for the
    // duration (0: none), on every hit or on the last only.
    public float camSlowOffsetNotNearAttack = 0f;
    public float camSlowDurationNotNearAttack = 0.2f;
    public float camSlowRatioNotNearAttack = 0.3f;
    public bool camSlowOnLastHitOnlyNotNearAttack = true;
}
