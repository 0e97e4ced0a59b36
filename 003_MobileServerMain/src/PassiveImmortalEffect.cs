/*
 * Handles a passive that keeps a hero alive. Using the packet's resulting and max HP, it shows the
 * effect text and hit prefab on the target, stores the new HP and asks the stage manager to revive
 * the hero.
 */
using System;

using UnityEngine;

public class PassiveImmortalEffect : BehavioralEffectsBase
{
    private readonly int mTargetResultHP;
    private readonly int mTargetMaxHP;

    public PassiveImmortalEffect(ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple skillEffectTuple) : base(skillEffectTuple)
    {
        mTargetResultHP = skillEffectTuple.skillEffectArg1;
        mTargetMaxHP = skillEffectTuple.skillEffectArg2;
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.PASSIVE_IMMORTAL_EFFECTS;
    }

    protected override void BehavioralEffectsWork()
    {
        var invokeSkillData = GetInvokeSkillData();
        string hitPrefabName = invokeSkillData.GetSkillHitPrefab(mSkillEffectId);
        var targetObj = GetTargetGameObject();
        // With no target object, nothing is shown, stored or revived.
        if (targetObj == null)
            return;

        // The resulting HP is the value passed to the text.
        Action.Instance<BattleShowDamageAction>().OnShowSkillEffectText(mTargetHeroPos, mSkillEffectId, mTargetResultHP, mIsImmune);
        Action.Instance<BattleEffectAction>().CreateEffect(hitPrefabName, targetObj);

        {
            if (GetTargetGameObject() != null)
            {
                SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo(mTargetHeroPos, mTargetResultHP, mTargetMaxHP);
            }
        }
        // Revival is requested after the HP is stored.
        BattleStageManager.DoAction(sender => {
            sender.SetHeroRevive(mTargetHeroPos);
        });
    }
}
