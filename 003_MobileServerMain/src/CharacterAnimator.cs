/*
 * Plays a hero's animations in an effect-editing scene and stages the targets, effects, sounds and
 * camera work around them. Awake makes sure a BattlePosition object exists, caches its left and
 * right final-attack anchors, hooks HeroAnimation's effect-path lookup and sets up the camera.
 * StartAnimation maps selectedAni to a ready, move and action state, plays them in sequence
 * through HeroAnimation callbacks, and spawns casting effects and sound. The action state's
 * callbacks run CheckDirect and CheckHit, which schedule per-hit coroutines that count hits in
 * curAttackCnt against maxAttackCnt and then return the hero to idle at its anchor.
 * EffectEditorToolHelper.IsHeroCreatedLeft decides, at every read, which anchor belongs to the
 * hero and which to the targets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Awake reads the Animator with GetComponent and every state lookup goes through it, so Unity adds
/// one whenever this component is attached.
/// </summary>
[RequireComponent(typeof(Animator))]
public class CharacterAnimator : MMBehavior
{
    /// <summary>
    /// Enemies spawned by CreateTarget, at most five. Each one receives the hit animation in
    /// SetTargetHitAndFinish, and all are destroyed by RemoveTarget.
    /// </summary>
    public List<GameObject> targets = new List<GameObject>();

    /// <summary>
    /// Set by SetCharacterPosition to its mirror flag: true when the hero was put on the right
    /// anchor and took that anchor's rotation.
    /// </summary>
    public bool IsRight;
    public bool IsLoop;

    /// <summary>
    /// Shared name for the casting effect, so RemoveEffect can find and delete exactly the effect
    /// that CreateEffectAndSound_WhenAnimationStart created.
    /// </summary>
    const string EffectName = "Effect";

    private int mHeroTemplateId;

    /// <summary>
    /// Setting the id also places the hero. With IsHeroCreatedLeft true, it goes to the left anchor
    /// and faces the right one. Otherwise it goes to the right anchor with that anchor's rotation
    /// (mirrored). If Awake found no anchors, SetCharacterPosition returns and the hero does not
    /// move.
    /// </summary>
    public int HeroTemplateId
    {
        get { return mHeroTemplateId; }
        set 
        { 
            mHeroTemplateId = value; 
            bool IsLeft = SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft;
            SetCharacterPosition(IsLeft ? leftTrans : rightTrans, IsLeft ? rightTrans : leftTrans, !IsLeft);
        }
    }

    /// <summary>
    /// Used only when the data sheet is off. The same holds for directing and background, which
    /// feed the tool-mode direct in CheckDirect.
    /// </summary>
    public EffectCreator effect;
    public CameraDirecting directing;
    public GameObject background;

    private HeroAnimation mHeroAnimation;

    /// <summary>
    /// Hits landed so far in the current action. SetTargetHitAndFinish increments it, and CheckHit
    /// resets it to zero.
    /// </summary>
    private int curAttackCnt;
    /// <summary>
    /// Number of hit times reported for the current action, so one action with three hit times ends
    /// with curAttackCnt equal to 3.
    /// </summary>
    private int maxAttackCnt;
    /// <summary>
    /// Skill id passed to StartAnimation. GetSkillTemplateId prefers it whenever the data sheet
    /// knows that id.
    /// </summary>
    private int selectedSkillTemplateId;

    private Animator mAnimator;
    /// <summary>
    /// Must be set before StartAnimation. It picks the animator states, the hero voice, and the
    /// choice between normal-attack and skill paths for projectiles and hit sounds.
    /// </summary>
    public AniHelper.AniState selectedAni;
    /// <summary>
    /// When false, the near-attack move phase plays in place and never tweens toward the targets.
    /// </summary>
    public bool IsMove = true;

    /// <summary>
    /// Filled in Awake from the BattlePosition children. Most placement code returns early while
    /// they are null.
    /// </summary>
    Transform rightTrans;
    Transform leftTrans;

    private void Awake()
    {
        // Reuses a BattlePosition already in the scene. Otherwise it loads one and renames it, so
        // the path lookups below find it by that exact name.
        GameObject battlePositionObject = GameObject.Find("BattlePosition");
        if (battlePositionObject == null)
        {
            battlePositionObject = AssetBundleManager.Ins().LoadResouceAndIntantiate("Art/TA/BattlePosition/BattlePosition");

            if (battlePositionObject == null)
            {
                DebugLogHelper.LogError(string.Format("LoadFail BattlePosition"));
            }
            else
            {
                battlePositionObject.name = "BattlePosition";
            }
        }

        // Each anchor is assigned only inside its callback, so it stays null when the callback is
        // not invoked.
        FindGameObjectAndDoAction("BattlePosition/Right_FinalAttackPosition", delegate(GameObject sender)
        {
            rightTrans = sender.transform;
        });

        FindGameObjectAndDoAction("BattlePosition/Left_FinalAttackPosition", delegate(GameObject sender)
        {
            leftTrans = sender.transform;
        });

        mAnimator = gameObject.GetComponent<Animator>();

        // 이펙트 애니매이션 테이블이 정리되기 전까지는 아래 코드로 이펙트 애니매이션 데이터를 관리함.        
        #region Effect_Anim_Table_Before_Managed
        mHeroAnimation = Unity3dHelper.Component<HeroAnimation>(gameObject);
        // The lookup returns null when the data sheet is off or no effect info exists for the
        // hero. It reads HeroTemplateId at call time, so an id assigned after Awake is still
        // honoured.
        mHeroAnimation.AnimEffectPath = delegate(int stateNameHash)
        {
            if (!SingletonFactory<EffectEditorToolHelper>.Ins().IsUseDataSheet) return null;

            var heroAnimEffectInfo = SingletonFactory<DataSheet>.Ins().GetHeroAnimEffect(HeroTemplateId);
            if (heroAnimEffectInfo == null) return null;

            return HeroAnimEffectDataHelper.GetAnimEffectPath(heroAnimEffectInfo, stateNameHash);
        };
        #endregion

        // 영웅은 카메라에서 선택하고 그 선택된 영웅이 왼쪽인지 오른쪽인지는 저장이 안됨...
        // 적 영웅이 스폰하고 시작하므로 나의 영웅은 반대쪽이라고 우선 가정함.
        bool IsLeft = SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft;

        //카메라 처리
        Camera mainCamera = Camera.main;
        if (mainCamera != null)
        {
            GameObject cameraObject = mainCamera.gameObject;
            if (cameraObject != null)
            {
                // The camera follows this hero and starts at the opposite anchor, the target side.
                // This relies on the anchor lookups above having run first.
                SmoothFollow smoothFollow = Unity3dHelper.Component<SmoothFollow>(cameraObject);
                smoothFollow.target = transform;

                Transform cameraTargetTrans = IsLeft ? rightTrans : leftTrans;
                if (cameraTargetTrans != null)
                {
                    mainCamera.transform.position = cameraTargetTrans.position;
                }
            }
        }
    }

    /// <summary>
    /// Needs both transforms; with either one null, nothing changes, IsRight included. Without
    /// mirroring, the hero turns to face loockAtTrans. With mirroring, it copies the anchor's
    /// rotation instead.
    /// </summary>
    private void SetCharacterPosition(Transform posTrans, Transform loockAtTrans, bool IsUseMirror)
    {
        if (posTrans == null || loockAtTrans == null)
        {
            return;
        }

        CachedTransform.position = posTrans.position;
        if (!IsUseMirror)
        {
            CachedTransform.LookAt(loockAtTrans);
        }
        else
        {
            CachedTransform.rotation = posTrans.rotation;
        }

        IsRight = IsUseMirror;
    }

    private void OnDestroy()
    {
        RemoveTarget();
    }

    /// <summary>
    /// Destroys every spawned enemy, then clears the list so no destroyed references remain for
    /// RepositionTargets or hit handling.
    /// </summary>
    public void RemoveTarget()
    {
        foreach (GameObject monster in targets)
        {
            Destroy(monster);
        }
        targets.Clear();
    }

    /// <summary>
    /// Needs the target-side anchor. It stops at five targets because RepositionTargets has
    /// distinct offsets only for indices zero to four.
    /// </summary>
    public void CreateTarget()
    {
        if (targetCenterTrans == null)
            return;

        if (targets.Count >= 5)
            return;

        var monster = AssetBundleManager.Ins().LoadResouceAndIntantiate("Art/CH/001-099/0010");
        if (monster == null)
            return;

        targets.AddListVal(monster);

        Animator monsterAnimator = monster.GetComponent<Animator>();
        // Root motion is turned off so the target's animations cannot drift it away from its
        // assigned slot.
        if (monsterAnimator != null)
            monsterAnimator.applyRootMotion = false;

        // The name uses the count after the add, so the first target is "Enemy 1".
        monster.name = string.Format("Enemy {0}", targets.Count);

        if (targetCenterTrans != null)
            monster.transform.position = targetCenterTrans.position;

        // Every new target faces the hero before all targets are re-laid out around the anchor.
        monster.transform.LookAt(this.transform);

        RepositionTargets();
    }

    /// <summary>
    /// The anchor opposite the hero: the right anchor when the hero was created left, otherwise the
    /// left anchor.
    /// </summary>
    private Transform targetCenterTrans
    {
        get
        {
            bool IsLeft = SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft;
            return IsLeft ? rightTrans : leftTrans;
        }
    }

    /// <summary>
    /// The hero's own anchor, mirroring targetCenterTrans. SetidleAnimation and CheckDirect read
    /// it.
    /// </summary>
    private Transform HeroIdelLocationTrans
    {
        get
        {
            bool IsLeft = SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft;
            return IsLeft ? leftTrans : rightTrans;
        }
    }

    /// <summary>
    /// A single target sits on the anchor. With more targets, index i gets an x offset (upDown) and
    /// a z offset (leftRight), where up is -1 when the hero is left and down = -up. Example with
    /// the hero left (down = 1): i0 (0,0,1), i1 (0,0,-1), i2 (2,0,0), i3 (2,0,2), i4 (2,0,-2). That
    /// gives two in a front row and three behind.
    /// </summary>
    void RepositionTargets()
    {
        if (targetCenterTrans == null)
            return;

        int count = targets.Count;
        if (count <= 0)
            return;

        int i = 0;
        foreach (GameObject find in targets)
        {
            if (count == 1)
            {
                find.transform.position = targetCenterTrans.position;
            }
            else
            {
                bool IsLeft = SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft;
                float up = IsLeft ? -1f : 1f;
                float down = -up;

                float upDown = (i > 1) ? down * 2f : 0f;
                float leftRight = (i < 2) ? (i == 0) ? down * 1f : up * 1f : (i == 2) ? 0f : (i == 3) ? down * 2f : up * 2f;
                find.transform.position = targetCenterTrans.position + new Vector3(upDown, 0f, leftRight);
            }

            ++i;
        }
    }

    /// <summary>
    /// Acts only while the current animator state is a final attack. In data sheet mode, a world
    /// boss gets a direct with a boss clip plus a state-specific effect and sound. Other heroes
    /// need positive hero and skill ids. In tool mode, the direct uses the directing asset and the
    /// background.
    /// </summary>
    private void CheckDirect()
    {
        int curStateHash = AniHelper.GetCurrentAniNameHash(mAnimator);
        bool IsFinalAttack = AniHelper.IsFinalAttack(curStateHash);
        if (!IsFinalAttack)
            return;

        if (SingletonFactory<EffectEditorToolHelper>.Ins().IsUseDataSheet)
        {
            if (HeroHelper.IsWorldBoss(HeroTemplateId))
            {
                Action.Instance<BattleDirectAction>().StartDirect(gameObject, HeroTemplateId, !SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft, null,

                    //보스의 경우 idle 로 올리는 애니가 천천해 진행되다보니 finalClip이 무의미해짐. 그래서 쇼 애니메이션에 타임스케일링을 적용하기 위해 세팅
                    AniHelper.GetBossDirectClipFrom(curStateHash, GetWorldBossTemplateId()));

                //월드보스는 파츠에 붙어있는 설정한 이펙트/스킬 시전 사운드 지속시키기위해 Action Attachee, EntityAI 내부에서 생성하기 때문에 테스트 코드에서는 무시(UI만 들어감)
                DataSheet.WorldBossData worldBossData = SingletonFactory<DataSheet>.Ins().GetWorldBossData(GetWorldBossTemplateId());
                if (worldBossData != null)
                {
                    string soundSkillPath = null; //스킬 시전 사운드에 쓸 스킬 이펙트 Path

                    // For any other state, soundSkillPath stays null and is still passed to
                    // PlaySkillSound.
                    if (curStateHash == AniHelper.DEATH_STATE)
                    {
                        soundSkillPath = worldBossData.WorldBossDeathEffectPath;
                        Action.Instance<BattleEffectAction>().CreateEffect(worldBossData.WorldBossDeathEffectPath, gameObject, E_EFFECT_STATUS.EES_AUTO_DESTROY, true);
                    }
                    else if (curStateHash == AniHelper.BOSS_PHASE_STATE)
                    {
                        soundSkillPath = worldBossData.WorldBossShowPhaseEffectPath;
                        Action.Instance<BattleEffectAction>().CreateEffect(worldBossData.WorldBossShowPhaseEffectPath, gameObject, E_EFFECT_STATUS.EES_AUTO_DESTROY, true);
                    }
                    else if (curStateHash == AniHelper.BOSS_RISE_STATE)
                    {
                        soundSkillPath = worldBossData.WorldBossAppearanceEffectPath;
                        Action.Instance<BattleEffectAction>().CreateEffect(worldBossData.WorldBossAppearanceEffectPath, gameObject, E_EFFECT_STATUS.EES_AUTO_DESTROY, true);
                    }

                    Action.Instance<BattleSoundAction>().PlaySkillSound(soundSkillPath, BattleSoundAction.E_SkillSound.SKILL_CASTING_SOUND);
                }
            }
            else
            {
                if (HeroTemplateId > 0 && GetSkillTemplateId() > 0)
                {
                    Transform dummyTrans = DataHelper.Instance<DummyHelper>().GetDummy(gameObject, Dummy.DummyEnemy);
                    // The hero is moved so its offset from the dummy enemy matches the anchor
                    // layout. Example: idle anchor (0,0,0), target anchor (0,0,10) and dummy
                    // (0,0,8) put the hero at (0,0,2).
                    if (dummyTrans != null && dummyTrans != transform.gameObject.transform)
                    {
                        //쇼거리에 있는 적을 더미에 있는 0번 적의 위치를 기준으로 내위치로 보정함.
                        transform.position = HeroIdelLocationTrans.position + (targetCenterTrans.position - dummyTrans.position);
                    }

                    Action.Instance<BattleDirectAction>().StartDirect(gameObject, HeroTemplateId, !SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft, null);
                }
            }
        }
        else
        {
            // Without a directing asset, tool mode starts no direct and leaves the background
            // untouched.
            if (directing == null)
                return;


            //SingletonFactory<EffectEditorToolHelper>.Ins().IsUseDataSheet이 true일 경우와 달리 이펙트 사운드를  EntityAI이 아닌 EffectEditorToolHelper에서 생성함
            if (HeroHelper.IsWorldBoss(HeroTemplateId))
            {
                Action.Instance<BattleDirectAction>().StartDirectForToolAndBoss(gameObject, directing, AniHelper.GetBossDirectClip(selectedAni, GetWorldBossTemplateId()), !SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft);
            }
            else
            {
                Action.Instance<BattleDirectAction>().StartDirectForTool(gameObject, directing, !SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft);
            }

            Action.Instance<BattleDirectAction>().SetBackgroundForTool(background);
        }
    }

    /// <summary>
    /// Scans the world boss table for the first entry whose HeroTemplateId matches and returns its
    /// key, or 0 when none does.
    /// </summary>
    private int GetWorldBossTemplateId()
    {
        int tempWorldBossId = 0;
        foreach (KeyValuePair<int, DataSheet.WorldBossData> pair in SingletonFactory<DataSheet>.Ins().GetWorldBossDataDictionary())
        {
            if (pair.Value.HeroTemplateId == HeroTemplateId)
            {
                return pair.Key; //월드보스 ID를 찾음
            }
        }

        return tempWorldBossId;
    }

    /// <summary>
    /// The explicit skill id wins if the data sheet has it. Otherwise the id comes from the hero's
    /// skill in the slot tied to selectedAni. Because this runs again on each hit and each target,
    /// it follows selectedAni at that moment.
    /// </summary>
    private int GetSkillTemplateId()
    {
        DataSheet.SkillData uniqueSkillData = SingletonFactory<DataSheet>.Ins().GetSkillData(selectedSkillTemplateId);
        if (uniqueSkillData != null)
        {
            return selectedSkillTemplateId;
        }

        DataSheet.E_SkillAnimSlot skillAnimSlot = SingletonFactory<EffectEditorToolHelper>.Ins().GetSkillAnimSlot(selectedAni);

        return SingletonFactory<EffectEditorToolHelper>.Ins().GetSkillTemplateId(HeroTemplateId, skillAnimSlot);
    }

    /// <summary>
    /// The previous named effect is always removed first, so repeated starts do not stack casting
    /// effects. In data sheet mode, Hit, Death and Win pick a voice; every other animation passes
    /// NONE to PlayHeroVoice.
    /// </summary>
    private void CreateEffectAndSound_WhenAnimationStart()
    {
        RemoveEffect();

        if (SingletonFactory<EffectEditorToolHelper>.Ins().IsUseDataSheet)
        {
            int skillTemplateId = GetSkillTemplateId();
            DataSheet.SkillData concreteSkillData = SingletonFactory<DataSheet>.Ins().GetSkillData(skillTemplateId);
            if (concreteSkillData != null)
            {
                //이펙트 시전시간은 mini_start에 선언됨
                Action.Instance<BattleEffectAction>().CreateEffectWithName(concreteSkillData.CastingPrefab, gameObject, E_EFFECT_STATUS.EES_AUTO_DESTROY, EffectName);

                //사운드 시전 시간은 매그넷 사운드 2.0에 선언됨
                Action.Instance<BattleSoundAction>().PlaySkillSound(concreteSkillData.CastingPrefab, BattleSoundAction.E_SkillSound.SKILL_CASTING_SOUND);
            }

            BattleSoundAction.E_Voice skillHeroVoice = BattleSoundAction.E_Voice.NONE;
            switch (selectedAni)
            {
                case AniHelper.AniState.Hit:
                    skillHeroVoice = BattleSoundAction.E_Voice.HIT;
                    break;
                case AniHelper.AniState.Death:
                    skillHeroVoice = BattleSoundAction.E_Voice.DEATH;
                    break;
                case AniHelper.AniState.Win:
                    skillHeroVoice = BattleSoundAction.E_Voice.WIN;
                    break;
            }

            SingletonFactory<EffectEditorToolHelper>.Ins().PlayHeroVoice(HeroTemplateId, skillHeroVoice);
        }
        else
        {
            if (effect)
            {
                Action.Instance<BattleEffectAction>().CreateEffectObjectFromEffectCreatorStruct(effect, gameObject, E_EFFECT_STATUS.EES_AUTO_DESTROY, EffectName);
            }
        }
    }

    /// <summary>
    /// Waits only for a positive delay; zero or negative plays the voice at once. It maps near, far
    /// and casting skill states to their voice category and leaves others at NONE.
    /// </summary>
    IEnumerator PlaySkillHeroVoice(float afterTime)
    {
        if (afterTime > 0)
        {
            yield return new WaitForSeconds(afterTime);
        }

        BattleSoundAction.E_Voice skillHeroVoice = BattleSoundAction.E_Voice.NONE;
        switch (selectedAni)
        {
            case AniHelper.AniState.NearAttack1:
            case AniHelper.AniState.NearAttack2:
            case AniHelper.AniState.NearWideAttack1:
            case AniHelper.AniState.NearWideAttack2:
            case AniHelper.AniState.FinalNearSkill:
                skillHeroVoice = BattleSoundAction.E_Voice.NEAR_ATTACK_SKILL;
                break;

            case AniHelper.AniState.FarAttack1:
            case AniHelper.AniState.FarAttack2:
            case AniHelper.AniState.FarWideAttack1:
            case AniHelper.AniState.FarWideAttack2:
            case AniHelper.AniState.FinalFarSkill:
                skillHeroVoice = BattleSoundAction.E_Voice.FAR_ATTACK_SKILL;
                break;

            case AniHelper.AniState.Casting1:
            case AniHelper.AniState.Casting2:
            case AniHelper.AniState.FinalCastingSkill:
                skillHeroVoice = BattleSoundAction.E_Voice.CASTING_SKILL;
                break;
        }
        Action.Instance<BattleSoundAction>().PlayHeroVoice(HERO_POS.MY, HeroTemplateId, skillHeroVoice);
    }

    /// <summary>
    /// True for the thirteen near, far, casting and final skill states. Attack, Idle, Hit, Death
    /// and the boss states return false.
    /// </summary>
    bool IsCurrentSkillAnim()
    {
        bool IsCurrntSkill = false;
        switch (selectedAni)
        {
            case AniHelper.AniState.NearAttack1:
            case AniHelper.AniState.NearAttack2:
            case AniHelper.AniState.NearWideAttack1:
            case AniHelper.AniState.NearWideAttack2:
            case AniHelper.AniState.FarAttack1:
            case AniHelper.AniState.FarAttack2:
            case AniHelper.AniState.FarWideAttack1:
            case AniHelper.AniState.FarWideAttack2:
            case AniHelper.AniState.Casting1:
            case AniHelper.AniState.Casting2:
            case AniHelper.AniState.FinalNearSkill:
            case AniHelper.AniState.FinalFarSkill:
            case AniHelper.AniState.FinalCastingSkill:
                IsCurrntSkill = true;
                break;
        }
        return IsCurrntSkill;
    }

    /// <summary>
    /// Starts one TargetHit coroutine per hit time, dividing each by animator speed: 0.6 s at speed
    /// 2 becomes 0.3 s. Despite its name, curAniSpeed holds that delay. An empty list sets
    /// maxAttackCnt to 0 and schedules nothing.
    /// </summary>
    private void CheckHit()
    {
        bool IsNormalAttack = selectedAni == AniHelper.AniState.Attack;
        bool IsCurrntSkill = IsCurrentSkillAnim();
        List<float> afterHitTimeList = HeroHelper.GetAfterHitTime(mAnimator);

        curAttackCnt = 0;
        maxAttackCnt = afterHitTimeList.Count; //datasheet에 저장된(멀티 히트라면 여러가지) 히트 타임 만큼 반복.

        bool IsHeroVoicePlayed = false;
        foreach (float setTime in afterHitTimeList)
        {
            float curAniSpeed = setTime / mAnimator.speed;
            StartCoroutine(TargetHit(curAniSpeed, IsNormalAttack));

            // IsCurrentSkillAnim가 참일경우 보이스 실행
            if (!IsHeroVoicePlayed && IsCurrntSkill)
            {
                // The skill voice is scheduled once per action, from the first hit time minus
                // SkillHeroVoiceBeforeTime. A 0.3 s hit with a 0.5 s lead gives -0.2, so it plays
                // immediately.
                IsHeroVoicePlayed = true;
                float beforeTime = curAniSpeed - SoundConfig.Ins.SkillHeroVoiceBeforeTime;
                StartCoroutine(PlaySkillHeroVoice(beforeTime));
            }

            if (IsNormalAttack)
            {
                //무기 휘두르기 소리는 캐릭터 싱크 파일에서 재생 값을 가져옴
                DataSheet.CharacterWeaponSync charSync = SingletonFactory<DataSheet>.Ins().GetCharacterWeaponSync(HeroTemplateId); //캐릭터 무기 공격 사운드 가져옴

                // 일반공격 시작시간(애니메이션 고유의 값 값)에서 무기 사운드 시작지점의 선행 시간만큼 Check
                float timeForCharWeaponCheck = curAniSpeed - CharacterWeaponSyncDataHelper.GetBeforeSyncTime(charSync, HeroHelper.IsNearNormalAttack(HeroTemplateId));// 1.데이터 시트 선행시간만큼 - 2.캐릭터 무기시퀀스 Check

                // The weapon sound is handled per hit and leads each hit by the sync lead time. A
                // non-positive result plays it right away instead of starting a coroutine.
                if (timeForCharWeaponCheck > 0)
                {
                    StartCoroutine(PlayCharacterWeaponSound(timeForCharWeaponCheck));
                }
                else
                {
                    SingletonFactory<EffectEditorToolHelper>.Ins().PlayAttackSound(true, HeroTemplateId, 0);
                }
            }
        }
    }

    /// <summary>
    /// Plays the weapon attack sound after the given delay in seconds.
    /// </summary>
    IEnumerator PlayCharacterWeaponSound(float time)
    {
        yield return new WaitForSeconds(time);

        SingletonFactory<EffectEditorToolHelper>.Ins().PlayAttackSound(true, HeroTemplateId, 0);
    }

    /// <summary>
    /// Once the hit delay passes, the projectile is chosen. A normal attack uses the hero data's
    /// projectile at the BattleConfig speed. A skill uses the skill's projectile and the speed from
    /// SkillDataHelper.
    /// </summary>
    IEnumerator TargetHit(float time, bool IsNormalAttack)
    {
        yield return new WaitForSeconds(time);

        string projectTile = null;
        int projectileSpeed = BattleConfig.Ins.ProjectileSpeed; //테스트 모드에서는 데이터 셋을 사용하지 않음.
        if (IsNormalAttack)
        {
            DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(HeroTemplateId);
            if (heroData != null)
            {
                projectTile = heroData.NormalAttackRangeProjectile;
            }
        }
        else
        {
            DataSheet.SkillData concreteSkillData = SingletonFactory<DataSheet>.Ins().GetSkillData(GetSkillTemplateId());
            if (concreteSkillData != null)
            {
                projectTile = concreteSkillData.ProjectilePrefab;
            }

            projectileSpeed = SkillDataHelper.GetProjectileMoveSpeed(concreteSkillData); //테스트 모드에서는 데이터 셋을 사용하지 않음.
        }

        SetThorwOrHit(projectTile, projectileSpeed);
    }

    /// <summary>
    /// With no projectile name or no target anchor, the hit lands immediately. Otherwise a
    /// projectile flies to the DummyReadHit point on the anchor object, and the hit lands in its
    /// completion callback.
    /// </summary>
    private void SetThorwOrHit(string projectTile, int projectilSpeed)
    {
        if (string.IsNullOrEmpty(projectTile))
        {
            SetTargetHitAndFinish();
            return;
        }

        if (targetCenterTrans == null)
        {
            SetTargetHitAndFinish();
            return;
        }

        Vector3 tileEndPosition = DataHelper.Instance<DummyHelper>().GetPosition(Dummy.DummyReadHit, targetCenterTrans.gameObject);
        Action.Instance<BattleEffectAction>().CreateProjectTile(projectTile, gameObject, tileEndPosition, projectilSpeed, SetTargetHitAndFinish);
    }

    /// <summary>
    /// One call is one landed hit. Each target plays a cancelable hit animation that returns to
    /// idle when done, and in data sheet mode receives the skill's three hit effects. The hit sound
    /// plays once per call, even with no targets.
    /// </summary>
    private void SetTargetHitAndFinish()
    {
        ++curAttackCnt;
        bool isFinish = (curAttackCnt == maxAttackCnt);

        DebugLogHelper.Log(string.Format("SetTargetHitAndFinish {0} time {1}", isFinish, System.DateTime.Now.ToString()));

        foreach (GameObject find in targets)
        {
            HeroAnimation targetHeroHelper = Unity3dHelper.Component<HeroAnimation>(find);
            targetHeroHelper.PlayAnimationCancelable(AniHelper.HIT_STATE, null, delegate()
            {
                DebugLogHelper.Log("Finish Hit State time " + System.DateTime.Now.ToString());

                targetHeroHelper.PlayAnimation(AniHelper.IDLE_STATE);
            });

            if (SingletonFactory<EffectEditorToolHelper>.Ins().IsUseDataSheet)
            {
                int skillTemplateId = GetSkillTemplateId();
                DataSheet.SkillData concreteSkillData = SingletonFactory<DataSheet>.Ins().GetSkillData(skillTemplateId);
                if (concreteSkillData != null)
                {
                    Action.Instance<BattleEffectAction>().CreateEffect(concreteSkillData.SkillEffectId1HitPrefab, find, E_EFFECT_STATUS.EES_AUTO_DESTROY);
                    Action.Instance<BattleEffectAction>().CreateEffect(concreteSkillData.SkillEffectId2HitPrefab, find, E_EFFECT_STATUS.EES_AUTO_DESTROY);
                    Action.Instance<BattleEffectAction>().CreateEffect(concreteSkillData.SkillEffectId3HitPrefab, find, E_EFFECT_STATUS.EES_AUTO_DESTROY);
                }
            }
        }

        bool IsNormalAttack = selectedAni == AniHelper.AniState.Attack;
        SingletonFactory<EffectEditorToolHelper>.Ins().PlayHitSound(IsNormalAttack, HeroTemplateId, GetSkillTemplateId());
    }

    /// <summary>
    /// Near attacks use ready, move and action states; far attacks use ready and action; all others
    /// use only an action state. A selectedAni with no case leaves all three at 0. Effects start
    /// right after the state change begins, not after the ready phase.
    /// </summary>
    public void StartAnimation(int fromSkillTemplateId = 0)
    {
        selectedSkillTemplateId = fromSkillTemplateId;

        int readyState = 0;
        int moveState = 0;
        int actionState = 0;
        switch (selectedAni)
        {
            case AniHelper.AniState.Idle:
                actionState = AniHelper.IDLE_STATE;
                break;
            case AniHelper.AniState.Attack:
                actionState = AniHelper.ATTACK_STATE;
                break;
            case AniHelper.AniState.Stun:
                actionState = AniHelper.STUN_STATE;
                break;
            case AniHelper.AniState.Win:
                actionState = AniHelper.WIN_STATE;
                break;

            case AniHelper.AniState.NearAttack1:
                readyState = AniHelper.NEAR_ATTACK1_READY_STATE;
                moveState = AniHelper.NEAR_ATTACK1_MOVE_STATE;
                actionState = AniHelper.NEAR_ATTACK1_ACTION_STATE;
                break;
            case AniHelper.AniState.NearAttack2:
                readyState = AniHelper.NEAR_ATTACK2_READY_STATE;
                moveState = AniHelper.NEAR_ATTACK2_MOVE_STATE;
                actionState = AniHelper.NEAR_ATTACK2_ACTION_STATE;
                break;
            case AniHelper.AniState.NearWideAttack1:
                readyState = AniHelper.NEAR_WIDE_ATTACK1_READY_STATE;
                moveState = AniHelper.NEAR_WIDE_ATTACK1_MOVE_STATE;
                actionState = AniHelper.NEAR_WIDE_ATTACK1_ACTION_STATE;
                break;
            case AniHelper.AniState.NearWideAttack2:
                readyState = AniHelper.NEAR_WIDE_ATTACK2_READY_STATE;
                moveState = AniHelper.NEAR_WIDE_ATTACK2_MOVE_STATE;
                actionState = AniHelper.NEAR_WIDE_ATTACK2_ACTION_STATE;
                break;

            case AniHelper.AniState.FarAttack1:
                readyState = AniHelper.FAR_ATTACK1_READY_STATE;
                actionState = AniHelper.FAR_ATTACK1_ACTION_STATE;
                break;
            case AniHelper.AniState.FarAttack2:
                readyState = AniHelper.FAR_ATTACK2_READY_STATE;
                actionState = AniHelper.FAR_ATTACK2_ACTION_STATE;
                break;
            case AniHelper.AniState.FarWideAttack1:
                readyState = AniHelper.FAR_WIDE_ATTACK1_READY_STATE;
                actionState = AniHelper.FAR_WIDE_ATTACK1_ACTION_STATE;
                break;
            case AniHelper.AniState.FarWideAttack2:
                readyState = AniHelper.FAR_WIDE_ATTACK2_READY_STATE;
                actionState = AniHelper.FAR_WIDE_ATTACK2_ACTION_STATE;
                break;

            case AniHelper.AniState.Casting1:
                actionState = AniHelper.CASTING1_STATE;
                break;
            case AniHelper.AniState.Casting2:
                actionState = AniHelper.CASTING2_STATE;
                break;

            case AniHelper.AniState.FinalFarSkill:
                actionState = AniHelper.FINAL_FAR_SKILL_STATE;
                break;
            case AniHelper.AniState.FinalNearSkill:
                actionState = AniHelper.FINAL_NEAR_SKILL_STATE;
                break;
            case AniHelper.AniState.FinalCastingSkill:
                actionState = AniHelper.FINAL_CASTING_SKILL_STATE;
                break;
            case AniHelper.AniState.Hit:
                actionState = AniHelper.HIT_STATE;
                break;
            case AniHelper.AniState.Death:
                actionState = AniHelper.DEATH_STATE;
                break;
            case AniHelper.AniState.Boss_Rise:
                actionState = AniHelper.BOSS_RISE_STATE;
                break;
            case AniHelper.AniState.Boss_Skill_01:
                actionState = AniHelper.BOSS_SKILL_01_STATE;
                break;
            case AniHelper.AniState.Boss_Skill_02:
                actionState = AniHelper.BOSS_SKILL_02_STATE;
                break;
            case AniHelper.AniState.Boss_Skill_03:
                actionState = AniHelper.BOSS_SKILL_03_STATE;
                break;
            case AniHelper.AniState.Boss_Skill_04:
                actionState = AniHelper.BOSS_SKILL_04_STATE;
                break;
            case AniHelper.AniState.Boss_Phase:
                actionState = AniHelper.BOSS_PHASE_STATE;
                break;
        }

        ChangeAnimationState(readyState, moveState, actionState);

        CreateEffectAndSound_WhenAnimationStart();
    }

    /// <summary>
    /// Runs the direct check before the hit scheduling, and both read the animator state current at
    /// that moment.
    /// </summary>
    private void CheckEditorData_WhenAnimationChange()
    {
        CheckDirect();
        CheckHit();
    }

    /// <summary>
    /// A zero readyState plays the action directly. A zero moveState plays ready then action, and
    /// so does ChangeStateForFarSkill. Otherwise it plays ready, then move, then action. The flag
    /// passed on is true on the direct and near paths and false on the far path, which selects the
    /// idle overload later.
    /// </summary>
    private void ChangeAnimationState(int readyState, int moveState, int actionState)
    {
        if (readyState == 0)
        {
            SetActionState(actionState, true);
        }
        else if(moveState == 0)
        {
            ChangeStateForFarSkill(readyState, actionState);
        }
        else
        {
            mHeroAnimation.PlayAnimationNotCancelable(readyState, delegate()
            {
            }, delegate()
            {
                mHeroAnimation.PlayAnimationAndNotCancelCallback(moveState, 0f, delegate()
                {
                    // The tween lasts the move clip's remaining length, so the hero arrives as the
                    // move animation ends. Without targets, the hero moves nowhere.
                    if (IsMove && !targets.Empty())
                    {
                        float remainAnimTime = AniHelper.GetCurrentRemainAnimationLength(mAnimator);
                        mHeroAnimation.SetItweenMoveTo(GetTargetPos(), remainAnimTime, HeroAnimation.HeroMoveType.EHMT_SKILL_NEAR_ATTACK);
                    }
                },
                delegate()
                {
                    SetActionState(actionState, true);
                });
            });
        }
    }

    /// <summary>
    /// One target is aimed at directly. Several targets share the anchor as their aim point.
    /// Vector3.zero is returned only when there are targets but no anchor.
    /// </summary>
    private Vector3 GetTargetPos()
    {
        if (targets.Count == 1)
        {
            return targets[0].transform.position;
        }

        if (targetCenterTrans != null)
        {
            return targetCenterTrans.position;
        }

        return Vector3.zero;
    }

    /// <summary>
    /// Far skills have no move phase, and they go to idle through the default PlayAnimation
    /// overload.
    /// </summary>
    private void ChangeStateForFarSkill(int readyState, int actionState)
    {
        mHeroAnimation.PlayAnimationNotCancelable(readyState, delegate()
            {
            }, delegate()
            {
                SetActionState(actionState, false);
            });
    }

    /// <summary>
    /// The first callback runs the direct and hit checks, and the second returns the hero to idle.
    /// These are the only places CheckEditorData_WhenAnimationChange is reached.
    /// </summary>
    private void SetActionState(int actionState, bool IsActionState_ToNearSkillAttack)
    {
        mHeroAnimation.PlayAnimationNotCancelable(actionState, delegate()
        {
            CheckEditorData_WhenAnimationChange();
        }, delegate()
        {
            SetidleAnimation(IsActionState_ToNearSkillAttack);
        });
    }

    /// <summary>
    /// True calls PlayAnimation with 0f and false uses the default overload. Afterwards the hero
    /// snaps back to its own anchor. A right-side hero also takes the anchor rotation, while a
    /// left-side hero is turned to face the target anchor.
    /// </summary>
    private void SetidleAnimation(bool IsFromNearSkillAttack)
    {
        if (IsFromNearSkillAttack)
        {
            mHeroAnimation.PlayAnimation(AniHelper.IDLE_STATE, 0f);
        }
        else
        {
            mHeroAnimation.PlayAnimation(AniHelper.IDLE_STATE);
        }

        //setidle으로 돌아갈때 정위치로 보정
        if (HeroIdelLocationTrans != null)
        {
            //hero의 위치
            CachedTransform.position = HeroIdelLocationTrans.position;

            //카메라가 보니 오른쪽영웅만 플립한거라서 왼쪽영웅일땐 기존값 넣어줌.
            if (!SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft)
            {
                CachedTransform.rotation = HeroIdelLocationTrans.rotation;
            }
        }

        //hero 왼쪽일땐, LookAt값도 보정해줘야함.
        if (SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft)
        {
            if (targetCenterTrans != null)
            {
                CachedTransform.LookAt(targetCenterTrans);
            }
        }
    }

    /// <summary>
    /// Clears the named casting effect and returns to idle through the default overload, moving the
    /// hero back to its anchor.
    /// </summary>
    public void StopAnimation()
    {
        RemoveEffect();

        SetidleAnimation(false);
    }

    /// <summary>
    /// Removes only the effect created under EffectName on this object.
    /// </summary>
    private void RemoveEffect()
    {
        Action.Instance<BattleEffectAction>().RemoveEffect(gameObject, EffectName);
    }
}
