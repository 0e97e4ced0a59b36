/*
 * Shows a skill effect's text and hit prefab on the target, passing the packet's first argument to
 * the text.
 */
using System;

using UnityEngine;

public class CommonUsingEffect : BehavioralEffectsBase
{
    readonly int skillEffectArg1;

    public CommonUsingEffect(ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple skillEffectTuple) : base(skillEffectTuple)
    {
        skillEffectArg1 = skillEffectTuple.skillEffectArg1;
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.COMMON_USING_EFECTS;
    }

    protected override void BehavioralEffectsWork()
    {
        DataSheet.SkillData invokeSkillData = GetInvokeSkillData();
        // Without skill data nothing is shown, not even the text.
        if (invokeSkillData == null)
            return;

        Action.Instance<BattleShowDamageAction>().OnShowSkillEffectText(mTargetHeroPos, mSkillEffectId, skillEffectArg1, mIsImmune);

        var targetHero = GetTargetGameObject();
        if (targetHero != null)
        {
            // An immune target keeps the prefab (EES_KEEP); otherwise the prefab is
            // auto-destroyed.
            Action.Instance<BattleEffectAction>().CreateEffect(invokeSkillData.GetSkillHitPrefab(mSkillEffectId), targetHero, mIsImmune ? E_EFFECT_STATUS.EES_KEEP : E_EFFECT_STATUS.EES_AUTO_DESTROY);
        }
    }
}
