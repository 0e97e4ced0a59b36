/// <summary>
/// Button heights of the screen layout (ScreenHelper).
/// </summary>
public enum EButtonHeight
{
    EBH_LONG,
}
