/// <summary>
/// The sprite names and atlases of the screens that ship with the game.
/// </summary>
public class AtlasConfig
{
    public static readonly AtlasConfig Ins = new AtlasConfig();

    // The attendance calendar's day pad before and after the day is attended.
    public string BeforeAttendanceSpriteName = "attendance_pad_off";
    public string AfterAttendanceSpriteName = "attendance_pad_on";
}
