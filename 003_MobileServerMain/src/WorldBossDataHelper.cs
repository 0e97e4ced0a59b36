/// <summary>
/// How the world boss's phases show.
/// </summary>
public static class WorldBossDataHelper
{
    // The HP bar's sprite of a phase, e.g. "worldboss_hp_phase2".
    public static string GetPhaseSpriteName(int phase)
    {
        return "worldboss_hp_phase" + phase;
    }
}
