using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 데이터 시트
/// </summary>
public partial class DataSheet : SingletonFactory<DataSheet>
{
	/// <summary>
	/// 툴에서 로드한 데이터형 전체를 현재 세션에 복사한다.
	/// </summary>
	/// <param name="src"></param>
	public void CopyFromSrc(DataSheet src)
	{
		// Every table field is assigned from src here, one by one. A table added to the class
		// needs its own line in this list, or the session keeps its old value for it while all the
		// others switch to the loaded set.
		mSkillEffectDictionary = src.mSkillEffectDictionary;
		mStrSheet_SkillEffectDictionary = src.mStrSheet_SkillEffectDictionary;
		mSkillDataDictionary = src.mSkillDataDictionary;
        mSkillCameraActionDataDictionary = src.mSkillCameraActionDataDictionary;
		mStrSheet_SkillDataDictionary = src.mStrSheet_SkillDataDictionary;
		mHeroDataDictionary = src.mHeroDataDictionary;
		mStrSheet_HeroDataDictionary = src.mStrSheet_HeroDataDictionary;
		mHeroScale_HeroDataDictionary = src.mHeroScale_HeroDataDictionary;
		mHeroPositionDataDictionary = src.mHeroPositionDataDictionary;
		mHeroAnimEffectDictionary = src.mHeroAnimEffectDictionary;
		mBattleEnemyTypeClientArtDataDictionary = src.mBattleEnemyTypeClientArtDataDictionary;
		mEvolveDataDictionary = src.mEvolveDataDictionary;
		mPlayDemoUserPartyDictionary = src.mPlayDemoUserPartyDictionary;
		mAnimationHitDictionary = src.mAnimationHitDictionary;
		mMapDataDictionary = src.mMapDataDictionary;
		mMapEnemyDictionary = src.mMapEnemyDictionary;
		mTowerDataDictionary = src.mTowerDataDictionary;
        mStrSheet_TowerDataDictionary = src.mStrSheet_TowerDataDictionary;
		mTowerEnemyDictionary = src.mTowerEnemyDictionary;
		mEquipDungeonDataDictionary = src.mEquipDungeonDataDictionary;
		mStrSheet_EquipDungeonDataDictionary = src.mStrSheet_EquipDungeonDataDictionary;
		mEquipDungeonEnemyDictionary = src.mEquipDungeonEnemyDictionary;
		mDropBoxDictionary = src.mDropBoxDictionary;
		mDropBoxItemHolderDictionary = src.mDropBoxItemHolderDictionary;
		mDropBoxHeroHolderDictionary = src.mDropBoxHeroHolderDictionary;
		mUserExpRankDictionary = src.mUserExpRankDictionary;
		mHeroExpLevelDictionary = src.mHeroExpLevelDictionary;
        mHeroLevelEnachntConfigDataDictionary = src.mHeroLevelEnachntConfigDataDictionary;
        mHeroEnchantStatDictionary = src.mHeroEnchantStatDictionary;
		mMakingHeroDataDictionary = src.mMakingHeroDataDictionary;
		mMakingEquipItemDataDictionary = src.mMakingEquipItemDataDictionary;
		mStrSheet_MakingEquipItemDataDictionary = src.mStrSheet_MakingEquipItemDataDictionary;
		mItemDataDictionary = src.mItemDataDictionary;
		mStrSheet_ItemDataDictionary = src.mStrSheet_ItemDataDictionary;
        mStrSheet_ItemBuffDebuffDictionary = src.mStrSheet_ItemBuffDebuffDictionary;
        mItemStatDictionary = src.mItemStatDictionary;
        mItemExclusiveStatDictionary = src.mItemExclusiveStatDictionary;
        mEnchantItemSuccessFailDictionary = src.mEnchantItemSuccessFailDictionary;
        mEnchantItemCostGameMoneyDictionary = src.mEnchantItemCostGameMoneyDictionary;
		mStrSheet_DisplayStringDictionary = src.mStrSheet_DisplayStringDictionary;
        mStrSheet_LoadingTipStringDictionary = src.mStrSheet_LoadingTipStringDictionary;
		mStrSheet_StartupLoadingStringDictionary = src.mStrSheet_StartupLoadingStringDictionary;
		mSkillSoundDataDictionary = src.mSkillSoundDataDictionary;
		mCharacterVoiceDictionary = src.mCharacterVoiceDictionary;
		mCharacterWeaponSyncDictionary = src.mCharacterWeaponSyncDictionary;
		mWeaponeSoundDataDictionary = src.mWeaponeSoundDataDictionary;
		mHeroClassPickRowDictionary = src.mHeroClassPickRowDictionary;
		mSystemSoundDataDictionary = src.mSystemSoundDataDictionary;
		mTestAnnounceDictionary = src.mTestAnnounceDictionary;
		mEnchantHeroSuccessFailDictionary = src.mEnchantHeroSuccessFailDictionary;
		mEnchantHeroCostGameMoneyDictionary = src.mEnchantHeroCostGameMoneyDictionary;
		mImageTextViewerDictionary = src.mImageTextViewerDictionary;
		mImageTextViewerScriptDictionary = src.mImageTextViewerScriptDictionary;
        mStrSheet_ImageTextViewerScriptDictionary = src.mStrSheet_ImageTextViewerScriptDictionary;
        mStrSheet_CongratulationDictionary = src.mStrSheet_CongratulationDictionary;
        mHeroSortingExceptionDataDictionary = src.mHeroSortingExceptionDataDictionary;
		mPlayGuideDataDictionary = src.mPlayGuideDataDictionary;
		mPlayGuideEnemyDictionary = src.mPlayGuideEnemyDictionary;
		mPlayGuideEventDataDictionary = src.mPlayGuideEventDataDictionary;
		mPlayGuideActionScriptDataDictionary = src.mPlayGuideActionScriptDataDictionary;
        mStrSheet_PlayGuideActionScriptDataDictionary = src.mStrSheet_PlayGuideActionScriptDataDictionary;
        mStarCollectingDirectDictionary = src.mStarCollectingDirectDictionary;
        mTutorialIndicateIdDictionary = src.mTutorialIndicateIdDictionary;
		mSoftGuideDataDictionary = src.mSoftGuideDataDictionary;
		mFirstOpenUIEventDataDictionary = src.mFirstOpenUIEventDataDictionary;
		mWhenOpenLobbyUIDataDictionary = src.mWhenOpenLobbyUIDataDictionary;
		mShopGreetingDictionary = src.mShopGreetingDictionary;
        mStrSheet_ShopGreetingDictionary = src.mStrSheet_ShopGreetingDictionary;
        mNpcLookAndSoundDictionary = src.mNpcLookAndSoundDictionary;
		mLoadingTextureDictionary = src.mLoadingTextureDictionary;
		mAchievementDictionary = src.mAchievementDictionary;
        mStrSheet_AchievementDictionary = src.mStrSheet_AchievementDictionary;
		mAttendanceEventDictionary = src.mAttendanceEventDictionary;
		mStrSheet_AttendanceEventDictionary = src.mStrSheet_AttendanceEventDictionary;
		mShopSubscriptionDictionary = src.mShopSubscriptionDictionary;
		mAreaDictionary = src.mAreaDictionary;
        mUnicodeCharacterSetDictionary = src.mUnicodeCharacterSetDictionary;
        mStrSheet_AreaDictionary = src.mStrSheet_AreaDictionary;
        mBgmDataDictionary = src.mBgmDataDictionary;
		mCharacterBookDictionary = src.mCharacterBookDictionary;
		mStrSheet_CharacterBookDictionary = src.mStrSheet_CharacterBookDictionary;
		mFellowShipDictionary = src.mFellowShipDictionary;
        mStrSheet_FellowShipDictionary = src.mStrSheet_FellowShipDictionary;
        mGoldDungeonDictionary = src.mGoldDungeonDictionary;
		mStrSheet_GoldDungeonDictionary = src.mStrSheet_GoldDungeonDictionary;
		mGoldDungeonEnemyDictionary = src.mGoldDungeonEnemyDictionary;
		mHeroPieceDungeonDictionary = src.mHeroPieceDungeonDictionary;
		mStrSheet_HeroPieceDungeonDictionary = src.mStrSheet_HeroPieceDungeonDictionary;
		mHeroPieceDungeonEnemyDictionary = src.mHeroPieceDungeonEnemyDictionary;
        mIndunDifficultyDictionary = src.mIndunDifficultyDictionary;
        mStrSheet_IndunDifficultyDictionary = src.mStrSheet_IndunDifficultyDictionary;
        mInstanceDungeonDictionary = src.mInstanceDungeonDictionary;
		mStrSheet_InstanceDungeonDictionary = src.mStrSheet_InstanceDungeonDictionary;
		mLeaderBuffDictionary = src.mLeaderBuffDictionary;
        mStrSheet_LeaderBuffDictionary = src.mStrSheet_LeaderBuffDictionary;
		mRenewalShopDataDictionary = src.mRenewalShopDataDictionary;
		mShopDictionary = src.mShopDictionary;
		mStrSheet_ShopDictionary = src.mStrSheet_ShopDictionary;
		mShopIncPriceDictionary = src.mShopIncPriceDictionary;
		mWorldBossDataDictionary = src.mWorldBossDataDictionary;
		mWorldBossParticipationRewardDictionary = src.mWorldBossParticipationRewardDictionary;
		mWorldBossFixedTurnDictionary = src.mWorldBossFixedTurnDictionary;
		mWorldBossRepeatTurnDictionary = src.mWorldBossRepeatTurnDictionary;
		mAssetBundleConfigDictionary = src.mAssetBundleConfigDictionary;
		mDummyFriendDictionary = src.mDummyFriendDictionary;
		mStrSheet_DummyFriendDictionary = src.mStrSheet_DummyFriendDictionary;
        mAbnormalityDisplayDataDictionary = src.mAbnormalityDisplayDataDictionary;
        mSkillEffectAbnormalityDisplayDictionary = src.mSkillEffectAbnormalityDisplayDictionary;
        mImmunityDataDictionary = src.mImmunityDataDictionary;
        mStrSheet_ImmunityDataDictionary = src.mStrSheet_ImmunityDataDictionary;
        mSellItemToStorePriceDictionary = src.mSellItemToStorePriceDictionary;
        mSellHeroToStorePriceDictionary = src.mSellHeroToStorePriceDictionary;
        mSellHeroToStoreParticleDictionary = src.mSellHeroToStoreParticleDictionary;
		mPvPDummyPoolDictionary = src.mPvPDummyPoolDictionary;
		mStrSheet_PvPDummyPoolDictionary = src.mStrSheet_PvPDummyPoolDictionary;
		mUltimateItemPoolDictionary = src.mUltimateItemPoolDictionary;
		mStrSheet_UltimateItemPoolDictionary = src.mStrSheet_UltimateItemPoolDictionary;
        mStrSheet_LabelDisplayDictionary = src.mStrSheet_LabelDisplayDictionary;
        mFirstMessageDictionary = src.mFirstMessageDictionary;
		mRankUpRewardDictionary = src.mRankUpRewardDictionary;
        mRewardSpriteDataDictionary = src.mRewardSpriteDataDictionary;
        mPaymentSpriteDataDictionary = src.mPaymentSpriteDataDictionary;
        mFirstClearDungeonDictionary = src.mFirstClearDungeonDictionary;
        mImageGuideDataDictionary = src.mImageGuideDataDictionary;
        mWorldMapDifficultyDictionary = src.mWorldMapDifficultyDictionary;
        mStrSheet_WorldMapDifficultyDictionary = src.mStrSheet_WorldMapDifficultyDictionary;
        mUserVipPointLevelDictionary = src.mUserVipPointLevelDictionary;
        mUserVipBenefitDictionary = src.mUserVipBenefitDictionary;
        mStrSheet_UserVipBenefitDictionary = src.mStrSheet_UserVipBenefitDictionary;
        mHeroExpPointPotionDictionary = src.mHeroExpPointPotionDictionary;
        mStackItemDataDictionary = src.mStackItemDataDictionary;
        mStrSheet_StackItemDataDictionary = src.mStrSheet_StackItemDataDictionary;
        mWorldBossEventDictionary = src.mWorldBossEventDictionary;
        // mSystemConfig is the only member here not named as a dictionary. It is still taken whole
        // from src, so the session's configuration always follows the loaded set.
        mSystemConfig = src.mSystemConfig;
	}

