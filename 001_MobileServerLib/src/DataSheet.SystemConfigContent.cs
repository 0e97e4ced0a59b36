/*
 * Fills the settings objects of _Tree_SystemConfig from XML nodes, one Parse method per section,
 * and exposes each object through a read-only property. Each Parse method first checks that the
 * node's element name equals its section name and returns with nothing changed otherwise, so a
 * caller can offer a node to every method and only the matching one acts. Inside, each value is
 * fetched by key with DataSheet.GetNodeFieldValue, or with GetStringListNodeFieldValue for one
 * list, and passed through an ExtensionHelper converter together with a literal. The result is
 * then written into that section's object. Any exception goes to ExceptionLog.Log and is
 * swallowed. Each method writes only its own section field, so the methods need no call order
 * among themselves.
 */
using UnityEngine;
using System;
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	// sheet class: SystemConfig
	public partial class _Tree_SystemConfig
	{
		/// <summary>
		/// No Parse method in this class body writes mAffirmativeAction; the getter returns the
		/// field as it stands.
		/// </summary>
		public _Tree_AffirmativeAction AffirmativeAction{get{return mAffirmativeAction;}}
		/// <summary>
		/// The name test uses string inequality, which is ordinal and case-sensitive, so an element
		/// named "configBattleBegin" is ignored just like an unrelated one. The one float is built
		/// by handing ExtensionHelper.ToFloat the text found under "waitForBattleBeginDOT" together
		/// with the literal 0.5F. The methods below use the same guard, fetch, convert and assign
		/// shape.
		/// </summary>
		public void ParseConfigBattleBegin(XmlNode node)
		{
			if(node==null || node.Name != "ConfigBattleBegin")
				return;
			// Everything after the guard runs inside try, so a failed conversion, or a null
			// section object at assignment, is caught here and never reaches the caller.
			try
			{
				mConfigBattleBegin.WaitForBattleBeginDOT = ExtensionHelper.ToFloat(DataSheet.GetNodeFieldValue(node, "waitForBattleBeginDOT", string.Empty), 0.5F);
			}
			catch(Exception e)
			{
				// Logging is the only reaction; the method still returns normally, so the caller
				// cannot tell a failed parse from a successful one.
				ExceptionLog.Log(e);
			}
		}
		/// <summary>
		/// Returns the object that ParseConfigBattleBegin writes into; reading it before any parse
		/// gives whatever values it held beforehand.
		/// </summary>
		public _Tree_ConfigBattleBegin ConfigBattleBegin{get{return mConfigBattleBegin;}}
		/// <summary>
		/// The three fields are converted one after another: an int under "rewardGem" with 30, a
		/// bool under "canSkipPrologueStage" with true, and an int under "evolveHeroTemplateId"
		/// with 120. If the bool conversion throws, RewardGem already holds its new value while
		/// EvolveHeroTemplateId keeps its earlier one, because the catch ends the method.
		/// </summary>
		public void ParseTutorialEnd(XmlNode node)
		{
			if(node==null || node.Name != "TutorialEnd")
				return;
			try
			{
				mTutorialEnd.RewardGem = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "rewardGem", string.Empty), 30);
				mTutorialEnd.CanSkipPrologueStage = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canSkipPrologueStage", string.Empty), true);
				mTutorialEnd.EvolveHeroTemplateId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "evolveHeroTemplateId", string.Empty), 120);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_TutorialEnd TutorialEnd{get{return mTutorialEnd;}}
		/// <summary>
		/// The three flags are paired with false and DelayMilliseconds with 10000. Nothing in this
		/// method checks the delay's range, so a zero or negative value produced by the converter
		/// is stored as given.
		/// </summary>
		public void ParseUserAnnounce(XmlNode node)
		{
			if(node==null || node.Name != "UserAnnounce")
				return;
			try
			{
				mUserAnnounce.WinPvP = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "winPvP", string.Empty), false);
				mUserAnnounce.RankUp = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "rankUp", string.Empty), false);
				mUserAnnounce.Get4StarHero = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "get4StarHero", string.Empty), false);
				mUserAnnounce.DelayMilliseconds = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "delayMilliseconds", string.Empty), 10000);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_UserAnnounce UserAnnounce{get{return mUserAnnounce;}}
		/// <summary>
		/// A single int, EachRewardGem, paired with 5; no bound is applied here.
		/// </summary>
		public void ParseAchieveHeroMaxLevel(XmlNode node)
		{
			if(node==null || node.Name != "AchieveHeroMaxLevel")
				return;
			try
			{
				mAchieveHeroMaxLevel.EachRewardGem = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "eachRewardGem", string.Empty), 5);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_AchieveHeroMaxLevel AchieveHeroMaxLevel{get{return mAchieveHeroMaxLevel;}}
		/// <summary>
		/// Both hours are stored as plain ints paired with 5. Nothing here limits them to 0–23, so
		/// an out-of-range hour from data is kept unchanged.
		/// </summary>
		public void ParseAchievementPeriod(XmlNode node)
		{
			if(node==null || node.Name != "AchievementPeriod")
				return;
			try
			{
				mAchievementPeriod.ResetLocalHour = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "resetLocalHour", string.Empty), 5);
				mAchievementPeriod.ResetPvPLocalHour = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "resetPvPLocalHour", string.Empty), 5);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_AchievementPeriod AchievementPeriod{get{return mAchievementPeriod;}}
		/// <summary>
		/// Three independent ints paired with 100, 100 and 1000. The method does not relate them to
		/// one another, so a PriceMax below PriceRank1 is accepted as given.
		/// </summary>
		public void ParseUltimateItem(XmlNode node)
		{
			if(node==null || node.Name != "UltimateItem")
				return;
			try
			{
				mUltimateItem.PriceRank1 = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "priceRank1", string.Empty), 100);
				mUltimateItem.PriceDelta = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "priceDelta", string.Empty), 100);
				mUltimateItem.PriceMax = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "priceMax", string.Empty), 1000);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_UltimateItem UltimateItem{get{return mUltimateItem;}}
		/// <summary>
		/// ShowOnStartup goes through ToBool. NoticeUrl, WebHomeUrl and WebCsUrl get no converter:
		/// the text GetNodeFieldValue returns, with string.Empty as its third argument, is stored
		/// as is.
		/// </summary>
		public void ParseWebNoticeUrl(XmlNode node)
		{
			if(node==null || node.Name != "WebNoticeUrl")
				return;
			try
			{
				mWebNoticeUrl.ShowOnStartup = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "showOnStartup", string.Empty), false);
				mWebNoticeUrl.NoticeUrl = DataSheet.GetNodeFieldValue(node, "noticeUrl", string.Empty);
				// This is the only list-valued read in this class body, and unlike the other
				// fetches it takes no third argument.
				mWebNoticeUrl.EventNoticeUrl = DataSheet.GetStringListNodeFieldValue(node, "eventNoticeUrl");
				mWebNoticeUrl.WebHomeUrl = DataSheet.GetNodeFieldValue(node, "webHomeUrl", string.Empty);
				mWebNoticeUrl.WebCsUrl = DataSheet.GetNodeFieldValue(node, "webCsUrl", string.Empty);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_WebNoticeUrl WebNoticeUrl{get{return mWebNoticeUrl;}}
		/// <summary>
		/// ResetLocalHour is paired with 0 rather than the 5 used by the other reset hours here.
		/// The three dormant-day floats share the same literal 0.0014F but are read under separate
		/// keys, so data can set them apart.
		/// </summary>
		public void ParseAttendanceEvent(XmlNode node)
		{
			if(node==null || node.Name != "AttendanceEvent")
				return;
			try
			{
				mAttendanceEvent.ResetLocalHour = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "resetLocalHour", string.Empty), 0);
				mAttendanceEvent.DormantDayFromNewUserType = ExtensionHelper.ToFloat(DataSheet.GetNodeFieldValue(node, "dormantDayFromNewUserType", string.Empty), 0.0014F);
				mAttendanceEvent.DormantDayFromReturnUserType = ExtensionHelper.ToFloat(DataSheet.GetNodeFieldValue(node, "dormantDayFromReturnUserType", string.Empty), 0.0014F);
				mAttendanceEvent.DormantDayFromNormalUserType = ExtensionHelper.ToFloat(DataSheet.GetNodeFieldValue(node, "dormantDayFromNormalUserType", string.Empty), 0.0014F);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_AttendanceEvent AttendanceEvent{get{return mAttendanceEvent;}}
		/// <summary>
		/// Two ints and four strings. GoldDungeonUIMapPrefab and GoldDungeonUIBackgroundPrefab pass
		/// string.Empty as the third argument to GetNodeFieldValue, while
		/// HeroPieceDungeonUIMapPrefab passes an asset path literal in that position.
		/// </summary>
		public void ParseWorldMap(XmlNode node)
		{
			if(node==null || node.Name != "WorldMap")
				return;
			try
			{
				mWorldMap.OpenGoldDungeonMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "openGoldDungeonMapId", string.Empty), 60);
				mWorldMap.GoldDungeonUIMapPrefab = DataSheet.GetNodeFieldValue(node, "goldDungeonUIMapPrefab", string.Empty);
				mWorldMap.GoldDungeonUIBackgroundPrefab = DataSheet.GetNodeFieldValue(node, "goldDungeonUIBackgroundPrefab", string.Empty);
				mWorldMap.AreaSeparatorNumber = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "areaSeparatorNumber", string.Empty), 21);
				mWorldMap.AreaNewUiVisibleMaxMapNumber = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "areaNewUiVisibleMaxMapNumber", string.Empty), 3);
				mWorldMap.HeroPieceDungeonUIMapPrefab = DataSheet.GetNodeFieldValue(node, "heroPieceDungeonUIMapPrefab", "Art/UI/WorldMap/Area_type_Hero");
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_WorldMap WorldMap{get{return mWorldMap;}}
		/// <summary>
		/// Two ints and two floats. JumpConstantA and JumpConstantB are paired with 10F and 1F and
		/// stored with no formula applied here.
		/// </summary>
		public void ParseTower(XmlNode node)
		{
			if(node==null || node.Name != "Tower")
				return;
			try
			{
				mTower.MaxTowerId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "maxTowerId", string.Empty), 50);
				mTower.MoreCreateTowerFloor = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "moreCreateTowerFloor", string.Empty), 7);
				mTower.JumpConstantA = ExtensionHelper.ToFloat(DataSheet.GetNodeFieldValue(node, "jumpConstantA", string.Empty), 10F);
				mTower.JumpConstantB = ExtensionHelper.ToFloat(DataSheet.GetNodeFieldValue(node, "jumpConstantB", string.Empty), 1F);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_Tower Tower{get{return mTower;}}
		/// <summary>
		/// Nine ints for hero and item slots and their prices. Initial and maximum sizes are read
		/// separately, with literals 50 and 100 for heroes and 15 and 100 for items, and are never
		/// compared. Data with an initial size above the maximum is therefore stored unchanged.
		/// </summary>
		public void ParseMyDeck(XmlNode node)
		{
			if(node==null || node.Name != "MyDeck")
				return;
			try
			{
				mMyDeck.BuyTabGEMPrice = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "buyTabGEMPrice", string.Empty), 10);
				mMyDeck.MaxHeroDeckSize = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "maxHeroDeckSize", string.Empty), 100);
				mMyDeck.InitHeroDeckSize = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "initHeroDeckSize", string.Empty), 50);
				mMyDeck.BuyHeroDeckSlotGEMPrice = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "buyHeroDeckSlotGEMPrice", string.Empty), 1);
				mMyDeck.BuyHeroDeckSlotCount = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "buyHeroDeckSlotCount", string.Empty), 2);
				mMyDeck.MaxItemSize = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "maxItemSize", string.Empty), 100);
				mMyDeck.InitItemSlotSize = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "initItemSlotSize", string.Empty), 15);
				mMyDeck.BuyItemSlotGEMPrice = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "buyItemSlotGEMPrice", string.Empty), 1);
				mMyDeck.BuyItemSlotCount = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "buyItemSlotCount", string.Empty), 2);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_MyDeck MyDeck{get{return mMyDeck;}}
		/// <summary>
		/// One bool flag paired with false.
		/// </summary>
		public void ParseCustomSetting(XmlNode node)
		{
			if(node==null || node.Name != "CustomSetting")
				return;
			try
			{
				mCustomSetting.InTutorialItemHeroDropBox = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "inTutorialItemHeroDropBox", string.Empty), false);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_CustomSetting CustomSetting{get{return mCustomSetting;}}
		/// <summary>
		/// RefillDailyLocalHour is paired with 5, like the other reset hours. The three refill
		/// counts are each paired with 3 and read under separate keys.
		/// </summary>
		public void ParseTicket(XmlNode node)
		{
			if(node==null || node.Name != "Ticket")
				return;
			try
			{
				mTicket.RefillDailyLocalHour = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "refillDailyLocalHour", string.Empty), 5);
				mTicket.RefillRaidTicket = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "refillRaidTicket", string.Empty), 3);
				mTicket.RefillEquipDungeonTicket = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "refillEquipDungeonTicket", string.Empty), 3);
				mTicket.RefillHeroPieceDungeonTicket = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "refillHeroPieceDungeonTicket", string.Empty), 3);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_Ticket Ticket{get{return mTicket;}}
		/// <summary>
		/// Eleven map-id thresholds, each an independent int. The literals follow no single order,
		/// for example unlockEquipDungeonEnterMapId pairs with 10 and unlockEnchantMapId with 18.
		/// The method imposes no ordering between them.
		/// </summary>
		public void ParsePlayerLimit(XmlNode node)
		{
			if(node==null || node.Name != "PlayerLimit")
				return;
			try
			{
				mPlayerLimit.LastPlayableMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "lastPlayableMapId", string.Empty), 110);
				mPlayerLimit.BattleEffectOptionUnlockMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "battleEffectOptionUnlockMapId", string.Empty), 110);
				mPlayerLimit.UnlockEnchantMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "unlockEnchantMapId", string.Empty), 18);
				mPlayerLimit.UnlockWorldBossEnterMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "unlockWorldBossEnterMapId", string.Empty), 15);
				mPlayerLimit.UnlockTowerEnterMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "unlockTowerEnterMapId", string.Empty), 15);
				mPlayerLimit.UnlockHeroPieceDungeonEnterMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "unlockHeroPieceDungeonEnterMapId", string.Empty), 15);
				mPlayerLimit.UnlockPvpEnterMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "unlockPvpEnterMapId", string.Empty), 15);
				mPlayerLimit.UnlockEquipDungeonEnterMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "unlockEquipDungeonEnterMapId", string.Empty), 10);
				mPlayerLimit.UnlockAutoSkillUseMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "unlockAutoSkillUseMapId", string.Empty), 11);
				mPlayerLimit.UnlockSpeedUpUseMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "unlockSpeedUpUseMapId", string.Empty), 11);
				mPlayerLimit.UnlockFriendHelperUseMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "unlockFriendHelperUseMapId", string.Empty), 14);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_PlayerLimit PlayerLimit{get{return mPlayerLimit;}}
		/// <summary>
		/// ClientId is the only ToInt64 conversion here, paired with 0L; RedirectURL is stored as
		/// raw text.
		/// </summary>
		public void ParseMiTalk(XmlNode node)
		{
			if(node==null || node.Name != "MiTalk")
				return;
			try
			{
				mMiTalk.Enabled = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "enabled", string.Empty), false);
				mMiTalk.ClientId = ExtensionHelper.ToInt64(DataSheet.GetNodeFieldValue(node, "clientId", string.Empty), 0L);
				mMiTalk.RedirectURL = DataSheet.GetNodeFieldValue(node, "redirectURL", string.Empty);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_MiTalk MiTalk{get{return mMiTalk;}}
		/// <summary>
		/// Six ints: DungeonLimitedMapId pairs with 150, DungeonBuffStaminaAmount with 50 and the
		/// other four with 200. The Prob-named fields are stored as integers with no scaling in
		/// this method.
		/// </summary>
		public void ParseEvent(XmlNode node)
		{
			if(node==null || node.Name != "Event")
				return;
			try
			{
				mEvent.DungeonLimitedMapId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "dungeonLimitedMapId", string.Empty), 150);
				mEvent.DungeonBuffDropProb = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "dungeonBuffDropProb", string.Empty), 200);
				mEvent.DungeonBuffItemDropProb = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "dungeonBuffItemDropProb", string.Empty), 200);
				mEvent.DungeonBuffGoldAmount = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "dungeonBuffGoldAmount", string.Empty), 200);
				mEvent.DungeonBuffStaminaAmount = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "dungeonBuffStaminaAmount", string.Empty), 50);
				mEvent.DungeonBuffExpAmount = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "dungeonBuffExpAmount", string.Empty), 200);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_Event Event{get{return mEvent;}}
		/// <summary>
		/// A single raw string with no converter, so an exception here can come only from the fetch
		/// or the assignment.
		/// </summary>
		public void ParseCustomerService(XmlNode node)
		{
			if(node==null || node.Name != "CustomerService")
				return;
			try
			{
				mCustomerService.Recipient = DataSheet.GetNodeFieldValue(node, "recipient", string.Empty);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_CustomerService CustomerService{get{return mCustomerService;}}
		/// <summary>
		/// One int, HideUserRank, paired with 6.
		/// </summary>
		public void ParseGuideButton(XmlNode node)
		{
			if(node==null || node.Name != "GuideButton")
				return;
			try
			{
				mGuideButton.HideUserRank = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "hideUserRank", string.Empty), 6);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_GuideButton GuideButton{get{return mGuideButton;}}
		/// <summary>
		/// The only method here that sets an enum. It reads the HP modifier, the rank difference
		/// and the map prefab first, the prefab fetch passing a path literal instead of
		/// string.Empty. It then maps pvpWinResType through the switch and only afterwards reads
		/// the template id and amount, so an exception in the switch leaves those two unassigned.
		/// </summary>
		public void ParsePvP(XmlNode node)
		{
			if(node==null || node.Name != "PvP")
				return;
			try
			{
				mPvP.PvP_HP_modify = ExtensionHelper.ToFloat(DataSheet.GetNodeFieldValue(node, "pvP_HP_modify", string.Empty), 0.5F);
				mPvP.AddDeckUserRankDiff = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "addDeckUserRankDiff", string.Empty), 3);
				mPvP.PvpMapPrefabName = DataSheet.GetNodeFieldValue(node, "pvpMapPrefabName", "ART/BG/BG_02");
				// The text is upper-cased before matching, so "ert_hero" and "Ert_Hero" both
				// select E_RES_TYPE.ERT_HERO. Only these seven exact names map; ToUpper does not
				// trim, so "ERT_HERO " with a trailing space falls to default.
				switch (DataSheet.GetNodeFieldValue(node, "pvpWinResType", string.Empty).ToUpper())
				{
				case "ERT_NONE":
					mPvP.PvpWinResType = DataSheet.E_RES_TYPE.ERT_NONE;
					break;
				case "ERT_HERO":
					mPvP.PvpWinResType = DataSheet.E_RES_TYPE.ERT_HERO;
					break;
				case "ERT_EQUIPITEM":
					mPvP.PvpWinResType = DataSheet.E_RES_TYPE.ERT_EQUIPITEM;
					break;
				case "ERT_STACKITEM":
					mPvP.PvpWinResType = DataSheet.E_RES_TYPE.ERT_STACKITEM;
					break;
				case "ERT_DROPBOX":
					mPvP.PvpWinResType = DataSheet.E_RES_TYPE.ERT_DROPBOX;
					break;
				case "ERT_DROPBOX_HEROHOLDER":
					mPvP.PvpWinResType = DataSheet.E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
					break;
				case "ERT_DROPBOX_EQUIPITEMHOLDER":
					mPvP.PvpWinResType = DataSheet.E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
					break;
				// An unmatched value leaves PvpWinResType as it was before the call, since no
				// member is assigned here. Empty text is not logged. A non-empty unknown value is
				// logged in its original spelling, and the value is fetched again both for the
				// length test and for the message.
				default:
					if (DataSheet.GetNodeFieldValue(node, "pvpWinResType", string.Empty).Length > 0)
						ExceptionLog.LogString ("PvP.pvpWinResType invalid colType: " + "E_RES_TYPE : " + DataSheet.GetNodeFieldValue(node, "pvpWinResType", string.Empty) + Environment.NewLine);
					break;
				}
				// Read after the switch whatever resource type was chosen; the template id pairs
				// with 300 and the amount with 5.
				mPvP.PvpWinResTemplateId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pvpWinResTemplateId", string.Empty), 300);
				mPvP.PvpWinResAmount = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pvpWinResAmount", string.Empty), 5);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_PvP PvP{get{return mPvP;}}
		/// <summary>
		/// Nine ints: the refresh value, pool and shown sizes, then three pick values each for an
		/// Easy and a Hard set. The Easy and Hard keys share the literals 1, 4 and 5, so the two
		/// sets differ only when the data sets them apart. ShowPvPOpponentSize (10) is not checked
		/// against PersonalPvPPoolSize (20).
		/// </summary>
		public void ParsePvPPool(XmlNode node)
		{
			if(node==null || node.Name != "PvPPool")
				return;
			try
			{
				mPvPPool.RefreshPvPPoolList = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "refreshPvPPoolList", string.Empty), 30);
				mPvPPool.PersonalPvPPoolSize = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "personalPvPPoolSize", string.Empty), 20);
				mPvPPool.ShowPvPOpponentSize = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "showPvPOpponentSize", string.Empty), 10);
				mPvPPool.PickPointOver1000Easy = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pickPointOver1000Easy", string.Empty), 1);
				mPvPPool.PickPointOver500Easy = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pickPointOver500Easy", string.Empty), 4);
				mPvPPool.PickPointDelta500Easy = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pickPointDelta500Easy", string.Empty), 5);
				mPvPPool.PickPointOver1000Hard = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pickPointOver1000Hard", string.Empty), 1);
				mPvPPool.PickPointOver500Hard = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pickPointOver500Hard", string.Empty), 4);
				mPvPPool.PickPointDelta500Hard = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pickPointDelta500Hard", string.Empty), 5);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_PvPPool PvPPool{get{return mPvPPool;}}
		/// <summary>
		/// Twelve ints for point rules. Silver and gold are read as get-point amounts (5 each) and
		/// platinum and diamond as point ratios (50 and 75). This method stores all of them alike
		/// and applies no formula.
		/// </summary>
		public void ParsePvPPoint(XmlNode node)
		{
			if(node==null || node.Name != "PvPPoint")
				return;
			try
			{
				mPvPPoint.InitPoint = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "initPoint", string.Empty), 1000);
				// This key starts with an upper-case K, unlike the camelCase keys around it; the
				// text as written is what reaches GetNodeFieldValue.
				mPvPPoint.KConstant = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "KConstant", string.Empty), 100);
				mPvPPoint.SilverLoseGetPoint = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "silverLoseGetPoint", string.Empty), 5);
				mPvPPoint.GoldLoseGetPoint = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "goldLoseGetPoint", string.Empty), 5);
				mPvPPoint.PlatinumLosePointRatio = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "platinumLosePointRatio", string.Empty), 50);
				mPvPPoint.DiamondLosePointRatio = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "diamondLosePointRatio", string.Empty), 75);
				mPvPPoint.Win2AddPoint = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "win2AddPoint", string.Empty), 50);
				mPvPPoint.Win3AddPoint = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "win3AddPoint", string.Empty), 100);
				mPvPPoint.Win4AddPoint = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "win4AddPoint", string.Empty), 150);
				mPvPPoint.Win5AddPoint = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "win5AddPoint", string.Empty), 200);
				mPvPPoint.SerialLoseNoPoint = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "serialLoseNoPoint", string.Empty), 3);
				mPvPPoint.WinMininumGetPoint = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "winMininumGetPoint", string.Empty), 2);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_PvPPoint PvPPoint{get{return mPvPPoint;}}
		/// <summary>
		/// Three bools and two ints. PvpResetLocalHour is read here separately from
		/// AchievementPeriod.ResetPvPLocalHour, so the two can hold different hours.
		/// </summary>
		public void ParsePvPConfig(XmlNode node)
		{
			if(node==null || node.Name != "PvPConfig")
				return;
			try
			{
				mPvPConfig.EnablePvPInPhone = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "enablePvPInPhone", string.Empty), true);
				mPvPConfig.CanTryCount = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "canTryCount", string.Empty), 5);
				mPvPConfig.PvpResetLocalHour = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pvpResetLocalHour", string.Empty), 5);
				mPvPConfig.WhenBeginBroadcastServerPush = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "whenBeginBroadcastServerPush", string.Empty), false);
				mPvPConfig.PvpForceAutoMode = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "pvpForceAutoMode", string.Empty), true);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_PvPConfig PvPConfig{get{return mPvPConfig;}}
		/// <summary>
		/// Five thresholds paired with the rising literals 1000, 2000, 3000, 3500 and 4000. The
		/// method does not enforce that order, so data that puts PointGold below PointSilver is
		/// stored as given.
		/// </summary>
		public void ParsePvPGrade(XmlNode node)
		{
			if(node==null || node.Name != "PvPGrade")
				return;
			try
			{
				mPvPGrade.PointSilver = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pointSilver", string.Empty), 1000);
				mPvPGrade.PointGold = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pointGold", string.Empty), 2000);
				mPvPGrade.PointPlatinum = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pointPlatinum", string.Empty), 3000);
				mPvPGrade.PointDiamond = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pointDiamond", string.Empty), 3500);
				mPvPGrade.PointChallenger = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "pointChallenger", string.Empty), 4000);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_PvPGrade PvPGrade{get{return mPvPGrade;}}
		/// <summary>
		/// Thirteen ints in two groups by key name: four rank-suffixed rewards (1st, 2nd, 11th,
		/// 51st) and nine per-suffixed ones, from 0per to 91per. Each is a separate read. Nothing
		/// here chooses which value applies to a player; the method only stores them.
		/// </summary>
		public void ParsePvPGemReward(XmlNode node)
		{
			if(node==null || node.Name != "PvPGemReward")
				return;
			try
			{
				mPvPGemReward.Reward1st = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward1st", string.Empty), 200);
				mPvPGemReward.Reward2nd = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward2nd", string.Empty), 150);
				mPvPGemReward.Reward11th = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward11th", string.Empty), 130);
				mPvPGemReward.Reward51st = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward51st", string.Empty), 100);
				mPvPGemReward.Reward0per = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward0per", string.Empty), 100);
				mPvPGemReward.Reward6per = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward6per", string.Empty), 80);
				mPvPGemReward.Reward13per = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward13per", string.Empty), 60);
				mPvPGemReward.Reward21per = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward21per", string.Empty), 50);
				mPvPGemReward.Reward31per = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward31per", string.Empty), 30);
				mPvPGemReward.Reward41per = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward41per", string.Empty), 20);
				mPvPGemReward.Reward51per = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward51per", string.Empty), 10);
				mPvPGemReward.Reward71per = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward71per", string.Empty), 5);
				mPvPGemReward.Reward91per = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "reward91per", string.Empty), 1);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_PvPGemReward PvPGemReward{get{return mPvPGemReward;}}
	}
}
