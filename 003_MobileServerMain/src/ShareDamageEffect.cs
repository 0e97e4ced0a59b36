/*
 * Plays the hit from an evenly shared damage effect, taking damage, the target's current HP and
 * max HP from the server tuple's three arguments.
 */
using UnityEngine;
using static ReadPacket;

/// <summary>
/// 均分伤害
/// </summary>
public class ShareDamageEffect : BehavioralEffectsBase
{
    private readonly int DamageAmount;
    private readonly int CurrentHP;
    private readonly int MaxHP;

    public ShareDamageEffect(SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple skillEffectTuple)
        : base(skillEffectTuple)
    {
        DamageAmount = skillEffectTuple.skillEffectArg1;
        CurrentHP = skillEffectTuple.skillEffectArg2;
        MaxHP = skillEffectTuple.skillEffectArg3;
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.SHARE_DAMAGE_EFFECTS;
    }

	protected override void BehavioralEffectsWork ()
	{
        GameObject targetGO = GetTargetGameObject();
        // Zero or negative damage, or a missing target object, skips the hit, so
        // IsPlayTargetHitAni is left unset.
        if (null != targetGO && DamageAmount > 0)
        {
            // CurrentHP from the packet is passed straight through as the HP value, with crit off
            // and the final-hit flag always true.
            Action.Instance<BattleAction>().PlayTargetHitAction(mCasterHeroPos, targetGO, mSkillTemplateId, mSkillEffectId, mTargetHeroPos,
                                                            DamageAmount, CurrentHP, MaxHP, false, true, mIsEvade, mIsImmune, GetBehavioralType());

            IsPlayTargetHitAni = true;
        }
	}
}