	/// <summary>
	/// 스킬 이펙트
	/// </summary>
	[Serializable]
	public class SkillEffect
	{
		/// <summary>
		/// The string sheet row StrSheet_SkillEffect carries the same SkillEffectId. The two tables
		/// are matched on this id, so it has to stay equal in both.
		/// </summary>
		public int SkillEffectId;                   //스킬 이펙트 ID
		public string Desc;                         //스킬 이펙트 설명
        public E_EFFECT_TYPE EffectType;                     //E_EffectType 스턴, 독 등
        public E_EFFECT_GROUP EffectGroup;                   //E_EffectGroup
        public E_EFFECT_INTERVAL EffectInterval;                //E_EffectIntervalFlag 다음 라운드에 영향을 끼치는가. now, next
        public int TakeRound;                       //영향을 끼치는 라운드
        /// <summary>
        /// The initializer makes NOCANCEL the value of any row that does not assign CancelCategory.
        /// A row left blank is therefore never cancelled.
        /// </summary>
        public E_CANCEL_CATEGORY CancelCategory = E_CANCEL_CATEGORY.NOCANCEL;               //초기화하지 않는 효과. 초기화 때 특정한(등급 나는) 효과만 남는다. No,   이팩트에 상관없이 영향을 끼치는 효과. 예 : 변신
        public E_BUFF_DEBUFF_TYPE BuffDebuffType;                //영향을 끼치는 스텟 버프구분, 디버프구분, 변신구분 등. 버프 동일 버프라면 증가 및 강화가 가능
        public int EffectStackableCount;            //효과 중첩횟수. -1=무한. 다른 효과 라운드중 만료되지 않는 라운드 초과 k번 카운팅. 딜레이는 라운드 대상이 아님.
        public E_SKILL_EFFECT_STACKEXTEND EffectStackOrExtend;           //효과 중첩/연장 ; STACK=중첩적용, EXTEND=동일 버프 O_K 사용
        /// <summary>
        /// The default timing is ON_ROUND_END. A row that names no order applies at the end of the
        /// round.
        /// </summary>
        public E_ROUNDEFFECT_ORDER RoundOrder = E_ROUNDEFFECT_ORDER.ON_ROUND_END;       //영향을 끼치는 타이밍
        public E_SKILL_EFFECT_FONT SkillEffectFontType;             //폰트 분류 Normal, Exceptional
        public string SkillEffectDispName;          //스킬 효과버튼에 보여줄 보여지는 이름
        /// <summary>
        /// The default is NONE, so damage is shared only when a row sets a target side.
        /// ShareDamagePercent is ignored while this stays NONE.
        /// </summary>
        public E_SHARE_DAMAGE ShareDamageFor = E_SHARE_DAMAGE.NONE;              //전위로 가는 데미지 N:없음,F:전위,B:후위,FB:전체
        /// <summary>
        /// This is a percentage with a default of 50. For example, 1000 damage at 50 shares 500.
        /// </summary>
        public int ShareDamagePercent = 50;           //공유할 데미지 비율
        /// <summary>
        /// This is the cap on buff increase, with a default of 200. A row that leaves it unset is
        /// capped at that value, not left without a cap.
        /// </summary>
        public int BuffAbsoluteMax = 200;            //버프 절대 증가 제한치	
        public E_SKILL_EFFECT_CONTINUE_NEXTSTAGE OnNextStage;              //다음 스테이지에 적용 여부
	}

	/// <summary>
	/// 스킬 이펙트
	/// </summary>
	[Serializable]
	public class StrSheet_SkillEffect
	{
		public int SkillEffectId;                   //스킬 이펙트 ID
		public string SkillEffectDispName;          //스킬 효과버튼에 보여줄 보여지는 이름
	}

