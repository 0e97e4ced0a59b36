/*
 * Shows damage from a same-hero count effect: the server tuple's first argument is the damage, and
 * the hit action plays on the target with that amount.
 */
using System;
using UnityEngine;
using static ReadPacket;

/// <summary>
/// 相同英雄伤害效果
/// </summary>
public class SameHeroCountEffect : BehavioralEffectsBase
{
    private readonly int DamageAmount;

    public SameHeroCountEffect(SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple skillEffectTuple) : base(skillEffectTuple)
    {
        DamageAmount = skillEffectTuple.skillEffectArg1;
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.SAME_HERO_COUNT_EFFECTS;
    }

	protected override void BehavioralEffectsWork ()
	{
        GameObject targetGO = GetTargetGameObject();
        // With no target object no hit plays and IsPlayTargetHitAni stays unset.
        if (null != targetGO)
        {
            // The amount goes in as both damage and max HP with previous HP 0, crit off and the
            // final-hit flag always true; damage 120 gives 120, 0, 120.
            Action.Instance<BattleAction>().PlayTargetHitAction(mCasterHeroPos, targetGO, mSkillTemplateId, mSkillEffectId, mTargetHeroPos,
                                                                DamageAmount, 0, DamageAmount, false, true, mIsEvade, mIsImmune, GetBehavioralType());

            IsPlayTargetHitAni = true;
        }
	}
}
