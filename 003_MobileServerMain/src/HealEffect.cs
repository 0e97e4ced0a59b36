/*
 * Applies a heal from a packet entry, whose arguments 1 to 4 carry the HP gained, resulting HP,
 * max HP and a fourth value passed to the heal text. It updates the stored HP, shows the heal text
 * and spawns the heal prefab on the target.
 */
using System;

using UnityEngine;

public class HealEffect : BehavioralEffectsBase
{
    readonly int mHPDelta;
    readonly int mTargetResultHP;
    readonly int mTargetMaxHP;
    readonly E_ABNORMAL_ON addRoundIcon;
    readonly int AppliedHealEffect;

    public HealEffect(ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple skillEffectTuple) : base(skillEffectTuple)
    {
        mHPDelta = skillEffectTuple.skillEffectArg1;
        mTargetResultHP = skillEffectTuple.skillEffectArg2;
        mTargetMaxHP = skillEffectTuple.skillEffectArg3;

        AppliedHealEffect = skillEffectTuple.skillEffectArg4;

        addRoundIcon = (E_ABNORMAL_ON)skillEffectTuple.addDelRoundIcon;
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.HEAL_EFFECTS;
    }

    protected override void BehavioralEffectsWork()
    {
        var invokeSkillData = GetInvokeSkillData();
        // Fallback prefab, used when the template ID has no skill data.
        var hitPrefabName = "Art/FX/Common/Buff_R/Fx_Heal_Receive_01";
        if (invokeSkillData != null)
        {
            hitPrefabName = invokeSkillData.GetSkillHitPrefab(mSkillEffectId);
        }

        var targetObj = GetTargetGameObject();

        // With no target object the HP is not updated either, since the return comes first.
        if (targetObj == null)
            return;

        SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo(mTargetHeroPos, mTargetResultHP, mTargetMaxHP);

        Action.Instance<BattleShowDamageAction>().OnShowHealSkillEffectText(mTargetHeroPos, mSkillEffectId, mHPDelta, AppliedHealEffect, mIsCritical);
        Action.Instance<BattleEffectAction>().CreateEffect(hitPrefabName, targetObj);
    }
}