    /// <summary>
    /// 스킬 데이터
    /// </summary>
    [Serializable]
    public class SkillData
    {
        /// <summary>
        /// SkillCameraActionData and StrSheet_SkillData use this id too. Changing it in one table
        /// without the others breaks the match.
        /// </summary>
        public int SkillTemplateId;             //스킬 템플릿 ID             
        public string SkillDispName;            //스킬 이름                  
        public string SkillDescription;         //스킬 설명                  
        public int CoolTime;                    //스킬 쿨타임
        public E_SkillPreConditionType PreConditionType;   //스킬 발동 전 상세 조건
        public int PreConditionCompare;        //전체의 몇% 까지 HP/특정스탯이 내려가면 조건 충족
        //스킬 발동 전 상세 조건 시 얻는 우선도
        public int CandidatePoint;              //스킬 중첩 시 고려할 실행 후보 스킬 우선도
        public E_WHEN_PASSIVE_SKILL WhenInvoke;               //어떤 명령에서 발동되는 패시브인가
        public E_WHEN_PASSIVE_SKILL WhenInvokeAdditional;     //어떤 명령에서 발동되는 패시브인가 - 추가 선택 옵션 
        public E_WHEN_SHOW_PASSVIE_SKILL WhenShow;              //언제 패시브를 발동하는가 W_(When) : 전투개시 때 발동하는 패시브, what
        //--- 패시브만 사용하는 변수
        public bool ShowPassiveName = true;             //배틀에서 패시브 발동 시 이펙트 이름을 보여주느냐
        /// <summary>
        /// This is a percentage with a default of 100, so a passive with no value set always passes
        /// the roll.
        /// </summary>
        public int PassiveProb = 100;			      //패시브 확률. WhenInvoke가 영웅이 행동 하기전()이고 까지이고 한 턴의 마지막인 것은 제외
        public bool CanNormalTurn = true;              //평타 턴에서도 사용할 수 있는지
        /// <summary>
        /// This is the chance, out of 100, that the second effect fires. The default of 100 makes
        /// it fire every time, unless a row lowers it.
        /// </summary>
        public int CanFireSkillEffect2 = 100;		  //스킬효과2 를 쏠 확률
        /// <summary>
        /// This works the same as CanFireSkillEffect2, but for the third effect.
        /// </summary>
        public int CanFireSkillEffect3 = 100;			  //스킬효과3 을 쏠 확률
        /// <summary>
        /// This is read as bit flags. For example, a value of 5 sets bits 0 and 2, and a value of 0
        /// sets none of the conditions.
        /// </summary>
        public int PreventPassiveIf;			  //패시브 사용 후 조건. 내가 상대의 1번 효과로 죽을 때. 1의0비트:내가 죽음, 1의1비트:상대가 죽음, 1의2비트:이번에 내 턴 발동한 패시브 스킬이 존재함
        public int ActiveTurnFirePassive;       //액티브 체크하는 턴에 패시브가 발동됨. 예 턴이 표시되었는지. 데미지 수식에 사용되는 \d1값이 이전 값 사용 함
        public int InvokePassiveCountLimit;		//스킬 발동 횟수 제한. 라운드 제한은 효과쪽 설정. 20120829 우선 슬라임 사용패시브가 없는 이유로 보류
        //--- 패시브만 사용하는 변수
        public E_CandidateGroup CandidateGroup = E_CandidateGroup.SECONDARY;             //A:공격,B:버프,D:방어,H:회복,R:휴식,S:특수,M:액티브=자동쌓기제외
        /// <summary>
        /// The default is None, so a skill with no animation slot set plays no skill animation
        /// slot.
        /// </summary>
        public E_SkillAnimSlot SkillAnimation = E_SkillAnimSlot.None;							//0:log.NONE,1:log.EFFECT01,2:log.EFFECT02
        public E_SkillTarget SkillTarget1;					//E_SkillTarget
        public int SkillEffect1;						//스킬이펙트1.  1=200:-50%,... 1-200 : 디버프. 389=파괴. 27,28을 포함하여 171,173  덱키 : 41
        /// <summary>
        /// The meaning of Param1 and Param2 depends on the value of SkillEffect1. The same number
        /// means different things under different effects.
        /// </summary>
        public int SkillEffect1Param1;                  //스킬이펙트1의 제어. 스킬이펙트(재생하는 동영상 숫자)  200=자신효과 최초 찍어준 값(쪄은 값은 유지, CurMember 자체와 값은 갱신). 204=첫번째 효과의 정보 (첫번째 효과의 Round, YghRange, P때문에 추가)   100=자신효과 매라운드 찍어주는 값
        public int SkillEffect1Param2;                  //스킬이펙트1의 세부. 50에서 스킬이펙트(지속라운드)
		public E_SkillTarget SkillTarget2;					//E_SkillTarget
        /// <summary>
        /// The existing comment says a value of 0 means the second effect is not used. SkillTarget2
        /// and the Param fields are then irrelevant for that row.
        /// </summary>
        public int SkillEffect2;						//스킬이펙트2	0이면 사용안함.1~200:스탯변화(라운드지정안해도됨) 900~1000:스턴 등 라운드 버프. 389=파괴. 27,28을 포함하여 171,173  덱키 : 41
        public int SkillEffect2Param1;                  //스킬이펙트의 제어. 스킬효과2 범위값 뺌(140 => 100)
        public int SkillEffect2Param2;                  //스킬이펙트의 세부
		public E_SkillTarget SkillTarget3;					//E_SkillTarget
        public int SkillEffect3;					    //스킬이펙트3
        public int SkillEffect3Param1;                  //스킬이펙트3의 제어
        public int SkillEffect3Param2;                  //스킬이펙트3의 세부
        public string SkillIcon;						//스킬 아이콘 이미지 이름
		//투사체
		public int ProjectileMoveSpeed;		//투사체 속도. -값은 날아가지 않고 바로 적중 +값은 시간으로 나눔
		public string ProjectilePrefab;		//투사체 프리팹 이름
        public string HitPrefab;			//투사체 적중 프리팹 이름
		public string CastingPrefab;		//캐스팅 프리팹 이름
		public string SkillEffectId1HitPrefab;	//스킬id1 적중 프리팹 이름
		public string SkillEffectId2HitPrefab;	//스킬id2 적중 프리팹 이름
		public string SkillEffectId3HitPrefab;	//스킬id3 적중 프리팹 이름
        //투사체
        public bool TargetIsMyParty;		//E_SkillTarget이 나머지 res값을 쓰더라도, 타겟이 아군인지 적군인지 체크하는 변수가 필수. true=나의편, false=상대편
        public bool TargetIsWide;		    //E_SkillTarget이 나의편은 FRONTALL,BACKALL,FRONTMYSELF,BACKMYSELF 사용
                                                //E_SkillTarget이 상대편은 FRONTALL,BACKALL,FRONTONE,BACKONE 사용
        public bool WideSkillAttack;		//배틀 턴약에서 스킬을 통한 데미지의 합계를 계산하여 저장. 광역에서 추가 효과(스턴 등)도 데미지는 공유하지만, 1회에 X% 데미지 효과에 대해서는 전혀 다른 체력   
        public bool IsUltimateSkill;		//지정시 drawable resource MP_bar_03가 3칸 찬 온전한 그림으로 보여지는 스킬. MP바 시각화
        public bool IsBossSkill;			//보스 영웅이 발동하는 스킬
        public bool HasCancelGoodEffect;	//당신의 좋은 효과 제거해요
        public bool HasCancelBadEffect;	//당신의 나쁜 효과 제거해요
		public string HeroVoiceOverride;	//스킬 사용시 영웅의 보이스가 아닐 경우 사용됨
		/// <summary>
		/// The scale is out of 100 and the default is 50. An override voice with no volume set
		/// plays at half of that scale.
		/// </summary>
		public int HeroVoiceOverrideVolume = 50;	//HeroVoiceOverride Sound Volume을 변경할때 사용(100base)  
    }

    /// <summary>
    /// 스킬 연출 데이터
    /// </summary>
    [Serializable]
    public class SkillCameraActionData
    {
        public int SkillTemplateId;             //스킬 템플릿 ID     
        /// <summary>
        /// This and the two fields below use a default of 1, which a row that sets nothing keeps. A
        /// row that does not set them gets no slow-down and no zoom.
        /// </summary>
        public float TimeSlowRatio = 1f;            //스킬 발동하는 동안 전투 속도 감소 비율;
        public float CameraZoomFovRatio  =1f;       //스킬 발동하는 동안 카메라의 FOV 감소 비율;
        public float CameraTargetPrecision = 1f;          //스킬 발동하는 동안 타겟이 정중앙
        public bool BackgroundHide = true;                  //스킬 발동하는 동안 배경 숨김
        public bool CharacterHide = true;                  //스킬 발동하는 동안 캐릭터 숨김
        /// <summary>
        /// This is kept as a six-character string, not a Color. Code that uses it has to parse it,
        /// and a wrong length or stray characters will only show up there.
        /// </summary>
        public string BackgroundColor = "000000";         //스킬 발동하는 동안 배경 색
        /// <summary>
        /// This delay is in seconds, with a default of 0.2.
        /// </summary>
        public float ZoomOutDelay = 0.2f;                  //스킬 발동하는 동안 회복되는 속도
    }

