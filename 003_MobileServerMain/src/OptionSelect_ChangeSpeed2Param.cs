/// <summary>
/// The debug option that overrides the fast battle speeds: zero leaves the configured speeds.
/// </summary>
public class OptionSelect_ChangeSpeed2Param
{
    public static float SPEED2PARAM = 0f;
}
