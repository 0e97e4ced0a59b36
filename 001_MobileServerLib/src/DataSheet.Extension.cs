/*
 * Fills a system-configuration tree from XML. Each Parse method takes one XmlNode, checks that it
 * is non-null and has exactly the expected element name, and then copies named fields from it into
 * its own sub-object (mFirstCreatedHeroProperty, mWorldBoss and so on). A read-only property
 * beside each Parse method hands that sub-object out. Each method assigns plain numbers and flags
 * through conversion helpers called with a per-field argument. It maps enum-typed fields through
 * upper-cased string switches. Any exception is logged and not rethrown, so loading the rest of
 * the configuration can go on.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	#region Tree Class
	
	public partial class _Tree_SystemConfig
	{
		/// <summary>
		/// Reads the starting account values: rank, stamina, ticket counts, currencies, five hero
		/// slots and three item slots. Assignments run top to bottom inside one try block. If a
		/// conversion throws part way through, the fields already assigned keep their new values
		/// and the later ones keep whatever they held before.
		/// </summary>
		public void ParseFirstCreatedHeroProperty(XmlNode node)
		{
			// The name comparison is an ordinal, case-sensitive string inequality. A
			// "firstCreatedHeroProperty" element is ignored without any log entry, and so is a
			// null node.
			if(null == node || node.Name != "FirstCreatedHeroProperty") return;
			
			// A single try around every field means one bad value does not stop the caller. The
			// cost is that every field after the failing one in this method is skipped.
			try
			{
				// Each line looks up one key with string.Empty as the lookup default. It converts
				// the result with the argument shown, here 0, and 20 for firstStamina on the next
				// line. Changing a field's default means editing that argument.
				mFirstCreatedHeroProperty.FirstUserRank = GetNodeFieldValue(node, "firstUserRank", string.Empty).ToInt32(0);
				mFirstCreatedHeroProperty.FirstStamina = GetNodeFieldValue(node, "firstStamina", string.Empty).ToInt32(20);
				mFirstCreatedHeroProperty.FirstTowerTicket = GetNodeFieldValue(node, "firstTowerTicket", string.Empty).ToInt32(10);
				mFirstCreatedHeroProperty.FirstRaidTicket = GetNodeFieldValue(node, "firstRaidTicket", string.Empty).ToInt32(3);
				mFirstCreatedHeroProperty.FirstEquipDungeonTicket = GetNodeFieldValue(node, "firstEquipDungeonTicket", string.Empty).ToInt32(5);
				mFirstCreatedHeroProperty.FirstHeroPieceDungeonTicket = GetNodeFieldValue(node, "firstHeroPieceDungeonTicket", string.Empty).ToInt32(3);
				// Money is the only field in this method read through ToInt64 with a long
				// argument, so its XML value may exceed the 32-bit range that the other fields
				// use.
				mFirstCreatedHeroProperty.FirstMoney = GetNodeFieldValue(node, "firstMoney", string.Empty).ToInt64(0L);
				mFirstCreatedHeroProperty.FirstSpirit = GetNodeFieldValue(node, "firstSpirit", string.Empty).ToInt32(0);
				mFirstCreatedHeroProperty.FirstGem = GetNodeFieldValue(node, "firstGem", string.Empty).ToInt32(0);
				mFirstCreatedHeroProperty.FirstUltimateSkillPoint = GetNodeFieldValue(node, "firstUltimateSkillPoint", string.Empty).ToInt32(0);
					// Hero slots come in numbered pairs. TemplateIdN goes with LevelN for N from 1
					// to 5, and every pair is read even when a slot is unused. Both members of
					// each pair are passed 0.
					mFirstCreatedHeroProperty.FirstHeroTemplateId1 = GetNodeFieldValue(node, "firstHeroTemplateId1", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstHeroLevel1 = GetNodeFieldValue(node, "firstHeroLevel1", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstHeroTemplateId2 = GetNodeFieldValue(node, "firstHeroTemplateId2", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstHeroLevel2 = GetNodeFieldValue(node, "firstHeroLevel2", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstHeroTemplateId3 = GetNodeFieldValue(node, "firstHeroTemplateId3", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstHeroLevel3 = GetNodeFieldValue(node, "firstHeroLevel3", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstHeroTemplateId4 = GetNodeFieldValue(node, "firstHeroTemplateId4", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstHeroLevel4 = GetNodeFieldValue(node, "firstHeroLevel4", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstHeroTemplateId5 = GetNodeFieldValue(node, "firstHeroTemplateId5", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstHeroLevel5 = GetNodeFieldValue(node, "firstHeroLevel5", string.Empty).ToInt32(0);
					// Item slots are numbered triples: template id, enchant number and amount, for
					// slots 1 to 3. All nine are passed 0.
					mFirstCreatedHeroProperty.FirstItemTemplateId1 = GetNodeFieldValue(node, "firstItemTemplateId1", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstItemEnchantNo1 = GetNodeFieldValue(node, "firstItemEnchantNo1", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstItemAmount1 = GetNodeFieldValue(node, "firstItemAmount1", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstItemTemplateId2 = GetNodeFieldValue(node, "firstItemTemplateId2", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstItemEnchantNo2 = GetNodeFieldValue(node, "firstItemEnchantNo2", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstItemAmount2 = GetNodeFieldValue(node, "firstItemAmount2", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstItemTemplateId3 = GetNodeFieldValue(node, "firstItemTemplateId3", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstItemEnchantNo3 = GetNodeFieldValue(node, "firstItemEnchantNo3", string.Empty).ToInt32(0);
					mFirstCreatedHeroProperty.FirstItemAmount3 = GetNodeFieldValue(node, "firstItemAmount3", string.Empty).ToInt32(0);
			}
			catch(Exception e)
			{
				// The exception is only logged. Control returns normally, so the caller cannot
				// tell from this method whether parsing finished.
				ExceptionLog.Log(e);
			}
		}
		/// <summary>
		/// Returns the same member that ParseFirstCreatedHeroProperty writes into. Reading it
		/// before the parse runs yields whatever mFirstCreatedHeroProperty was initialised with
		/// elsewhere.
		/// </summary>
		public _Tree_FirstCreatedHeroProperty FirstCreatedHeroProperty{get{return mFirstCreatedHeroProperty;}}

		/// <summary>
		/// Reads the rank, enemy-level and enchant-point caps and then one star-grade setting. The
		/// guard and error handling follow the same pattern as the other Parse methods.
		/// </summary>
		public void ParseExpLevelUpEnchantMerge(XmlNode node)
		{
			if(null == node || node.Name != "ExpLevelUpEnchantMerge") return;
			
			try
			{
				// The four caps are passed 50, 100, 100 and 100. Nothing here checks them against
				// each other or against zero.
				mExpLevelUpEnchantMerge.UserRankMax = GetNodeFieldValue(node, "userRankMax", string.Empty).ToInt32(50);
				mExpLevelUpEnchantMerge.EnemyLevelMax = GetNodeFieldValue(node, "enemyLevelMax", string.Empty).ToInt32(100);
				mExpLevelUpEnchantMerge.HeroEnchantPointLimit = GetNodeFieldValue(node, "heroEnchantPointLimit", string.Empty).ToInt32(100);
				mExpLevelUpEnchantMerge.ItemEnchantPointLimit = GetNodeFieldValue(node, "itemEnchantPointLimit", string.Empty).ToInt32(100);
				// ToUpper makes the match case-insensitive: "star_grade_3" maps to STAR_GRADE_3.
				// Only the six listed spellings are recognised.
				switch(GetNodeFieldValue(node, "canTranscendMoreThanStarGrade", string.Empty).ToUpper())
				{
					case "STAR_GRADE_1": mExpLevelUpEnchantMerge.CanTranscendMoreThanStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_1; break;
					case "STAR_GRADE_2": mExpLevelUpEnchantMerge.CanTranscendMoreThanStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_2; break;
					case "STAR_GRADE_3": mExpLevelUpEnchantMerge.CanTranscendMoreThanStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_3; break;
					case "STAR_GRADE_4": mExpLevelUpEnchantMerge.CanTranscendMoreThanStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_4; break;
					case "STAR_GRADE_5": mExpLevelUpEnchantMerge.CanTranscendMoreThanStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_5; break;
					case "STAR_GRADE_6": mExpLevelUpEnchantMerge.CanTranscendMoreThanStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_6; break;
					// An unmatched value leaves CanTranscendMoreThanStarGrade untouched, so the
					// field keeps its previous value rather than being reset.
					default:
						// The key is read again here and once more for the message. An empty value
						// counts as not configured and is skipped silently, while something like
						// "STAR_GRADE_7" is written to the log.
						if(GetNodeFieldValue(node, "canTranscendMoreThanStarGrade", string.Empty).Length > 0)
						{
							ExceptionLog.LogString(
								"ExpLevelUpEnchantMerge.canTranscendMoreThanStarGrade invalid colType: E_STARGRADE : " + 
								GetNodeFieldValue(node, "canTranscendMoreThanStarGrade", string.Empty) + 
								Environment.NewLine);
						}
						break;
				}
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		/// <summary>
		/// Exposes the member filled by ParseExpLevelUpEnchantMerge.
		/// </summary>
		public _Tree_ExpLevelUpEnchantMerge ExpLevelUpEnchantMerge{get{return mExpLevelUpEnchantMerge;}}

		/// <summary>
		/// Reads a single star-grade enum from a "MergeHero" element. It has no numeric fields.
		/// </summary>
		public void ParseMergeHero(XmlNode node)
		{
			if(null == node || node.Name != "MergeHero") return;
			
			try
			{
				// Matches the same six STAR_GRADE_n strings, case-insensitively. A missing
				// attribute leaves MergeHeroMaxFromStarGrade unchanged.
				switch(GetNodeFieldValue(node, "mergeHeroMaxFromStarGrade", string.Empty).ToUpper())
				{
					case "STAR_GRADE_1": mMergeHero.MergeHeroMaxFromStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_1; break;
					case "STAR_GRADE_2": mMergeHero.MergeHeroMaxFromStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_2; break;
					case "STAR_GRADE_3": mMergeHero.MergeHeroMaxFromStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_3; break;
					case "STAR_GRADE_4": mMergeHero.MergeHeroMaxFromStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_4; break;
					case "STAR_GRADE_5": mMergeHero.MergeHeroMaxFromStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_5; break;
					case "STAR_GRADE_6": mMergeHero.MergeHeroMaxFromStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_6; break;
					default:
						// Only a non-empty unknown value is logged, and its text is re-read to
						// build the message.
						if(GetNodeFieldValue(node, "mergeHeroMaxFromStarGrade", string.Empty).Length > 0)
						{
							ExceptionLog.LogString(
								"MergeHero.mergeHeroMaxFromStarGrade invalid colType: E_STARGRADE : " + 
								GetNodeFieldValue(node, "mergeHeroMaxFromStarGrade", string.Empty) + 
								Environment.NewLine);
						}
						break;
				}
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		/// <summary>
		/// Exposes the member filled by ParseMergeHero.
		/// </summary>
		public _Tree_MergeHero MergeHero{get{return mMergeHero;}}

		/// <summary>
		/// Reads which content types allow the ultimate skill, plus a point threshold. It uses the
		/// same eight flag keys as ParseBattleFriendHelper, but some arguments differ.
		/// </summary>
		public void ParseUltimateSkillParam(XmlNode node)
		{
			if(null == node || node.Name != "UltimateSkillParam") return;
			
			try
			{
				// The flags here are passed true for normal dungeon, world boss, equip dungeon and
				// hero-piece dungeon, and false for the rest.
				mUltimateSkillParam.CanUseNormalDungeon = GetNodeFieldValue(node, "canUseNormalDungeon", string.Empty).ToBool(true);
				mUltimateSkillParam.CanUseTower = GetNodeFieldValue(node, "canUseTower", string.Empty).ToBool(false);
				mUltimateSkillParam.CanUseInstanceDungeon = GetNodeFieldValue(node, "canUseInstanceDungeon", string.Empty).ToBool(false);
				mUltimateSkillParam.CanUseGoldDungeon = GetNodeFieldValue(node, "canUseGoldDungeon", string.Empty).ToBool(false);
				mUltimateSkillParam.CanUseWorldBoss = GetNodeFieldValue(node, "canUseWorldBoss", string.Empty).ToBool(true);
				mUltimateSkillParam.CanUsePvP = GetNodeFieldValue(node, "canUsePvP", string.Empty).ToBool(false);
				mUltimateSkillParam.CanUseEquipDungeon = GetNodeFieldValue(node, "canUseEquipDungeon", string.Empty).ToBool(true);
				mUltimateSkillParam.CanUseHeroPieceDungeon = GetNodeFieldValue(node, "canUseHeroPieceDungeon", string.Empty).ToBool(true);
				// The only integer in this element, passed 20.
				mUltimateSkillParam.CanCastUltimateSkillPoint = GetNodeFieldValue(node, "canCastUltimateSkillPoint", string.Empty).ToInt32(20);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_UltimateSkillParam UltimateSkillParam{get{return mUltimateSkillParam;}}

		/// <summary>
		/// Reads the eight content flags for battle friend help from a "BattleFriendHelper"
		/// element, independently of UltimateSkillParam even though the keys match.
		/// </summary>
		public void ParseBattleFriendHelper(XmlNode node)
		{
			if(null == node || node.Name != "BattleFriendHelper") return;
			
			try
			{
				// Only canUseNormalDungeon and canUseGoldDungeon are passed true here.
				mBattleFriendHelper.CanUseNormalDungeon = GetNodeFieldValue(node, "canUseNormalDungeon", string.Empty).ToBool(true);
				mBattleFriendHelper.CanUseTower = GetNodeFieldValue(node, "canUseTower", string.Empty).ToBool(false);
				mBattleFriendHelper.CanUseInstanceDungeon = GetNodeFieldValue(node, "canUseInstanceDungeon", string.Empty).ToBool(false);
				// The gold-dungeon flag is passed true here but false in ParseUltimateSkillParam.
				// Each element must set the keys it needs rather than rely on the other.
				mBattleFriendHelper.CanUseGoldDungeon = GetNodeFieldValue(node, "canUseGoldDungeon", string.Empty).ToBool(true);
				mBattleFriendHelper.CanUseWorldBoss = GetNodeFieldValue(node, "canUseWorldBoss", string.Empty).ToBool(false);
				mBattleFriendHelper.CanUsePvP = GetNodeFieldValue(node, "canUsePvP", string.Empty).ToBool(false);
				mBattleFriendHelper.CanUseEquipDungeon = GetNodeFieldValue(node, "canUseEquipDungeon", string.Empty).ToBool(false);
				mBattleFriendHelper.CanUseHeroPieceDungeon = GetNodeFieldValue(node, "canUseHeroPieceDungeon", string.Empty).ToBool(false);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_BattleFriendHelper BattleFriendHelper{get{return mBattleFriendHelper;}}

		/// <summary>
		/// Reads percentage limits, a count cap and a speed range.
		/// </summary>
		public void ParseBuffDebuffLimit(XmlNode node)
		{
			if(null == node || node.Name != "BuffDebuffLimit") return;
			
			try
			{
				// Upper and lower limits are passed 300 and 30. No check keeps the lower limit
				// below the upper one.
				mBuffDebuffLimit.UpperLimitPercent = GetNodeFieldValue(node, "upperLimitPercent", string.Empty).ToInt32(300);
				mBuffDebuffLimit.LowerLimitPercent = GetNodeFieldValue(node, "lowerLimitPercent", string.Empty).ToInt32(30);
				mBuffDebuffLimit.AbsoluteBuffDebuffMaxCount = GetNodeFieldValue(node, "absoluteBuffDebuffMaxCount", string.Empty).ToInt32(10);
				// The speed range is passed 30 and 230. SpeedMinVal and SpeedMaxVal are read
				// separately, and an XML min above max is stored as given.
				mBuffDebuffLimit.SpeedMinVal = GetNodeFieldValue(node, "speedMinVal", string.Empty).ToInt32(30);
				mBuffDebuffLimit.SpeedMaxVal = GetNodeFieldValue(node, "speedMaxVal", string.Empty).ToInt32(230);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_BuffDebuffLimit BuffDebuffLimit{get{return mBuffDebuffLimit;}}

		/// <summary>
		/// Reads channel settings, a star-grade threshold and a serial-win threshold for a
		/// "Chatting" element.
		/// </summary>
		public void ParseChatting(XmlNode node)
		{
			if(null == node || node.Name != "Chatting") return;
			
			try
			{
				mChatting.InitChannelCount = GetNodeFieldValue(node, "initChannelCount", string.Empty).ToInt32(2);
				// The key spelling "newChannelThreadhold" must appear exactly this way in the XML,
				// or the lookup falls back to its default and the argument 1000 is used.
				mChatting.NewChannelThreadhold = GetNodeFieldValue(node, "newChannelThreadhold", string.Empty).ToInt32(1000);
				// The star-grade switch sits between the integer reads. An unrecognised grade is
				// logged but does not stop BroadCastPvpWinThanHigherSerialWin being read
				// afterwards.
				switch(GetNodeFieldValue(node, "broadCastThanHigherGrade", string.Empty).ToUpper())
				{
					case "STAR_GRADE_1": mChatting.BroadCastThanHigherGrade = DataSheet.E_STARGRADE.STAR_GRADE_1; break;
					case "STAR_GRADE_2": mChatting.BroadCastThanHigherGrade = DataSheet.E_STARGRADE.STAR_GRADE_2; break;
					case "STAR_GRADE_3": mChatting.BroadCastThanHigherGrade = DataSheet.E_STARGRADE.STAR_GRADE_3; break;
					case "STAR_GRADE_4": mChatting.BroadCastThanHigherGrade = DataSheet.E_STARGRADE.STAR_GRADE_4; break;
					case "STAR_GRADE_5": mChatting.BroadCastThanHigherGrade = DataSheet.E_STARGRADE.STAR_GRADE_5; break;
					case "STAR_GRADE_6": mChatting.BroadCastThanHigherGrade = DataSheet.E_STARGRADE.STAR_GRADE_6; break;
					default:
						if(GetNodeFieldValue(node, "broadCastThanHigherGrade", string.Empty).Length > 0)
						{
							ExceptionLog.LogString(
								"Chatting.broadCastThanHigherGrade invalid colType: E_STARGRADE : " + 
								GetNodeFieldValue(node, "broadCastThanHigherGrade", string.Empty) + 
								Environment.NewLine);
						}
						break;
				}
				// Read after the switch. An exception thrown above this line would leave it
				// unassigned.
				mChatting.BroadCastPvpWinThanHigherSerialWin = GetNodeFieldValue(node, "broadCastPvpWinThanHigherSerialWin", string.Empty).ToInt32(5);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_Chatting Chatting{get{return mChatting;}}

		/// <summary>
		/// Reads party, slot-price and reward-count settings for a "FellowShip" element.
		/// </summary>
		public void ParseFellowShip(XmlNode node)
		{
			if(null == node || node.Name != "FellowShip") return;
			
			try
			{
				mFellowShip.MinPartyCount = GetNodeFieldValue(node, "minPartyCount", string.Empty).ToInt32(1);
				mFellowShip.BuySlotGEMPrice = GetNodeFieldValue(node, "buySlotGEMPrice", string.Empty).ToInt32(30);
				// Read from the FellowShip element only. MapReward has its own field under the
				// same key name, read from its own element.
				mFellowShip.ItemHeroRewardCountMax = GetNodeFieldValue(node, "itemHeroRewardCountMax", string.Empty).ToInt32(0);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_FellowShip FellowShip{get{return mFellowShip;}}

		/// <summary>
		/// Reads a single integer from a "MapReward" element.
		/// </summary>
		public void ParseMapReward(XmlNode node)
		{
			if(null == node || node.Name != "MapReward") return;
			
			try
			{
				// Independent of the FellowShip value with the same key. Both are passed 0.
				mMapReward.ItemHeroRewardCountMax = GetNodeFieldValue(node, "itemHeroRewardCountMax", string.Empty).ToInt32(0);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		public _Tree_MapReward MapReward{get{return mMapReward;}}

		/// <summary>
		/// Reads world-boss timing, announcement, assistance and last-attacker bonus settings.
		/// Order matters only for partial failure: a throw stops every later assignment.
		/// </summary>
		public void ParseWorldBoss(XmlNode node)
		{
			if(null == node || node.Name != "WorldBoss") return;
			
			try
			{
				mWorldBoss.CanTryCount = GetNodeFieldValue(node, "canTryCount", string.Empty).ToInt32(5);
				mWorldBoss.WaitUserNormalTurn = GetNodeFieldValue(node, "waitUserNormalTurn", string.Empty).ToInt32(3);
				// The template id list goes through a separate list helper that takes no default
				// argument. What it returns for a missing key is decided by that helper.
				mWorldBoss.TemplateIdList = GetInt32ListNodeFieldValue(node, "templateIdList");
				// Passed 5. No range check against 0 to 23 is made here.
				mWorldBoss.ResetLocalHour = GetNodeFieldValue(node, "resetLocalHour", string.Empty).ToInt32(5);
				mWorldBoss.WhenBeginBroadcastServerPush = GetNodeFieldValue(node, "whenBeginBroadcastServerPush", string.Empty).ToBool(false);
				mWorldBoss.DailyAnnounceBeginMinute = GetNodeFieldValue(node, "dailyAnnounceBeginMinute", string.Empty).ToInt32(1);
				// From this line on, several timing and HP values use ToFloat, for example 0.1f
				// for the reduction interval. Fractional values in the XML are kept for these
				// fields but not for the integer ones.
				mWorldBoss.DailyAnnounceBeginInterval = GetNodeFieldValue(node, "dailyAnnounceBeginInterval", string.Empty).ToFloat(1f);
				mWorldBoss.SystemAssistanceBeginMinute = GetNodeFieldValue(node, "systemAssistanceBeginMinute", string.Empty).ToFloat(0f);
				mWorldBoss.SystemAssistanceDurationMinute = GetNodeFieldValue(node, "systemAssistanceDurationMinute", string.Empty).ToFloat(2f);
				mWorldBoss.SystemAssistanceHpThreshold = GetNodeFieldValue(node, "systemAssistanceHpThreshold", string.Empty).ToFloat(20f);
				mWorldBoss.SystemAssistanceHpReduction = GetNodeFieldValue(node, "systemAssistanceHpReduction", string.Empty).ToFloat(1f);
				mWorldBoss.SystemAssistanceHpReductionInterval = GetNodeFieldValue(node, "systemAssistanceHpReductionInterval", string.Empty).ToFloat(0.1f);
				mWorldBoss.DailyAnnounceFirstPlaceIntervalMinute = GetNodeFieldValue(node, "dailyAnnounceFirstPlaceIntervalMinute", string.Empty).ToFloat(1f);
				mWorldBoss.LastAttackerBonusPoint = GetNodeFieldValue(node, "lastAttackerBonusPoint", string.Empty).ToInt32(200000);
				mWorldBoss.EnterCoolTime = GetNodeFieldValue(node, "enterCoolTime", string.Empty).ToFloat(2f);
				mWorldBoss.EnterCoolTimeResetShopId = GetNodeFieldValue(node, "enterCoolTimeResetShopId", string.Empty).ToInt32(901);
				// Bonus slot 1 type. Seven E_RES_TYPE spellings are accepted, case-insensitively.
				// The key spelling "lastAttckerBonusResType1" must match the XML exactly.
				switch(GetNodeFieldValue(node, "lastAttckerBonusResType1", string.Empty).ToUpper())
				{
					case "ERT_NONE": mWorldBoss.LastAttckerBonusResType1 = DataSheet.E_RES_TYPE.ERT_NONE; break;
					case "ERT_HERO": mWorldBoss.LastAttckerBonusResType1 = DataSheet.E_RES_TYPE.ERT_HERO; break;
					case "ERT_EQUIPITEM": mWorldBoss.LastAttckerBonusResType1 = DataSheet.E_RES_TYPE.ERT_EQUIPITEM; break;
					case "ERT_STACKITEM": mWorldBoss.LastAttckerBonusResType1 = DataSheet.E_RES_TYPE.ERT_STACKITEM; break;
					case "ERT_DROPBOX": mWorldBoss.LastAttckerBonusResType1 = DataSheet.E_RES_TYPE.ERT_DROPBOX; break;
					case "ERT_DROPBOX_HEROHOLDER": mWorldBoss.LastAttckerBonusResType1 = DataSheet.E_RES_TYPE.ERT_DROPBOX_HEROHOLDER; break;
					case "ERT_DROPBOX_EQUIPITEMHOLDER": mWorldBoss.LastAttckerBonusResType1 = DataSheet.E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER; break;
					default:
						// An unknown non-empty type is logged and LastAttckerBonusResType1 keeps
						// its previous value. Parsing then continues with the template id and
						// amount for the same slot.
						if(GetNodeFieldValue(node, "lastAttckerBonusResType1", string.Empty).Length > 0)
						{
							ExceptionLog.LogString(
								"WorldBoss.lastAttckerBonusResType1 invalid colType: E_RES_TYPE : " + 
								GetNodeFieldValue(node, "lastAttckerBonusResType1", string.Empty) + 
								Environment.NewLine);
						}
						break;
				}
				// Template id and amount for slot 1 are passed 100 and 30. They are read whether
				// or not the type above was recognised.
				mWorldBoss.LastAttckerBonusTemplateId1 = GetNodeFieldValue(node, "lastAttckerBonusTemplateId1", string.Empty).ToInt32(100);
				mWorldBoss.LastAttckerBonusAmount1 = GetNodeFieldValue(node, "lastAttckerBonusAmount1", string.Empty).ToInt32(30);
				// Slot 2 repeats the slot 1 switch with its own key and log message.
				switch(GetNodeFieldValue(node, "lastAttckerBonusResType2", string.Empty).ToUpper())
				{
					case "ERT_NONE": mWorldBoss.LastAttckerBonusResType2 = DataSheet.E_RES_TYPE.ERT_NONE; break;
					case "ERT_HERO": mWorldBoss.LastAttckerBonusResType2 = DataSheet.E_RES_TYPE.ERT_HERO; break;
					case "ERT_EQUIPITEM": mWorldBoss.LastAttckerBonusResType2 = DataSheet.E_RES_TYPE.ERT_EQUIPITEM; break;
					case "ERT_STACKITEM": mWorldBoss.LastAttckerBonusResType2 = DataSheet.E_RES_TYPE.ERT_STACKITEM; break;
					case "ERT_DROPBOX": mWorldBoss.LastAttckerBonusResType2 = DataSheet.E_RES_TYPE.ERT_DROPBOX; break;
					case "ERT_DROPBOX_HEROHOLDER": mWorldBoss.LastAttckerBonusResType2 = DataSheet.E_RES_TYPE.ERT_DROPBOX_HEROHOLDER; break;
					case "ERT_DROPBOX_EQUIPITEMHOLDER": mWorldBoss.LastAttckerBonusResType2 = DataSheet.E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER; break;
					default:
						if(GetNodeFieldValue(node, "lastAttckerBonusResType2", string.Empty).Length > 0)
						{
							ExceptionLog.LogString(
								"WorldBoss.lastAttckerBonusResType2 invalid colType: E_RES_TYPE : " + 
								GetNodeFieldValue(node, "lastAttckerBonusResType2", string.Empty) + 
								Environment.NewLine);
						}
						break;
				}
				// Slot 2 template id and amount are passed 200 and 30.
				mWorldBoss.LastAttckerBonusTemplateId2 = GetNodeFieldValue(node, "lastAttckerBonusTemplateId2", string.Empty).ToInt32(200);
				mWorldBoss.LastAttckerBonusAmount2 = GetNodeFieldValue(node, "lastAttckerBonusAmount2", string.Empty).ToInt32(30);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		/// <summary>
		/// Exposes the member filled by ParseWorldBoss.
		/// </summary>
		public _Tree_WorldBoss WorldBoss{get{return mWorldBoss;}}

		/// <summary>
		/// Reads thirteen gem reward amounts from a "WorldBossGemReward" element. Four have
		/// rank-style names (1st, 2nd, 11th, 51st) and nine have percent-style names (0 to 91).
		/// </summary>
		public void ParseWorldBossGemReward(XmlNode node)
		{
			if(null == node || node.Name != "WorldBossGemReward") return;
			
			try
			{
				// Each amount is read independently, and nothing checks that the values decrease.
				// For example, the arguments 200, 150, 130 and 100 happen to descend, but the XML
				// may set any order.
				mWorldBossGemReward.Reward1st = GetNodeFieldValue(node, "reward1st", string.Empty).ToInt32(200);
				mWorldBossGemReward.Reward2nd = GetNodeFieldValue(node, "reward2nd", string.Empty).ToInt32(150);
				mWorldBossGemReward.Reward11th = GetNodeFieldValue(node, "reward11th", string.Empty).ToInt32(130);
				mWorldBossGemReward.Reward51st = GetNodeFieldValue(node, "reward51st", string.Empty).ToInt32(100);
				// The percent-style fields start here, passed 100, 80, 60 and onward down to 1 for
				// reward91per.
				mWorldBossGemReward.Reward0per = GetNodeFieldValue(node, "reward0per", string.Empty).ToInt32(100);
				mWorldBossGemReward.Reward6per = GetNodeFieldValue(node, "reward6per", string.Empty).ToInt32(80);
				mWorldBossGemReward.Reward13per = GetNodeFieldValue(node, "reward13per", string.Empty).ToInt32(60);
				mWorldBossGemReward.Reward21per = GetNodeFieldValue(node, "reward21per", string.Empty).ToInt32(50);
				mWorldBossGemReward.Reward31per = GetNodeFieldValue(node, "reward31per", string.Empty).ToInt32(30);
				mWorldBossGemReward.Reward41per = GetNodeFieldValue(node, "reward41per", string.Empty).ToInt32(20);
				mWorldBossGemReward.Reward51per = GetNodeFieldValue(node, "reward51per", string.Empty).ToInt32(10);
				mWorldBossGemReward.Reward71per = GetNodeFieldValue(node, "reward71per", string.Empty).ToInt32(5);
				mWorldBossGemReward.Reward91per = GetNodeFieldValue(node, "reward91per", string.Empty).ToInt32(1);
			}
			catch(Exception e)
			{
				ExceptionLog.Log(e);
			}
		}
		/// <summary>
		/// Exposes the member filled by ParseWorldBossGemReward.
		/// </summary>
		public _Tree_WorldBossGemReward WorldBossGemReward{get{return mWorldBossGemReward;}}

	}
	
	#endregion
	

	
}