    /// <summary>
    /// 스킬 데이터
    /// </summary>
    [Serializable]
    public class StrSheet_SkillData
    {
        public int SkillTemplateId;             //스킬 템플릿 ID             
        public string SkillDispName;            //스킬 이름                  
        public string SkillDescription;         //스킬 설명                  
    }

    /// <summary>
    /// 영웅
    /// </summary>
    [Serializable]
    public class HeroData
    {
        /// <summary>
        /// The other hero tables key on this id: StrSheet_HeroData, HeroScale_HeroData and
        /// HeroAnimEffect. EvolveData, MapEnemy and the drop tables refer to it as well.
        /// </summary>
        public int HeroTemplateId;          //영웅ID
        public E_NORMAL_OR_BOSS IsBoss;					//보스여부. NORMAL or BOSS 
        public E_HERO_CLASS HeroClass;              //A+만 E_HeroClass
        public bool IsStarCard;
        /// <summary>
        /// This and the two fields below are percentages, each with a default of 10. A hero row
        /// that leaves them empty still gets 10% critical, evade and counter.
        /// </summary>
        public int CriticalProbPercent = 10;       //영웅 배틀용 크리확률. Round 중첩 버프  20110824 ref:StatAggregate.xlsx
        public int EvadeProbPercent = 10;          //영웅 배틀용 회피확률
        public int CounterProbPercent = 10;        //영웅 배틀용 반격확률
        public int Concentration = 20;             //영웅 배틀용 집중력(Day_강화, Round 버프) 로그분포상 50%이상 잘 증가 안 함
        /// <summary>
        /// HeroDispName, HeroDescription and the Talk lines are stored here and again in
        /// StrSheet_HeroData. Text edits have to reach the table that is actually read.
        /// </summary>
        public string HeroDispName;			    //영웅 디스플레이 이름
        public string HeroDescription;			//영웅 정보
        //20140505 추가
        public string TalkWhenWinAnimation01;   //20140505 승리 시 대사
        public string TalkWhenWinAnimation02;   //20140505 승리 시 대사
        public string TalkWhenWinAnimation03;   //20140505 승리 시 대사
        public string TalkWhenHitAnimation01;   //20140505 일반피격 시 대사
        public string TalkWhenHitAnimation02;   //20140505 일반피격 시 대사
        public string TalkWhenHitAnimation03;   //20140505 일반피격 시 대사
        public string TalkWhenAttackAnimation01;    //20140505 일반 공격 시 대사
        public string TalkWhenAttackAnimation02;    //20140505 일반 공격 시 대사
        public string TalkWhenAttackAnimation03;    //20140505 일반 공격 시 대사
        public string HeroShapeName;            //캐릭터 모습 Prefab 이름
        public float HeroHeight;			    //캐릭터 키
        /// <summary>
        /// The skill ids in this row point into the SkillData table. An id with no matching row
        /// there leaves the hero without that skill.
        /// </summary>
        public int PassiveSkillTemplateId1;		//적 영웅 패시브1 20120814. DB에서 찾아오는 패시브,액티브, 상세 적용
        public int PassiveSkillTemplateId2;		//적 영웅 패시브2 20120814. DB에서 찾아오는 패시브,액티브, 상세 적용
        public int SkillTemplateId1;            //적 영웅 스킬1	Edit에서 캐릭터 레벨 하향 보정 곱연산으로 적용. 높은 레벨 영웅으로 대체되는 일이 없도록 함
        public int SkillTemplateId2;            //적 영웅 스킬2	Edit에서 캐릭터 레벨 하향 보정 곱연산으로 적용. 높은 레벨 영웅으로 대체되는 일이 없도록 함
        public int SkillTemplateId3;            //적 영웅 스킬3	Edit에서 캐릭터 레벨 하향 보정 곱연산으로 적용. 높은 레벨 영웅으로 대체되는 일이 없도록 함
        public int UltimateSkillTemplateId;     //적 영웅 MP 스킬	Edit에서 캐릭터 레벨 하향 보정 곱연산으로 적용. 높은 레벨 영웅으로 대체되는 일이 없도록 함
        public int LeaderBuffId;                //리더 버프
        public int DoubleAttackProbPercent;    //사용 안함. 이중 방어
        /// <summary>
        /// This value and Attack and Defence are int. A scaled value has to stay within the int
        /// range, or it overflows.
        /// </summary>
        public int HP;                          //기본 체력. 곱연산으로 Edit에서 캐릭터 레벨 상향 보정. long 대체하는 일이 없도록 함
        public int Speed;                       //기본 속도
        public int Aggro;                       //어그로
        public int Attack;                      //기본 공격력. 곱연산으로 Edit에서 캐릭터 레벨 상향 보정. long 대체하는 일이 없도록 함
        public int Defence;                     //기본 방어력. 곱연산으로 Edit에서 캐릭터 레벨 상향 보정. long 대체하는 일이 없도록 함
        public int MaxLevHP;                    //한 라운드 (최대 강화치)(최대 레벨)인 영웅바소
        public int MaxLevAttack;                //한 라운드 (최대 강화치)(최대 레벨)인 영웅바소
        public int MaxLevDefence;               //한 라운드 (최대 강화치)(최대 레벨)인 영웅바소
        public int RegistCriticalProb;          //기본 크리저항. Round 중첩 버프  20110824 ref:StatAggregate.xlsx
        public int AddPickFrontRow;			    //20140429 슬롯 추가 PickFront
        public int AddPickBackRow;			    //20140507 슬롯 추가 PickBack
        public int RegistDOT;                   //기본 지속뎀저항. Round 중첩 버프
        public int RegistDebuff;                //기본 스탯변화저항. Round 중첩 버프
        public int RegistCC;                    //기본 제어저항. Round 중첩 버프
        public int RegistDisturb;               //기본 방해저항. Round 중첩 버프
        public int RegistDispel;                //기본 버프해제저항. Round 중첩 버프
        public string NormalAttackRangeProjectile;  //평타 사거리 투사체를 사용하는 경우 ProjectileDataPrefab의 인스턴스
        /// <summary>
        /// ShadowSize, HeroScaleSize and HeroPrefabScaleSize are repeated in HeroScale_HeroData.
        /// The two copies can disagree.
        /// </summary>
        public string ShadowSize;                   //그림자 크기를 변경할 때 사용
        /// <summary>
        /// The default is STAR_GRADE_1, which is also the grade used to look up
        /// HeroLevelEnachntConfigData and HeroExpLevel when a row gives no grade.
        /// </summary>
        public E_STARGRADE StarGrade = E_STARGRADE.STAR_GRADE_1;             //별 몇개? 1이면 회색 한개짜리.20140428 추가
        public bool EffectDummyScale = false;		//배틀 이펙트(ParticleSystem 컴포넌트에 붙음) 크기 변경 필요여부(true/false)
        public E_CHARACTER_VOICE CharacterVoice;	//캐릭터 VO 사운드
        public string WeaponSound;					//무기 사운드
        /// <summary>
        /// This scale is on a base of 100, which is the default. For example, 150 would mean one
        /// and a half times the normal size.
        /// </summary>
        public int HeroScaleSize = 100;				//히어로 크기조정 관련 추가
        /// <summary>
        /// This is a time in seconds, with a default of 0.3.
        /// </summary>
        public float HeroRotationTime = 0.3f;		//히어로 도약 시간 조정 관련 추가 20160913
		/// <summary>
		/// This is three comma-separated numbers for x, y and z. The default of "1,1,1" keeps the
		/// prefab at its own scale, and any other shape of string has to be handled by the code
		/// that parses it.
		/// </summary>
		public string HeroPrefabScaleSize = "1,1,1";	//히어로 프리팹 크기조정 관련 추가
		/// <summary>
		/// The default is 1.
		/// </summary>
		public int AttackerComeOnScale = 1;			//히어로 Scale 변경 Y값
    }

