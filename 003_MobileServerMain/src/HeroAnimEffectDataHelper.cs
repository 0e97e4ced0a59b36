/// <summary>
/// Reads the HeroAnimEffect sheet: the effect a hero shows while a state plays.
/// </summary>
public static class HeroAnimEffectDataHelper
{
    // Null for a state the sheet has no column for.
    public static string GetAnimEffectPath(DataSheet.HeroAnimEffect heroAnimEffect, int stateNameHash)
    {
        if (stateNameHash == AniHelper.IDLE_STATE) return heroAnimEffect.IdleAnimEffect;
        if (stateNameHash == AniHelper.ATTACK_STATE) return heroAnimEffect.AttackAnimEffect;
        if (stateNameHash == AniHelper.RUN_STATE) return heroAnimEffect.RunAnimEffect;
        if (stateNameHash == AniHelper.HIT_STATE) return heroAnimEffect.HitAnimEffect;
        if (stateNameHash == AniHelper.STUN_STATE) return heroAnimEffect.StunAnimEffect;
        if (stateNameHash == AniHelper.DEATH_STATE) return heroAnimEffect.DeathAnimEffect;
        if (stateNameHash == AniHelper.WIN_STATE) return heroAnimEffect.WinAnimEffect;
        return null;
    }
}
