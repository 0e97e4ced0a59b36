using System.Collections.Generic;

/// <summary>
/// Plays the heroes' turns in the order the server sent them (SC_CASTSKILL_ACTIVATEEFFECT), one
/// at a time: each cast becomes its skill effects on the targets and the caster plays them.
/// </summary>
public class BattleOrderManager : SingletonFactory<BattleOrderManager>
{
    private readonly Queue<ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT> mWaitingCasts = new Queue<ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT>();
    private bool mIsPlaying;

    // A new battle starts with no cast playing or waiting (one left mid-cast keeps none).
    public void Clear()
    {
        mWaitingCasts.Clear();
        mIsPlaying = false;
    }

    // A cast plays or waits.
    public bool IsPlaying
    {
        get { return mIsPlaying || mWaitingCasts.Count > 0; }
    }

    public void BeginPlayAnimCategory(HERO_POS heroPos, BattleCharacter.E_PLAY_ANIM_CATEGORY playAnimCategory)
    {
        DebugLogHelper.Log(string.Format("BeginPlayAnimCategory {0} {1}", heroPos, playAnimCategory));
        mIsPlaying = true;
    }

    // The hero's turn is over: the next cast plays.
    public void EndPlayAnimCategory(HERO_POS heroPos)
    {
        mIsPlaying = false;
        PlayNextCast();
    }

    public void AddCastSkillActivateEffect(ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT packet)
    {
        mWaitingCasts.Enqueue(packet);
        PlayNextCast();
    }

    private void PlayNextCast()
    {
        if (mIsPlaying || mWaitingCasts.Count == 0)
        {
            return;
        }
        ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT packet = mWaitingCasts.Dequeue();
        HERO_POS casterPos = (HERO_POS)packet.heroPos;

        // A passive shown "attack after" shows first and the attack after it; the others go with
        // the attack.
        List<BehavioralEffectsBase> effects = new List<BehavioralEffectsBase>();
        List<BehavioralEffectsBase> beforeAttackEffects = new List<BehavioralEffectsBase>();
        foreach (ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple tuple in packet.skillEffectTupleList)
        {
            BehavioralEffectsBase effect = CreateBehavioralEffect(tuple);
            DataSheet.SkillData skillData = SingletonFactory<DataSheet>.Ins().GetSkillData(tuple.invokeSkillTemplateId);
            bool isShownBefore = skillData != null && effect.IsInvokedPassiveSkill() && skillData.WhenShow == DataSheet.E_WHEN_SHOW_PASSVIE_SKILL.SHOW_ATTACK_AFTER;
            (isShownBefore ? beforeAttackEffects : effects).Add(effect);
        }
        foreach (ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.addRoundSkillEffectTuple tuple in packet.addRoundSkillEffectTupleList)
        {
            effects.Add(new RoundSkillEffect((HERO_POS)tuple.caster, (HERO_POS)tuple.target, tuple.skillTemplateId, tuple.skillEffectId, true));
        }
        foreach (ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.delRoundSkillEffectTuple tuple in packet.delRoundSkillEffectTupleList)
        {
            effects.Add(new RoundSkillEffect((HERO_POS)tuple.caster, (HERO_POS)tuple.target, tuple.skillTemplateId, tuple.skillEffectId, false));
        }

        // The main effect tells what the caster plays (a passive shown with it plays no swing).
        BehavioralEffectsBase mainEffect = effects.Find(effect => effect.IsMain) ?? (effects.Count > 0 ? effects[0] : null);
        BattleCharacter.E_PLAY_ANIM_CATEGORY category = mainEffect != null ? mainEffect.GetAnimCategory() : BattleCharacter.E_PLAY_ANIM_CATEGORY.EPAC_NORMAL_ATTACK;
        AnimCategoryData animData = new AnimCategoryData(casterPos, category, packet.concreteSkillTemplateId, packet.isWideArea, packet.ultimateItemId, effects, beforeAttackEffects, null);
        BeginPlayAnimCategory(casterPos, category);
        UnityEngine.GameObject caster = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(casterPos);
        BattleCharacter character = caster == null ? null : caster.GetComponent<BattleCharacter>();
        if (character == null)
        {
            DebugLogHelper.LogError("no battle character at " + casterPos);
            EndPlayAnimCategory(casterPos);
            return;
        }
        character.GoHeroAttack(animData);
    }

    // The effect of a skill effect's type on its target.
    private static BehavioralEffectsBase CreateBehavioralEffect(ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple tuple)
    {
        DataSheet.E_EFFECT_TYPE effectType = (DataSheet.E_EFFECT_TYPE)tuple.skillEffectType;
        switch (effectType)
        {
            case DataSheet.E_EFFECT_TYPE.NORMAL_ATTACK:
            case DataSheet.E_EFFECT_TYPE.DOUBLE_ATTACK:
            case DataSheet.E_EFFECT_TYPE.COUNTER_ATTACK:
                return new NormalAttackEffects(tuple);
            case DataSheet.E_EFFECT_TYPE.DAMAGE:
            case DataSheet.E_EFFECT_TYPE.DAMAGE_ABSOLUTE:
            case DataSheet.E_EFFECT_TYPE.DAMAGE_FROMCAUSED:
            case DataSheet.E_EFFECT_TYPE.DAMAGE_SPLASH:
                return new SkillAttackEffects(tuple);
            case DataSheet.E_EFFECT_TYPE.HEAL:
            case DataSheet.E_EFFECT_TYPE.HEAL_ABSOLUTE:
            case DataSheet.E_EFFECT_TYPE.HEAL_FROMCAUSED:
            case DataSheet.E_EFFECT_TYPE.COND_HEAL:
            case DataSheet.E_EFFECT_TYPE.HEAL_PERCENT:
                return new HealEffect(tuple);
            case DataSheet.E_EFFECT_TYPE.DEATH:
            case DataSheet.E_EFFECT_TYPE.KILL_ONE_NORMALENEMY:
                return new DeathEffect(tuple);
            case DataSheet.E_EFFECT_TYPE.REVIVE:
                return new ReviveEffect(tuple);
            case DataSheet.E_EFFECT_TYPE.PASSIVE_IMMORTAL:
                return new PassiveImmortalEffect(tuple);
            case DataSheet.E_EFFECT_TYPE.SHAREDAMAGE:
                return new ShareDamageEffect(tuple);
            case DataSheet.E_EFFECT_TYPE.SAME_HEROS_COUNT:
                return new SameHeroCountEffect(tuple);
        }
        // A target immune to the effect shows why; an immunity put on the target is a common
        // effect like the other buffs and debuffs.
        bool isImmunityEffect = effectType >= DataSheet.E_EFFECT_TYPE.IMMUNE_TO_NORMAL && effectType <= DataSheet.E_EFFECT_TYPE.IMMUNE_TO_SILENCE;
        if (tuple.isImmune && !isImmunityEffect)
        {
            return new ImmunityToEffect(tuple);
        }
        return new CommonUsingEffect(tuple);
    }
}