    /// <summary>
    /// 영웅
    /// </summary>
    [Serializable]
    public class StrSheet_HeroData
    {
        public int HeroTemplateId;          //영웅ID
        public string HeroDispName;			    //영웅 디스플레이 이름
        public string HeroDescription;			//영웅 정보
        public string TalkWhenWinAnimation01;   //20140505 승리 시 대사
        public string TalkWhenWinAnimation02;   //20140505 승리 시 대사
        public string TalkWhenWinAnimation03;   //20140505 승리 시 대사
        public string TalkWhenHitAnimation01;   //20140505 일반피격 시 대사
        public string TalkWhenHitAnimation02;   //20140505 일반피격 시 대사
        public string TalkWhenHitAnimation03;   //20140505 일반피격 시 대사
        public string TalkWhenAttackAnimation01;    //20140505 일반 공격 시 대사
        public string TalkWhenAttackAnimation02;    //20140505 일반 공격 시 대사
        public string TalkWhenAttackAnimation03;    //20140505 일반 공격 시 대사
    }
    
    /// <summary>
    /// 히어로 크기조정 data 2016.08.29
    /// </summary>
    [Serializable]
    public class HeroScale_HeroData
    {
        /// <summary>
        /// This row overrides scale by HeroTemplateId. Its defaults match those in HeroData, so an
        /// empty row changes nothing.
        /// </summary>
        public int HeroTemplateId;          //영웅ID
        public string ShadowSize;                   //그림자 크기를 변경할 때 사용
        /// <summary>
        /// This uses the same base of 100 as HeroData.HeroScaleSize.
        /// </summary>
        public int HeroScaleSize = 100;				//히어로 크기조정 관련 추가
		/// <summary>
		/// This uses the same "x,y,z" string format as HeroData.HeroPrefabScaleSize.
		/// </summary>
		public string HeroPrefabScaleSize = "1,1,1";	//히어로 프리팹 크기조정 관련 추가
    }


    /// <summary>
    /// 영웅 위치
    /// </summary>
    [Serializable]
    public class HeroPositionData
    {
        /// <summary>
        /// Rows are told apart by this slot number, not by a hero. Each value should appear only
        /// once.
        /// </summary>
        public int Pos;                         //위치1,2,3 = 실제 2열, 3열
        public float RotateX;					//회전(x)
        public float RotateY;					//회전(y)
        public float RotateZ;					//회전(z)
        public float PosX;						//위치조정(x)
        public float PosY;						//위치조정(y)
        public float PosZ;						//위치조정(z)
    }

    /// <summary>
    /// 평타 연출 영웅 Animation 동영상
    /// </summary>
    [Serializable]
    public class HeroAnimEffect
    {
        /// <summary>
        /// Each string here names a particle to play on the matching animation. An empty or missing
        /// name means there is nothing to play.
        /// </summary>
        public int HeroTemplateId;          //영웅ID
        public string IdleAnimEffect;						//평시 영웅 파티클 스트링
        public string AttackAnimEffect;						//공격 영웅 파티클 스트링
        public string RunAnimEffect;						    //달리기 영웅 파티클 스트링
        public string HitAnimEffect;							//맞은 영웅 파티클 스트링
        public string StunAnimEffect;							//스턴 영웅 파티클 스트링
        public string DeathAnimEffect;							//죽은 영웅 파티클 스트링
        public string WinAnimEffect;						//승리 영웅 파티클 스트링
    }

    /// <summary>
    /// 배틀의 게임상 다양한 유형의 적에 대해 화면상의 연출을 플러스하는 옵션
    /// </summary>
    [Serializable]
    public class BattleEnemyTypeClientArtData
    {
        /// <summary>
        /// There is one row for each E_NORMAL_OR_BOSS value. A second row with the same type would
        /// be a duplicate key.
        /// </summary>
        public E_NORMAL_OR_BOSS HeroType;				//일반적 보스 등
        public string AdditionalEffectPath;				//추가로 표시할 이펙트의 경로
        public string AppearEffectPath;					//추가로 보여줄 이펙트를 등장 시 표시할 것인가
        public E_SYSTEM_SOUND AppearSound;				//적이 배틀 화면에 출현했다는 사운드효과
    }

	/// <summary>
	/// 영웅 진화
	/// </summary>
	[Serializable]
	public class EvolveData
	{
		public int EvolveId;					//진화 ID
		public string Desc;						//영웅 진화 설명
		/// <summary>
		/// The chain runs from the base to Evolve5 in order. Each entry is a HeroTemplateId, and
		/// the shown code does not say how a chain shorter than five is marked.
		/// </summary>
		public int BaseHeroTemplateId;			//진화 베이스 영웅템플릿 ID
		public int Evolve1HeroTemplateId;		//진화1 영웅템플릿 ID
		public int Evolve2HeroTemplateId;		//진화2 영웅템플릿 ID
		public int Evolve3HeroTemplateId;		//진화3 영웅템플릿 ID
		public int Evolve4HeroTemplateId;		//진화4 영웅템플릿 ID
		public int Evolve5HeroTemplateId;		//진화5 영웅템플릿 ID
    }

	/// <summary>
	/// 구/PlayDemoAIParty
	/// PlayDemo AI 파티
	/// </summary>
	[Serializable]
	public class PlayDemoUserParty
	{
		public int DemoId;					    //DemoID
		public string PartyDisplay;				//파티 표시명
		/// <summary>
		/// A demo party has exactly five member slots, each holding a hero id.
		/// </summary>
		public int Member1HeroId;				//파티원 1
		public int Member2HeroId;				//파티원 2
		public int Member3HeroId;				//파티원 3
		public int Member4HeroId;				//파티원 4
		public int Member5HeroId;				//파티원 5
	}

    /// <summary>
    /// 애니메이션 hit 타임 정보
    /// </summary>
    [Serializable]
    public class AnimationHit
    {
        /// <summary>
        /// Rows are matched by animation name, so the name must be spelled exactly as the
        /// animation's name.
        /// </summary>
        public string AnimationName;            //애니메이션 이름
        /// <summary>
        /// There are up to ten hit frames for each animation. The frames are counted in animation
        /// frames, not in seconds.
        /// </summary>
        public int Hit1Frame;                   //hit1 프레임
        public int Hit2Frame;                   //hit2 프레임
        public int Hit3Frame;                   //hit3 프레임
        public int Hit4Frame;                   //hit4 프레임
        public int Hit5Frame;                   //hit5 프레임
        public int Hit6Frame;                   //hit6 프레임
        public int Hit7Frame;                   //hit7 프레임
        public int Hit8Frame;                   //hit8 프레임
        public int Hit9Frame;                   //hit9 프레임
        public int Hit10Frame;                  //hit10 프레임
    }

    /// <summary>
    /// 맵
    /// </summary>
    [Serializable]
	public class MapData
	{
		public int MapId;			    //맵 아이디
		/// <summary>
		/// AreaNumber and MapNumber together place the map on the world map. MapId is the key that
		/// MapEnemy refers to.
		/// </summary>
		public int AreaNumber;      //지역
        public int MapNumber;       //스테이지 번호
        public string MapPrefabName;      //맵 구성 프리팹 이름
        /// <summary>
        /// Each stage's enemy list is stored as a string. Its format is read by the loading code,
        /// not by this class.
        /// </summary>
        public string Stage1Enemy;       //등장 몬스터1.배틀Edit에서 로딩[구:등장 몬스터]
        public string Stage2Enemy;       //등장 몬스터2.배틀Edit에서 로딩[구:등장 몬스터2]
        public string Stage3Enemy;       //등장 몬스터3.배틀Edit에서 로딩[구:등장 몬스터3]
        /// <summary>
        /// Each reward comes as a Min and Max pair. For example, with HeroExpMin 10 and HeroExpMax
        /// 20, a value is taken from that range, so Min should not be above Max.
        /// </summary>
        public int HeroExpMin;      //주는 사냥영웅 경험치 하한
        public int HeroExpMax;      //주는 사냥영웅 경험치
        public int UserExpMin;      //주는 유저 경험치 하한
        public int UserExpMax;      //주는 유저 경험치
        public int MoneyMin;        //주는 돈 하한
        public int MoneyMax;        //주는 돈
        /// <summary>
        /// There are five drop box slots for each map. Each one points to a DropBoxId.
        /// </summary>
        public int DropBoxId1;      //드랍상자ID1
        public int DropBoxId2;      //드랍상자ID2
        public int DropBoxId3;      //드랍상자ID3
        public int DropBoxId4;      //드랍상자ID4
        public int DropBoxId5;      //드랍상자ID5
        public int OneTimeClearDropBoxId;         //최초 한번 깨는 보상 = 드롭박스ID(클라이언트 월드맵에서 아이템 list +1로 보여줌)
        /// <summary>
        /// The default of true lets enemies cast skills, unless a row turns it off.
        /// </summary>
        public bool EnemyCastSkill = true;      //적 스킬 시전 여부
        /// <summary>
        /// The default cost is 2 stamina.
        /// </summary>
        public int NeedStamina = 2;             //입장 스태미나 20130810 스토리던전 소모량수정 2->4
        /// <summary>
        /// A value of -1 is the default, and it is kept separate from a real count of 0.
        /// </summary>
        public int DailyClearCount = -1;        //클리어 가능 횟수 : 일반,스페셜=매일, 던전이벤트=해당 지역 플레이시
        /// <summary>
        /// A value of -1 is the default here too, and it is never a real number of seconds.
        /// </summary>
        public int TimeoutSecond = -1;         //제한 시간(E_StageDungeon의 TimeoutSecond와 큰 차이없으나 우선 2곳에 둔다. 20130810 10분->20분 -10분
    }

