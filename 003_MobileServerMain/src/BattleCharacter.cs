using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hero on the battle field: it plays its part of a skill (the swing, then the effects on the
/// targets), keeps its place and facing to come back to, and dies.
/// </summary>
public class BattleCharacter : MMBehavior
{
    // What the hero plays for a skill effect.
    public enum E_PLAY_ANIM_CATEGORY
    {
        EPAC_NORMAL_ATTACK,
        EPAC_DOUBLE_ATTACK,
        EPAC_COUNTER_ATTACK,
        EPAC_DOT_ATTACK,
        EPAC_PASSIVE_SKILL,
        EPAC_CAST_SKILL,
    }

    public HERO_POS HeroPos;
    // Set while heroes swap places for good: they stay where they are instead of going back.
    public bool IsNotChangePositionOriginPos;
    // The mark under the hero while it is hit (the view's child "FootHold").
    public GameObject FootHold;

    // The action state of each skill animation slot, in the slots' order.
    private static readonly int[] SKILL_ANIM_SLOT_STATES =
    {
        AniHelper.NEAR_ATTACK1_ACTION_STATE, AniHelper.NEAR_ATTACK2_ACTION_STATE, AniHelper.NEAR_WIDE_ATTACK1_ACTION_STATE, AniHelper.NEAR_WIDE_ATTACK2_ACTION_STATE,
        AniHelper.FAR_ATTACK1_ACTION_STATE, AniHelper.FAR_ATTACK2_ACTION_STATE, AniHelper.FAR_WIDE_ATTACK1_ACTION_STATE, AniHelper.FAR_WIDE_ATTACK2_ACTION_STATE,
        AniHelper.CASTING1_STATE, AniHelper.CASTING2_STATE, AniHelper.FINAL_FAR_SKILL_STATE, AniHelper.FINAL_NEAR_SKILL_STATE, AniHelper.FINAL_CASTING_SKILL_STATE,
        AniHelper.BOSS_SKILL_01_STATE, AniHelper.BOSS_SKILL_02_STATE, AniHelper.BOSS_SKILL_03_STATE, AniHelper.BOSS_SKILL_04_STATE, AniHelper.BOSS_PHASE_STATE,
    };

    private Vector3 mOriginPosition;
    private Quaternion mOriginRotation;

    void Awake()
    {
        if (FootHold == null)
        {
            FootHold = gameObject.FindChild("FootHold");
        }
        mOriginPosition = CachedTransform.position;
        mOriginRotation = CachedTransform.rotation;
    }

    // The hero now stands for the position; where it stands is its place.
    public void SetHeroPos(HERO_POS heroPos)
    {
        HeroPos = heroPos;
        mOriginPosition = CachedTransform.position;
        mOriginRotation = CachedTransform.rotation;
    }

    public void SetVisibleFootHold(bool isVisible)
    {
        if (FootHold != null)
        {
            FootHold.SetActive(isVisible);
        }
    }

    public void SetOriginPosition()
    {
        if (!IsNotChangePositionOriginPos)
        {
            CachedTransform.position = mOriginPosition;
        }
    }

    public void SetOriginLookAt()
    {
        CachedTransform.rotation = mOriginRotation;
    }

    public void SetDead()
    {
        Unity3dHelper.Component<HeroAnimation>(gameObject).PlayAnimation(AniHelper.DEATH_STATE);
        UserInfo userInfo = UserInfo.UserInfoList.Find(info => info.UserInfo_HeroPos == HeroPos);
        if (userInfo != null)
        {
            userInfo.SetDead();
        }
    }

    // Plays the category: the passives shown first, the swing (none for a DOT or a passive), then
    // the effects on the targets; once they have run their time, they finish and the hero's turn
    // ends.
    public void GoHeroAttack(AnimCategoryData animData)
    {
        foreach (BehavioralEffectsBase effect in animData.BeforeAttackEffectList)
        {
            effect.BeginBehavioralEffectWorkWithShowPassiveCheck();
            effect.FinishedBehavioral();
        }

        int attackState = GetAttackState(animData);
        if (attackState == 0)
        {
            PlayEffects(animData);
            return;
        }
        HeroAnimation heroAnimation = Unity3dHelper.Component<HeroAnimation>(gameObject);
        heroAnimation.PlayAnimationNotCancelable(attackState, null, delegate()
        {
            heroAnimation.PlayAnimation(AniHelper.IDLE_STATE);
            PlayEffects(animData);
        });
    }

    private int GetAttackState(AnimCategoryData animData)
    {
        switch (animData.GetPlayAnimCategory())
        {
            case E_PLAY_ANIM_CATEGORY.EPAC_NORMAL_ATTACK:
            case E_PLAY_ANIM_CATEGORY.EPAC_DOUBLE_ATTACK:
            case E_PLAY_ANIM_CATEGORY.EPAC_COUNTER_ATTACK:
                return AniHelper.ATTACK_STATE;
            case E_PLAY_ANIM_CATEGORY.EPAC_CAST_SKILL:
                DataSheet.SkillData skillData = SingletonFactory<DataSheet>.Ins().GetSkillData(animData.SkillTemplateId);
                return skillData == null || skillData.SkillAnimation == DataSheet.E_SkillAnimSlot.None ? 0 : SKILL_ANIM_SLOT_STATES[(int)skillData.SkillAnimation];
            default:
                return 0;
        }
    }

    private void PlayEffects(AnimCategoryData animData)
    {
        List<BehavioralEffectsBase> effects = animData.BehavioralEffectList;
        foreach (BehavioralEffectsBase effect in effects)
        {
            effect.BeginBehavioralEffectWorkWithShowPassiveCheck();
        }
        UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterTimer(EffectConfig.MAX_TOTAL_EFFECT_TIME, delegate()
        {
            foreach (BehavioralEffectsBase effect in effects)
            {
                effect.FinishedBehavioral();
            }
            SingletonFactory<BattleOrderManager>.Ins().EndPlayAnimCategory(animData.HeroPos);
            animData.AnimCategoryFinishCallBack.SafeInvoke();
        });
    }
}
