/*
 * Turns a server skill-attack tuple into a hit on the target, with damage, current HP and max HP
 * taken from the tuple. Each run spawns the hit prefab, then HeroHelper.CaculateDamage adjusts the
 * damage and HP to show for the current hit count out of the max count before the hit action
 * plays. Non-DoT attacks are marked as repeating behavior.
 */
using UnityEngine;
using static ReadPacket;

/// <summary>
/// 攻击效果
/// </summary>
public class SkillAttackEffects : BehavioralEffectsBase
{
    private readonly E_ABNORMAL_ON addRoundIcon;

    public readonly int Damage;
    public readonly int CurHP;
    public readonly int MaxHP;

    public SkillAttackEffects(SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple skillEffectTuple) : base(skillEffectTuple)
    {
        Damage = skillEffectTuple.skillEffectArg1;
        CurHP = skillEffectTuple.skillEffectArg2;
        MaxHP = skillEffectTuple.skillEffectArg3;
        addRoundIcon = skillEffectTuple.addDelRoundIcon;

        //如果非DoT类型的，一击结果
        if (!IsDOT)
        {
            mIsRepeatBehavioralEffects = true;
        }
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.SKILL_ATTACK_EFFECTS;
    }

	protected override void BehavioralEffectsWork ()
	{
		//播放攻击目标受击效果
		GameObject targetGO = GetTargetGameObject();
		DataSheet.SkillData skillData = GetInvokeSkillData();
        // A missing skill record skips only the prefab; the hit still plays.
        if (null != skillData)
		{
			string skillEffect = SkillDataHelper.GetSkillHitPrefab(skillData, mSkillEffectId);
            Action.Instance<BattleEffectAction>().CreateEffect(skillEffect, targetGO, E_EFFECT_STATUS.EES_AUTO_DESTROY, true);
		}

		//播放掉血效果；
		int damage = Damage;
		// damage and curHP start as the packet totals and go in by ref, so CaculateDamage can
		// replace them with values for BehavioralCurCount of BehavioralMaxCount; preHP is the HP
		// BattleHeroDataManager holds now.
		int curHP = CurHP;
		int preHP = SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist( mTargetHeroPos );
		HeroHelper.CaculateDamage(Damage,ref damage, CurHP, ref curHP, preHP, 
                                  BehavioralCurCount, BehavioralMaxCount);

        // MaxHP is passed unchanged; the final-hit flag is true once BehavioralCurCount reaches
        // BehavioralMaxCount.
        Action.Instance<BattleAction>().PlayTargetHitAction(mCasterHeroPos, targetGO, mSkillTemplateId, mSkillEffectId, mTargetHeroPos,
                                                            damage, curHP, MaxHP, mIsCritical, (BehavioralCurCount >= BehavioralMaxCount), 
                                                            mIsEvade, mIsImmune, GetBehavioralType());

        IsPlayTargetHitAni = true;
	}
}
