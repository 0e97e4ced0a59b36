/*
 * Kills the target in a scripted sequence: it spawns the skill's hit prefab, switches the target
 * character to dead and sets the guide manager's dead flag for that position.
 */
using System;

using UnityEngine;

public class PlayGuideDeathEffects : BehavioralEffectsBase
{
    public PlayGuideDeathEffects(HERO_POS casterPos, HERO_POS targetPos, int skillTemplateId, int skillEffectId)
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
        // Without skill data or a target object, the hero is neither killed nor flagged.
        if (invokeSkillData == null)
            return;

        var targetHero = GetTargetGameObject();
        if (targetHero == null)
            return;

        Action.Instance<BattleEffectAction>().CreateEffect(invokeSkillData.GetSkillHitPrefab(mSkillEffectId), targetHero);
        var character = targetHero.Component<BattleCharacter>();
        character.SetDead();

        SingletonFactory<PlayGuideEventManager>.Ins().SetTargetDeadFlag(TargetHeroPos, true);
    }

}
