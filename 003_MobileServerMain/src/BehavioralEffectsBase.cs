/*
 * Turns one skill-effect entry from a cast-skill packet, or explicit positions for scripted cases,
 * into a one-shot or repeating piece of battle presentation. Subclasses supply the visible work
 * through BehavioralEffectsWork. Callers start it through BeginBehavioralEffectWork or its
 * passive-box variant, which count each run, decide whether the effect is finished and may
 * schedule a camera slow-down. FinishedBehavioral makes a pending effect run once and, for main
 * effects, returns the target to its resting pose. Max hit counts are raised by
 * SetMaxBehavioralCount or SetMultiplyMaxBehavioralCount before the runs, and a static table
 * limits skill sounds across all instances.
 */
#region

using System;
using System.Collections.Generic;
using UnityEngine;

#endregion

public abstract class BehavioralEffectsBase
{
    #region Properties

    public DataSheet.E_EFFECT_TYPE SkillEffectTypeForAnim
    {
        get { return mSkillEffectType; }
    }

    public int SkillTemplateId
    {
        get { return mSkillTemplateId; }
    }

    public HERO_POS CasterHeroPos
    {
        get { return mCasterHeroPos; }
    }

    public HERO_POS TargetHeroPos
    {
        get { return mTargetHeroPos; }
    }

    public int SkillEffectId
    {
        get { return mSkillEffectId; }
    }

    public bool IsCritical
    {
        get { return mIsCritical; }
    }

    public bool IsEvade
    {
        get { return mIsEvade; }
    }

    public bool IsImmune
    {
        get { return mIsImmune; }
    }

    public bool IsMain
    {
        get { return mIsMain; }
    }

    public bool IsDOT
    {
        get { return mIsDOT; }
    }

    public bool IsCameraSlowEnabled { get; set; }

    /// <summary>
    /// Number of runs after which a repeating effect counts as finished. Both constructors start it
    /// at 1 and the count at 0, so a non-repeating effect finishes on its first run.
    /// </summary>
    public int BehavioralMaxCount { get; set; }
    public int BehavioralCurCount { get; set; }

    #endregion

    #region Protected Variables
    /// <summary>
    /// The initializer keeps NORMAL_ATTACK for effects built with the position-based constructor,
    /// which never assigns a type.
    /// </summary>
    protected readonly DataSheet.E_EFFECT_TYPE mSkillEffectType = DataSheet.E_EFFECT_TYPE.NORMAL_ATTACK;

    protected readonly int mSkillTemplateId;

    protected readonly HERO_POS mCasterHeroPos;
    protected readonly HERO_POS mTargetHeroPos;

    protected readonly int mSkillEffectId;

    protected readonly bool mIsCritical;
    protected readonly bool mIsEvade;
    protected readonly bool mIsImmune;
    protected readonly bool mIsMain;
    protected readonly bool mIsDOT;

    protected bool IsPlayTargetHitAni = false;

    /// <summary>
    /// Set by subclasses that play once per hit. When true, SetFinishedEffect waits for the count
    /// to reach the max, and SetMaxBehavioralCount may change the max even without skill data.
    /// </summary>
    protected bool mIsRepeatBehavioralEffects = false;
    /// <summary>
    /// Once true, both Begin methods log and return without running the effect again.
    /// </summary>
    private bool mIsFinishedEffect = false;

    #endregion

    #region Constructors, Destructors
    protected BehavioralEffectsBase(ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple skilleffectTuple)
    {
        mCasterHeroPos = (HERO_POS)skilleffectTuple.caster;
        mTargetHeroPos = (HERO_POS)skilleffectTuple.target;
        mSkillTemplateId = skilleffectTuple.invokeSkillTemplateId;

        mSkillEffectId = skilleffectTuple.skillEffectId;

        mIsCritical = skilleffectTuple.isCritical;
        mIsEvade = skilleffectTuple.isEvade;
        mIsImmune = skilleffectTuple.isImmune;
        mIsMain = skilleffectTuple.isMain;
        mIsDOT = skilleffectTuple.isDOT;

        mSkillEffectType = (DataSheet.E_EFFECT_TYPE)skilleffectTuple.skillEffectType;
        BehavioralMaxCount = 1;
        BehavioralCurCount = 0;
    }

