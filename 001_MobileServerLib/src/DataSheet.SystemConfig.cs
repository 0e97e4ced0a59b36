/*
 * Loads two XML configuration trees into the DataSheet and empties its parsed lookup tables.
 * ParseSystemConfig and ParseSystemConfigServerOnly each first check the root element's name. Each
 * then hands every named child element, one at a time and in a fixed order, to a matching parse
 * method on its own holder object. Read-only properties expose those holders afterwards.
 * ClearParsedDataSheet empties the many dictionaries but leaves both configuration holders
 * untouched, so configuration survives a clear. Parse errors are logged and swallowed rather than
 * thrown to the caller.
 */
using System;
using System.Xml;


public partial class DataSheet : SingletonFactory<DataSheet>
{
	/// <summary>
	/// Fills mSystemConfig from a SystemConfig element. Each child is looked up with the XmlNode
	/// string indexer, which yields the first direct child element with that exact name, or null
	/// when there is none. So an absent section passes null to its parse method, and a duplicated
	/// section is read only from its first occurrence. The order of children in the XML does not
	/// matter; only the call order below decides the processing order.
	/// </summary>
	public void ParseSystemConfig(XmlNode node)
	{
		// The name check is an exact, case-sensitive string compare. A null node, a root spelled
		// systemConfig, or a prefixed name is ignored silently, and the method returns without
		// touching any configuration or logging anything.
		if (node == null || node.Name != "SystemConfig")
			return;

		// One try block wraps every call, so the first exception stops all later sections. For
		// example, if the BattleTestLog call throws, the sections from BattlePartyConfig onward
		// keep whatever they held before, while the earlier ones already hold the new data. The
		// caller is not told; the error only reaches ExceptionLog.
		try
		{
			// Each call passes only its own child element, so a parse method sees nothing outside
			// its section. Adding a new section means adding a call here with the exact element
			// name.
			mSystemConfig.ParseListenGameClient(node["ListenGameClient"]);
			mSystemConfig.ParseListenFrontServer(node["ListenFrontServer"]);
			mSystemConfig.ParseBattleConfigSkill(node["BattleConfigSkill"]);
			mSystemConfig.ParseBattleConfigCritical(node["BattleConfigCritical"]);
			mSystemConfig.ParseBattleConfigEvade(node["BattleConfigEvade"]);
			mSystemConfig.ParseBattleConfigCounter(node["BattleConfigCounter"]);
			mSystemConfig.ParseAttackDefenceFormula(node["AttackDefenceFormula"]);
			mSystemConfig.ParseBattleTestLog(node["BattleTestLog"]);
			mSystemConfig.ParseBattlePartyConfig(node["BattlePartyConfig"]);
			mSystemConfig.ParseTurnRule(node["TurnRule"]);
			mSystemConfig.ParseFirstCreatedHeroProperty(node["FirstCreatedHeroProperty"]);
			mSystemConfig.ParseExpLevelUpEnchantMerge(node["ExpLevelUpEnchantMerge"]);
			mSystemConfig.ParseMergeHero(node["MergeHero"]);
			mSystemConfig.ParseUltimateSkillParam(node["UltimateSkillParam"]);
			mSystemConfig.ParseBattleFriendHelper(node["BattleFriendHelper"]);
			mSystemConfig.ParseBuffDebuffLimit(node["BuffDebuffLimit"]);
			mSystemConfig.ParseChatting(node["Chatting"]);
			mSystemConfig.ParseFellowShip(node["FellowShip"]);
			mSystemConfig.ParseMapReward(node["MapReward"]);
			mSystemConfig.ParseWorldBoss(node["WorldBoss"]);
			mSystemConfig.ParseWorldBossGemReward(node["WorldBossGemReward"]);
			mSystemConfig.ParseFriend(node["Friend"]);
			mSystemConfig.ParseFriendLeaderHero(node["FriendLeaderHero"]);
			mSystemConfig.ParseStamina(node["Stamina"]);
			mSystemConfig.ParseMessage(node["Message"]);
			mSystemConfig.ParseStackableItem(node["StackableItem"]);
			mSystemConfig.ParsePickFrontRow(node["PickFrontRow"]);
			mSystemConfig.ParseIOSConfig(node["IOSConfig"]);
			mSystemConfig.ParseAssetBundleConfig(node["AssetBundleConfig"]);
			mSystemConfig.ParseBattleBeginConfig(node["BattleBeginConfig"]);
			mSystemConfig.ParseManagerCheckTimer(node["ManagerCheckTimer"]);
			mSystemConfig.ParseSceneChanger(node["SceneChanger"]);
			mSystemConfig.ParseSecondWaveHeroMove(node["SecondWaveHeroMove"]);
			mSystemConfig.ParseShowBattleProgress(node["ShowBattleProgress"]);
			mSystemConfig.ParseHeroMove(node["HeroMove"]);
			mSystemConfig.ParseAffirmativeAction(node["AffirmativeAction"]);
			mSystemConfig.ParseConfigBattleBegin(node["ConfigBattleBegin"]);
			mSystemConfig.ParseTutorialEnd(node["TutorialEnd"]);
			mSystemConfig.ParseUserAnnounce(node["UserAnnounce"]);
			mSystemConfig.ParseAchieveHeroMaxLevel(node["AchieveHeroMaxLevel"]);
			mSystemConfig.ParseAchievementPeriod(node["AchievementPeriod"]);
			mSystemConfig.ParseUltimateItem(node["UltimateItem"]);
			mSystemConfig.ParseWebNoticeUrl(node["WebNoticeUrl"]);
			mSystemConfig.ParseAttendanceEvent(node["AttendanceEvent"]);
			mSystemConfig.ParseWorldMap(node["WorldMap"]);
			mSystemConfig.ParseTower(node["Tower"]);
			mSystemConfig.ParseMyDeck(node["MyDeck"]);
			mSystemConfig.ParseCustomSetting(node["CustomSetting"]);
			mSystemConfig.ParseTicket(node["Ticket"]);
			mSystemConfig.ParsePlayerLimit(node["PlayerLimit"]);
			mSystemConfig.ParseMiTalk(node["MiTalk"]);
			mSystemConfig.ParseEvent(node["Event"]);
			mSystemConfig.ParseCustomerService(node["CustomerService"]);
			mSystemConfig.ParseGuideButton(node["GuideButton"]);
			mSystemConfig.ParsePvP(node["PvP"]);
			mSystemConfig.ParsePvPPool(node["PvPPool"]);
			mSystemConfig.ParsePvPPoint(node["PvPPoint"]);
			mSystemConfig.ParsePvPConfig(node["PvPConfig"]);
			mSystemConfig.ParsePvPGrade(node["PvPGrade"]);
			mSystemConfig.ParsePvPGemReward(node["PvPGemReward"]);
			// The element name is matched literally, leading underscore included, so the XML must
			// spell it _360 for this section to be found.
			mSystemConfig.Parse_360(node["_360"]);
			mSystemConfig.ParseUC(node["UC"]);
			mSystemConfig.ParseMaxAmount(node["MaxAmount"]);
			mSystemConfig.ParseItemEnchantConfig(node["ItemEnchantConfig"]);
			mSystemConfig.ParseXiaomi(node["Xiaomi"]);
			mSystemConfig.ParseNineOne(node["NineOne"]);
			mSystemConfig.ParsePP(node["PP"]);
			mSystemConfig.ParseTongBuTui(node["TongBuTui"]);
			mSystemConfig.ParseITools(node["ITools"]);
			mSystemConfig.ParseKuaiYong(node["KuaiYong"]);
			mSystemConfig.ParseEvolveNeedParticle(node["EvolveNeedParticle"]);
			mSystemConfig.ParseEvolveStartHeroLevel(node["EvolveStartHeroLevel"]);
			mSystemConfig.ParseEvolveAddDeckConfig(node["EvolveAddDeckConfig"]);
			mSystemConfig.ParseEvolveDirectConfig(node["EvolveDirectConfig"]);
			mSystemConfig.ParseFirstCache(node["FirstCache"]);
			mSystemConfig.ParseRaid(node["Raid"]);
			mSystemConfig.ParseCancelGoodBad(node["CancelGoodBad"]);
			mSystemConfig.ParseHealIgnoreGoodBad(node["HealIgnoreGoodBad"]);
			mSystemConfig.ParseShopLeftCountConfig(node["ShopLeftCountConfig"]);
			mSystemConfig.ParseDailyClearMapCountConfig(node["DailyClearMapCountConfig"]);
			mSystemConfig.ParseNickName(node["NickName"]);
			mSystemConfig.ParseShopPayMoney(node["ShopPayMoney"]);
			mSystemConfig.ParseShopRenewalConfig(node["ShopRenewalConfig"]);
			mSystemConfig.ParseShopSubscription(node["ShopSubscription"]);
			mSystemConfig.ParseVipConfig(node["VipConfig"]);
			mSystemConfig.ParseDailyQuestConfig(node["DailyQuestConfig"]);
			mSystemConfig.ParseSpecialShopProduct(node["SpecialShopProduct"]);
			mSystemConfig.ParseSpecialStackItem(node["SpecialStackItem"]);			
			mSystemConfig.ParseUserInviteKeyFriend(node["UserInviteKeyFriend"]);		
			// This is the last section read; an exception in any earlier call means it is never
			// reached.
			mSystemConfig.ParseNewPackageDownLoadURL(node["NewPackageDownLoadURL"]);		
		}
		catch (Exception err) { ExceptionLog.Log(err); }
	}