    /// <summary>
    /// 맵에 해당하는 상세한 적 데이터
    /// </summary>
    [Serializable]
    public class MapEnemy
    {
        public int EnemyId;				//ID
        public int MapId;				//mapData.id
        public E_STAGE Stage;					//E_StageDungeon
        /// <summary>
        /// This is a position from 0 to 4, which matches five enemy slots for each stage.
        /// </summary>
        public int Pos;					//0~4 몬스터 순서. 배틀 하우스에서 보스가 안 보일 수도 있으므로 순서 짜 넣지 않아도 됨
        public int HeroTemplateId;		//영웅ID (적)
        /// <summary>
        /// The level defaults to 1.
        /// </summary>
        public int Level = 1;				//Edit에서 lec_enemy_level로 로딩
        /// <summary>
        /// This and the stat fields below default to -1, so a row that gives no value can be told
        /// apart from one that gives 0.
        /// </summary>
        public int Hp = -1;				    //Edit에서 max_hp로 로딩
        public int Speed = -1;			    //Edit에서 dex로 로딩
        public int Attack = -1;			    //Edit에서 atk로 로딩
        public int Defence = -1;			//Edit에서 def로 로딩
        /// <summary>
        /// Like the stats above, this defaults to -1. A row with no value set keeps -1.
        /// </summary>
        public int DoubleAttack = -1;    //사용안함. doubleAttack
        public int Counter = -1;              //Edit에서 counter로 로딩
        public int Critical = -1;			//Edit에서 critical로 로딩
        public int Evade = -1;				//Edit에서 evade로 로딩
        public int Concentration = -1;    //Edit에서 concentration로 로딩
        public int Exp;					//경험치
        public E_NORMAL_OR_BOSS BossType;				//일반,보스   
        /// <summary>
        /// The existing comment says this field must not be left empty, so every enemy needs at
        /// least its first skill.
        /// </summary>
        public int SkillTemplateId1;		//영웅 스킬. NULL 불가
        public int SkillTemplateId2;		//영웅 스킬2
        public int SkillTemplateId3;		//영웅 스킬3
        public int PassiveSkillTemplateId1;		//적 영웅 패시브1
        public int PassiveSkillTemplateId2;		//적 영웅 패시브2
    }

    /// <summary>
    /// 탑
    /// </summary>
    [Serializable]
    public class TowerData
    {
        /// <summary>
        /// This is the tower's id, and TowerEnemy.TowerId and StrSheet_TowerData.TowerId both point
        /// to it.
        /// </summary>
        public int TowerId;			    //맵 아이디
        public string TowerDispName;      //지역
        public string FirstRewardDispName;       //첫시도 보상 display id(클라이언트 월드맵에서 대체 아이템명으로 보여줌)
        public string RepeatRewardDispName;       //반복시도 보상 ID(클라이언트 월드맵에서 대체 아이템명으로 보여줌)
        public string MapPrefabName;      //맵 구성 프리팹 이름
        public string Stage1Enemy;       //등장 몬스터1.배틀Edit에서 로딩[구:등장 몬스터]
        public int HeroExpMin;      //주는 사냥영웅 경험치 하한
        public int HeroExpMax;      //주는 사냥영웅 경험치
        /// <summary>
        /// The first-clear and repeat-clear drop boxes are kept apart. The stamina cost is split in
        /// the same way below.
        /// </summary>
        public int FirstClearDropBox;      //드랍상자ID1
        public int RepeatClearDropBox;      //드랍상자ID2
        /// <summary>
        /// The default BGM for a tower is WORLD_BOSS_BGM.
        /// </summary>
        public E_BGM_TYPE BgmType = E_BGM_TYPE.WORLD_BOSS_BGM;          //맵 BGM 종류
        /// <summary>
        /// A first try costs 2 stamina and a repeat costs 1, unless a row sets other values.
        /// </summary>
        public int NeedStaminaTryFirst = 2;             //첫도전 입장 스태미나
        public int NeedStaminaTryRepeat = 1;             //반복도전 입장 스태미나
        public int TimeoutSecond = -1;         //제한 시간(E_StageDungeon의 TimeoutSecond와 큰 차이없으나 우선 2곳에 둔다. 20130810 10분->20분 -10분
    }

    /// <summary>
    /// 탑
    /// </summary>
    [Serializable]
    public class StrSheet_TowerData
    {
        public int TowerId;			            //맵 아이디
        public string TowerDispName;            //지역
        public string FirstRewardDispName;       //첫시도 보상 display id(클라이언트 월드맵에서 대체 아이템명으로 보여줌)
        public string RepeatRewardDispName;     //반복시도 보상 ID(클라이언트 월드맵에서 대체 아이템명으로 보여줌)
    }

    /// <summary>
    /// 탑에 해당하는 상세한 적 데이터
    /// </summary>
    [Serializable]
    public class TowerEnemy
    {
        public int TowerEnemyId;				//ID
        public int TowerId;				//mapData.id
        public E_STAGE Stage;					//E_StageDungeon
        /// <summary>
        /// This is the same 0 to 4 slot rule as MapEnemy.Pos.
        /// </summary>
        public int Pos;					//0~4 몬스터 순서. 배틀 하우스에서 보스가 안 보일 수도 있으므로 순서 짜 넣지 않아도 됨
        public int HeroTemplateId;		//영웅ID (적)
        public int Level = 1;				//Edit에서 lec_enemy_level로 로딩
        /// <summary>
        /// This is the same -1 default as in MapEnemy, used for unset stats.
        /// </summary>
        public int Hp = -1;				    //Edit에서 max_hp로 로딩
        public int Speed = -1;			    //Edit에서 dex로 로딩
        public int Attack = -1;			    //Edit에서 atk로 로딩
        public int Defence = -1;			//Edit에서 def로 로딩
        public int DoubleAttack = -1;    //사용안함. doubleAttack
        public int Counter = -1;              //Edit에서 counter로 로딩
        public int Critical = -1;			//Edit에서 critical로 로딩
        public int Evade = -1;				//Edit에서 evade로 로딩
        public int Concentration = -1;    //Edit에서 concentration로 로딩
        public int Exp;					//경험치
        public E_NORMAL_OR_BOSS BossType;				//일반,보스   
        public int SkillTemplateId1;		//영웅 스킬. NULL 불가
        public int SkillTemplateId2;		//영웅 스킬2
        public int SkillTemplateId3;		//영웅 스킬3
        public int PassiveSkillTemplateId1;		//적 영웅 패시브1
        public int PassiveSkillTemplateId2;		//적 영웅 패시브2
        }