    /// <summary>
    /// Used for scripted cases without a packet, so critical, evade, immune and DOT stay false.
    /// </summary>
    protected BehavioralEffectsBase(HERO_POS casterPos, HERO_POS targetPos, int skillTemplateId, int skillEffectId, bool isMain)
    {
        mCasterHeroPos = casterPos;
        mTargetHeroPos = targetPos;
        mSkillTemplateId = skillTemplateId;
        mSkillEffectId = skillEffectId;

        mIsMain = isMain;
        BehavioralMaxCount = 1;
        BehavioralCurCount = 0;
    }

    #endregion

    #region Public Methods and Operators
    //provide sound only one at a time per skillTemplateID
    private static Dictionary<int, bool> SoundPlayDict = new Dictionary<int, bool>();
    /// <summary>
    /// A template ID is blocked once it appears as a key. The stored value is not read, and
    /// ClearPlaySound lifts every block at once.
    /// </summary>
    public static bool IsPossiblePlaySound(int skillTemplateId)
    {
        var possiblePlaySound = !SoundPlayDict.ContainsKey(skillTemplateId);
        return possiblePlaySound;
    }

    public static void SetAlreadyPlaySound(int skillTemplateId)
    {
        SoundPlayDict.AddVal(skillTemplateId, false);
    }

    public static void ClearPlaySound()
    {
        SoundPlayDict.Clear();
    }

    public bool IsInvokedPassiveSkill()
    {
        var invokeSkillData = GetInvokeSkillData();
        if (invokeSkillData == null)
        {
            return false;
        }

        return invokeSkillData.IsPassiveSkill();
    }

    /// <summary>
    /// Order matters: DOT wins over passive, and passive wins over the rest. With no skill data,
    /// the effect type picks normal, double or counter attack, and any other type falls back to the
    /// DOT category. Any non-passive skill found in the data sheet gives the cast-skill category.
    /// </summary>
    public BattleCharacter.E_PLAY_ANIM_CATEGORY GetAnimCategory()
    {
        if (IsDOT)
        {
            return BattleCharacter.E_PLAY_ANIM_CATEGORY.EPAC_DOT_ATTACK;
        }
        if (IsInvokedPassiveSkill())
        {
            return BattleCharacter.E_PLAY_ANIM_CATEGORY.EPAC_PASSIVE_SKILL;
        }

        if (GetInvokeSkillData() == null)
        {
            BattleCharacter.E_PLAY_ANIM_CATEGORY playAnimCategory = BattleCharacter.E_PLAY_ANIM_CATEGORY.EPAC_DOT_ATTACK;
            switch (mSkillEffectType)
            {
                case DataSheet.E_EFFECT_TYPE.NORMAL_ATTACK:
                    playAnimCategory = BattleCharacter.E_PLAY_ANIM_CATEGORY.EPAC_NORMAL_ATTACK;
                    break;
                case DataSheet.E_EFFECT_TYPE.DOUBLE_ATTACK:
                    playAnimCategory = BattleCharacter.E_PLAY_ANIM_CATEGORY.EPAC_DOUBLE_ATTACK;
                    break;
                case DataSheet.E_EFFECT_TYPE.COUNTER_ATTACK:
                    playAnimCategory = BattleCharacter.E_PLAY_ANIM_CATEGORY.EPAC_COUNTER_ATTACK;
                    break;
            }
            return playAnimCategory;
        }
        return BattleCharacter.E_PLAY_ANIM_CATEGORY.EPAC_CAST_SKILL;
    }


    public void BeginBehavioralEffectWorkWithShowPassiveCheck()
    {
        if (mIsFinishedEffect)
        {
            DebugLogHelper.Log(string.Format("{0} {1} Already FinishEffect", DateTime.Now.ToString(), GetBehavioralType()));
            return;
        }
        BehavioralEffectWorkAndCountUp();

        // The passive name box is shown after the effect has run, and only when the invoked skill
        // is passive.
        if (IsInvokedPassiveSkill())
        {
            BattleStageManager.DoAction(sender =>
            {
                sender.ShowPassiveBoxJustShowPassiveName(mCasterHeroPos, mSkillTemplateId);
            });
        }
    }

    public void BeginBehavioralEffectWork()
    {
        if (mIsFinishedEffect)
        {
            DebugLogHelper.Log(string.Format("{0} {1} Already FinishEffect", DateTime.Now.ToString(), GetBehavioralType()));
            return;
        }
        BehavioralEffectWorkAndCountUp();
    }

