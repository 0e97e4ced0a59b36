/// <summary>
/// What a skill effect shown on a target does; each BehavioralEffectsBase subclass names its own.
/// </summary>
public enum E_BEHAVIORAL_TYPE
{
    NORMAL_ATTACK_EFFECTS,
    SKILL_ATTACK_EFFECTS,
    HEAL_EFFECTS,
    DEATH_EFFECTS,
    REVIVE_EFFECTS,
    PASSIVE_IMMORTAL_EFFECTS,
    COMMON_USING_EFECTS,
    IMMUNITY_TO_EFFECTS,
    SHARE_DAMAGE_EFFECTS,
    SAME_HERO_COUNT_EFFECTS,
    ROUND_SKILL_EFFECTS,
    PLAY_GUIDE_ATTACK_EFFECTS,
    PLAY_GUIDE_COMMON_EFFECTS,
}
