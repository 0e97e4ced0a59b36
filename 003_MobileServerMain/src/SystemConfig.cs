/// <summary>
/// The device settings that ship with the game.
/// </summary>
public class SystemConfig
{
    public static readonly SystemConfig Ins = new SystemConfig();

    // The darkest the screen brightness option goes, at its slider's lowest point.
    public float WindowBrightMinVal = 0.3f;
}