    /// <summary>
    /// The count is raised first, so BehavioralEffectsWork sees the current 1-based hit index and
    /// SetFinishedEffect sees the updated count. Going past the max only logs a warning; the work
    /// still runs.
    /// </summary>
    private void BehavioralEffectWorkAndCountUp()
    {
        ++BehavioralCurCount;
        DebugLogHelper.Log(string.Format("{2} BehavioralEffectWorkAndCountUp {0} / {1}", BehavioralCurCount, BehavioralMaxCount, GetBehavioralType()));
        if (BehavioralCurCount > BehavioralMaxCount)
        {
            Debug.LogWarning(string.Format("{0} BehavioralCurCount[{1}] >  BehavioralMaxCount[{2}]", GetBehavioralType(), BehavioralCurCount, BehavioralMaxCount));
        }
        BehavioralEffectsWork();
        SetFinishedEffect();
        
        SetupCameraSlowNotNearAttack();
    }

    /// <summary>
    /// Overlapping slows are counted in appliedCamSlowCount, so only the first multiplies
    /// Time.timeScale and only the last to expire restores it. Example: with ratio 0.5 and
    /// timeScale 1, the first slow gives 0.5. A second hit during that slow only raises the count
    /// to 2, and timeScale returns to the TickCountHelper value after both durations end.
    /// </summary>
    private void SetupCameraSlowNotNearAttack()
    {
        if (!IsCameraSlowEnabled)
            return;

        if (Action.Instance<BattleCameraAction>().CamSlowEnable && CameraActionConfig.Ins.camSlowDurationNotNearAttack > 0f)
        {
            // With the last-hit-only option set, a three-hit effect slows on the third run only.
            if (!CameraActionConfig.Ins.camSlowOnLastHitOnlyNotNearAttack || BehavioralCurCount == BehavioralMaxCount)
            {
                UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterTimer(
                    CameraActionConfig.Ins.camSlowOffsetNotNearAttack,
                    () =>
                    {
                        if (CameraActionConfig.Ins.appliedCamSlowCount == 0)
                        {
                            Time.timeScale *= CameraActionConfig.Ins.camSlowRatioNotNearAttack;
                            CameraActionConfig.Ins.appliedCamSlowRatio = CameraActionConfig.Ins.camSlowRatioNotNearAttack;
                        }
                        CameraActionConfig.Ins.appliedCamSlowCount++;

                        UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterTimer(
                            CameraActionConfig.Ins.camSlowDurationNotNearAttack,
                            () =>
                            {
                                CameraActionConfig.Ins.appliedCamSlowCount--;
                                if (CameraActionConfig.Ins.appliedCamSlowCount == 0)
                                {
                                    Time.timeScale = SingletonFactory<TickCountHelper>.Ins().TIMESCALE;
                                    CameraActionConfig.Ins.appliedCamSlowRatio = 1f;
                                }
                            }
                        );
                    }
                );
            }
        }
    }


    /// <summary>
    /// If the effect has not finished, it runs once more here, so a repeating effect still short of
    /// its max gets one extra hit and may stay unfinished. Non-main effects stop there. A main
    /// effect resets the target's foothold, facing and position, then switches it to dead if the
    /// hero data says so.
    /// </summary>
    public virtual void FinishedBehavioral()
    {
        if (!mIsFinishedEffect)
        {
            BeginBehavioralEffectWork();
        }

        if (!mIsMain)
        {
            return;
        }

        var hero = GetTargetGameObject();
        if (hero != null)
        {
            var character = hero.GetComponent<BattleCharacter>();

            if (character != null)
            {
                character.SetVisibleFootHold(false);
                character.SetOriginLookAt();
                character.SetOriginPosition();

                if (SingletonFactory<BattleHeroDataManager>.Ins().IsHeroDead(mTargetHeroPos))
                {
                    character.SetDead();
                }
            }
        }            
    }

    public GameObject GetTargetGameObject()
    {
        return SingletonFactory<BattleHeroDataManager>.Ins().GetHero(mTargetHeroPos);
    }

    protected DataSheet.SkillData GetInvokeSkillData()
    {
        return SingletonFactory<DataSheet>.Ins().GetSkillData(mSkillTemplateId);
    }


