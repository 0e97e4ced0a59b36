/// <summary>
/// Settings of the NPC's talk and the tutorial's effects.
/// </summary>
public class NpcUIConfig
{
    public static readonly NpcUIConfig Ins = new NpcUIConfig();

    // Seconds a lobby button takes to fade in when a tutorial opens it.
    public float FadeInDurationInTutorial = 0.5f;
}
