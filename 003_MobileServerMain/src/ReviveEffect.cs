/*
 * Applies a revive received in a server cast-skill packet, whose tuple carries the target's HP
 * after revival and its max HP. When run, it shows the effect text and hit prefab on the target,
 * writes the new HP into BattleHeroDataManager, and then has BattleStageManager revive the hero at
 * that position.
 */
using UnityEngine;
using static ReadPacket;

/// <summary>
/// 复活效果
/// </summary>
public class ReviveEffect : BehavioralEffectsBase
{
    readonly int mTargetResultHP;
    readonly int mTargetMaxHP;

    public ReviveEffect(SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple skillEffectTuple)
        : base(skillEffectTuple)
    {
        mTargetResultHP = skillEffectTuple.skillEffectArg1;
        mTargetMaxHP = skillEffectTuple.skillEffectArg2;
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.REVIVE_EFFECTS;
    }

    protected override void BehavioralEffectsWork()
    {
        DataSheet.SkillData skillData = GetInvokeSkillData();

        string skillEffect = SkillDataHelper.GetSkillHitPrefab(skillData, mSkillEffectId);

        GameObject targetGO = GetTargetGameObject();
        // Without a target object nothing is shown, and the HP and revive state are left unchanged
        // too.
        if (null == targetGO)
        {
            return;
        }

        Action.Instance<BattleShowDamageAction>().OnShowSkillEffectText(mTargetHeroPos, mSkillEffectId, mTargetResultHP, mIsImmune);

        Action.Instance<BattleEffectAction>().CreateEffect(skillEffect, targetGO, E_EFFECT_STATUS.EES_AUTO_DESTROY, true);

        //变更血量
        SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo(mTargetHeroPos, mTargetResultHP, mTargetMaxHP);

        // The HP is written just above, before the stage manager is told to revive the hero at
        // mTargetHeroPos.
        StaticClassDataHelper<BattleStageManager>.DoAction((sender) =>
            {
                sender.SetHeroRevive(mTargetHeroPos);
            });
    }
}
