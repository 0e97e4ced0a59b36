/// <summary>
/// Button widths of the screen layout (ScreenHelper).
/// </summary>
public enum EButtonWidth
{
    EBW_SHORT,
    EBW_LONG,
}
