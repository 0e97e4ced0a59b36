/*
 * Plays a simulated hit on a target for guided skills: the skill's hit prefab is spawned on the
 * target, then the hit action runs with zero damage so the target reacts without losing HP.
 */
using UnityEngine;

/// <summary>
/// 攻击效果，用于播放模拟目标受击动作的接口
/// </summary>
public class PlayGuideSkillAttackEffects : BehavioralEffectsBase
{
    public PlayGuideSkillAttackEffects(HERO_POS casterPos, HERO_POS targetPos, int skillTemplateId, int skillEffectId)
        : base(casterPos, targetPos, skillTemplateId, skillEffectId, true)
    {
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.PLAY_GUIDE_ATTACK_EFFECTS;
    }

    protected override void BehavioralEffectsWork()
    {
        //播放攻击目标受击效果
        GameObject targetGO = GetTargetGameObject();
        DataSheet.SkillData skillData = GetInvokeSkillData();
        // Without skill data only the prefab is skipped; the hit action below still plays.
        if (null != skillData)
        {
            string skillEffect = SkillDataHelper.GetSkillHitPrefab(skillData, mSkillEffectId);
            Action.Instance<BattleEffectAction>().CreateEffect(skillEffect, targetGO, E_EFFECT_STATUS.EES_AUTO_DESTROY, true);
        }

        //播放掉血效果；
        int damage = 0;
        // The current HP is passed as the pre-hit HP, and with damage fixed at 0 the shown HP
        // stays where it is.
        int curHP = SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(mTargetHeroPos);
        int preHP = curHP;
        int maxHp = SingletonFactory<BattleHeroDataManager>.Ins().GetMaxHp(mTargetHeroPos);
        // The flag after mIsCritical is true only once BehavioralCurCount has reached
        // BehavioralMaxCount, e.g. count 3 of 3.
        Action.Instance<BattleAction>().PlayTargetHitAction(mCasterHeroPos, targetGO, mSkillTemplateId, mSkillEffectId, mTargetHeroPos,
                                                            damage, preHP, maxHp, mIsCritical, (BehavioralCurCount >= BehavioralMaxCount), mIsEvade, mIsImmune, GetBehavioralType());

        IsPlayTargetHitAni = true;
    }
}