    /// <summary>
    /// 장비 던전
    /// </summary>
    [Serializable]
    public class EquipDungeonData
    {
        /// <summary>
        /// EquipDungeonEnemy.EquipDungeonId and PrerequisiteEquipDungeonId point to this id.
        /// </summary>
        public int EquipDungeonId;			            //장비 던전 아이디
        public string EquipDunName;                     //장비 던전 명
        public string EquipDunShortName;                //장비 던전 짧은 명
        public E_EQUIP_DUNGEON_SUBTYPE Subtype;         //장비 던전 서브타입
        public E_EQUIP_DUNGEON_DIFFICULTY Difficulty;   //장비 던전 난이도
        public int AreaNumber;                          //지역
        public int MapNumber;                           //스테이지 번호
        public E_PLAY_GUIDE_MAP_TYPE MapType;           //월드맵 계열
        public int WorldBossTemplateId;                 //월드 보스 템플릿 ID
        /// <summary>
        /// This list has no initializer, so it is null until something fills it. It can also hold
        /// several ids, and all of them are prerequisites for opening this dungeon.
        /// </summary>
        public List<int> PrerequisiteEquipDungeonId;    //오픈에 필요한 장비 던전 ID
        public string MapPrefabName;                    //맵 구성 프리팹 이름
        public string Stage1Enemy;                      //등장 몬스터1.배틀Edit에서 로딩
        public string Stage2Enemy;                      //등장 몬스터2.배틀Edit에서 로딩
        public string Stage3Enemy;                      //등장 몬스터3.배틀Edit에서 로딩
        public int HeroExpMin;                          //주는 사냥영웅 경험치 하한
        public int HeroExpMax;                          //주는 사냥영웅 경험치
        public int UserExpMin;                          //주는 유저 경험치 하한
        public int UserExpMax;                          //주는 유저 경험치
        public int DropBoxId1;                          //드랍상자ID1
        /// <summary>
        /// The default BGM for an equipment dungeon is BATTLE_LIGHT_BGM.
        /// </summary>
        public E_BGM_TYPE BgmType = E_BGM_TYPE.BATTLE_LIGHT_BGM;        //BGM
        public int DailyClearCount = -1;                //일일 클리어 횟수
        public int TimeoutSecond = -1;                  //제한 시간(E_StageDungeon의 TimeoutSecond와 큰 차이없으나 우선 2곳에 둔다. 20130810 10분->20분 -10분
    }

    /// <summary>
    /// 장비 던전
    /// </summary>
    [Serializable]
    public class StrSheet_EquipDungeonData
    {
        public int EquipDungeonId;			            //장비 던전 아이디
        public string EquipDunName;                     //장비 던전 명
        public string EquipDunShortName;                //장비 던전 짧은 명
    }

    /// <summary>
    /// 장비 던전에 해당하는 상세한 적 데이터
    /// </summary>
    [Serializable]
    public class EquipDungeonEnemy
    {
        public int EnemyId;				//ID
        public int EquipDungeonId;		//EquipDungeonData.id
        public E_STAGE Stage;					//E_StageDungeon
        /// <summary>
        /// This is the same 0 to 4 slot rule as MapEnemy.Pos.
        /// </summary>
        public int Pos;					//0~4 몬스터 순서. 배틀 하우스에서 보스가 안 보일 수도 있으므로 순서 짜 넣지 않아도 됨
        public int HeroTemplateId;		//영웅ID (적)
        public int Level = 1;				//Edit에서 lec_enemy_level로 로딩
        /// <summary>
        /// This is the same -1 default as in MapEnemy, used for unset stats.
        /// </summary>
        public int Hp = -1;				    //Edit에서 max_hp로 로딩
        public int Speed = -1;			    //Edit에서 dex로 로딩
        public int Attack = -1;			    //Edit에서 atk로 로딩
        public int Defence = -1;			//Edit에서 def로 로딩
        public int DoubleAttack = -1;    //사용안함. doubleAttack
        public int Counter = -1;              //Edit에서 counter로 로딩
        public int Critical = -1;			//Edit에서 critical로 로딩
        public int Evade = -1;				//Edit에서 evade로 로딩
        public int Concentration = -1;    //Edit에서 concentration로 로딩
        public int Exp;					//경험치
        public E_NORMAL_OR_BOSS BossType;				//일반,보스   
        public int SkillTemplateId1;		//영웅 스킬. NULL 불가
        public int SkillTemplateId2;		//영웅 스킬2
        public int SkillTemplateId3;		//영웅 스킬3
        public int PassiveSkillTemplateId1;		//적 영웅 패시브1
        public int PassiveSkillTemplateId2;		//적 영웅 패시브2
    }

    /// <summary>
    /// 월드맵 보상(드랍박스)
    /// ex. 드래곤  들음 (e_010211_001 = 드랍박스ID)
    /// </summary>
    [Serializable]
    public class DropBox
    {
        /// <summary>
        /// The drop box slots of MapData, TowerData and EquipDungeonData refer to this id. Several
        /// rows can share one id and then make up that box.
        /// </summary>
        public int DropBoxId;				        //드랍상자ID 월드맵에서 지정됨
        public E_RES_TYPE RewardResType;            //보상 종류. 미리 정해진 Excel은 E_RES_TYPE.HERO, E_RES_TYPE.EQUIP_ITEM, E_RES_TYPE.STACK_ITEM 지정해야 잡힘.
        /// <summary>
        /// Marking this field Obsolete gives a compiler warning wherever it is used, but it still
        /// exists and is still serialized. New code should read RewardResType and TemplateId.
        /// </summary>
        [Obsolete("Use rewardResType, templateId instead.")]
        public E_DROPBOX_REWARDTYPE RewardType;	    //보상의 종류(레거시). [Obsolete] 이거 사용하지 마세요. rewardResType, templateId로 대체 해주세요.
        /// <summary>
        /// This is a cumulative probability, so within one DropBoxId the values must keep rising
        /// from row to row.
        /// </summary>
        public int ProbLac;				            //각 누적 확률(각각 다른 경우에 기재) (E_DROPBOX_REWARDTYPE=NONE 확률 따로 없음) Ex.포인트업. 만큼 1R당 일종의 대뿡 보상 구분
        public int TemplateId;                      //드랍아이템TemplateID
        public int Amount;					        //drop 할 개수(아이템 type 만큼) Ex.포인트업. 만큼 1R당 일종의 대뿡 보상
        /// <summary>
        /// Amount and AmountMax form a range. For example, an Amount of 1 and an AmountMax of 3
        /// give between one and three.
        /// </summary>
        public int AmountMax;                       //20150127 drop 할 개수 MAX 값 추가
        /// <summary>
        /// The level of a dropped hero defaults to 1. HeroAddDeck defaults to true, so a dropped
        /// hero joins the deck unless a row says otherwise.
        /// </summary>
        public int HeroLevel = 1;                          //20150202 드랍되는 영웅 레벨 지정
        public int HeroEnchant;				        //적 영웅 강화 옵션
        public bool HeroAddDeck = true;                    //20150202 드랍되는 영웅이 덱에 가입하는지 결정
        public E_DROPBOX_ITEMHOLDER ItemHolder;		//Dropbox RewardType이 아이템 클래스일때 이펙트 지정
        public E_DROPBOX_HEROHOLDER HeroHolder;		//Dropbox RewardType이 영웅 클래스일때 이펙트 지정
        public string Desc;					        //설명
    }

    /// <summary>
    /// 20141119 월드맵 보상(드랍박스)의 아이템 홀더
    /// 리스트로 각 홀더에 해당하는 아이템들을 리스트로 저장해 놓기 위함
    /// </summary>
    [Serializable]
    public class DropBoxItemHolder
    {
        public E_DROPBOX_ITEMHOLDER HolderId;	    //아이템 드랍상자ID
        /// <summary>
        /// DropPortion is this entry's share within its HolderId. For example, portions of 1 and 3
        /// give a ratio of 1 to 3.
        /// </summary>
        public int DropPortion;				        //각각 다른 경우에 기재
        public int ItemTemplateId;				    //아이템템플릿 ID
    }

    /// <summary>
    /// 20141119 월드맵 보상(드랍박스)의 영웅 홀더
    /// 리스트로 각 홀더에 해당하는 영웅들을 리스트로 저장해 놓기 위함
    /// </summary>
    [Serializable]
    public class DropBoxHeroHolder
    {
        public E_DROPBOX_HEROHOLDER HolderId;	    //영웅 드랍상자ID
        /// <summary>
        /// This uses the same portion rule as DropBoxItemHolder.DropPortion.
        /// </summary>
        public int DropPortion;				        //각각 다른 경우에 기재
        public int HeroTemplateId;				    //영웅템플릿 ID
        public int HeroLevel = 1;                      //20150202 드랍되는 영웅 레벨 지정
        public int HeroEnchant;				        //적 영웅 강화 옵션
        public bool HeroAddDeck = true;                //20150202 드랍되는 영웅이 덱에 가입하는지 결정
    }

