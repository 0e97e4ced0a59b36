/*
 * Holds DataSheet's in-memory lookup tables. Each private field is a generic Dictionary, created
 * empty when the object is constructed, and two configuration objects sit at the end. Keys are int
 * row ids, enum values or strings, depending on the sheet. Most tables map one key to one row
 * object, while the List-valued ones let several rows share a key. Many sheets come paired with a
 * StrSheet_ table of the same key type, and being a partial class, other parts of DataSheet can
 * reach these private fields directly.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	/// <summary>
	/// Int-keyed tables like this hold one row per id. Dictionary.Add with an id already present
	/// throws ArgumentException, while assigning through the indexer replaces the earlier row, so
	/// for duplicate ids the later row wins only in the indexer case. Every field starts as an
	/// empty dictionary, so a lookup before any row is added finds no key instead of hitting a null
	/// field.
	/// </summary>
	private Dictionary<int, SkillEffect> mSkillEffectDictionary = new Dictionary<int, SkillEffect>();
	/// <summary>
	/// Kept apart from mSkillEffectDictionary but keyed by the same int type, so one id value can
	/// be tried on both. Nothing here ties the two together, so an id found in one may still be
	/// absent from the other.
	/// </summary>
	private Dictionary<int, StrSheet_SkillEffect> mStrSheet_SkillEffectDictionary = new Dictionary<int, StrSheet_SkillEffect>();
	private Dictionary<int, SkillData> mSkillDataDictionary = new Dictionary<int, SkillData>();
	private Dictionary<int, SkillCameraActionData> mSkillCameraActionDataDictionary = new Dictionary<int, SkillCameraActionData>();
	private Dictionary<int, StrSheet_SkillData> mStrSheet_SkillDataDictionary = new Dictionary<int, StrSheet_SkillData>();
	private Dictionary<int, HeroData> mHeroDataDictionary = new Dictionary<int, HeroData>();
	private Dictionary<int, StrSheet_HeroData> mStrSheet_HeroDataDictionary = new Dictionary<int, StrSheet_HeroData>();
	private Dictionary<int, HeroScale_HeroData> mHeroScale_HeroDataDictionary = new Dictionary<int, HeroScale_HeroData>();
	private Dictionary<int, HeroPositionData> mHeroPositionDataDictionary = new Dictionary<int, HeroPositionData>();
	private Dictionary<int, HeroAnimEffect> mHeroAnimEffectDictionary = new Dictionary<int, HeroAnimEffect>();
	/// <summary>
	/// Keyed by the E_NORMAL_OR_BOSS enum, so the table holds at most one entry per enum value. For
	/// a value with no row, the indexer throws KeyNotFoundException, whereas TryGetValue returns
	/// false and leaves the out value at its default.
	/// </summary>
	private Dictionary<E_NORMAL_OR_BOSS, BattleEnemyTypeClientArtData> mBattleEnemyTypeClientArtDataDictionary = new Dictionary<E_NORMAL_OR_BOSS, BattleEnemyTypeClientArtData>();
	private Dictionary<int, EvolveData> mEvolveDataDictionary = new Dictionary<int, EvolveData>();
	private Dictionary<int, PlayDemoUserParty> mPlayDemoUserPartyDictionary = new Dictionary<int, PlayDemoUserParty>();
	/// <summary>
	/// String keys use the default comparer, which is ordinal and case-sensitive, so a script name
	/// that differs only in letter case is a different key.
	/// </summary>
	private Dictionary<string, AnimationHit> mAnimationHitDictionary = new Dictionary<string, AnimationHit>();   // 아이디로 찾지 않기에 xml Key 역시 Script 이름(String)으로.
	private Dictionary<int, MapData> mMapDataDictionary = new Dictionary<int, MapData>();
	private Dictionary<int, MapEnemy> mMapEnemyDictionary = new Dictionary<int, MapEnemy>();
	private Dictionary<int, TowerData> mTowerDataDictionary = new Dictionary<int, TowerData>();
	private Dictionary<int, StrSheet_TowerData> mStrSheet_TowerDataDictionary = new Dictionary<int, StrSheet_TowerData>();
	private Dictionary<int, TowerEnemy> mTowerEnemyDictionary = new Dictionary<int, TowerEnemy>();
	private Dictionary<int, EquipDungeonData> mEquipDungeonDataDictionary = new Dictionary<int, EquipDungeonData>();
	private Dictionary<int, StrSheet_EquipDungeonData> mStrSheet_EquipDungeonDataDictionary = new Dictionary<int, StrSheet_EquipDungeonData>();
	private Dictionary<int, EquipDungeonEnemy> mEquipDungeonEnemyDictionary = new Dictionary<int, EquipDungeonEnemy>();


	/// <summary>
	/// List-valued tables group several rows under one key. The first row for a key needs a new
	/// List stored, and later rows are appended to it, so order within a list is the order of
	/// adding. A lookup hands back the stored List object itself, so a caller that changes it
	/// changes the table for every later reader.
	/// </summary>
	private Dictionary<int, List<DropBox>> mDropBoxDictionary = new Dictionary<int, List<DropBox>>();
	/// <summary>
	/// Each E_DROPBOX_ITEMHOLDER value can group any number of DropBoxItemHolder rows. The
	/// hero-holder table below follows the same shape with its own enum.
	/// </summary>
	private Dictionary<E_DROPBOX_ITEMHOLDER, List<DropBoxItemHolder>> mDropBoxItemHolderDictionary = new Dictionary<E_DROPBOX_ITEMHOLDER, List<DropBoxItemHolder>>();
	private Dictionary<E_DROPBOX_HEROHOLDER, List<DropBoxHeroHolder>> mDropBoxHeroHolderDictionary = new Dictionary<E_DROPBOX_HEROHOLDER, List<DropBoxHeroHolder>>();
	/// <summary>
	/// Like mAnimationHitDictionary this is string-keyed and case-sensitive, but here each name
	/// maps to a list of NamedResource rows rather than to a single row.
	/// </summary>
	private Dictionary<string, List<NamedResource>> mNamedResourceDictionary = new Dictionary<string, List<NamedResource>>();


	private Dictionary<int, UserExpRank> mUserExpRankDictionary = new Dictionary<int, UserExpRank>();
	private Dictionary<int, HeroExpLevel> mHeroExpLevelDictionary = new Dictionary<int, HeroExpLevel>();
	/// <summary>
	/// Indexed directly by star grade, so each E_STARGRADE value maps to at most one config row.
	/// The same applies to the enchant success/fail, enchant cost and item sell-price tables below.
	/// </summary>
	private Dictionary<E_STARGRADE, HeroLevelEnachntConfigData> mHeroLevelEnachntConfigDataDictionary = new Dictionary<E_STARGRADE, HeroLevelEnachntConfigData>();
	/// <summary>
	/// Unlike the single-row hero level config above, enchant stats are keyed by int and hold a
	/// list of HeroEnchantStat rows per key.
	/// </summary>
	private Dictionary<int, List<HeroEnchantStat>> mHeroEnchantStatDictionary = new Dictionary<int, List<HeroEnchantStat>>();
	private Dictionary<int, MakingHeroData> mMakingHeroDataDictionary = new Dictionary<int, MakingHeroData>();
	private Dictionary<int, MakingEquipItemData> mMakingEquipItemDataDictionary = new Dictionary<int, MakingEquipItemData>();
	private Dictionary<int, StrSheet_MakingEquipItemData> mStrSheet_MakingEquipItemDataDictionary = new Dictionary<int, StrSheet_MakingEquipItemData>();
	private Dictionary<int, ItemData> mItemDataDictionary = new Dictionary<int, ItemData>();
	private Dictionary<int, StrSheet_ItemData> mStrSheet_ItemDataDictionary = new Dictionary<int, StrSheet_ItemData>();
	/// <summary>
	/// Shares E_BUFF_DEBUFF_TYPE as key type with mItemExclusiveStatDictionary, but holds one text
	/// row per type where that table holds a list per type.
	/// </summary>
	private Dictionary<E_BUFF_DEBUFF_TYPE, StrSheet_ItemBuffDebuff> mStrSheet_ItemBuffDebuffDictionary = new Dictionary<E_BUFF_DEBUFF_TYPE, StrSheet_ItemBuffDebuff>();
	/// <summary>
	/// Rows carrying the same grouping string land in the same list, so the exact spelling and
	/// letter case of that string decide which group a row joins.
	/// </summary>
	private Dictionary<string, List<ItemStat>> mItemStatDictionary = new Dictionary<string, List<ItemStat>>();	// 시트에 ID 필드가 없어서 문자열로 그룹핑.
	private Dictionary<E_BUFF_DEBUFF_TYPE, List<ItemExclusiveStat>> mItemExclusiveStatDictionary = new Dictionary<E_BUFF_DEBUFF_TYPE, List<ItemExclusiveStat>>();
	/// <summary>
	/// Success/fail data and game-money cost for item enchanting live in two tables under the same
	/// E_STARGRADE key type. A grade present in one may be absent from the other, so each lookup
	/// needs its own missing-key handling.
	/// </summary>
	private Dictionary<E_STARGRADE, EnchantItemSuccessFail> mEnchantItemSuccessFailDictionary = new Dictionary<E_STARGRADE, EnchantItemSuccessFail>();
	private Dictionary<E_STARGRADE, EnchantItemCostGameMoney> mEnchantItemCostGameMoneyDictionary = new Dictionary<E_STARGRADE, EnchantItemCostGameMoney>();
	/// <summary>
	/// Display strings are looked up by a case-sensitive string key rather than an int id, so the
	/// key text must match exactly.
	/// </summary>
	private Dictionary<string, StrSheet_DisplayString> mStrSheet_DisplayStringDictionary = new Dictionary<string, StrSheet_DisplayString>();
	private Dictionary<int, StrSheet_LoadingTipString> mStrSheet_LoadingTipStringDictionary = new Dictionary<int, StrSheet_LoadingTipString>();
	private Dictionary<int, StrSheet_StartupLoadingString> mStrSheet_StartupLoadingStringDictionary = new Dictionary<int, StrSheet_StartupLoadingString>();
	private Dictionary<string, SkillSoundData> mSkillSoundDataDictionary = new Dictionary<string, SkillSoundData>();
	private Dictionary<E_CHARACTER_VOICE, CharacterVoice> mCharacterVoiceDictionary = new Dictionary<E_CHARACTER_VOICE, CharacterVoice>();
	private Dictionary<int, CharacterWeaponSync> mCharacterWeaponSyncDictionary = new Dictionary<int, CharacterWeaponSync>();
	private Dictionary<string, WeaponeSoundData> mWeaponeSoundDataDictionary = new Dictionary<string, WeaponeSoundData>();	// 시트에 ID 필드가 없어서 문자열로 그룹핑.
	/// <summary>
	/// At most one pick row per E_HERO_CLASS value.
	/// </summary>
	private Dictionary<E_HERO_CLASS, HeroClassPickRow> mHeroClassPickRowDictionary = new Dictionary<E_HERO_CLASS, HeroClassPickRow>();
	private Dictionary<E_SYSTEM_SOUND, SystemSoundData> mSystemSoundDataDictionary = new Dictionary<E_SYSTEM_SOUND, SystemSoundData>();
	private Dictionary<int, TestAnnounce> mTestAnnounceDictionary = new Dictionary<int, TestAnnounce>();
	/// <summary>
	/// Hero enchanting keeps its own success/fail and cost tables, separate from the item enchant
	/// tables above, even though both pairs are keyed by E_STARGRADE.
	/// </summary>
	private Dictionary<E_STARGRADE, EnchantHeroSuccessFail> mEnchantHeroSuccessFailDictionary = new Dictionary<E_STARGRADE, EnchantHeroSuccessFail>();
	private Dictionary<E_STARGRADE, EnchantHeroCostGameMoney> mEnchantHeroCostGameMoneyDictionary = new Dictionary<E_STARGRADE, EnchantHeroCostGameMoney>();
	private Dictionary<int, ImageTextViewer> mImageTextViewerDictionary = new Dictionary<int, ImageTextViewer>();
	private Dictionary<int, ImageTextViewerScript> mImageTextViewerScriptDictionary = new Dictionary<int, ImageTextViewerScript>();
	private Dictionary<int, StrSheet_ImageTextViewerScript> mStrSheet_ImageTextViewerScriptDictionary = new Dictionary<int, StrSheet_ImageTextViewerScript>();
	private Dictionary<int, StrSheet_Congratulation> mStrSheet_CongratulationDictionary = new Dictionary<int, StrSheet_Congratulation>();
	private Dictionary<int, HeroSortingExceptionData> mHeroSortingExceptionDataDictionary = new Dictionary<int, HeroSortingExceptionData>();
	private Dictionary<int, PlayGuideData> mPlayGuideDataDictionary = new Dictionary<int, PlayGuideData>();
	private Dictionary<int, PlayGuideEnemy> mPlayGuideEnemyDictionary = new Dictionary<int, PlayGuideEnemy>();
	private Dictionary<int, PlayGuideEventData> mPlayGuideEventDataDictionary = new Dictionary<int, PlayGuideEventData>();
	private Dictionary<int, PlayGuideActionScriptData> mPlayGuideActionScriptDataDictionary = new Dictionary<int, PlayGuideActionScriptData>();
	private Dictionary<int, StrSheet_PlayGuideActionScriptData> mStrSheet_PlayGuideActionScriptDataDictionary = new Dictionary<int, StrSheet_PlayGuideActionScriptData>();
	private Dictionary<int, StarCollectingDirect> mStarCollectingDirectDictionary = new Dictionary<int, StarCollectingDirect>();
	/// <summary>
	/// Each int key can carry several TutorialIndicateId rows in a list.
	/// </summary>
	private Dictionary<int, List<TutorialIndicateId>> mTutorialIndicateIdDictionary = new Dictionary<int, List<TutorialIndicateId>>();
	private Dictionary<int, SoftGuideData> mSoftGuideDataDictionary = new Dictionary<int, SoftGuideData>();
	/// <summary>
	/// Two tables keyed by E_UI_NAME, this one and mWhenOpenLobbyUIDataDictionary. Each allows one
	/// row per UI name, and a name may appear in either, both or neither.
	/// </summary>
	private Dictionary<E_UI_NAME, FirstOpenUIEventData> mFirstOpenUIEventDataDictionary = new Dictionary<E_UI_NAME, FirstOpenUIEventData>();
	private Dictionary<E_UI_NAME, WhenOpenLobbyUIData> mWhenOpenLobbyUIDataDictionary = new Dictionary<E_UI_NAME, WhenOpenLobbyUIData>();
	private Dictionary<int, ShopGreeting> mShopGreetingDictionary = new Dictionary<int, ShopGreeting>();
	private Dictionary<int, StrSheet_ShopGreeting> mStrSheet_ShopGreetingDictionary = new Dictionary<int, StrSheet_ShopGreeting>();
	private Dictionary<E_NPC_LOOK_AND_SOUND, NpcLookAndSound> mNpcLookAndSoundDictionary = new Dictionary<E_NPC_LOOK_AND_SOUND, NpcLookAndSound>();
	private Dictionary<int, LoadingTexture> mLoadingTextureDictionary = new Dictionary<int, LoadingTexture>();
	private Dictionary<int, Achievement> mAchievementDictionary = new Dictionary<int, Achievement>();
	private Dictionary<int, StrSheet_Achievement> mStrSheet_AchievementDictionary = new Dictionary<int, StrSheet_Achievement>();
	private Dictionary<int, AttendanceEvent> mAttendanceEventDictionary = new Dictionary<int, AttendanceEvent>();
	private Dictionary<int, StrSheet_AttendanceEvent> mStrSheet_AttendanceEventDictionary = new Dictionary<int, StrSheet_AttendanceEvent>();
	private Dictionary<int, ShopSubscription> mShopSubscriptionDictionary = new Dictionary<int, ShopSubscription>();
	private Dictionary<int, Area> mAreaDictionary = new Dictionary<int, Area>();
	private Dictionary<int, UnicodeCharacterSet> mUnicodeCharacterSetDictionary = new Dictionary<int, UnicodeCharacterSet>();
	private Dictionary<int, StrSheet_Area> mStrSheet_AreaDictionary = new Dictionary<int, StrSheet_Area>();
	/// <summary>
	/// One BgmData row per E_BGM_TYPE value.
	/// </summary>
	private Dictionary<E_BGM_TYPE, BgmData> mBgmDataDictionary = new Dictionary<E_BGM_TYPE, BgmData>();
	private Dictionary<int, CharacterBook> mCharacterBookDictionary = new Dictionary<int, CharacterBook>();
	private Dictionary<int, StrSheet_CharacterBook> mStrSheet_CharacterBookDictionary = new Dictionary<int, StrSheet_CharacterBook>();
	private Dictionary<int, FellowShip> mFellowShipDictionary = new Dictionary<int, FellowShip>();
	private Dictionary<int, StrSheet_FellowShip> mStrSheet_FellowShipDictionary = new Dictionary<int, StrSheet_FellowShip>();
	private Dictionary<int, GoldDungeon> mGoldDungeonDictionary = new Dictionary<int, GoldDungeon>();
	private Dictionary<int, StrSheet_GoldDungeon> mStrSheet_GoldDungeonDictionary = new Dictionary<int, StrSheet_GoldDungeon>();
	private Dictionary<int, GoldDungeonEnemy> mGoldDungeonEnemyDictionary = new Dictionary<int, GoldDungeonEnemy>();
	private Dictionary<int, HeroPieceDungeon> mHeroPieceDungeonDictionary = new Dictionary<int, HeroPieceDungeon>();
	private Dictionary<int, StrSheet_HeroPieceDungeon> mStrSheet_HeroPieceDungeonDictionary = new Dictionary<int, StrSheet_HeroPieceDungeon>();
	private Dictionary<int, HeroPieceDungeonEnemy> mHeroPieceDungeonEnemyDictionary = new Dictionary<int, HeroPieceDungeonEnemy>();
	/// <summary>
	/// Difficulty data and its StrSheet_ text share the E_INDUN_DIFFICULTY key type, one row each
	/// per difficulty value.
	/// </summary>
	private Dictionary<E_INDUN_DIFFICULTY, IndunDifficulty> mIndunDifficultyDictionary = new Dictionary<E_INDUN_DIFFICULTY, IndunDifficulty>();
	private Dictionary<E_INDUN_DIFFICULTY, StrSheet_IndunDifficulty> mStrSheet_IndunDifficultyDictionary = new Dictionary<E_INDUN_DIFFICULTY, StrSheet_IndunDifficulty>();
	private Dictionary<int, InstanceDungeon> mInstanceDungeonDictionary = new Dictionary<int, InstanceDungeon>();
	private Dictionary<int, StrSheet_InstanceDungeon> mStrSheet_InstanceDungeonDictionary = new Dictionary<int, StrSheet_InstanceDungeon>();
	private Dictionary<int, LeaderBuff> mLeaderBuffDictionary = new Dictionary<int, LeaderBuff>();
	private Dictionary<int, StrSheet_LeaderBuff> mStrSheet_LeaderBuffDictionary = new Dictionary<int, StrSheet_LeaderBuff>();
	/// <summary>
	/// Shop rows are single per int key in mShopDictionary, while renewal data and price increases
	/// are lists per int key. The types alone do not make these keys the same ids.
	/// </summary>
	private Dictionary<int, List<RenewalShopData>> mRenewalShopDataDictionary = new Dictionary<int, List<RenewalShopData>>();
	private Dictionary<int, Shop> mShopDictionary = new Dictionary<int, Shop>();
	private Dictionary<int, StrSheet_Shop> mStrSheet_ShopDictionary = new Dictionary<int, StrSheet_Shop>();
	private Dictionary<int, List<ShopIncPrice>> mShopIncPriceDictionary = new Dictionary<int, List<ShopIncPrice>>();
	/// <summary>
	/// World boss data is one row per int key. Participation rewards are single rows, while fixed
	/// and repeat turns are lists, so a key can have several turn rows.
	/// </summary>
	private Dictionary<int, WorldBossData> mWorldBossDataDictionary = new Dictionary<int, WorldBossData>();
	private Dictionary<int, WorldBossParticipationReward> mWorldBossParticipationRewardDictionary = new Dictionary<int, WorldBossParticipationReward>();
	private Dictionary<int, List<WorldBossFixedTurn>> mWorldBossFixedTurnDictionary = new Dictionary<int, List<WorldBossFixedTurn>>();
	private Dictionary<int, List<WorldBossRepeatTurn>> mWorldBossRepeatTurnDictionary = new Dictionary<int, List<WorldBossRepeatTurn>>();
	private Dictionary<E_ASSETBUNDLE, AssetBundleConfig> mAssetBundleConfigDictionary = new Dictionary<E_ASSETBUNDLE, AssetBundleConfig>();
	private Dictionary<int, DummyFriend> mDummyFriendDictionary = new Dictionary<int, DummyFriend>();
	private Dictionary<int, StrSheet_DummyFriend> mStrSheet_DummyFriendDictionary = new Dictionary<int, StrSheet_DummyFriend>();
	/// <summary>
	/// E_EFFECT_TYPE keys a list of display rows here, but only one row per effect type in the
	/// immunity table and its StrSheet_ text below.
	/// </summary>
	private Dictionary<E_EFFECT_TYPE, List<AbnormalityDisplayData>> mAbnormalityDisplayDataDictionary = new Dictionary<E_EFFECT_TYPE, List<AbnormalityDisplayData>>();
	private Dictionary<int, SkillEffectAbnormalityDisplay> mSkillEffectAbnormalityDisplayDictionary = new Dictionary<int, SkillEffectAbnormalityDisplay>();
	private Dictionary<E_EFFECT_TYPE, ImmunityData> mImmunityDataDictionary = new Dictionary<E_EFFECT_TYPE, ImmunityData>();
	private Dictionary<E_EFFECT_TYPE, StrSheet_ImmunityData> mStrSheet_ImmunityDataDictionary = new Dictionary<E_EFFECT_TYPE, StrSheet_ImmunityData>();
	/// <summary>
	/// Item sell prices are keyed by E_STARGRADE, while hero sell prices and particles on the next
	/// lines are keyed by int, so the two sell paths need different kinds of key.
	/// </summary>
	private Dictionary<E_STARGRADE, SellItemToStorePrice> mSellItemToStorePriceDictionary = new Dictionary<E_STARGRADE, SellItemToStorePrice>();
	private Dictionary<int, SellHeroToStorePrice> mSellHeroToStorePriceDictionary = new Dictionary<int, SellHeroToStorePrice>();
	private Dictionary<int, SellHeroToStoreParticle> mSellHeroToStoreParticleDictionary = new Dictionary<int, SellHeroToStoreParticle>();
	private Dictionary<int, PvPDummyPool> mPvPDummyPoolDictionary = new Dictionary<int, PvPDummyPool>();
	private Dictionary<int, StrSheet_PvPDummyPool> mStrSheet_PvPDummyPoolDictionary = new Dictionary<int, StrSheet_PvPDummyPool>();
	private Dictionary<int, UltimateItemPool> mUltimateItemPoolDictionary = new Dictionary<int, UltimateItemPool>();
	private Dictionary<int, StrSheet_UltimateItemPool> mStrSheet_UltimateItemPoolDictionary = new Dictionary<int, StrSheet_UltimateItemPool>();
	private Dictionary<string, StrSheet_LabelDisplay> mStrSheet_LabelDisplayDictionary = new Dictionary<string, StrSheet_LabelDisplay>();
	private Dictionary<int, FirstMessage> mFirstMessageDictionary = new Dictionary<int, FirstMessage>();
	private Dictionary<int, RankUpReward> mRankUpRewardDictionary = new Dictionary<int, RankUpReward>();
	/// <summary>
	/// Sprite lookups are by enum: reward sprites by E_REWARDTYPE_SPRITE and, next, payment sprites
	/// by E_PAYMENT, one row per value.
	/// </summary>
	private Dictionary<E_REWARDTYPE_SPRITE, RewardSpriteData> mRewardSpriteDataDictionary = new Dictionary<E_REWARDTYPE_SPRITE, RewardSpriteData>();
	private Dictionary<E_PAYMENT, PaymentSpriteData> mPaymentSpriteDataDictionary = new Dictionary<E_PAYMENT, PaymentSpriteData>();
	private Dictionary<int, FirstClearDungeon> mFirstClearDungeonDictionary = new Dictionary<int, FirstClearDungeon>();
	private Dictionary<E_IMAGEGUIDE_TYPE, ImageGuideData> mImageGuideDataDictionary = new Dictionary<E_IMAGEGUIDE_TYPE, ImageGuideData>();
	/// <summary>
	/// World map difficulty and its text share the E_WORLDMAP_DIFFICULTY key type.
	/// </summary>
	private Dictionary<E_WORLDMAP_DIFFICULTY, WorldMapDifficulty> mWorldMapDifficultyDictionary = new Dictionary<E_WORLDMAP_DIFFICULTY, WorldMapDifficulty>();
	private Dictionary<E_WORLDMAP_DIFFICULTY, StrSheet_WorldMapDifficulty> mStrSheet_WorldMapDifficultyDictionary = new Dictionary<E_WORLDMAP_DIFFICULTY, StrSheet_WorldMapDifficulty>();
	/// <summary>
	/// VIP point levels are single rows per int key and benefits are lists per int key. Benefit
	/// text, however, is keyed by E_VIP_BENEFIT, so finding a benefit's text needs that enum value
	/// rather than the int key.
	/// </summary>
	private Dictionary<int, UserVipPointLevel> mUserVipPointLevelDictionary = new Dictionary<int, UserVipPointLevel>();
	private Dictionary<int, List<UserVipBenefit>> mUserVipBenefitDictionary = new Dictionary<int, List<UserVipBenefit>>();
	private Dictionary<E_VIP_BENEFIT, StrSheet_UserVipBenefit> mStrSheet_UserVipBenefitDictionary = new Dictionary<E_VIP_BENEFIT, StrSheet_UserVipBenefit>();
	private Dictionary<int, HeroExpPointPotion> mHeroExpPointPotionDictionary = new Dictionary<int, HeroExpPointPotion>();
	private Dictionary<int, StackItemData> mStackItemDataDictionary = new Dictionary<int, StackItemData>();
	private Dictionary<int, StrSheet_StackItemData> mStrSheet_StackItemDataDictionary = new Dictionary<int, StrSheet_StackItemData>();
	/// <summary>
	/// Grouped by E_DAYOFWEEK, so one day can hold several WorldBossEvent rows, kept in the order
	/// they were appended.
	/// </summary>
	private Dictionary<E_DAYOFWEEK, List<WorldBossEvent>> mWorldBossEventDictionary = new Dictionary<E_DAYOFWEEK, List<WorldBossEvent>>();

	/// <summary>
	/// Unlike the tables above, system configuration is a single object rather than a keyed
	/// dictionary. It is created with its parameterless constructor, so the field is non-null from
	/// construction.
	/// </summary>
	private _Tree_SystemConfig mSystemConfig = new _Tree_SystemConfig();
	/// <summary>
	/// A separate object from mSystemConfig, likewise constructed up front, so its values are read
	/// through this field and not through mSystemConfig.
	/// </summary>
	private _Tree_SystemConfigServerOnly mSystemConfigServerOnly = new _Tree_SystemConfigServerOnly();

	
}
