/*
 * Holds part of the system-configuration tree inside the DataSheet singleton. It has parse methods
 * that copy values from named XML elements into existing sub-objects, read-only properties that
 * return those sub-objects, and many nested serializable classes whose field initializers give
 * each setting its starting value. Each Parse method takes one XmlNode and ignores it unless the
 * node is non-null and its element name matches exactly. It then reads child fields through
 * DataSheet.GetNodeFieldValue and writes them into one member field. Errors while reading are
 * passed to ExceptionLog and not rethrown, and the nested classes hold only public fields with no
 * behavior.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{
    public partial class _Tree_SystemConfig
    {
        
        
        
        
        
        
        /// <summary>
        /// Fills the SpecialStackItem sub-object from a SpecialStackItem element. It writes only
        /// into mSpecialStackItem, the same field the SpecialStackItem property returns, so callers
        /// see values from the file only after this has run. Calling it again with another matching
        /// node overwrites the same fields.
        /// </summary>
        public void ParseSpecialStackItem(XmlNode node)
        {
            // ReferenceEquals checks for null without going through any equality operator, and the
            // != string comparison is ordinal and case-sensitive, so "specialStackItem" would not
            // match. A null or wrong node returns without logging and leaves every field
            // unchanged.
            if (ReferenceEquals(node, null) || node.Name != "SpecialStackItem")
            {
                return;
            }
            // The try block covers every assignment. If mSpecialStackItem itself were null, the
            // first assignment would throw NullReferenceException, which lands in the catch below.
            try
            {
                // Each line reads one child value with string.Empty as the GetNodeFieldValue
                // default and passes the text to ToInt32 along with its own number. The
                // assignments run top to bottom, so if one throws, the fields above it keep their
                // new values and those below keep their old ones, leaving the object partly
                // updated.
                mSpecialStackItem.GoldTemplateId = DataSheet.GetNodeFieldValue(node, "goldTemplateId", string.Empty).ToInt32(100);
                mSpecialStackItem.GemTemplateId = DataSheet.GetNodeFieldValue(node, "gemTemplateId", string.Empty).ToInt32(200);
                mSpecialStackItem.SpiritTemplateId = DataSheet.GetNodeFieldValue(node, "spiritTemplateId", string.Empty).ToInt32(300);
                mSpecialStackItem.ParticleTemplateId = DataSheet.GetNodeFieldValue(node, "particleTemplateId", string.Empty).ToInt32(400);
                mSpecialStackItem.StaminaTemplateId = DataSheet.GetNodeFieldValue(node, "staminaTemplateId", string.Empty).ToInt32(600);
                mSpecialStackItem.RaidTicketTemplateId = DataSheet.GetNodeFieldValue(node, "raidTicketTemplateId", string.Empty).ToInt32(1000);
                mSpecialStackItem.EquipDungeonTicketTemplateId = DataSheet.GetNodeFieldValue(node, "equipDungeonTicketTemplateId", string.Empty).ToInt32(900);
                mSpecialStackItem.PvpTicketTemplateId = DataSheet.GetNodeFieldValue(node, "pvpTicketTemplateId", string.Empty).ToInt32(800);
                mSpecialStackItem.EquipSlotMaterial1TemplateId = DataSheet.GetNodeFieldValue(node, "equipSlotMaterial1TemplateId", string.Empty).ToInt32(1100);
                mSpecialStackItem.EquipSlotMaterial2TemplateId = DataSheet.GetNodeFieldValue(node, "equipSlotMaterial2TemplateId", string.Empty).ToInt32(1101);
                mSpecialStackItem.EquipSlotMaterial3TemplateId = DataSheet.GetNodeFieldValue(node, "equipSlotMaterial3TemplateId", string.Empty).ToInt32(1102);
                mSpecialStackItem.EquipSlotMaterial4TemplateId = DataSheet.GetNodeFieldValue(node, "equipSlotMaterial4TemplateId", string.Empty).ToInt32(1103);
                mSpecialStackItem.ResetDailyClearCountTemplateId = DataSheet.GetNodeFieldValue(node, "resetDailyClearCountTemplateId", string.Empty).ToInt32(1200);
                mSpecialStackItem.RealMoneyTemplateId = DataSheet.GetNodeFieldValue(node, "realMoneyTemplateId", string.Empty).ToInt32(1300);
                mSpecialStackItem.ResetClearedTowerTemplateId = DataSheet.GetNodeFieldValue(node, "resetClearedTowerTemplateId", string.Empty).ToInt32(1400);
                mSpecialStackItem.HeroPieceDungeonTicketTemplateId = DataSheet.GetNodeFieldValue(node, "heroPieceDungeonTicketTemplateId", string.Empty).ToInt32(1500);
                mSpecialStackItem.DailyShopRenewalTemplateId = DataSheet.GetNodeFieldValue(node, "dailyShopRenewalTemplateId", string.Empty).ToInt32(1201);
                mSpecialStackItem.WorldBossEnterCoolTimeResetTemplateId = DataSheet.GetNodeFieldValue(node, "worldBossEnterCoolTimeResetTemplateId", string.Empty).ToInt32(1202);
            }
            catch (Exception exception)
            {
                // Logging takes the place of propagation here: the method returns normally after a
                // failure, and the caller gets no sign of which field failed or whether any did.
                ExceptionLog.Log(exception);
            }
        }
        
        /// <summary>
        /// Read-only accessor over mSpecialStackItem. Within this file only ParseSpecialStackItem
        /// writes into it, so what it returns depends on whether parsing has already happened.
        /// </summary>
        public _Tree_SpecialStackItem SpecialStackItem
        {
            get
            {
                return this.mSpecialStackItem;
            }
        }
        
        /// <summary>
        /// Same pattern as ParseSpecialStackItem, applied to the UserInviteKeyFriend element and
        /// the mUserInviteKeyFriend member.
        /// </summary>
        public void ParseUserInviteKeyFriend(XmlNode node)
        {
            // A null node, or any element name other than exactly "UserInviteKeyFriend", returns
            // without touching the three fields.
            if (ReferenceEquals(node, null) || node.Name != "UserInviteKeyFriend")
            {
                return;
            }
            try
            {
                // The three values are assigned in order. A failure on the second or third leaves
                // the ones before it updated and the rest at their earlier values.
                mUserInviteKeyFriend.InviteeRewardTemplateId = DataSheet.GetNodeFieldValue(node, "inviteeRewardTemplateId", string.Empty).ToInt32(200);
                mUserInviteKeyFriend.InviteeRewardNum = DataSheet.GetNodeFieldValue(node, "inviteeRewardNum", string.Empty).ToInt32(100);
                mUserInviteKeyFriend.InviteeClearTowerLevel = DataSheet.GetNodeFieldValue(node, "inviteeClearTowerLevel", string.Empty).ToInt32(15);
            }
            catch (Exception exception)
            {
                // As in the other parsers, the exception is logged and swallowed, so a bad element
                // leaves these invite settings partly or wholly at their previous values.
                ExceptionLog.Log(exception);
            }
        }
        
        /// <summary>
        /// Returns the same mUserInviteKeyFriend member that ParseUserInviteKeyFriend writes into.
        /// </summary>
        public _Tree_UserInviteKeyFriend UserInviteKeyFriend
        {
            get
            {
                return this.mUserInviteKeyFriend;
            }
        }
        
        /// <summary>
        /// Reads the single url child of a NewPackageDownLoadURL element into
        /// mNewPackageDownLoadURL.Url. It uses the same null and exact-name guard as the other
        /// parsers.
        /// </summary>
        public void ParseNewPackageDownLoadURL(XmlNode node)
        {
            if (ReferenceEquals(node, null) || node.Name != "NewPackageDownLoadURL")
            {
                return;
            }
            try
            {
                // Unlike the integer parsers, the result of GetNodeFieldValue is stored directly,
                // with no ToInt32 conversion. The third argument is the only value this method
                // supplies on its own.
                mNewPackageDownLoadURL.Url = DataSheet.GetNodeFieldValue(node, "url", "http://newpackage.example/newpackagedownload.html");
            }
            catch (Exception exception)
            {
                // Logging here means a failed read leaves Url at whatever it held before the call.
                ExceptionLog.Log(exception);
            }
        }
        
        /// <summary>
        /// Exposes mNewPackageDownLoadURL, written only by ParseNewPackageDownLoadURL in this file.
        /// </summary>
        public _Tree_NewPackageDownLoadURL NewPackageDownLoadURL
        {
            get
            {
                return this.mNewPackageDownLoadURL;
            }
        }
        
        /// <summary>
        /// [Serializable] marks the class for runtime serialization. With formatters that honor it,
        /// field names are part of the stored form, so renaming a field here or in the later
        /// classes stops older stored data from mapping onto it. Only the port has an initializer,
        /// so the three address strings are null until something assigns them.
        /// </summary>
        [System.Serializable]
        public class _Tree_ListenGameClient
        {
            /// <summary>
            /// Stored as int, which allows values outside the 0 to 65535 range a TCP port can take.
            /// </summary>
            public int ListenGameClientPort = 8091;
            
            public string ConnectServerAddrEditor;
            
            public string ConnectServerAddrInternet;
            
            public string ConnectServerAddrInternetLive;
        }
        
        /// <summary>
        /// Front-server link settings. Both fields have initializers, so a fresh instance already
        /// carries a port and an IP string that points at the local machine.
        /// </summary>
        [System.Serializable]
        public class _Tree_ListenFrontServer
        {
            public int ListenForPhonePort = 8095;
            
            public string ConnectToFrontServerIP = "127.0.0.1";
        }
        
        /// <summary>
        /// Skill-casting switches for battle. CanCastSkillDuringNormalAttack has no initializer and
        /// so starts false, while AutoCastSkill and CastSkillOverrideNormalTurn start true.
        /// </summary>
        [System.Serializable]
        public class _Tree_BattleConfigSkill
        {
            public bool CanCastSkillDuringNormalAttack;
            
            public bool AutoCastSkill = true;
            
            public int GlobalSkillCoolTimeSeconds = 5;
            
            public bool CastSkillOverrideNormalTurn = true;
            
            public int MaxSerialCastCount = 3;
        }
        
        /// <summary>
        /// One boost value for normal attacks plus one per role. By default the normal-attack value
        /// is 200 and the role values are 130 or 150. Each role value is its own field, so changing
        /// one leaves the others alone.
        /// </summary>
        [System.Serializable]
        public class _Tree_BattleConfigCritical
        {
            public int CriticalNormalAttackBoost = 200;
            
            public int CriticalAttackBoostDefender = 130;
            
            public int CriticalAttackBoostFightger = 150;
            
            public int CriticalAttackBoostAssasin = 150;
            
            public int CriticalAttackBoostSupporter = 130;
            
            public int CriticalAttackBoostHealer = 150;
        }
        
        /// <summary>
        /// Holds a single evade setting, defaulting to 50.
        /// </summary>
        [System.Serializable]
        public class _Tree_BattleConfigEvade
        {
            public int EvadeNormalAttackBoost = 50;
        }
        
        /// <summary>
        /// Counter-attack settings. CounterSkipCurrentRoundNormalAttack starts false because it has
        /// no initializer.
        /// </summary>
        [System.Serializable]
        public class _Tree_BattleConfigCounter
        {
            public bool CounterSkipCurrentRoundNormalAttack;
            
            public int WideAttackCounterTargets = 1;
            
            public int CounterBoost = 50;
        }
        
        /// <summary>
        /// Damage-formula constants mixing int and float. ModAttackerLevel has no initializer and
        /// starts at 0.
        /// </summary>
        [System.Serializable]
        public class _Tree_AttackDefenceFormula
        {
            public int ModAttackerLevel;
            
            public int ModDefence = 130;
            
            public float ConstMaxDefenceRatio = 0.9f;
            
            public float ModDamageRandomizer = 0.05f;
            
            public bool NextHeroIsSequential = true;
            
            /// <summary>
            /// This field is separate from _Tree_PvP.PvP_HP_modify further down. Both default to
            /// 0.5f, but changing one does not change the other.
            /// </summary>
            public float PvP_HP_modify = 0.5f;
        }
        
        /// <summary>
        /// Test and logging switches for battle runs. The four log and begin flags start false,
        /// CanCastSkill starts true, and the run count, party and map default to 1, 1 and 11.
        /// </summary>
        [System.Serializable]
        public class _Tree_BattleTestLog
        {
            public bool OnBeginTest;
            
            public bool ShowBattleLog;
            
            public bool ShowTurnLog;
            
            public bool ShowCooltimeLog;
            
            public bool CanCastSkill = true;
            
            public int TestRunCount = 1;
            
            public int TestBattleUserPartyDemoId = 1;
            
            public int TestBattleMap = 11;
            
            /// <summary>
            /// Both string defaults here are plain text, a program name and a file name. Nothing in
            /// this class acts on them.
            /// </summary>
            public string AfterTestExecProgram = "notepad.exe";
            
            public string SaveTestResultAs = "battleLog.txt";
        }
        
        /// <summary>
        /// EnemyParty_RandomOnPvP starts false, and EnemyParty_CountOnPvP defaults to 3.
        /// </summary>
        [System.Serializable]
        public class _Tree_BattlePartyConfig
        {
            public bool EnemyParty_RandomOnPvP;
            
            public int EnemyParty_CountOnPvP = 3;
        }
        
        [System.Serializable]
        public class _Tree_TurnRule
        {
            /// <summary>
            /// Has no initializer, so it starts at whichever E_TurnTimerType member has the
            /// underlying value 0.
            /// </summary>
            public DataSheet.E_TurnTimerType TurnTimer;
        }
        
        /// <summary>
        /// Starting values for a new account. It holds five hero slots as numbered template-id and
        /// level pairs, and three item slots as numbered template-id, enchant and amount triples.
        /// Every slot field starts at 0 unless assigned, while stamina and the four ticket counts
        /// have non-zero initializers.
        /// </summary>
        [System.Serializable]
        public class _Tree_FirstCreatedHeroProperty
        {
            public int FirstUserRank;
            
            /// <summary>
            /// The only long in this class; every other starting value is an int.
            /// </summary>
            public long FirstMoney;
            
            public int FirstSpirit;
            
            public int FirstGem;
            
            public int FirstStamina = 20;
            
            public int FirstUltimateSkillPoint;
            
            public int FirstHeroTemplateId1;
            
            public int FirstHeroLevel1;
            
            public int FirstHeroTemplateId2;
            
            public int FirstHeroLevel2;
            
            public int FirstHeroTemplateId3;
            
            public int FirstHeroLevel3;
            
            public int FirstHeroTemplateId4;
            
            public int FirstHeroLevel4;
            
            public int FirstHeroTemplateId5;
            
            public int FirstHeroLevel5;
            
            public int FirstItemTemplateId1;
            
            public int FirstItemEnchantNo1;
            
            public int FirstItemAmount1;
            
            public int FirstItemTemplateId2;
            
            public int FirstItemEnchantNo2;
            
            public int FirstItemAmount2;
            
            public int FirstItemTemplateId3;
            
            public int FirstItemEnchantNo3;
            
            public int FirstItemAmount3;
            
            public int FirstTowerTicket = 10;
            
            public int FirstRaidTicket = 3;
            
            public int FirstEquipDungeonTicket = 5;
            
            public int FirstHeroPieceDungeonTicket = 3;
        }
        
        /// <summary>
        ///강화 경험치별 정책
        ///</summary>
        [System.Serializable]
        public class _Tree_ExpLevelUpEnchantMerge
        {
            /// <summary>
            /// Caps for rank, enemy level and the two enchant-point pools, each defaulting to 50 or
            /// 100.
            /// </summary>
            public int UserRankMax = 50;
            
            public int EnemyLevelMax = 100;
            
            public int HeroEnchantPointLimit = 100;
            
            public int ItemEnchantPointLimit = 100;
            
            /// <summary>
            ///STAR_GRADE_6
            ///</summary>
            public DataSheet.E_STARGRADE CanTranscendMoreThanStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_6;
        }
        
        /// <summary>
        ///합성
        ///</summary>
        [System.Serializable]
        public class _Tree_MergeHero
        {
            /// <summary>
            ///&gt;= 이면 합성 가능, 6부터 합성 X.
            ///</summary>
            public DataSheet.E_STARGRADE MergeHeroMaxFromStarGrade = DataSheet.E_STARGRADE.STAR_GRADE_5;
        }
        
        /// <summary>
        /// Per-mode switches for the ultimate skill. With the initializers shown, it is allowed in
        /// normal dungeon, world boss, equip dungeon and hero piece dungeon, and off in tower,
        /// instance dungeon, gold dungeon and PvP until configured.
        /// </summary>
        [System.Serializable]
        public class _Tree_UltimateSkillParam
        {
            public bool CanUseTower;
            
            public bool CanUseInstanceDungeon;
            
            public bool CanUseGoldDungeon;
            
            public bool CanUsePvP;
            
            public bool CanUseNormalDungeon = true;
            
            public bool CanUseWorldBoss = true;
            
            public bool CanUseEquipDungeon = true;
            
            public bool CanUseHeroPieceDungeon = true;
            
            /// <summary>
            /// Defaults to 20, independent of the mode switches above.
            /// </summary>
            public int CanCastUltimateSkillPoint = 20;
        }
        
        /// <summary>
        /// Per-mode switches for the battle friend helper. With the initializers shown, only normal
        /// dungeon and gold dungeon start true, and the other six start false.
        /// </summary>
        [System.Serializable]
        public class _Tree_BattleFriendHelper
        {
            public bool CanUseTower;
            
            public bool CanUseInstanceDungeon;
            
            public bool CanUseWorldBoss;
            
            public bool CanUsePvP;
            
            public bool CanUseNormalDungeon = true;
            
            public bool CanUseEquipDungeon;
            
            public bool CanUseHeroPieceDungeon;
            
            public bool CanUseGoldDungeon = true;
        }
        
        /// <summary>
        /// Buff and debuff bounds. The defaults keep each lower bound below its upper bound: 30
        /// against 300 for the percent limits and 30 against 230 for speed.
        /// </summary>
        [System.Serializable]
        public class _Tree_BuffDebuffLimit
        {
            public int UpperLimitPercent = 300;
            
            public int LowerLimitPercent = 30;
            
            /// <summary>
            /// A count cap, kept apart from the percent and speed bounds that share this class.
            /// </summary>
            public int AbsoluteBuffDebuffMaxCount = 10;
            
            public int SpeedMinVal = 30;
            
            public int SpeedMaxVal = 230;
        }
        
        /// <summary>
        /// Chat channel and broadcast settings. The broadcast thresholds use a star-grade enum and
        /// a win-streak count, defaulting to STAR_GRADE_5 and 5.
        /// </summary>
        [System.Serializable]
        public class _Tree_Chatting
        {
            public int InitChannelCount = 2;
            
            public int NewChannelThreadhold = 1000;
            
            public DataSheet.E_STARGRADE BroadCastThanHigherGrade = DataSheet.E_STARGRADE.STAR_GRADE_5;
            
            public int BroadCastPvpWinThanHigherSerialWin = 5;
        }
        
        /// <summary>
        /// ItemHeroRewardCountMax has no initializer and starts at 0. It is a separate field from
        /// the one in _Tree_MapReward, even though the name matches.
        /// </summary>
        [System.Serializable]
        public class _Tree_FellowShip
        {
            public int ItemHeroRewardCountMax;
            
            public int MinPartyCount = 1;
            
            public int BuySlotGEMPrice = 30;
        }
        
        /// <summary>
        /// Single field with no initializer, so 0 until assigned.
        /// </summary>
        [System.Serializable]
        public class _Tree_MapReward
        {
            public int ItemHeroRewardCountMax;
        }
        
        /// <summary>
        /// World boss settings mixing int hours and counts with float minutes, intervals and
        /// thresholds. SystemAssistanceBeginMinute has no initializer and starts at 0.
        /// </summary>
        [System.Serializable]
        public class _Tree_WorldBoss
        {
            public int CanTryCount = 5;
            
            public int WaitUserNormalTurn = 3;
            
            public int ResetLocalHour = 5;
            
            public int DailyAnnounceBeginMinute = 1;
            
            public float DailyAnnounceBeginInterval = 1;
            
            public float SystemAssistanceBeginMinute;
            
            public float SystemAssistanceDurationMinute = 2;
            
            public float SystemAssistanceHpThreshold = 20;
            
            public float SystemAssistanceHpReduction = 1;
            
            public float SystemAssistanceHpReductionInterval = 0.1f;
            
            public float DailyAnnounceFirstPlaceIntervalMinute = 1;
            
            public int LastAttackerBonusPoint = 200000;
            
            public float EnterCoolTime = 2;
            
            public int EnterCoolTimeResetShopId = 901;
            
            /// <summary>
            /// First of two last-attacker bonus slots. Each slot spreads a resource type, template
            /// id and amount across three fields with the same numeric suffix, and both types
            /// default to ERT_STACKITEM. Changing one field of a slot does not update the other
            /// two.
            /// </summary>
            public DataSheet.E_RES_TYPE LastAttckerBonusResType1 = DataSheet.E_RES_TYPE.ERT_STACKITEM;
            
            public int LastAttckerBonusTemplateId1 = 100;
            
            public int LastAttckerBonusAmount1 = 30;
            
            public DataSheet.E_RES_TYPE LastAttckerBonusResType2 = DataSheet.E_RES_TYPE.ERT_STACKITEM;
            
            public int LastAttckerBonusTemplateId2 = 200;
            
            public int LastAttckerBonusAmount2 = 30;
            
            /// <summary>
            /// Has no initializer, so it is null, not an empty list, until assigned. Code reading
            /// it must allow for null.
            /// </summary>
            public List<int> TemplateIdList;
            
            /// <summary>
            /// Starts false. It is a separate flag from the field of the same name in
            /// _Tree_PvPConfig.
            /// </summary>
            public bool WhenBeginBroadcastServerPush;
        }
        
        /// <summary>
        /// Thirteen gem reward tiers. Their names and default values are identical to those of
        /// _Tree_PvPGemReward, but the two classes are independent.
        /// </summary>
        [System.Serializable]
        public class _Tree_WorldBossGemReward
        {
            public int Reward1st = 200;
            
            public int Reward2nd = 150;
            
            public int Reward11th = 130;
            
            public int Reward51st = 100;
            
            public int Reward0per = 100;
            
            public int Reward6per = 80;
            
            public int Reward13per = 60;
            
            public int Reward21per = 50;
            
            public int Reward31per = 30;
            
            public int Reward41per = 20;
            
            public int Reward51per = 10;
            
            public int Reward71per = 5;
            
            public int Reward91per = 1;
        }
        
        /// <summary>
        /// Friend-list limits and present rewards. ImmeidateFriendAcceptOnDummyFriends starts
        /// false, and the deletion and present reset hours both default to 5.
        /// </summary>
        [System.Serializable]
        public class _Tree_Friend
        {
            public int MaxFriendsCount = 30;
            
            public int MaxBestFriendsCount = 10;
            
            public int DummyFriendsCount = 5;
            
            public bool ImmeidateFriendAcceptOnDummyFriends;
            
            public int AllowedDeletionCountResetHourLocal = 5;
            
            public int AllowedDeletionCountOneDay = 3;
            
            /// <summary>
            /// Neither this resource type nor the template id below has an initializer, so both
            /// start at zero or the enum's zero member.
            /// </summary>
            public DataSheet.E_RES_TYPE FriendPresentRewardResType;
            
            public int FriendPresentRewardTemplateId;
            
            /// <summary>
            /// Marked obsolete, pointing at the resource-type and template-id pair above. It still
            /// carries its own EDR_STAMINA default, which those fields do not share.
            /// </summary>
            [System.ObsoleteAttribute("Use friendPresentRewardResType, friendPresentRewardTemplateId instead.")]
            public DataSheet.E_DROPBOX_REWARDTYPE FriendPresentRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_STAMINA;
            
            public int FriendPresentRewardCount = 5;
            
            public int FriendPresentResetLocalHour = 5;
            
            public int MaxRecvRecommendFriendsCount = 30;
        }
        
        /// <summary>
        /// Cooldown and spirit rewards for a friend's leader hero. The payment resource type and
        /// template id start at zero, and the older E_PAYMENT field below is marked obsolete in
        /// their favor.
        /// </summary>
        [System.Serializable]
        public class _Tree_FriendLeaderHero
        {
            public DataSheet.E_RES_TYPE CoolTimeResetPaymentResType;
            
            public int CoolTimeResetPaymentResTemplateId;
            
            [System.ObsoleteAttribute("Use coolTimeResetPaymentResType, coolTimeResetPaymentResTemplateId instead.")]
            public DataSheet.E_PAYMENT CoolTimeResetPayment;
            
            /// <summary>
            /// Defaults to 24. CoolTimeResetPrice below is a separate value of 12.
            /// </summary>
            public int CoolTimeHour = 24;
            
            public int CoolTimeResetPrice = 12;
            
            public int SpiritRewardRecommendFriend = 5;
            
            public int SpiritRewardFriend = 10;
            
            public int EnableAutoFriendSelectClearedMapId = 20;
        }
        
        /// <summary>
        /// Two stamina settings: NeedSecondsForOneStamina defaults to 600 and StaminaUpPerRank to
        /// 1.
        /// </summary>
        [System.Serializable]
        public class _Tree_Stamina
        {
            public int NeedSecondsForOneStamina = 600;
            
            public int StaminaUpPerRank = 1;
        }
        
        /// <summary>
        /// Three welcome-message reward slots, each with a numbered resource type, item holder,
        /// hero holder, template id and amount. Only the amounts and the obsolete reward fields
        /// have initializers, so types, holders and template ids start at zero.
        /// </summary>
        [System.Serializable]
        public class _Tree_Message
        {
            public DataSheet.E_RES_TYPE FirstMessageRewardResType1;
            
            public DataSheet.E_DROPBOX_ITEMHOLDER FirstMessageRewardItemHolder1;
            
            public DataSheet.E_DROPBOX_HEROHOLDER FirstmessageRewardHeroHolder1;
            
            public int FirstMessageRewardTemplateId1;
            
            public DataSheet.E_RES_TYPE FirstMessageRewardResType2;
            
            public DataSheet.E_DROPBOX_ITEMHOLDER FirstMessageRewardItemHolder2;
            
            public DataSheet.E_DROPBOX_HEROHOLDER FirstmessageRewardHeroHolder2;
            
            public int FirstMessageRewardTemplateId2;
            
            public DataSheet.E_RES_TYPE FirstMessageRewardResType3;
            
            public DataSheet.E_DROPBOX_ITEMHOLDER FirstMessageRewardItemHolder3;
            
            public DataSheet.E_DROPBOX_HEROHOLDER FirstmessageRewardHeroHolder3;
            
            public int FirstMessageRewardTemplateId3;
            
            /// <summary>
            /// Only slot 1 has a message type field; slots 2 and 3 have none in this class.
            /// </summary>
            public DataSheet.E_MESSAGETYPE FirstMessageType1 = DataSheet.E_MESSAGETYPE.EMT_REWARD;
            
            [System.ObsoleteAttribute("Use firstMessageRewardResType1 instead.")]
            public DataSheet.E_DROPBOX_REWARDTYPE FirstMessageReward1 = DataSheet.E_DROPBOX_REWARDTYPE.EDR_GEM;
            
            public int FirstMessageRewardAmount1 = 50;
            
            [System.ObsoleteAttribute("Use firstMessageRewardResType2 instead.")]
            public DataSheet.E_DROPBOX_REWARDTYPE FirstMessageReward2 = DataSheet.E_DROPBOX_REWARDTYPE.EDR_GEM;
            
            public int FirstMessageRewardAmount2 = 50;
            
            [System.ObsoleteAttribute("Use firstMessageRewardResType3 instead.")]
            public DataSheet.E_DROPBOX_REWARDTYPE FirstMessageReward3 = DataSheet.E_DROPBOX_REWARDTYPE.EDR_GEM;
            
            public int FirstMessageRewardAmount3 = 50;
            
            /// <summary>
            /// Message limits. The three defaults are 100, 30 and 10000000, and each is an
            /// independent int.
            /// </summary>
            public int MaxAddMessageCount = 100;
            
            public int MaxGetMessageCount = 30;
            
            public int MaxAddVal = 10000000;
        }
        
        /// <summary>
        /// Starting counts for the wide heal and wide attack items (5 each), plus the skill
        /// template ids they refer to (1006 and 1033).
        /// </summary>
        [System.Serializable]
        public class _Tree_StackableItem
        {
            public int FirstWideHeal = 5;
            
            public int FirstWideAttack = 5;
            
            public int WideHealSkillTemplateId = 1006;
            
            public int WideAttackSkillTemplateId = 1033;
        }
        
        /// <summary>
        /// Single int defaulting to 70.
        /// </summary>
        [System.Serializable]
        public class _Tree_PickFrontRow
        {
            public int FrontRowTargetProb = 70;
        }
        
        [System.Serializable]
        public class _Tree_IOSConfig
        {
            public string AccessGroup = "TEAM_ID_PLACEHOLDER.com.example";
            
            public string BundleIdentifier = "com.example.MMProject";
        }
        
        [System.Serializable]
        public class _Tree_AssetBundleConfig
        {
            /// <summary>
            ///300m (314572800)
            ///</summary>
            public int MaxCacheSize = 314572800;
        }
        
        /// <summary>
        /// Holds one float, 0.5f. _Tree_ConfigBattleBegin further down holds a separately named
        /// field with the same default, and the two are not linked.
        /// </summary>
        [System.Serializable]
        public class _Tree_BattleBeginConfig
        {
            public float WaitBattleBegin = 0.5f;
        }
        
        /// <summary>
        ///네트워크 기본 시간
        ///M: 1 minute
        ///</summary>
        [System.Serializable]
        public class _Tree_ManagerCheckTimer
        {
            /// <summary>
            ///1m, (60*1000)
            ///</summary>
            public long BasicChecker = 60000L;
            
            /// <summary>
            ///10
            ///</summary>
            public long BasicCheckerDebug = 600000L;
            
            /// <summary>
            ///10
            ///</summary>
            public long PvpChecker = 600000L;
            
            /// <summary>
            ///1m, (60*1000)
            ///</summary>
            public long PvpCheckerDebug = 60000L;
        }
        
        /// <summary>
        /// ShowTipScene starts at 0. HeroList has no initializer and is null until assigned.
        /// </summary>
        [System.Serializable]
        public class _Tree_SceneChanger
        {
            public int ShowTipScene;
            
            public List<int> HeroList;
            
            public int ShowHeroScene = 50;
            
            public int ShowGuideScene = 50;
        }
        
        /// <summary>
        /// Per-mode run switches. By default only CanRunNormalDungeon is true and the other six
        /// modes start false.
        /// </summary>
        [System.Serializable]
        public class _Tree_SecondWaveHeroMove
        {
            public bool CanRunTower;
            
            public bool CanRunInstanceDungeon;
            
            public bool CanRunGoldDungeon;
            
            public bool CanRunWorldBoss;
            
            public bool CanRunPvP;
            
            public bool CanRunHeroPieceDungeon;
            
            public bool CanRunNormalDungeon = true;
        }
        
        /// <summary>
        /// Per-mode display switches. By default only CanShowGoldDungeon is false and the other six
        /// modes start true.
        /// </summary>
        [System.Serializable]
        public class _Tree_ShowBattleProgress
        {
            public bool CanShowGoldDungeon;
            
            public bool CanShowNormalDungeon = true;
            
            public bool CanShowTower = true;
            
            public bool CanShowInstanceDungeon = true;
            
            public bool CanShowWorldBoss = true;
            
            public bool CanShowPvP = true;
            
            public bool CanShowHeroPieceDungeon = true;
        }
        
        [System.Serializable]
        public class _Tree_HeroMove
        {
            public float NormalAttackTimeMulti = 0.6f;
            
            /// <summary>
            /// The easing choice is stored as a plain string, so a misspelled value is not caught
            /// where it is declared.
            /// </summary>
            public string HeroMoveTo = "easeOutCirc";
        }
        
        /// <summary>
        ///확률 정책
        ///</summary>
        [System.Serializable]
        public class _Tree_AffirmativeAction
        {
            /// <summary>
            ///BuyHeroCountGood
            ///</summary>
            public int BuyHeroCountGood = 1;
            
            /// <summary>
            ///GoodHeroDropBox
            ///</summary>
            public DataSheet.E_DROPBOX_HEROHOLDER GoodHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
            
            /// <summary>
            ///EnchantHeroCountSucces
            ///</summary>
            public int EnchantHeroCountSucces = 1;
            
            /// <summary>
            /// Has no comment of its own; it defaults to 3.
            /// </summary>
            public int NoviceRank = 3;
            
            /// <summary>
            ///초보자 영웅 획득관련 Stage 클리어 수
            ///</summary>
            public int NoviceNonHeroDropStageClear = 2;
            
            /// <summary>
            ///GACHA 최소 별의 영웅 드롭에 사용될 기본 별등급
            ///</summary>
            public DataSheet.E_STARGRADE LuckyHeroGachaBadStar = DataSheet.E_STARGRADE.STAR_GRADE_3;
            
            /// <summary>
            ///럭키 영웅 Gacha 1회 최소 구매량
            ///</summary>
            public int LuckyHeroGachaCountMin = 3;
            
            /// <summary>
            ///럭키 영웅 Gacha 1회 최대 구매량
            ///</summary>
            public int LuckyHeroGachaCountMax = 5;
            
            /// <summary>
            ///첫 11 영웅 드랍 박스
            ///</summary>
            public DataSheet.E_DROPBOX_HEROHOLDER FirstClear11MapHeroDropBox = DataSheet.E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
            
            /// <summary>
            ///첫 11 아이템 드랍 박스
            ///</summary>
            public DataSheet.E_DROPBOX_ITEMHOLDER FirstClear11MapItemDropBox = DataSheet.E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;
        }
        
        /// <summary>
        /// Same 0.5f default as _Tree_BattleBeginConfig.WaitBattleBegin, but a different class and
        /// field name.
        /// </summary>
        [System.Serializable]
        public class _Tree_ConfigBattleBegin
        {
            public float WaitForBattleBeginDOT = 0.5f;
        }
        
        /// <summary>
        /// The tutorial-end reward of 30 and the hero template id of 120 are plain ints.
        /// CanSkipPrologueStage starts true.
        /// </summary>
        [System.Serializable]
        public class _Tree_TutorialEnd
        {
            public int RewardGem = 30;
            
            public bool CanSkipPrologueStage = true;
            
            public int EvolveHeroTemplateId = 120;
        }
        
        /// <summary>
        /// All three announcement triggers start false. The delay defaults to 10000, which as
        /// milliseconds is 10 seconds.
        /// </summary>
        [System.Serializable]
        public class _Tree_UserAnnounce
        {
            public bool WinPvP;
            
            public bool RankUp;
            
            public bool Get4StarHero;
            
            public int DelayMilliseconds = 10000;
        }
        
        [System.Serializable]
        public class _Tree_AchieveHeroMaxLevel
        {
            public int EachRewardGem = 5;
        }
        
        /// <summary>
        /// Two reset hours, both defaulting to 5 and set independently.
        /// </summary>
        [System.Serializable]
        public class _Tree_AchievementPeriod
        {
            public int ResetLocalHour = 5;
            
            public int ResetPvPLocalHour = 5;
        }
        
        /// <summary>
        ///가격 정책
        ///</summary>
        [System.Serializable]
        public class _Tree_UltimateItem
        {
            /// <summary>
            /// With these defaults, adding PriceDelta to PriceRank1 nine times gives exactly
            /// PriceMax (100 + 9 × 100 = 1000).
            /// </summary>
            public int PriceRank1 = 100;
            
            public int PriceDelta = 100;
            
            public int PriceMax = 1000;
        }
        
        /// <summary>
        /// Only ShowOnStartup has a value type. The three single strings are null until assigned,
        /// and so is the list below.
        /// </summary>
        [System.Serializable]
        public class _Tree_WebNoticeUrl
        {
            public string NoticeUrl;
            
            public bool ShowOnStartup;
            
            /// <summary>
            /// Null by default, not an empty list.
            /// </summary>
            public List<string> EventNoticeUrl;
            
            public string WebHomeUrl;
            
            public string WebCsUrl;
        }
        
        /// <summary>
        /// All three dormant thresholds share the same float default. ResetLocalHour has no
        /// initializer and starts at 0, unlike most other reset hours in this file, which default
        /// to 5.
        /// </summary>
        [System.Serializable]
        public class _Tree_AttendanceEvent
        {
            public float DormantDayFromNewUserType = 0.0014f;
            
            public float DormantDayFromReturnUserType = 0.0014f;
            
            public float DormantDayFromNormalUserType = 0.0014f;
            
            public int ResetLocalHour;
        }
        
        /// <summary>
        /// The two gold dungeon prefab strings start null. Only the hero piece dungeon prefab has a
        /// default path.
        /// </summary>
        [System.Serializable]
        public class _Tree_WorldMap
        {
            public string GoldDungeonUIMapPrefab;
            
            public string GoldDungeonUIBackgroundPrefab;
            
            public int OpenGoldDungeonMapId = 60;
            
            public int AreaSeparatorNumber = 21;
            
            public int AreaNewUiVisibleMaxMapNumber = 3;
            
            public string HeroPieceDungeonUIMapPrefab = "Art/UI/WorldMap/Area_type_Hero";
        }
        
        /// <summary>
        /// Tower limits. MaxTowerId and MoreCreateTowerFloor are ints, while the two jump constants
        /// are floats defaulting to 10 and 1.
        /// </summary>
        [System.Serializable]
        public class _Tree_Tower
        {
            public int MaxTowerId = 50;
            
            /// <summary>
            ///MoreCreateTowerFloor
            ///</summary>
            public int MoreCreateTowerFloor = 7;
            
            public float JumpConstantA = 10;
            
            public float JumpConstantB = 1;
        }
        
        [System.Serializable]
        public class _Tree_MyDeck
        {
            /// <summary>
            ///영웅 탭
            ///</summary>
            public int BuyTabGEMPrice = 10;
            
            /// <summary>
            /// Worked from the defaults: going from InitHeroDeckSize 50 to MaxHeroDeckSize 100 in
            /// steps of BuyHeroDeckSlotCount 2 takes (100 − 50) / 2 = 25 steps.
            /// </summary>
            public int MaxHeroDeckSize = 100;
            
            public int InitHeroDeckSize = 50;
            
            public int BuyHeroDeckSlotGEMPrice = 1;
            
            public int BuyHeroDeckSlotCount = 2;
            
            /// <summary>
            ///아이템 탭
            ///</summary>
            public int MaxItemSize = 100;
            
            /// <summary>
            /// The item side starts at 15, well below the hero side's 50, while both maximums are
            /// 100.
            /// </summary>
            public int InitItemSlotSize = 15;
            
            public int BuyItemSlotGEMPrice = 1;
            
            public int BuyItemSlotCount = 2;
        }
        
        /// <summary>
        /// Single flag with no initializer, so false until assigned.
        /// </summary>
        [System.Serializable]
        public class _Tree_CustomSetting
        {
            public bool InTutorialItemHeroDropBox;
        }
        
        [System.Serializable]
        public class _Tree_Ticket
        {
            /// <summary>
            ///티켓 충전시간
            ///</summary>
            public int RefillDailyLocalHour = 5;
            
            /// <summary>
            ///소탕권 충전 수량
            ///</summary>
            public int RefillRaidTicket = 3;
            
            /// <summary>
            ///장비 단련권 충전 수량
            ///</summary>
            public int RefillEquipDungeonTicket = 3;
            
            /// <summary>
            ///RefillHeroPieceDungeonTicket
            ///</summary>
            public int RefillHeroPieceDungeonTicket = 3;
        }
        
        /// <summary>
        ///유저 입장 제한
        ///</summary>
        [System.Serializable]
        public class _Tree_PlayerLimit
        {
            /// <summary>
            /// Map-id gates. Several share the same default: LastPlayableMapId and
            /// BattleEffectOptionUnlockMapId are both 110, and four enter gates are 15. Each is
            /// still a separate field.
            /// </summary>
            public int LastPlayableMapId = 110;
            
            public int BattleEffectOptionUnlockMapId = 110;
            
            public int UnlockEnchantMapId = 18;
            
            public int UnlockWorldBossEnterMapId = 15;
            
            public int UnlockTowerEnterMapId = 15;
            
            public int UnlockHeroPieceDungeonEnterMapId = 15;
            
            public int UnlockPvpEnterMapId = 15;
            
            public int UnlockEquipDungeonEnterMapId = 10;
            
            public int UnlockAutoSkillUseMapId = 11;
            
            public int UnlockSpeedUpUseMapId = 11;
            
            public int UnlockFriendHelperUseMapId = 14;
        }
        
        /// <summary>
        ///Mi Talk
        ///</summary>
        [System.Serializable]
        public class _Tree_MiTalk
        {
            public bool Enabled;
            
            /// <summary>
            /// Int64 is the same type as long. It has no initializer, so it starts at 0.
            /// </summary>
            public Int64 ClientId;
            
            public string RedirectURL;
        }
        
        [System.Serializable]
        public class _Tree_Event
        {
            /// <summary>
            ///DungeonLimitedMapId
            ///</summary>
            public int DungeonLimitedMapId = 150;
            
            /// <summary>
            ///DungeonBuffDropProb
            ///</summary>
            public int DungeonBuffDropProb = 200;
            
            /// <summary>
            ///DungeonBuffItemDropProb
            ///</summary>
            public int DungeonBuffItemDropProb = 200;
            
            /// <summary>
            ///DungeonBuffGoldAmount
            ///</summary>
            public int DungeonBuffGoldAmount = 200;
            
            /// <summary>
            ///DungeonBuffStaminaAmount
            ///</summary>
            public int DungeonBuffStaminaAmount = 50;
            
            /// <summary>
            ///DungeonBuffExpAmount
            ///</summary>
            public int DungeonBuffExpAmount = 200;
        }
        
        /// <summary>
        /// Single string, null until assigned.
        /// </summary>
        [System.Serializable]
        public class _Tree_CustomerService
        {
            public string Recipient;
        }
        
        [System.Serializable]
        public class _Tree_GuideButton
        {
            /// <summary>
            /// Defaults to 6.
            /// </summary>
            public int HideUserRank = 6;
        }
        
        /// <summary>
        /// PvP settings. PvP_HP_modify here is independent of the field of the same name in
        /// _Tree_AttackDefenceFormula. The win reward is split into a resource type, template id
        /// and amount, defaulting to ERT_STACKITEM, 300 and 5.
        /// </summary>
        [System.Serializable]
        public class _Tree_PvP
        {
            public float PvP_HP_modify = 0.5f;
            
            public int AddDeckUserRankDiff = 3;
            
            public string PvpMapPrefabName = "ART/BG/BG_02";
            
            public DataSheet.E_RES_TYPE PvpWinResType = DataSheet.E_RES_TYPE.ERT_STACKITEM;
            
            public int PvpWinResTemplateId = 300;
            
            public int PvpWinResAmount = 5;
        }
        
        /// <summary>
        /// Pool sizes plus pick points in Easy and Hard variants. The two variants start with the
        /// same values (1, 4, 5), but each is its own field.
        /// </summary>
        [System.Serializable]
        public class _Tree_PvPPool
        {
            public int RefreshPvPPoolList = 30;
            
            public int PersonalPvPPoolSize = 20;
            
            public int ShowPvPOpponentSize = 10;
            
            public int PickPointOver1000Easy = 1;
            
            public int PickPointOver500Easy = 4;
            
            public int PickPointDelta500Easy = 5;
            
            public int PickPointOver1000Hard = 1;
            
            public int PickPointOver500Hard = 4;
            
            public int PickPointDelta500Hard = 5;
        }
        
        /// <summary>
        /// Point rules. The win-streak bonuses rise by 50 per step with the defaults: 50, 100, 150
        /// and 200 for Win2 through Win5. InitPoint of 1000 equals the PointSilver default in
        /// _Tree_PvPGrade.
        /// </summary>
        [System.Serializable]
        public class _Tree_PvPPoint
        {
            public int InitPoint = 1000;
            
            public int KConstant = 100;
            
            public int SilverLoseGetPoint = 5;
            
            public int GoldLoseGetPoint = 5;
            
            public int PlatinumLosePointRatio = 50;
            
            public int DiamondLosePointRatio = 75;
            
            public int Win2AddPoint = 50;
            
            public int Win3AddPoint = 100;
            
            public int Win4AddPoint = 150;
            
            public int Win5AddPoint = 200;
            
            public int SerialLoseNoPoint = 3;
            
            public int WinMininumGetPoint = 2;
        }
        
        /// <summary>
        /// PvP session settings. CanTryCount and PvpResetLocalHour default to 5, the same as the
        /// world boss counterparts, but they are separate fields.
        /// </summary>
        [System.Serializable]
        public class _Tree_PvPConfig
        {
            public bool WhenBeginBroadcastServerPush;
            
            public int CanTryCount = 5;
            
            public int PvpResetLocalHour = 5;
            
            public bool PvpForceAutoMode = true;
            
            public bool EnablePvPInPhone = true;
        }
        
        /// <summary>
        /// Grade thresholds. The defaults rise strictly, 1000 &lt; 2000 &lt; 3000 &lt; 3500 &lt;
        /// 4000, and the gap narrows from 1000 to 500 after Platinum.
        /// </summary>
        [System.Serializable]
        public class _Tree_PvPGrade
        {
            public int PointSilver = 1000;
            
            public int PointGold = 2000;
            
            public int PointPlatinum = 3000;
            
            public int PointDiamond = 3500;
            
            public int PointChallenger = 4000;
        }
        
        /// <summary>
        /// Same thirteen tier names and default values as _Tree_WorldBossGemReward, kept as a
        /// separate class.
        /// </summary>
        [System.Serializable]
        public class _Tree_PvPGemReward
        {
            public int Reward1st = 200;
            
            public int Reward2nd = 150;
            
            public int Reward11th = 130;
            
            public int Reward51st = 100;
            
            public int Reward0per = 100;
            
            public int Reward6per = 80;
            
            public int Reward13per = 60;
            
            public int Reward21per = 50;
            
            public int Reward31per = 30;
            
            public int Reward41per = 20;
            
            public int Reward51per = 10;
            
            public int Reward71per = 5;
            
            public int Reward91per = 1;
        }
        
        /// <summary>
        /// PayCallbackUrl has no initializer and is null until assigned, as is the field of the
        /// same name in _Tree_UC.
        /// </summary>
        [System.Serializable]
        public class _Tree__360
        {
            public string PayCallbackUrl;
        }
        
        [System.Serializable]
        public class _Tree_UC
        {
            public string PayCallbackUrl;
        }
        
        [System.Serializable]
        public class _Tree_MaxAmount
        {
            /// <summary>
            ///유저 보석 최대값
            ///</summary>
            public int UserGemMaxAmount = 10000000;
            
            /// <summary>
            ///유저 보유 게임재화 최대값
            ///</summary>
            public int UserGameMoneyMaxAmount = 10000000;
            
            /// <summary>
            /// Like the two caps above it, this defaults to 10000000, far below int.MaxValue of
            /// 2,147,483,647.
            /// </summary>
            public int UserTokenMaxAmount = 10000000;
            
            /// <summary>
            ///전투당 데미지 누적 최대 포인트
            ///</summary>
            public int DamagePointMaxPerBattle = 1000000;
            
            /// <summary>
            ///전투당 스틸 골드 최대 수량
            ///</summary>
            public int StealMoneyMaxPerBattle = 100000;
        }
    }
}