    /// <summary>
    /// 보상 아이템, 기타, 계산 후 Result 보상 정보, 보상 정보 등
    /// </summary>
    [Serializable]
    public class NamedResource
    {
        /// <summary>
        /// NamedResource carries the reward fields of DropBox and the holders. It also has the same
        /// defaults for HeroLevel and HeroAddDeck.
        /// </summary>
        public string Name;								//보상 이름
        public E_RES_TYPE ResType;						//보상 종류 등
        public int TemplateId;							//보상 ID
        public int Amount;								//보상 수량 등
        public int HeroEnchant;							//적 영웅 강화 옵션 보상
        public E_DROPBOX_ITEMHOLDER ItemHolder;
        public E_DROPBOX_HEROHOLDER HeroHolder;
        public string Desc;								//설명
        public int HeroLevel = 1;                      //20150202 드랍되는 영웅 레벨 지정
        public bool HeroAddDeck = true;                //20150202 드랍되는 영웅이 덱에 가입하는지 결정
    }

    /// <summary>
    /// 유저 경험치 테이블
    /// </summary>
    [Serializable]
    public class UserExpRank
    {
        public int UserRank;                    //유저랭크    
        /// <summary>
        /// These values are long. For a rank, experience runs from ExpBegin up to ExpEnd, so ranges
        /// that follow each other should not overlap.
        /// </summary>
        public long ExpBegin;                   //이 구간의 경험치
        public long ExpEnd;                     //이 구간의 다음단계 경험치
    }
    
    /// <summary>
    /// 영웅 경험치 테이블
    /// </summary>
    [Serializable]
    public class HeroExpLevel
    {
        public int HeroLevel;                  //영웅레벨 
        /// <summary>
        /// Each star grade has its own Begin and End pair on the same row. Look up the pair that
        /// matches the hero's grade.
        /// </summary>
        public long Stargrade1_expBegin;        //★ : 이 구간의 경험치            
        public long Stargrade1_expEnd;          //★ : 이 구간의 다음단계 경험치    
        public long Stargrade2_expBegin;        //★★  : 이 구간의 경험치            
        public long Stargrade2_expEnd;          //★★  : 이 구간의 다음단계 경험치    
        public long Stargrade3_expBegin;        //★★★  : 이 구간의 경험치            
        public long Stargrade3_expEnd;          //★★★  : 이 구간의 다음단계 경험치   
        public long Stargrade4_expBegin;        //★★★★  : 이 구간의 경험치            
        public long Stargrade4_expEnd;          //★★★★  : 이 구간의 다음단계 경험치  
        public long Stargrade5_expBegin;        //★★★★★  : 이 구간의 경험치            
        public long Stargrade5_expEnd;          //★★★★★  : 이 구간의 다음단계 경험치   
        public long Stargrade6_expBegin;        //★★★★★★ : 이 구간의 경험치            
        public long Stargrade6_expEnd;          //★★★★★★ : 이 구간의 다음단계 경험치   
    }
    
    /// <summary>
    /// 영웅 레벨에 따른 성급에 따른 맥스 레벨, 강화, 초월강화 가능수치
    /// </summary>
    [Serializable]
    public class HeroLevelEnachntConfigData
    {
        public E_STARGRADE StarGrade;               //★ : 해당 성급
        /// <summary>
        /// These defaults are 30 for level, 5 for enchant and 10 for transcend enchant, and they
        /// are used by any grade row that leaves them empty.
        /// </summary>
        public int MaxLevel = 30;                      //최대 레벨                                          
        public int MaxEnchant = 5;                    //최대 강화 가능량                                     
        public int MaxTranscendEnchant = 10;            //최대 초월 강화 가능량                                                                       
    }
    
    /// <summary>
    /// 영웅 강화 별 보정치
    /// </summary>
    [Serializable]
    public class HeroEnchantStat
    {
        public E_HERO_CLASS HeroClass;                  //영웅 직업
        /// <summary>
        /// A row is found by HeroClass, EnchantNo and StarGrade together, so that combination
        /// should be unique.
        /// </summary>
        public int EnchantNo = 1;                          //강화 number                                
        public E_STARGRADE StarGrade = E_STARGRADE.STAR_GRADE_1;                 //★ : 해당 성급              
        /// <summary>
        /// This is a percentage kept as a float. The default is 10, so a base HP of 1000 would gain
        /// 100.
        /// </summary>
        public float EnchantNoHpIncreasePercent = 10;			//hp 증가 %    
        public float EnchantNoAttckIncreasePercent = 10;		//공격력 증가 %    
        public float EnchantNoDefenceIncreasePercent = 10;	    //방어력 증가 %    
    }
    
    /// <summary>
    /// 영웅 제작
    /// </summary>
    [Serializable]
	public class MakingHeroData
	{
		public int MakingHeroId;				//영웅 제조 ID
		/// <summary>
		/// Making the hero uses Amount of this stack item and unlocks HeroTemplateId.
		/// </summary>
		public int StackItemId;					//소모 아이템 템플릿  ID
        public int Amount;						//소모 갯수
        public int HeroTemplateId;				//해금되는 영웅 템플릿  ID
    }

    /// <summary>
    /// 장비 제조(아이템 제작)
    /// UI서 7,,,5 로드 해서 x_화면에 표시(기존 엑셀에서는 한달이최대였지만 enum shop또는 item template 으로 변경 표시법 변경. 25,000 등이면 출력오류)
    /// </summary>
    [Serializable]
	public class MakingEquipItemData
	{
		public int MakingEquipItemId;			//아이템 제조 계약 ID
		public E_HERO_CLASS CanEquipHeroClass;				//장비 가능 캐릭터 클래스 등
		public E_RES_TYPE PaymentResType;						//비용 자원. 자원 아이디(현재 E_RES_TYPE)
		public int PaymentResTemplateId;						//계약비 경화 갯수. 탑 오브 티어 하우스 == Shop_Data 의 ShopID별 Shop.xlsx > Design > 라인 Shop에서 돈=외형과 그 외 경화 미표기.
        /// <summary>
        /// This Obsolete field works like DropBox.RewardType. It is still serialized, and new code
        /// should use PaymentResType and PaymentResTemplateId.
        /// </summary>
        [Obsolete("Use paymentResType, paymentResTemplateId instead.")]
        public E_PAYMENT Payment;				//게임화폐(레거시). [Obsolete] 이거 사용하지 마세요. paymentResType, paymentResTemplateId로 대체 해주세요.
        public int Price;						//계약비 경화 갯수. 탑 오브 티어 하우스 == Shop_Data 의 ShopID별 Shop.xlsx > Design > 라인 Shop에서 돈=외형과 그 외 경화 미표기.
        public E_ITEM_EQUIP_SLOT ItemEquipSlot = E_ITEM_EQUIP_SLOT.EQUIP_SLOT1;			//장비 슬롯 등
        public E_DROPBOX_ITEMHOLDER ItemHolder;		//아이템 홀더
		public int ItemTemplateId;				//아이템 ID -> 제작될(초기값) 아이템의 item template 참조
		/// <summary>
		/// The grade of the crafted item defaults to STAR_GRADE_1.
		/// </summary>
		public E_STARGRADE ItemStarGrade = E_STARGRADE.STAR_GRADE_1;			//별개수. 0 인벤토리 + 게임 실버, 1 골드, 2~5 트랜센드 기준 추가 표시할 것인지
		public string ItemIconPath;				//아이콘 경로 등(파일자원 입력)
		public string MakingEquipItemName;		//장비 제조하기 버튼에 보여줄 이름
		public string MakingEquipItemDescription;//설명
		public string MakingEquipItemBasicStatOverride;//(제작 리스트 문제로 미리 표시 추가!)제조시 얻는 기본 스탯[강화없이 주어지는 스탯지정. 현재 스탯 표시 사례] "애테택3 / 에드피13 / 스펙추가"=사냥뇌옥 2지옥 보스3번째 누적 드랍횟수 100/000
    }

    /// <summary>
    /// 영웅 제작
    /// </summary>
    [Serializable]
    public class StrSheet_MakingEquipItemData
    {
        /// <summary>
        /// This row is matched to MakingEquipItemData by MakingEquipItemId. The text fields are
        /// repeated there, and the two copies can disagree.
        /// </summary>
        public int MakingEquipItemId;			//아이템 제조 계약 ID
        public string MakingEquipItemName;		//장비 제조하기 버튼에 보여줄 이름
        public string MakingEquipItemDescription;//설명
        public string MakingEquipItemBasicStatOverride;//(제작 리스트 문제로 미리 표시 추가!)제조시 얻는 기본 스탯[강화없이 주어지는 스탯지정. 현재 스탯 표시 사례] "애테택3 / 에드피13 / 스펙추가"=사냥뇌옥 2지옥 보스3번째 누적 드랍횟수 100/000
    }
}
