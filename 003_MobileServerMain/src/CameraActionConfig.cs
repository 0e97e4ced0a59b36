/// <summary>
/// The camera's battle actions: the slow motion on a hit and how much of it is applied now.
/// </summary>
public class CameraActionConfig
{
    public static readonly CameraActionConfig Ins = new CameraActionConfig();

    // The slow motion now applied to the game speed (1 when none), and how many hits hold it.
    public float appliedCamSlowRatio = 1f;
    public int appliedCamSlowCount;
}
