/*
 * Plays a scripted hit with no damage. The target's hit action runs with damage 0 and with its
 * current and max HP from hero data, so the HP shown stays the same.
 */
using System;
using UnityEngine;

public class PlayGuideAttackEffects : BehavioralEffectsBase
{
    public PlayGuideAttackEffects(HERO_POS casterPos, HERO_POS targetPos, int skillTemplateId, int skillEffectId)
        : base(casterPos, targetPos, skillTemplateId, skillEffectId, true)
    {
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.PLAY_GUIDE_ATTACK_EFFECTS;
    }

    protected override void BehavioralEffectsWork()
    {
        var targetObject = GetTargetGameObject();

        // The hit prefab is skipped without skill data, but the hit action still plays.
        var invokeSkillData = GetInvokeSkillData();
        if (invokeSkillData != null)
        {
            Action.Instance<BattleEffectAction>().CreateEffect(invokeSkillData.GetSkillHitPrefab(mSkillEffectId), targetObject);
        }

        var damage = 0;
        int TargetCurHp = SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(mTargetHeroPos);
        int sendDamage = damage;
        int sendTargetCurHp = TargetCurHp;

        var maxHp = SingletonFactory<BattleHeroDataManager>.Ins().GetMaxHp(mTargetHeroPos);

        // Critical, evade and immune are false from the position-based constructor, and the
        // last-hit flag is always false here.
        Action.Instance<BattleAction>().PlayTargetHitAction(mCasterHeroPos, targetObject, mSkillTemplateId, mSkillEffectId, mTargetHeroPos, sendDamage, sendTargetCurHp, maxHp, mIsCritical, false, mIsEvade, mIsImmune, GetBehavioralType());

        IsPlayTargetHitAni = true;
    }
}
