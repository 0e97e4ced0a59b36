/// <summary>
/// The option settings that ship with the game: how long the splash shows, and the first values
/// of the player's options.
/// </summary>
public class OptionConfig
{
    public static readonly OptionConfig Ins = new OptionConfig();

    // Seconds the splash screen stays before the intro scene loads.
    public float WaitSplashTime = 2.0f;
}