	/// <summary>
	/// Exposes the holder that ParseSystemConfig fills. There is no setter, so callers read the
	/// same field that later parses update, and ClearParsedDataSheet does not reset it.
	/// </summary>
	public DataSheet._Tree_SystemConfig SystemConfig { get { return mSystemConfig; } }
	
	/// <summary>
	/// Follows the same pattern as ParseSystemConfig, but for the SystemConfigServerOnly root, and
	/// writes into the separate mSystemConfigServerOnly holder. Sections with the same element name
	/// under both roots, such as ListenGameClient, ListenFrontServer or Friend, feed two distinct
	/// objects. So a value set under one root is not seen through the other property.
	/// </summary>
	public void ParseSystemConfigServerOnly(XmlNode node)
	{
		// A null node or any other root name returns silently, leaving the server-only settings as
		// they were.
		if (node == null || node.Name != "SystemConfigServerOnly")
			return;
		
		// As in ParseSystemConfig, the first exception skips all remaining server-only sections
		// and is only logged.
		try
		{
			mSystemConfigServerOnly.ParseListenGameClient(node["ListenGameClient"]);
			mSystemConfigServerOnly.ParseListenPlatformServer(node["ListenPlatformServer"]);
			mSystemConfigServerOnly.ParseListenFrontServer(node["ListenFrontServer"]);
			mSystemConfigServerOnly.ParsePushMessage(node["PushMessage"]);
			mSystemConfigServerOnly.ParsePushMessageAndroid(node["PushMessageAndroid"]);
			mSystemConfigServerOnly.ParsePushMessageIOS(node["PushMessageIOS"]);
			mSystemConfigServerOnly.ParseWandou(node["Wandou"]);
			mSystemConfigServerOnly.ParseXiaomi(node["Xiaomi"]);
			mSystemConfigServerOnly.ParseMiTalk(node["MiTalk"]);
			mSystemConfigServerOnly.Parse_360(node["_360"]);
			mSystemConfigServerOnly.ParseBaidu(node["Baidu"]);
			mSystemConfigServerOnly.ParseNineOne(node["NineOne"]);
			mSystemConfigServerOnly.ParseQQ(node["QQ"]);
			mSystemConfigServerOnly.ParseUC(node["UC"]);
			mSystemConfigServerOnly.ParsePP(node["PP"]);
			mSystemConfigServerOnly.ParseTongBuTui(node["TongBuTui"]);
			mSystemConfigServerOnly.ParseITools(node["ITools"]);
			mSystemConfigServerOnly.ParseKuaiYong(node["KuaiYong"]);
			mSystemConfigServerOnly.ParseAdminCommand(node["AdminCommand"]);
			mSystemConfigServerOnly.ParseFriend(node["Friend"]);			
			mSystemConfigServerOnly.ParseWebAdminRole(node["WebAdminRole"]);				
			// This is the last server-only section. It shares its element name with the final
			// SystemConfig section, but it is read into the server-only holder.
			mSystemConfigServerOnly.ParseNewPackageDownLoadURL(node["NewPackageDownLoadURL"]);				
		}
		catch (Exception err) { ExceptionLog.Log(err); }
	}
	
