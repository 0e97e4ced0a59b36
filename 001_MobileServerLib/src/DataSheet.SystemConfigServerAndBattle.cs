/*
 * Fills the server-listening and battle-tuning sections of the SystemConfig tree from XML nodes.
 * Each section is a private `_Tree_` object created up front. Its Parse method checks the node's
 * name, reads named attributes through GetNodeFieldValue, converts them with ToInt32, ToBool or
 * ToFloat, and writes them onto that object. A matching read-only property hands out that same
 * object. The objects are never replaced, so a reference taken through a property before parsing
 * sees values written later. The Parse methods shown share no state and can run in any order, and
 * errors inside each are logged through ExceptionLog and not rethrown.
 */
using System;
using System.Xml;

using Random = UnityEngine.Random;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	public partial class _Tree_SystemConfig
	{
					/// <summary>
					/// Every section object is built here, so each property getter returns a
					/// non-null object even if its Parse method never runs or returns early. In
					/// that case the object keeps whatever its own constructor gives it.
					/// </summary>
					private _Tree_ListenGameClient mListenGameClient = new _Tree_ListenGameClient();
					private _Tree_ListenFrontServer mListenFrontServer = new _Tree_ListenFrontServer();
					private _Tree_BattleConfigSkill mBattleConfigSkill = new _Tree_BattleConfigSkill();
					private _Tree_BattleConfigCritical mBattleConfigCritical = new _Tree_BattleConfigCritical();
					private _Tree_BattleConfigEvade mBattleConfigEvade = new _Tree_BattleConfigEvade();
					private _Tree_BattleConfigCounter mBattleConfigCounter = new _Tree_BattleConfigCounter();
					private _Tree_AttackDefenceFormula mAttackDefenceFormula = new _Tree_AttackDefenceFormula();
					private _Tree_BattleTestLog mBattleTestLog = new _Tree_BattleTestLog();
					private _Tree_BattlePartyConfig mBattlePartyConfig = new _Tree_BattlePartyConfig();
					private _Tree_TurnRule mTurnRule = new _Tree_TurnRule();
					private _Tree_FirstCreatedHeroProperty mFirstCreatedHeroProperty = new _Tree_FirstCreatedHeroProperty();
					private _Tree_ExpLevelUpEnchantMerge mExpLevelUpEnchantMerge = new _Tree_ExpLevelUpEnchantMerge();
					private _Tree_MergeHero mMergeHero = new _Tree_MergeHero();
					private _Tree_UltimateSkillParam mUltimateSkillParam = new _Tree_UltimateSkillParam();
					private _Tree_BattleFriendHelper mBattleFriendHelper = new _Tree_BattleFriendHelper();
					private _Tree_BuffDebuffLimit mBuffDebuffLimit = new _Tree_BuffDebuffLimit();
					private _Tree_Chatting mChatting = new _Tree_Chatting();
					private _Tree_FellowShip mFellowShip = new _Tree_FellowShip();
					private _Tree_MapReward mMapReward = new _Tree_MapReward();
					private _Tree_WorldBoss mWorldBoss = new _Tree_WorldBoss();
					private _Tree_WorldBossGemReward mWorldBossGemReward = new _Tree_WorldBossGemReward();
					private _Tree_Friend mFriend = new _Tree_Friend();
					private _Tree_FriendLeaderHero mFriendLeaderHero = new _Tree_FriendLeaderHero();
					private _Tree_Stamina mStamina = new _Tree_Stamina();
					private _Tree_Message mMessage = new _Tree_Message();
					private _Tree_StackableItem mStackableItem = new _Tree_StackableItem();
					private _Tree_PickFrontRow mPickFrontRow = new _Tree_PickFrontRow();
					private _Tree_IOSConfig mIOSConfig = new _Tree_IOSConfig();
					private _Tree_AssetBundleConfig mAssetBundleConfig = new _Tree_AssetBundleConfig();
					private _Tree_BattleBeginConfig mBattleBeginConfig = new _Tree_BattleBeginConfig();
					private _Tree_ManagerCheckTimer mManagerCheckTimer = new _Tree_ManagerCheckTimer();
					private _Tree_SceneChanger mSceneChanger = new _Tree_SceneChanger();
					private _Tree_SecondWaveHeroMove mSecondWaveHeroMove = new _Tree_SecondWaveHeroMove();
					private _Tree_ShowBattleProgress mShowBattleProgress = new _Tree_ShowBattleProgress();
					private _Tree_HeroMove mHeroMove = new _Tree_HeroMove();
					private _Tree_AffirmativeAction mAffirmativeAction = new _Tree_AffirmativeAction();
					private _Tree_ConfigBattleBegin mConfigBattleBegin = new _Tree_ConfigBattleBegin();
					private _Tree_TutorialEnd mTutorialEnd = new _Tree_TutorialEnd();
					private _Tree_UserAnnounce mUserAnnounce = new _Tree_UserAnnounce();
					private _Tree_AchieveHeroMaxLevel mAchieveHeroMaxLevel = new _Tree_AchieveHeroMaxLevel();
					private _Tree_AchievementPeriod mAchievementPeriod = new _Tree_AchievementPeriod();
					private _Tree_UltimateItem mUltimateItem = new _Tree_UltimateItem();
					private _Tree_WebNoticeUrl mWebNoticeUrl = new _Tree_WebNoticeUrl();
					private _Tree_AttendanceEvent mAttendanceEvent = new _Tree_AttendanceEvent();
					private _Tree_WorldMap mWorldMap = new _Tree_WorldMap();
					private _Tree_Tower mTower = new _Tree_Tower();
					private _Tree_MyDeck mMyDeck = new _Tree_MyDeck();
					private _Tree_CustomSetting mCustomSetting = new _Tree_CustomSetting();
					private _Tree_Ticket mTicket = new _Tree_Ticket();
					private _Tree_PlayerLimit mPlayerLimit = new _Tree_PlayerLimit();
					private _Tree_MiTalk mMiTalk = new _Tree_MiTalk();
					private _Tree_Event mEvent = new _Tree_Event();
					private _Tree_CustomerService mCustomerService = new _Tree_CustomerService();
					private _Tree_GuideButton mGuideButton = new _Tree_GuideButton();
					private _Tree_PvP mPvP = new _Tree_PvP();
					private _Tree_PvPPool mPvPPool = new _Tree_PvPPool();
					private _Tree_PvPPoint mPvPPoint = new _Tree_PvPPoint();
					private _Tree_PvPConfig mPvPConfig = new _Tree_PvPConfig();
					private _Tree_PvPGrade mPvPGrade = new _Tree_PvPGrade();
					private _Tree_PvPGemReward mPvPGemReward = new _Tree_PvPGemReward();
					private _Tree__360 m_360 = new _Tree__360();
					private _Tree_UC mUC = new _Tree_UC();
					private _Tree_MaxAmount mMaxAmount = new _Tree_MaxAmount();
					private _Tree_ItemEnchantConfig mItemEnchantConfig = new _Tree_ItemEnchantConfig();
					private _Tree_Xiaomi mXiaomi = new _Tree_Xiaomi();
					private _Tree_NineOne mNineOne = new _Tree_NineOne();
					private _Tree_PP mPP = new _Tree_PP();
					private _Tree_TongBuTui mTongBuTui = new _Tree_TongBuTui();
					private _Tree_ITools mITools = new _Tree_ITools();
					private _Tree_KuaiYong mKuaiYong = new _Tree_KuaiYong();
					private _Tree_EvolveNeedParticle mEvolveNeedParticle = new _Tree_EvolveNeedParticle();
					private _Tree_EvolveStartHeroLevel mEvolveStartHeroLevel = new _Tree_EvolveStartHeroLevel();
					private _Tree_EvolveAddDeckConfig mEvolveAddDeckConfig = new _Tree_EvolveAddDeckConfig();
					private _Tree_EvolveDirectConfig mEvolveDirectConfig = new _Tree_EvolveDirectConfig();
					private _Tree_FirstCache mFirstCache = new _Tree_FirstCache();
					private _Tree_Raid mRaid = new _Tree_Raid();
					private _Tree_CancelGoodBad mCancelGoodBad = new _Tree_CancelGoodBad();
					private _Tree_HealIgnoreGoodBad mHealIgnoreGoodBad = new _Tree_HealIgnoreGoodBad();
					private _Tree_ShopLeftCountConfig mShopLeftCountConfig = new _Tree_ShopLeftCountConfig();
					private _Tree_DailyClearMapCountConfig mDailyClearMapCountConfig = new _Tree_DailyClearMapCountConfig();
					private _Tree_NickName mNickName = new _Tree_NickName();
					private _Tree_ShopPayMoney mShopPayMoney = new _Tree_ShopPayMoney();
					private _Tree_ShopRenewalConfig mShopRenewalConfig = new _Tree_ShopRenewalConfig();
					private _Tree_ShopSubscription mShopSubscription = new _Tree_ShopSubscription();
					private _Tree_VipConfig mVipConfig = new _Tree_VipConfig();
					private _Tree_DailyQuestConfig mDailyQuestConfig = new _Tree_DailyQuestConfig();
					private _Tree_SpecialShopProduct mSpecialShopProduct = new _Tree_SpecialShopProduct();
					private _Tree_SpecialStackItem mSpecialStackItem = new _Tree_SpecialStackItem();
					private _Tree_UserInviteKeyFriend mUserInviteKeyFriend = new _Tree_UserInviteKeyFriend();
					private _Tree_NewPackageDownLoadURL mNewPackageDownLoadURL = new _Tree_NewPackageDownLoadURL();

					/// <summary>
					/// Reads the game-client listening section. The port string goes through
					/// ToInt32 with 8091 as its argument, while the three connection addresses are
					/// stored as read, with string.Empty passed as the lookup default.
					/// </summary>
					public void ParseListenGameClient(XmlNode node)
					{
						// The guard lets callers hand in any node. A null node, or one with
						// another name, is ignored without logging and leaves the section
						// untouched.
						if(null == node || node.Name != "ListenGameClient") return;
						// An exception from any read is caught and logged, and the method then
						// returns normally. Fields assigned before the failing line keep their new
						// values and later ones keep their old values. For example, if the port
						// conversion threw, none of the three addresses would be read.
						try {
						{
								mListenGameClient.ListenGameClientPort = GetNodeFieldValue(node, "listenGameClientPort", string.Empty).ToInt32(8091);
								mListenGameClient.ConnectServerAddrEditor = GetNodeFieldValue(node, "connectServerAddrEditor", string.Empty);
								mListenGameClient.ConnectServerAddrInternet = GetNodeFieldValue(node, "connectServerAddrInternet", string.Empty);
								mListenGameClient.ConnectServerAddrInternetLive = GetNodeFieldValue(node, "connectServerAddrInternetLive", string.Empty);
						}
						} catch(Exception e) { ExceptionLog.Log(e); };
					}
					/// <summary>
					/// Returns the very object the parse method fills rather than a fresh one, so
					/// every holder sees every later parse.
					/// </summary>
					public _Tree_ListenGameClient ListenGameClient {
						get { return mListenGameClient; }
					}
					/// <summary>
					/// Reads the front-server section: the phone-listening port through ToInt32
					/// with 8095 as argument, plus the connection target.
					/// </summary>
					public void ParseListenFrontServer(XmlNode node)
					{
						if(null == node || node.Name != "ListenFrontServer") return;
						try {
						{
								mListenFrontServer.ListenForPhonePort = GetNodeFieldValue(node, "listenForPhonePort", string.Empty).ToInt32(8095);
								// This field passes a literal value instead of string.Empty as the
								// lookup default and does no conversion, so whatever string
								// GetNodeFieldValue returns is stored directly.
								mListenFrontServer.ConnectToFrontServerIP = GetNodeFieldValue(node, "connectToFrontServerIP", "127.0.0.1");
						}
						} catch(Exception e) { ExceptionLog.Log(e); };
					}
					public _Tree_ListenFrontServer ListenFrontServer {
						get { return mListenFrontServer; }
					}
					/// <summary>
					/// Reads the skill-casting switches for battle. Booleans go through ToBool and
					/// counts through ToInt32, each with its own literal argument, such as true for
					/// autoCastSkill and 3 for maxSerialCastCount.
					/// </summary>
					public void ParseBattleConfigSkill(XmlNode node)
					{
						if(null == node || node.Name != "BattleConfigSkill") return;
						try {
						{
								mBattleConfigSkill.AutoCastSkill = GetNodeFieldValue(node, "autoCastSkill", string.Empty).ToBool(true);
								mBattleConfigSkill.GlobalSkillCoolTimeSeconds = GetNodeFieldValue(node, "globalSkillCoolTimeSeconds", string.Empty).ToInt32(5);
								mBattleConfigSkill.CastSkillOverrideNormalTurn = GetNodeFieldValue(node, "castSkillOverrideNormalTurn", string.Empty).ToBool(true);
								mBattleConfigSkill.MaxSerialCastCount = GetNodeFieldValue(node, "maxSerialCastCount", string.Empty).ToInt32(3);
								mBattleConfigSkill.CanCastSkillDuringNormalAttack = GetNodeFieldValue(node, "canCastSkillDuringNormalAttack", string.Empty).ToBool(false);
						}
						} catch(Exception e) { ExceptionLog.Log(e); };
					}
					public _Tree_BattleConfigSkill BattleConfigSkill {
						get { return mBattleConfigSkill; }
					}
					/// <summary>
					/// Reads critical boosts, one for normal attacks and one per role. The role
					/// keys are looked up exactly as spelled here, including
					/// criticalAttackBoostFightger and criticalAttackBoostAssasin, so the XML
					/// attributes have to use the same spelling.
					/// </summary>
					public void ParseBattleConfigCritical(XmlNode node)
					{
						if(null == node || node.Name != "BattleConfigCritical") return;
						try {
						{
								mBattleConfigCritical.CriticalNormalAttackBoost = GetNodeFieldValue(node, "criticalNormalAttackBoost", string.Empty).ToInt32(200);
								mBattleConfigCritical.CriticalAttackBoostDefender = GetNodeFieldValue(node, "criticalAttackBoostDefender", string.Empty).ToInt32(130);
								mBattleConfigCritical.CriticalAttackBoostFightger = GetNodeFieldValue(node, "criticalAttackBoostFightger", string.Empty).ToInt32(150);
								mBattleConfigCritical.CriticalAttackBoostAssasin = GetNodeFieldValue(node, "criticalAttackBoostAssasin", string.Empty).ToInt32(150);
								mBattleConfigCritical.CriticalAttackBoostSupporter = GetNodeFieldValue(node, "criticalAttackBoostSupporter", string.Empty).ToInt32(130);
								mBattleConfigCritical.CriticalAttackBoostHealer = GetNodeFieldValue(node, "criticalAttackBoostHealer", string.Empty).ToInt32(150);
						}
						} catch(Exception e) { ExceptionLog.Log(e); };
					}
					public _Tree_BattleConfigCritical BattleConfigCritical {
						get { return mBattleConfigCritical; }
					}
					/// <summary>
					/// The evade section holds a single value, evadeNormalAttackBoost, read as an
					/// integer with 50 as its argument.
					/// </summary>
					public void ParseBattleConfigEvade(XmlNode node)
					{
						if(null == node || node.Name != "BattleConfigEvade") return;
						try {
						{
								mBattleConfigEvade.EvadeNormalAttackBoost = GetNodeFieldValue(node, "evadeNormalAttackBoost", string.Empty).ToInt32(50);
						}
						} catch(Exception e) { ExceptionLog.Log(e); };
					}
					public _Tree_BattleConfigEvade BattleConfigEvade {
						get { return mBattleConfigEvade; }
					}
					/// <summary>
					/// Reads the counter-attack section: a target count and a boost, both integers,
					/// and a flag that ToBool reads with false as its argument.
					/// </summary>
					public void ParseBattleConfigCounter(XmlNode node)
					{
						if(null == node || node.Name != "BattleConfigCounter") return;
						try {
						{
								mBattleConfigCounter.WideAttackCounterTargets = GetNodeFieldValue(node, "wideAttackCounterTargets", string.Empty).ToInt32(1);
								mBattleConfigCounter.CounterBoost = GetNodeFieldValue(node, "counterBoost", string.Empty).ToInt32(50);
								mBattleConfigCounter.CounterSkipCurrentRoundNormalAttack = GetNodeFieldValue(node, "counterSkipCurrentRoundNormalAttack", string.Empty).ToBool(false);
						}
						} catch(Exception e) { ExceptionLog.Log(e); };
					}
					public _Tree_BattleConfigCounter BattleConfigCounter {
						get { return mBattleConfigCounter; }
					}
					/// <summary>
					/// Mixes integer modifiers with float ratios. modAttackerLevel and modDefence
					/// use ToInt32, while constMaxDefenceRatio, modDamageRandomizer and
					/// pvP_HP_modify use ToFloat with 0.9f, 0.05f and 0.5f. The flag
					/// nextHeroIsSequential is read in the same block.
					/// </summary>
					public void ParseAttackDefenceFormula(XmlNode node)
					{
						if(null == node || node.Name != "AttackDefenceFormula") return;
						try {
						{
								mAttackDefenceFormula.ModAttackerLevel = GetNodeFieldValue(node, "modAttackerLevel", string.Empty).ToInt32(0);
								mAttackDefenceFormula.ModDefence = GetNodeFieldValue(node, "modDefence", string.Empty).ToInt32(130);
								mAttackDefenceFormula.ConstMaxDefenceRatio = GetNodeFieldValue(node, "constMaxDefenceRatio", string.Empty).ToFloat(0.9f);
								mAttackDefenceFormula.ModDamageRandomizer = GetNodeFieldValue(node, "modDamageRandomizer", string.Empty).ToFloat(0.05f);
								mAttackDefenceFormula.NextHeroIsSequential = GetNodeFieldValue(node, "nextHeroIsSequential", string.Empty).ToBool(true);
								// The attribute key starts with a lower-case p ("pvP_HP_modify")
								// while the property is PvP_HP_modify. The key is what
								// GetNodeFieldValue searches for.
								mAttackDefenceFormula.PvP_HP_modify = GetNodeFieldValue(node, "pvP_HP_modify", string.Empty).ToFloat(0.5f);
						}
						} catch(Exception e) { ExceptionLog.Log(e); };
					}
					public _Tree_AttackDefenceFormula AttackDefenceFormula {
						get { return mAttackDefenceFormula; }
					}
					/// <summary>
					/// Reads the battle test-run settings: an on/off switch, run count, party and
					/// map numbers, two file-related strings, and three log toggles, all defaulting
					/// to false.
					/// </summary>
					public void ParseBattleTestLog(XmlNode node)
					{
						if(null == node || node.Name != "BattleTestLog") return;
						try {
						{
								mBattleTestLog.OnBeginTest = GetNodeFieldValue(node, "onBeginTest", string.Empty).ToBool(false);
								mBattleTestLog.CanCastSkill = GetNodeFieldValue(node, "canCastSkill", string.Empty).ToBool(true);
								mBattleTestLog.TestRunCount = GetNodeFieldValue(node, "testRunCount", string.Empty).ToInt32(1);
								mBattleTestLog.TestBattleUserPartyDemoId = GetNodeFieldValue(node, "testBattleUserPartyDemoId", string.Empty).ToInt32(1);
								mBattleTestLog.TestBattleMap = GetNodeFieldValue(node, "testBattleMap", string.Empty).ToInt32(11);
								// These two strings are stored unconverted, with literal names
								// passed as lookup defaults rather than string.Empty.
								mBattleTestLog.AfterTestExecProgram = GetNodeFieldValue(node, "afterTestExecProgram", "notepad.exe");
								mBattleTestLog.SaveTestResultAs = GetNodeFieldValue(node, "saveTestResultAs", "battleLog.txt");
								mBattleTestLog.ShowBattleLog = GetNodeFieldValue(node, "showBattleLog", string.Empty).ToBool(false);
								mBattleTestLog.ShowTurnLog = GetNodeFieldValue(node, "showTurnLog", string.Empty).ToBool(false);
								mBattleTestLog.ShowCooltimeLog = GetNodeFieldValue(node, "showCooltimeLog", string.Empty).ToBool(false);
						}
						} catch(Exception e) { ExceptionLog.Log(e); };
					}
					public _Tree_BattleTestLog BattleTestLog {
						get { return mBattleTestLog; }
					}
					/// <summary>
					/// Reads the PvP enemy-party options: a random-selection flag, with false as
					/// its ToBool argument, and a party count, with 3 as its ToInt32 argument.
					/// </summary>
					public void ParseBattlePartyConfig(XmlNode node)
					{
						if(null == node || node.Name != "BattlePartyConfig") return;
						try {
						{
								mBattlePartyConfig.EnemyParty_RandomOnPvP = GetNodeFieldValue(node, "enemyParty_RandomOnPvP", string.Empty).ToBool(false);
								mBattlePartyConfig.EnemyParty_CountOnPvP = GetNodeFieldValue(node, "enemyParty_CountOnPvP", string.Empty).ToInt32(3);
						}
						} catch(Exception e) { ExceptionLog.Log(e); };
					}
					public _Tree_BattlePartyConfig BattlePartyConfig {
						get { return mBattlePartyConfig; }
					}
					/// <summary>
					/// Maps the turnTimer attribute to E_TurnTimerType. Unlike the other sections,
					/// an unrecognised value is reported through ExceptionLog.LogString instead of
					/// being converted.
					/// </summary>
					public void ParseTurnRule(XmlNode node)
					{
						if(null == node || node.Name != "TurnRule") return;
						try {
						{
								// ToUpper makes the match case-insensitive against the one
								// recognised name, so "tTt_Each_Individual" selects
								// TTT_EACH_INDIVIDUAL. With string.Empty as the lookup default, an
								// empty result falls through to the default branch.
								switch(GetNodeFieldValue(node, "turnTimer", string.Empty).ToUpper()) {
									case "TTT_EACH_INDIVIDUAL":
										mTurnRule.TurnTimer = DataSheet.E_TurnTimerType.TTT_EACH_INDIVIDUAL;
										break;
									// No assignment happens on this branch. TurnTimer keeps the
									// value it had before the call, whether that came from the
									// _Tree_TurnRule constructor or from an earlier parse.
									default:
									{
										#region ERROR DETECT
										// The attribute is fetched again instead of reusing the
										// switched text. The length test keeps an absent or empty
										// turnTimer silent, while something like "round" is logged
										// in its original casing, not upper-cased, followed by a
										// newline.
										if(GetNodeFieldValue(node, "turnTimer", string.Empty).Length > 0)
											ExceptionLog.LogString("TurnRule.turnTimer invalid colType: E_TurnTimerType : " + GetNodeFieldValue(node, "turnTimer", string.Empty) + Environment.NewLine);
										#endregion
										break;
									}
								}
						}
						} catch(Exception e) { ExceptionLog.Log(e); };
					}
					/// <summary>
					/// As with the other properties, this exposes the live object, so a TurnTimer
					/// left unchanged by a bad value still reads as its earlier setting.
					/// </summary>
					public _Tree_TurnRule TurnRule {
						get { return mTurnRule; }
					}
	}
}
