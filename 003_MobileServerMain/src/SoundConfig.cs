/// <summary>
/// The sound settings that ship with the game.
/// </summary>
public class SoundConfig
{
    public static readonly SoundConfig Ins = new SoundConfig();

    // Audio components made ready at the start, and how many may play the same clip at once.
    public int PreLoadSoundComponentCount = 8;
    public int NumberPlayableSameSound = 2;
    // How long before a skill's first hit the hero's voice starts.
    public float SkillHeroVoiceBeforeTime = 0.5f;
}
