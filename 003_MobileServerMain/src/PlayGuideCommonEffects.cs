/*
 * Shows a scripted skill effect by spawning the hit prefab on the target and adding the
 * abnormality prefab for the effect ID.
 */
using System;

using UnityEngine;

public class PlayGuideCommonEffects : BehavioralEffectsBase
{
    public PlayGuideCommonEffects(HERO_POS casterPos, HERO_POS targetPos, int skillTemplateId, int skillEffectId)
        : base(casterPos, targetPos, skillTemplateId, skillEffectId, true)
    {
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.PLAY_GUIDE_COMMON_EFFECTS;
    }

    protected override void BehavioralEffectsWork()
    {
        DataSheet.SkillData invokeSkillData = GetInvokeSkillData();
        // Nothing is shown without skill data or a target object.
        if (invokeSkillData == null)
            return;

        var targetHero = GetTargetGameObject();
        if (targetHero == null)
            return;

        Action.Instance<BattleEffectAction>().CreateEffect(invokeSkillData.GetSkillHitPrefab(mSkillEffectId), targetHero);
        // The abnormality is added by target position, not by the game object.
        Action.Instance<BattleAbnormalityAction>().HeroAddAbnormalityEffectPrefab(mTargetHeroPos, mSkillEffectId);
    }
}
