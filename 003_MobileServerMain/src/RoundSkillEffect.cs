/*
 * Adds or removes a round-based skill effect on a target hero, chosen by the flag given at
 * construction. Adding appends the effect's icon and then adds the abnormality; removing drops the
 * icon and then removes the abnormality.
 */
using UnityEngine;
using static ReadPacket;

/// <summary>
/// 增加或者移除回合技能效果
/// </summary>
public class RoundSkillEffect : BehavioralEffectsBase
{
    /// <summary>
    /// True adds the effect mSkillEffectId to mTargetHeroPos, false removes it.
    /// </summary>
    protected readonly bool mIsAddRoundSkillEffect;

    /// <summary>
    /// Built from explicit positions and IDs rather than a packet tuple, and passes false as the
    /// base flag.
    /// </summary>
    public RoundSkillEffect(HERO_POS caster,HERO_POS target, int skillTemplateId,int effectId, bool isAddRoundSkillEffect)
        : base(caster, target,skillTemplateId, effectId,false)
    {
        mIsAddRoundSkillEffect = isAddRoundSkillEffect;
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.ROUND_SKILL_EFFECTS;
    }

	protected override void BehavioralEffectsWork ()
	{
        if (mIsAddRoundSkillEffect)
        {
            Action.Instance<BattleAbnormalityAction>().AppendSkillEffectIcon(mTargetHeroPos, mSkillEffectId);
            Action.Instance<BattleAbnormalityAction>().HeroAddAbnormality(mTargetHeroPos, mSkillEffectId);
        }
        else
        {
            Action.Instance<BattleAbnormalityAction>().RemoveSkillEffectIcon(mTargetHeroPos, mSkillEffectId);
            Action.Instance<BattleAbnormalityAction>().HeroRemoveAbnormality(mTargetHeroPos, mSkillEffectId);
        }
	}
}
