/*
 * Plays the target's hit action for a death effect, treating the packet's first argument as the
 * damage.
 */
using System;

using UnityEngine;

public class DeathEffect : BehavioralEffectsBase
{

    readonly int DamageAmount; 

    public DeathEffect(ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple skillEffectTuple) : base(skillEffectTuple)
    { 
        DamageAmount = skillEffectTuple.skillEffectArg1; 
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.DEATH_EFFECTS;
    }

    protected override void BehavioralEffectsWork()
    {
        var targetObject = GetTargetGameObject();
        if (targetObject != null)
        {
            // The damage also serves as the max-HP argument, with current HP 0. The flag that
            // NormalAttackEffects sets only on its final hit is passed as true.
            Action.Instance<BattleAction>().PlayTargetHitAction(mCasterHeroPos, targetObject,
                mSkillTemplateId, mSkillEffectId, mTargetHeroPos, DamageAmount, 0, DamageAmount, false, true, mIsEvade, mIsImmune, GetBehavioralType());

            IsPlayTargetHitAni = true;
        }
    }
}
