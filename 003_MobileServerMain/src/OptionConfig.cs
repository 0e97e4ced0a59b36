/// <summary>
/// The option settings that ship with the game: how long the splash shows, and the first values
/// of the player's options.
/// </summary>
public class OptionConfig
{
    public static readonly OptionConfig Ins = new OptionConfig();

    // Seconds the splash screen stays before the intro scene loads.
    public float WaitSplashTime = 2.0f;

    // The options a new player starts with.
    public GameOption.E_TARGET_FPS initFPS = GameOption.E_TARGET_FPS.FPS_40;
    public GameOption.E_SLEEP_MODE_TYPE initSleepMode = GameOption.E_SLEEP_MODE_TYPE.SLEEP_MODE_ONE;
    public bool InitScreenMainTainOn = true;
    public bool InitBGMSoundOn = true;
    public bool InitEffectSoundOn = true;
    public bool InitBattleDirectCameraWorkingOn = true;
    public bool InitNightPushOn = false;
    public bool InitEventPushOn = true;
    public bool InitKnightPushOn = true;
    public bool InitStaminaPushOn = true;
    public bool InitFullStaminaVibrationOn = true;
    public bool InitBattleDarknessEffectOnSkillOn = true;

    // The frame rates of the FPS option's steps.
    public int FPS_LOW_VALUE = 25;
    public int FPS_MID_VALUE = 40;
    public int FPS_HIGH_VALUE = 60;
}