    #endregion

    #region Abstract and Virtual Methods
    public virtual GameObject GetAnimGameObject()
    {
        return null;
    }
    /// <summary>
    /// Relies on Unity's GameObject bool conversion, which is false for null and for destroyed
    /// objects.
    /// </summary>
    protected BattleCharacter GetBattleCharacterInTargetObject()
    {
        var hero = GetTargetGameObject();
        if (hero)
        {
            return hero.GetComponent<BattleCharacter>();
        }
        return null;
    }

    protected abstract void BehavioralEffectsWork();

    #endregion

    #region Methods
    /// <summary>
    /// Example: a repeating effect with max 3 stays unfinished after runs 1 and 2 and finishes on
    /// run 3. A non-repeating effect finishes on its first run, whatever the max.
    /// </summary>
    protected void SetFinishedEffect()
    {
        if (mIsRepeatBehavioralEffects && BehavioralCurCount < BehavioralMaxCount)
        {
            DebugLogHelper.Log(string.Format("{0} Not Finish BehavioralCurCount {1} < BehavioralMaxCount {2}", GetBehavioralType(), BehavioralCurCount, BehavioralMaxCount));
            return;
        }

        DebugLogHelper.Log(string.Format("{0} FinishEffect Caster {1} SkillTemplateId {2} SkillEffect {3}", GetBehavioralType(), mCasterHeroPos, mSkillTemplateId, mSkillEffectId));
        mIsFinishedEffect = true;
    }

    /// <summary>
    /// Skipped for DOT, when the max is already above 1 (so the first raise wins), for passive
    /// skills whose name is shown, and for non-repeating effects without skill data. Example:
    /// SetMaxBehavioralCount(3) followed by SetMaxBehavioralCount(5) leaves the max at 3.
    /// </summary>
    public void SetMaxBehavioralCount(int maxCount)
    {
        if (IsDOT)
            return;

        if (BehavioralMaxCount > 1)
            return;

        var invokeSkillData = GetInvokeSkillData();
        if (invokeSkillData != null)
        {
            if (invokeSkillData.IsPassiveSkill() && invokeSkillData.WhenShow != DataSheet.E_WHEN_SHOW_PASSVIE_SKILL.NOT_SHOW)
            {
                return;
            }
        }
        else if (!mIsRepeatBehavioralEffects)
        {
            return;
        }
        DebugLogHelper.Log(string.Format("{0} SetMaxBehavioralCount {1}", GetBehavioralType(), maxCount));
        BehavioralMaxCount = maxCount;
    }

    /// <summary>
    /// Uses the same guards as SetMaxBehavioralCount except the max-above-1 check, so it stacks:
    /// max 3 times 2 gives 6. A multiplier of 0 makes the max 0, and the next run then logs the
    /// over-count warning.
    /// </summary>
    public void SetMultiplyMaxBehavioralCount(int multiplyValue)
    {
        if (IsDOT)
            return;

        var invokeSkillData = GetInvokeSkillData();
        if (invokeSkillData != null)
        {
            if (invokeSkillData.IsPassiveSkill() && invokeSkillData.WhenShow != DataSheet.E_WHEN_SHOW_PASSVIE_SKILL.NOT_SHOW)
            {
                return;
            }
        }
        else if (!mIsRepeatBehavioralEffects)
        {
                return;
        }
        DebugLogHelper.Log(string.Format("{0} SetMultiplyMaxBehavioralCount {1}", GetBehavioralType(), multiplyValue));
        BehavioralMaxCount *= multiplyValue;
    }

    /// <summary>
    /// Matches on caster position and skill template only; target and effect ID are ignored.
    /// </summary>
    public bool IsSameCasterAndSkillBehavioralEffect(BehavioralEffectsBase effectBase)
    {
        return mCasterHeroPos == effectBase.CasterHeroPos && mSkillTemplateId == effectBase.SkillTemplateId;
    }

    public bool IsSameCasterAndTarget()
    {
        return mCasterHeroPos == mTargetHeroPos;
    }

    #endregion

    public abstract E_BEHAVIORAL_TYPE GetBehavioralType();

    public bool IsRepeatBehavioralEffets { get { return mIsRepeatBehavioralEffects; } }
    public bool IsFinishedEffect { get { return mIsFinishedEffect; } }
}