	/// <summary>
	/// Gives read-only access to the holder filled by ParseSystemConfigServerOnly, which
	/// ClearParsedDataSheet also leaves in place.
	/// </summary>
	public DataSheet._Tree_SystemConfigServerOnly SystemConfigServerOnly { get { return mSystemConfigServerOnly; } }
	
	// --------------------------------------------------------------------
	// Remove all dictionaries
	// --------------------------------------------------------------------
	public void ClearParsedDataSheet()
	{
		// Calls Clear on each lookup table in turn, with no try block, so an exception from any
		// call leaves the tables after it still populated. Neither configuration holder is touched
		// here. A clear followed by reloading the sheets therefore keeps SystemConfig and
		// SystemConfigServerOnly exactly as last parsed.
		mAbnormalityDisplayDataDictionary.Clear();
		mAchievementDictionary.Clear();
		mAnimationHitDictionary.Clear();
		mAreaDictionary.Clear();
		mAssetBundleConfigDictionary.Clear();
		mAttendanceEventDictionary.Clear();
		mBattleEnemyTypeClientArtDataDictionary.Clear();
		mBgmDataDictionary.Clear();
		mCharacterBookDictionary.Clear();
		mCharacterVoiceDictionary.Clear();
		mCharacterWeaponSyncDictionary.Clear();
		mDropBoxDictionary.Clear();
		mDropBoxHeroHolderDictionary.Clear();
		mDropBoxItemHolderDictionary.Clear();
		mDummyFriendDictionary.Clear();
		mEnchantHeroCostGameMoneyDictionary.Clear();
		mEnchantHeroSuccessFailDictionary.Clear();
		mEnchantItemCostGameMoneyDictionary.Clear();
		mEnchantItemSuccessFailDictionary.Clear();
		mEquipDungeonDataDictionary.Clear();
		mEquipDungeonEnemyDictionary.Clear();
		mEvolveDataDictionary.Clear();
		mFellowShipDictionary.Clear();
		mFirstClearDungeonDictionary.Clear();
		mFirstMessageDictionary.Clear();
		mFirstOpenUIEventDataDictionary.Clear();
		mItemEquipSlotDataDictionary.Clear();
		mGoldDungeonDictionary.Clear();
		mGoldDungeonEnemyDictionary.Clear();
		mHeroAnimEffectDictionary.Clear();
		mHeroClassPickRowDictionary.Clear();
		mHeroDataDictionary.Clear();
		mHeroEnchantStatDictionary.Clear();
		mHeroExpLevelDictionary.Clear();
		mHeroExpPointPotionDictionary.Clear();
		mHeroLevelEnachntConfigDataDictionary.Clear();
		mHeroPieceDungeonDictionary.Clear();
		mHeroPieceDungeonEnemyDictionary.Clear();
		mHeroPositionDataDictionary.Clear();
		mHeroScale_HeroDataDictionary.Clear();
		mHeroSortingExceptionDataDictionary.Clear();
		mImageGuideDataDictionary.Clear();
		mImageTextViewerDictionary.Clear();
		mImageTextViewerScriptDictionary.Clear();
		mImmunityDataDictionary.Clear();
		mIndunDifficultyDictionary.Clear();
		mInstanceDungeonDictionary.Clear();
		mItemDataDictionary.Clear();
		mItemExclusiveStatDictionary.Clear();
		mItemStatDictionary.Clear();
		mLeaderBuffDictionary.Clear();
		mLoadingTextureDictionary.Clear();
		mMakingEquipItemDataDictionary.Clear();
		mMakingHeroDataDictionary.Clear();
		mMapDataDictionary.Clear();
		mMapEnemyDictionary.Clear();
		mNpcLookAndSoundDictionary.Clear();
		mPaymentSpriteDataDictionary.Clear();
		mPlayDemoUserPartyDictionary.Clear();
		mPlayGuideActionScriptDataDictionary.Clear();
		mPlayGuideDataDictionary.Clear();
		mPlayGuideEnemyDictionary.Clear();
		mPlayGuideEventDataDictionary.Clear();
		mPvPDummyPoolDictionary.Clear();
		mRankUpRewardDictionary.Clear();
		mRenewalShopDataDictionary.Clear();
		mRewardSpriteDataDictionary.Clear();
		mSellHeroToStoreParticleDictionary.Clear();
		mSellHeroToStorePriceDictionary.Clear();
		mSellItemToStorePriceDictionary.Clear();
		mShopDictionary.Clear();
		mShopGreetingDictionary.Clear();
		mShopIncPriceDictionary.Clear();
		mShopSubscriptionDictionary.Clear();
		mSkillCameraActionDataDictionary.Clear();
		mSkillDataDictionary.Clear();
		mSkillEffectDictionary.Clear();
		mSkillEffectAbnormalityDisplayDictionary.Clear();
		mSkillSoundDataDictionary.Clear();
		mSoftGuideDataDictionary.Clear();
		mStackItemDataDictionary.Clear();
		mStarCollectingDirectDictionary.Clear();
		// The text-sheet tables with the StrSheet_ prefix are cleared in this same pass, so
		// afterwards both data and text lookups are empty.
		mStrSheet_AchievementDictionary.Clear();
		mStrSheet_AreaDictionary.Clear();
		mStrSheet_AttendanceEventDictionary.Clear();
		mStrSheet_CharacterBookDictionary.Clear();
		mStrSheet_CongratulationDictionary.Clear();
		mStrSheet_DisplayStringDictionary.Clear();
		mStrSheet_DummyFriendDictionary.Clear();
		mStrSheet_EquipDungeonDataDictionary.Clear();
		mStrSheet_FellowShipDictionary.Clear();
		mStrSheet_GoldDungeonDictionary.Clear();
		mStrSheet_HeroDataDictionary.Clear();
		mStrSheet_HeroPieceDungeonDictionary.Clear();
		mStrSheet_ImageTextViewerScriptDictionary.Clear();
		mStrSheet_ImmunityDataDictionary.Clear();
		mStrSheet_IndunDifficultyDictionary.Clear();
		mStrSheet_InstanceDungeonDictionary.Clear();
		mStrSheet_ItemBuffDebuffDictionary.Clear();
		mStrSheet_ItemDataDictionary.Clear();
		mStrSheet_LabelDisplayDictionary.Clear();
		mStrSheet_LeaderBuffDictionary.Clear();
		mStrSheet_LoadingTipStringDictionary.Clear();
		mStrSheet_MakingEquipItemDataDictionary.Clear();
		mStrSheet_PlayGuideActionScriptDataDictionary.Clear();
		mStrSheet_PvPDummyPoolDictionary.Clear();
		mStrSheet_ShopDictionary.Clear();
		mStrSheet_ShopGreetingDictionary.Clear();
		mStrSheet_SkillDataDictionary.Clear();
		mStrSheet_SkillEffectDictionary.Clear();
		mStrSheet_StackItemDataDictionary.Clear();
		mStrSheet_StartupLoadingStringDictionary.Clear();
		mStrSheet_TowerDataDictionary.Clear();
		mStrSheet_UltimateItemPoolDictionary.Clear();
		mStrSheet_UserVipBenefitDictionary.Clear();
		mStrSheet_WorldMapDifficultyDictionary.Clear();
		mSystemSoundDataDictionary.Clear();
		mTestAnnounceDictionary.Clear();
		mTowerDataDictionary.Clear();
		mTowerEnemyDictionary.Clear();
		mTutorialIndicateIdDictionary.Clear();
		mUltimateItemPoolDictionary.Clear();
		mUnicodeCharacterSetDictionary.Clear();
		mUserExpRankDictionary.Clear();
		mUserVipBenefitDictionary.Clear();
		mUserVipPointLevelDictionary.Clear();
		mWeaponeSoundDataDictionary.Clear();
		mWhenOpenLobbyUIDataDictionary.Clear();
		mWorldBossDataDictionary.Clear();
		mWorldBossEventDictionary.Clear();
		mWorldBossFixedTurnDictionary.Clear();
		mWorldBossParticipationRewardDictionary.Clear();
		mWorldBossRepeatTurnDictionary.Clear();
		// This is the last table cleared. A newly added dictionary needs its own Clear line here,
		// or its entries will survive a reset.
		mWorldMapDifficultyDictionary.Clear();
	}
}
