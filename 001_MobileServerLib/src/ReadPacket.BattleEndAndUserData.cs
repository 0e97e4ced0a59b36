/*
 * Turns server packet byte arrays into objects with public fields, covering battle results,
 * available hero skills, the end of a round, hero and enemy HP for a continued battle, hero
 * time-slot messages, the user profile, and the user's item and hero lists. Each constructor
 * starts at beginPos and skips a 2-byte protocol number. It then reads an 8-byte key and passes
 * the buffer by reference, with that key, to pac.xorblockread. If the reference is still non-null,
 * it reads the payload strictly in wire order, advancing a local readIndex. Lists are a 4-byte
 * count followed by fixed-size tuples read by static GetTuple methods that advance the caller's
 * index by ref, and strings are a 2-byte length followed by UTF-8 bytes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using static DataSheet;
using SA.common.Datas.BattleDefine;

public partial class ReadPacket {
	public partial class SC_BATTLE_ENDED
	{
		/// <summary>
		/// A single map reward entry, three Int32 values back to back, 12 bytes on the wire.
		/// </summary>
		public class mapRewardListTuple
		{
			public int rewardType;
			public int rewardTemplateId;
			public int rewardAmount;
			/// <summary>
			/// Reads the three values in the fixed order type, template id, amount and leaves
			/// readIndex 12 bytes further on, so the caller's loop resumes at the next entry; for
			/// example readIndex 39 in becomes 51 out. A new object is built on every call.
			/// </summary>
			public static mapRewardListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{	
				mapRewardListTuple curTuple = new mapRewardListTuple ();
				curTuple.rewardType = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.rewardTemplateId = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.rewardAmount = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				return curTuple;
			}
		}
		/// <summary>
		/// One hero entry of 20 bytes: an Int64 id, an Int32 level and an Int64 experience value.
		/// </summary>
		public class battleUserHeroUniqueIdTuple
		{
			public System.Int64 heroUniqueId;
			public int heroLevel;
			public System.Int64 heroExp;
			/// <summary>
			/// Advances readIndex by 8, 4 and 8 in that order, 20 bytes per call; reordering these
			/// reads would shift every later field of the packet.
			/// </summary>
			public static battleUserHeroUniqueIdTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{	
				battleUserHeroUniqueIdTuple curTuple = new battleUserHeroUniqueIdTuple ();
				curTuple.heroUniqueId = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				curTuple.heroLevel = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.heroExp = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				return curTuple;
			}
		}
		/// <summary>
		/// Initialized empty so a packet whose count is zero or negative leaves an empty list
		/// rather than null.
		/// </summary>
		public List<mapRewardListTuple> mapRewardListTupleList = new List<mapRewardListTuple>();
		public List<battleUserHeroUniqueIdTuple> battleUserHeroUniqueIdTupleList = new List<battleUserHeroUniqueIdTuple>();
		/// <summary>
		/// Keeps string.Empty whenever the packet's length prefix for this name is zero or
		/// negative.
		/// </summary>
		public string recommendFriendNick =string.Empty;
		/// <summary>
		/// With beginPos 0 the 2-byte protocol number sits at 0 and the key at 2, so the payload
		/// starts at 10; the fixed fields from raid through rewardFriendHelperSpiritBonus take 29
		/// bytes, which puts the reward count at 39.
		/// </summary>
		public SC_BATTLE_ENDED(byte[] packetBuffer, int beginPos = 0)
		{
			// readIndex is local and starts at beginPos, so a packet can be read from the middle
			// of a larger buffer without changing the caller's position.
			int readIndex = beginPos;
			//프로토콜 번호 
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;

			//Asym Key
			System.Int64 tempKey;
			// The key is taken from the buffer before pac.xorblockread is called, so it comes from
			// bytes that call has not yet processed.
			tempKey = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			// packetBuffer is passed by reference, so every read below uses whatever array the
			// call leaves in it; readIndex is not passed, so the payload still begins 10 bytes
			// after beginPos.
			pac.xorblockread(ref packetBuffer, tempKey);

			// When the call leaves a null reference, the whole block is skipped and every payload
			// field keeps its default value.
			if (packetBuffer != null)
			{
				// ToBoolean reads a single byte, and any nonzero byte gives true, hence the 1-byte
				// step.
				this.raid = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				// Casting an Int32 to an enum does not check that the number is a defined member,
				// so an unknown result code is kept as its raw value.
				this.userPartyWin = (BATTLERESULT)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.rewardExtraMoney = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				this.mapClearExtraMoney = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				this.rewardUserExpBonus = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.rewardFriendHelperSpiritBonus = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				//List start "mapRewardListTupleList"
				this.CountOf_mapRewardList = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				// A count of zero or less runs no iterations; with a count of 2 the loop consumes
				// 24 bytes, moving readIndex from 43 to 67 before userRank is read.
				for (int i = 0; i < this.CountOf_mapRewardList; i++)
				{
					mapRewardListTuple parseTemp = mapRewardListTuple.GetTuple(packetBuffer, ref readIndex);
					if (parseTemp == null)
					{
						break;
					}
					// Entries are passed to AddListVal in the order they appear on the wire.
					this.mapRewardListTupleList.AddListVal(parseTemp);
				}
				//List end
				this.userRank = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.userRankExp = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				this.beforeUserRank = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.beforeUserRankExp = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				// Like userPartyWin, the battle type is an unchecked Int32 cast into an enum.
				this.battleType = (BATTLETYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.mapId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				//List start "battleUserHeroUniqueIdTupleList"
				this.CountOf_battleUserHeroUniqueId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				// Each entry consumes 20 bytes, so 3 heroes take 60 bytes after the 4-byte count.
				for (int i = 0; i < this.CountOf_battleUserHeroUniqueId; i++)
				{
					battleUserHeroUniqueIdTuple parseTemp = battleUserHeroUniqueIdTuple.GetTuple(packetBuffer, ref readIndex);
					if (parseTemp == null)
					{
						break;
					}
					this.battleUserHeroUniqueIdTupleList.AddListVal(parseTemp);
				}
				//List end
				this.worldBossDamagePoint = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.worldBossTopDamagePoint = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.worldBossLeftCanTryCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				// Two 1-byte booleans follow each other, unlike the 4-byte fields around them.
				this.worldBossValidRecord = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				this.worldBossLastAttacker = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				this.pvpELO = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.pvpELODelta = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.pvpLeftCanTryCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				// Name String [recommendFriendNick]
				int recommendFriendNick_length = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += 2;
				// Only a positive length reads anything; a prefix of 5 decodes 5 bytes and leaves
				// readIndex 7 past the start of the prefix, while zero or a negative value leaves
				// the name empty and consumes only the 2-byte prefix.
				if (recommendFriendNick_length > 0)
				{
					// The length counts bytes, not characters, so a name with multi-byte UTF-8
					// characters has fewer characters than its length.
					this.recommendFriendNick = System.Text.Encoding.UTF8.GetString(packetBuffer, readIndex, recommendFriendNick_length);
					readIndex += recommendFriendNick_length;
				}
				// Every field from here to the end shifts with the nickname's byte length.
				this.recommendFriendUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				this.recommendFriendRank = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.recommendFriendHeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.recommendFriendHeroLevel = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.userClearMapCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.userDailyClearMapCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.userClearMapScore = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
			}

			// The flag is set whenever the constructor gets here without an exception, whether or
			// not the payload block ran.
			mReadSuccess = true;
		}
	}

	public class SC_HERO_AVAILABLE_SKILL
	{
		/// <summary>
		/// Starts false and is set to true as the constructor's last step.
		/// </summary>
		public bool mReadSuccess =false;
		public int heroPos;
		public int skill1TemplateId;
		public int skill2TemplateId;
		public int skill3TemplateId;
		public int skill4TemplateId;
		/// <summary>
		/// A fixed 30-byte packet: a 10-byte header, then five Int32 values.
		/// </summary>
		public SC_HERO_AVAILABLE_SKILL(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			//프로토콜 번호 
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;

			//Asym Key
			System.Int64 tempKey;
			tempKey = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, tempKey);

			if (packetBuffer != null)
			{
				// With no variable parts, the offsets are fixed: heroPos at beginPos+10 and the
				// four skill ids at +14, +18, +22 and +26, read in that order.
				this.heroPos = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.skill1TemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.skill2TemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.skill3TemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.skill4TemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
			}

			mReadSuccess = true;
		}
	}

	public class SC_ENDOFROUND
	{
		public bool mReadSuccess =false;
		public int currentRoundCount;
		/// <summary>
		/// The payload is a single Int32, read at beginPos+10.
		/// </summary>
		public SC_ENDOFROUND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			//프로토콜 번호 
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;

			//Asym Key
			System.Int64 tempKey;
			tempKey = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, tempKey);

			if (packetBuffer != null)
			{
				this.currentRoundCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
			}

			mReadSuccess = true;
		}
	}

	public class SC_LOAD_CONTINUE_BATTLE
	{
		public bool mReadSuccess =false;
		/// <summary>
		/// One HP entry of 12 bytes: a position, a current value and a maximum value, all Int32.
		/// </summary>
		public class userHeroAndEnemyHpListTuple
		{
			public int heroPos;
			public int curHP;
			public int maxHP;
			/// <summary>
			/// Consumes exactly 12 bytes per call, so the caller's readIndex lands on the next
			/// entry.
			/// </summary>
			public static userHeroAndEnemyHpListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{	
				userHeroAndEnemyHpListTuple curTuple = new userHeroAndEnemyHpListTuple ();
				curTuple.heroPos = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.curHP = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.maxHP = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				return curTuple;
			}
		}
		/// <summary>
		/// Holds the count as sent; it is private, so outside code sees only the list, whose size
		/// can differ from this number.
		/// </summary>
		private int CountOf_userHeroAndEnemyHpList;
		public List<userHeroAndEnemyHpListTuple> userHeroAndEnemyHpListTupleList = new List<userHeroAndEnemyHpListTuple>();
		public SC_LOAD_CONTINUE_BATTLE(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			//프로토콜 번호 
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;

			//Asym Key
			System.Int64 tempKey;
			tempKey = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, tempKey);

			if (packetBuffer != null)
			{
				//List start "userHeroAndEnemyHpListTupleList"
				this.CountOf_userHeroAndEnemyHpList = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				for (int i = 0; i < this.CountOf_userHeroAndEnemyHpList; i++)
				{
					userHeroAndEnemyHpListTuple parseTemp = userHeroAndEnemyHpListTuple.GetTuple(packetBuffer, ref readIndex);
					if (parseTemp == null)
					{
						break;
					}
					this.userHeroAndEnemyHpListTupleList.AddListVal(parseTemp);
				}
				//List end
			}

			mReadSuccess = true;
		}
	}

	public class CS_ENDOFHEROTIMESLOT
	{
		public bool mReadSuccess =false;
		public int elapsedMilliseconds;
		/// <summary>
		/// Reads a single Int32 at beginPos+10 after the same header handling as the SC_ packets.
		/// </summary>
		public CS_ENDOFHEROTIMESLOT(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			//프로토콜 번호 
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;

			//Asym Key
			System.Int64 tempKey;
			tempKey = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, tempKey);

			if (packetBuffer != null)
			{
				this.elapsedMilliseconds = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
			}

			mReadSuccess = true;
		}
	}
	//---------------------------------------------------------------------------
	public class CS_GETHEROTIMESLOTRESULT
	{
		public bool mReadSuccess =false;
		/// <summary>
		/// Has no payload fields; the constructor only skips the header, reads the key and calls
		/// pac.xorblockread.
		/// </summary>
		public CS_GETHEROTIMESLOTRESULT(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			//프로토콜 번호 
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;

			//Asym Key
			System.Int64 tempKey;
			tempKey = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, tempKey);

			// The block is empty, so the null check has no effect on any field here.
			if (packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}
	//---------------------------------------------------------------------------
	public class SC_GETHEROTIMESLOTRESULT
	{
		public bool mReadSuccess =false;
		public int worldBossScore;
		/// <summary>
		/// A single Int32 read at beginPos+10.
		/// </summary>
		public SC_GETHEROTIMESLOTRESULT(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			//프로토콜 번호 
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;

			//Asym Key
			System.Int64 tempKey;
			tempKey = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, tempKey);

			if (packetBuffer != null)
			{
				this.worldBossScore = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
			}

			mReadSuccess = true;
		}
	}
	//---------------------------------------------------------------------------
	public class SC_USERDATA
	{
		public bool mReadSuccess =false;
		/// <summary>
		/// One shop entry of 12 bytes: an Int32 id followed by an Int64 value.
		/// </summary>
		public class shopSubscriptionsTuple
		{
			public int shopId;
			public System.Int64 endTick;
			/// <summary>
			/// Reads 4 and then 8 bytes, leaving readIndex 12 further on for the next entry.
			/// </summary>
			public static shopSubscriptionsTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{	
				shopSubscriptionsTuple curTuple = new shopSubscriptionsTuple ();
				curTuple.shopId = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.endTick = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				return curTuple;
			}
		}
		// Name String [userNickName]
		public string userNickName =string.Empty;
		/// <summary>
		/// The read order in the constructor, not this declaration order, defines the wire layout,
		/// though the two match here.
		/// </summary>
		public int userRank;
		public System.Int64 userExp;
		public System.Int64 userMoney;
		public int userStamina;
		public int towerTicket;
		public System.Int64 refillUserTicket1UTCTick;
		public int raidTicket;
		public int equipDungeonTicket;
		public int heroPieceDungeonTicket;
		public int userSpirit;
		public int userGem;
		public int UserClearedLastMapId;
		public int UserClearedLastTowerId;
		public int UserClearedMaxTowerId;
		public int UserClearedLastGoldDungeonType;
		public int UserClearedLastHeroPieceDungeonGroupId;
		/// <summary>
		/// This field is 8 bytes wide, unlike the 4-byte fields on either side of it, which matters
		/// when counting offsets.
		/// </summary>
		public System.Int64 UserClearedLastEquipDungeonVal;
		public int FellowShipCount;
		public int MyDeckCount;
		public int CurrentUserHeroSlotSize;
		public int CurrentUserItemSlotSize;
		public System.Int64 enabledLobbyUI;
		public System.Int64 userUniqueKey;
		/// <summary>
		/// Both status fields are unchecked Int32 casts, so undefined values are kept as raw
		/// numbers.
		/// </summary>
		public E_TUTORIALSTATUS tutorialStatus;
		public E_WORLDBOSS_STATUS currentWorldBossStatus;
		public System.Int64 representativeHeroUniqueId;
		// Name String [profileIconUrl]
		public string profileIconUrl =string.Empty;
		// Name String [snsNickname]
		public string snsNickname =string.Empty;
		public int starParticle;
		public int shopPayRealMoneyCount;
		public int shopPayRealMoneySum;
		public int shopPayRealMoneyDailyCount;
		public int shopPayRealMoneyDailySum;
		public int shopPayRealMoneyMonthlyCount;
		public int shopPayRealMoneyMonthlySum;
		/// <summary>
		/// Private copy of the count as sent; callers use shopSubscriptionsTupleList instead.
		/// </summary>
		private int CountOf_shopSubscriptions;
		public List<shopSubscriptionsTuple> shopSubscriptionsTupleList = new List<shopSubscriptionsTuple>();
		public SC_USERDATA(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			//프로토콜 번호 
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;

			//Asym Key
			System.Int64 tempKey;
			tempKey = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, tempKey);

			if (packetBuffer != null)
			{
				// Name String [userNickName]
				int userNickName_length = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += 2;
				if (userNickName_length > 0)
				{
					this.userNickName = System.Text.Encoding.UTF8.GetString(packetBuffer, readIndex, userNickName_length);
					readIndex += userNickName_length;
				}

				this.userRank = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.userExp = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				this.userMoney = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				this.userStamina = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.towerTicket = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.refillUserTicket1UTCTick = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				this.raidTicket = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.equipDungeonTicket = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.heroPieceDungeonTicket = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.userSpirit = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.userGem = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.UserClearedLastMapId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.UserClearedLastTowerId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.UserClearedMaxTowerId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.UserClearedLastGoldDungeonType = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.UserClearedLastHeroPieceDungeonGroupId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.UserClearedLastEquipDungeonVal = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				this.FellowShipCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.MyDeckCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.CurrentUserHeroSlotSize = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.CurrentUserItemSlotSize = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.enabledLobbyUI = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				this.userUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				this.tutorialStatus = (E_TUTORIALSTATUS)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.currentWorldBossStatus = (E_WORLDBOSS_STATUS)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.representativeHeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				// Name String [profileIconUrl]
				int profileIconUrl_length = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += 2;
				if (profileIconUrl_length > 0)
				{
					this.profileIconUrl = System.Text.Encoding.UTF8.GetString(packetBuffer, readIndex, profileIconUrl_length);
					readIndex += profileIconUrl_length;
				}

				// Name String [snsNickname]
				int snsNickname_length = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += 2;
				if (snsNickname_length > 0)
				{
					this.snsNickname = System.Text.Encoding.UTF8.GetString(packetBuffer, readIndex, snsNickname_length);
					readIndex += snsNickname_length;
				}

				this.starParticle = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.shopPayRealMoneyCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.shopPayRealMoneySum = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.shopPayRealMoneyDailyCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.shopPayRealMoneyDailySum = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.shopPayRealMoneyMonthlyCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				this.shopPayRealMoneyMonthlySum = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				//List start "shopSubscriptionsTupleList"
				this.CountOf_shopSubscriptions = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				for (int i = 0; i < this.CountOf_shopSubscriptions; i++)
				{
					shopSubscriptionsTuple parseTemp = shopSubscriptionsTuple.GetTuple(packetBuffer, ref readIndex);
					if (parseTemp == null)
					{
						break;
					}
					this.shopSubscriptionsTupleList.AddListVal(parseTemp);
				}
				//List end
			}

			mReadSuccess = true;
		}
	}
	//---------------------------------------------------------------------------
	public class SC_USERITEM
	{
		public bool mReadSuccess =false;
		/// <summary>
		/// One item entry of 76 bytes: two Int64 ids, then fifteen Int32 values.
		/// </summary>
		public class userItemsTuple
		{
			public System.Int64 heroUniqueId;
			public System.Int64 itemDbId;
			public E_ITEM_VALIDITY_STATUS validityStatus;
			public int itemTemplateId;
			public int enchantNo;
			public int enchantProbBonus;
			public int stackedAmount;
			public DataSheet.E_BUFF_DEBUFF_TYPE equipStat1;
			public DataSheet.E_BUFF_DEBUFF_TYPE equipStat2;
			public DataSheet.E_BUFF_DEBUFF_TYPE equipStat3;
			public DataSheet.E_BUFF_DEBUFF_TYPE equipStat4;
			public DataSheet.E_BUFF_DEBUFF_TYPE equipStat5;
			public int equipVal1;
			public int equipVal2;
			public int equipVal3;
			public int equipVal4;
			public int equipVal5;
			/// <summary>
			/// All five equipStat values are read before the five equipVal values, so on the wire
			/// they are grouped rather than alternating; the total is 8 + 8 + 15 × 4 = 76 bytes.
			/// </summary>
			public static userItemsTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{	
				userItemsTuple curTuple = new userItemsTuple ();
				curTuple.heroUniqueId = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				curTuple.itemDbId = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				// The validity status and the five equipStat fields are unchecked Int32 casts into
				// their enums.
				curTuple.validityStatus = (E_ITEM_VALIDITY_STATUS)BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.itemTemplateId = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.enchantNo = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.enchantProbBonus = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.stackedAmount = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equipStat1 = (DataSheet.E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equipStat2 = (DataSheet.E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equipStat3 = (DataSheet.E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equipStat4 = (DataSheet.E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equipStat5 = (DataSheet.E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equipVal1 = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equipVal2 = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equipVal3 = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equipVal4 = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equipVal5 = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				return curTuple;
			}
		}
		/// <summary>
		/// One equipped entry: a single 8-byte Int64 id.
		/// </summary>
		public class equippedItemsTuple
		{
			public System.Int64 itemDbId;
			public static equippedItemsTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{	
				equippedItemsTuple curTuple = new equippedItemsTuple ();
				curTuple.itemDbId = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				return curTuple;
			}
		}
		/// <summary>
		/// Read as the first byte of the payload, before either list.
		/// </summary>
		public bool clearCache;
		private int CountOf_userItems;
		public List<userItemsTuple> userItemsTupleList = new List<userItemsTuple>();
		private int CountOf_equippedItems;
		public List<equippedItemsTuple> equippedItemsTupleList = new List<equippedItemsTuple>();
		public bool endOfUserItems;
		public SC_USERITEM(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			//프로토콜 번호 
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;

			//Asym Key
			System.Int64 tempKey;
			tempKey = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, tempKey);

			if (packetBuffer != null)
			{
				this.clearCache = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				//List start "userItemsTupleList"
				this.CountOf_userItems = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				for (int i = 0; i < this.CountOf_userItems; i++)
				{
					userItemsTuple parseTemp = userItemsTuple.GetTuple(packetBuffer, ref readIndex);
					if (parseTemp == null)
					{
						break;
					}
					this.userItemsTupleList.AddListVal(parseTemp);
				}
				//List end
				//List start "equippedItemsTupleList"
				this.CountOf_equippedItems = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				for (int i = 0; i < this.CountOf_equippedItems; i++)
				{
					equippedItemsTuple parseTemp = equippedItemsTuple.GetTuple(packetBuffer, ref readIndex);
					if (parseTemp == null)
					{
						break;
					}
					this.equippedItemsTupleList.AddListVal(parseTemp);
				}
				//List end
				this.endOfUserItems = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
			}

			mReadSuccess = true;
		}
	}
	//---------------------------------------------------------------------------
	public class SC_USERHERO
	{
		public bool mReadSuccess =false;
		/// <summary>
		/// One hero entry of 80 bytes: an Int64 id, four Int32 values, an Int64 experience, four
		/// Int32 template ids and four Int64 item ids.
		/// </summary>
		public class userHerosTuple
		{
			public System.Int64 heroUniqueId;
			public int heroTemplateId;
			public int heroLevel;
			public int heroEnchantNo;
			public int heroEnchantPoint;
			public System.Int64 heroExp;
			public int equippedItemTemplateId1;
			public int equippedItemTemplateId2;
			public int equippedItemTemplateId3;
			public int equippedItemTemplateId4;
			public System.Int64 equippedItemDbId1;
			public System.Int64 equippedItemDbId2;
			public System.Int64 equippedItemDbId3;
			public System.Int64 equippedItemDbId4;
			/// <summary>
			/// The four template ids are read as a group before the four item ids, so slot n's
			/// template and item id are 16 bytes apart plus the widths in between, not adjacent.
			/// </summary>
			public static userHerosTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{	
				userHerosTuple curTuple = new userHerosTuple ();
				curTuple.heroUniqueId = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				curTuple.heroTemplateId = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.heroLevel = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.heroEnchantNo = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.heroEnchantPoint = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.heroExp = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				curTuple.equippedItemTemplateId1 = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equippedItemTemplateId2 = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equippedItemTemplateId3 = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equippedItemTemplateId4 = BitConverter.ToInt32 (packetBuffer, readIndex);
				readIndex += 4;
				curTuple.equippedItemDbId1 = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				curTuple.equippedItemDbId2 = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				curTuple.equippedItemDbId3 = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				curTuple.equippedItemDbId4 = BitConverter.ToInt64 (packetBuffer, readIndex);
				readIndex += 8;
				return curTuple;
			}
		}
		/// <summary>
		/// The first payload byte, read before the hero count.
		/// </summary>
		public bool clearCache;
		private int CountOf_userHeros;
		public List<userHerosTuple> userHerosTupleList = new List<userHerosTuple>();
		public bool endOfUserHeros;
		public SC_USERHERO(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			//프로토콜 번호 
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;

			//Asym Key
			System.Int64 tempKey;
			tempKey = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, tempKey);

			if (packetBuffer != null)
			{
				this.clearCache = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				//List start "userHerosTupleList"
				this.CountOf_userHeros = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				// Each hero consumes 80 bytes, so 3 heroes take 240 bytes after the 4-byte count.
				for (int i = 0; i < this.CountOf_userHeros; i++)
				{
					userHerosTuple parseTemp = userHerosTuple.GetTuple(packetBuffer, ref readIndex);
					if (parseTemp == null)
					{
						break;
					}
					this.userHerosTupleList.AddListVal(parseTemp);
				}
				//List end
				this.endOfUserHeros = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
			}

			mReadSuccess = true;
		}
	}
	//---------------------------------------------------------------------------
	public partial class SC_USERSTACKITEM
	{
		public bool mReadSuccess =false;
		/// <summary>
		/// Declared alongside the flag and a private count.
		/// </summary>
		public bool clearCache;
		/// <summary>
		/// Private like the other CountOf_ fields, so it is not visible to code outside the class.
		/// </summary>
		private int CountOf_userStackItems;
	}
}
