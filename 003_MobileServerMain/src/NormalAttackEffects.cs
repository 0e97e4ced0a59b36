/*
 * Plays one hit of a normal attack. The packet gives total damage, resulting HP and max HP, and
 * the effect can repeat over several hits. Each run splits those totals through
 * HeroHelper.CaculateDamage, plays the target's hit action and spawns a critical or basic hit
 * prefab.
 */
using System;

using UnityEngine;

public class NormalAttackEffects : BehavioralEffectsBase
{
    public readonly int Damage;
    public readonly int TargetCurHp;
    public readonly int TargetMaxHp;
    public bool IsCriticalOccurred;


    public NormalAttackEffects(ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple skillEffectTuple) : base(skillEffectTuple)
    {
        IsCriticalOccurred = skillEffectTuple.isCritical;

        Damage = skillEffectTuple.skillEffectArg1;
        TargetCurHp = skillEffectTuple.skillEffectArg2;
        TargetMaxHp = skillEffectTuple.skillEffectArg3;

        // Makes the base class finish only when the hit count reaches the max.
        mIsRepeatBehavioralEffects = true;
    }

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.NORMAL_ATTACK_EFFECTS;
    }

    protected override void BehavioralEffectsWork()
    {
        var attackObject = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(mCasterHeroPos);
        if (attackObject == null)
        {
            DebugLogHelper.LogError("attackheroObject is null " + mCasterHeroPos);
            return;
        }

        var hitObject = GetTargetGameObject();

        // This local shadows the field: it holds the live HP from hero data, while
        // this.TargetCurHp is the packet's result HP.
        int TargetCurHp = SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(mTargetHeroPos);
        int sendDamage = Damage;
        int sendTargetCurHp = this.TargetCurHp;

        // The ref values start at the packet totals, and the helper also gets the hit index and
        // count to set what this hit shows.
        HeroHelper.CaculateDamage(Damage, ref sendDamage, this.TargetCurHp, ref sendTargetCurHp, TargetCurHp, BehavioralCurCount, BehavioralMaxCount);

        // The flag after the critical one is true only once BehavioralCurCount reaches the max.
        Action.Instance<BattleAction>().PlayTargetHitAction(mCasterHeroPos, hitObject, 0, 0, mTargetHeroPos, sendDamage , sendTargetCurHp, TargetMaxHp, IsCriticalOccurred, (BehavioralCurCount >= BehavioralMaxCount), mIsEvade, mIsImmune, GetBehavioralType());

        IsPlayTargetHitAni = true;

        string effectPrefabName = null;
        if (IsCriticalOccurred)
        {
            effectPrefabName = "Art/FX/Common/Fx_Critical_Attack_01";
        }
        else
        {
            effectPrefabName = "Art/FX/Common/Fx_Basic_Attack_01";
        }
        Action.Instance<BattleEffectAction>().CreateEffect(effectPrefabName, hitObject);
    }

    public override void FinishedBehavioral()
    {
        base.FinishedBehavioral();

        DebugLogHelper.Log(string.Format("{0} hero:{1} leave normal attack", DateTime.Now.ToString(), mCasterHeroPos));
    }
}
