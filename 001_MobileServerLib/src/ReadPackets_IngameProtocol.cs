/*
 * Turns raw byte buffers into typed objects for in-battle messages, with one class per message
 * whose constructor does the parsing. Each constructor reads a 10-byte header at beginPos (an
 * Int16, then the Int64 key that goes to pac.xorblockread along with the buffer). If the buffer is
 * still non-null after that call, it reads the message fields in a fixed order. One int cursor,
 * nextIndex, is shared by every read and is passed by ref into the nested GetTuple helpers, so
 * each repeated record moves the constructor's position forward. All multi-byte values go through
 * BitConverter and use the machine's byte order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SA.common.Datas.BattleDefine;
public partial class ReadPacket
{
	public partial class SC_LOAD
	{
		/// <summary>
		/// A 36-byte record: two 8-byte longs (the unique key first, the exp value fifth) around
		/// five 4-byte ints. The field order here is the order on the wire.
		/// </summary>
		public class userHeroListTuple
		{
			public long heroUniqueKey;
			public int heroPos;
			public int heroTemplateId;
			public int heroLevel;
			public long currentExp;
			public int heroEnchantNo;
			public int reduceSkillCoolPercent;
			/// <summary>
			/// Reads at readIndex and leaves it 36 bytes further on, so a caller at offset 14
			/// resumes at 50. BitConverter throws if fewer than 8 or 4 bytes remain for a field,
			/// and the exception passes up to the constructor.
			/// </summary>
			public static userHeroListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				userHeroListTuple tuple = new userHeroListTuple();
				tuple.heroUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				tuple.heroPos = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.heroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.heroLevel = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.currentExp = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				tuple.heroEnchantNo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.reduceSkillCoolPercent = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				return tuple;
			}
		}
		/// <summary>
		/// A 12-byte record of three ints (position, current HP, max HP). GetTuple moves readIndex
		/// by exactly 12.
		/// </summary>
		public class userHeroAndEnemyHpListTuple
		{
			public int heroPos;
			public int curHP;
			public int maxHP;
			public static userHeroAndEnemyHpListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				userHeroAndEnemyHpListTuple tuple = new userHeroAndEnemyHpListTuple();
				tuple.heroPos = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.curHP = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.maxHP = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				return tuple;
			}
		}
		/// <summary>
		/// A 48-byte record: two longs (hero key, then item id), then eight ints. The three stat
		/// types come before their three values, so stat N pairs with value N by index, not by
		/// being next to it in the stream.
		/// </summary>
		public class heroEquippedItemListTuple
		{
			public long heroUniqueKey;
			public long itemDbId;
			public int equippedItemTemplateId;
			public int equippedItemEnchantNo;
			public DataSheet.E_BUFF_DEBUFF_TYPE equipStat1;
			public DataSheet.E_BUFF_DEBUFF_TYPE equipStat2;
			public DataSheet.E_BUFF_DEBUFF_TYPE equipStat3;
			public int equipVal1;
			public int equipVal2;
			public int equipVal3;
			public static heroEquippedItemListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				heroEquippedItemListTuple tuple = new heroEquippedItemListTuple();
				tuple.heroUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				tuple.itemDbId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				tuple.equippedItemTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.equippedItemEnchantNo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				// The cast to the enum accepts any int, so a number with no named member is kept
				// as that raw value and raises no error.
				tuple.equipStat1 = (DataSheet.E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.equipStat2 = (DataSheet.E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.equipStat3 = (DataSheet.E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.equipVal1 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.equipVal2 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.equipVal3 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				return tuple;
			}
		}
		/// <summary>
		/// A 16-byte record of four ints. The SC_REPLY_RAID type of the same name has the same
		/// layout.
		/// </summary>
		public class stageRewardListTuple
		{
			public int showStage;
			public int rewardType;
			public int rewardTemplateId;
			public int rewardAmount;
			public static stageRewardListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				stageRewardListTuple tuple = new stageRewardListTuple();
				tuple.showStage = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.rewardType = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.rewardTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.rewardAmount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				return tuple;
			}
		}
		/// <summary>
		/// A 16-byte record of four ints, starting with a stage number.
		/// </summary>
		public class stageEnemyHeroListTuple
		{
			public int stageNo;
			public int heroPos;
			public int heroTemplateId;
			public int heroLevel;
			public static stageEnemyHeroListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				stageEnemyHeroListTuple tuple = new stageEnemyHeroListTuple();
				tuple.stageNo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.heroPos = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.heroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.heroLevel = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				return tuple;
			}
		}
		/// <summary>
		/// A 20-byte record. Unlike userHeroListTuple, the 8-byte unique key comes last, after
		/// three ints, so the two layouts can't share a reader.
		/// </summary>
		public class customEnemyListTuple
		{
			public int heroTemplateId;
			public int heroLevel;
			public int heroEnchantNo;
			public long heroUniqueKey;
			public static customEnemyListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				customEnemyListTuple tuple = new customEnemyListTuple();
				tuple.heroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.heroLevel = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.heroEnchantNo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.heroUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				return tuple;
			}
		}
		/// <summary>
		/// These start empty on each new instance, and the constructor appends to them only in the
		/// order of the stream.
		/// </summary>
		public List<userHeroListTuple> userHeroListTupleList = new List<userHeroListTuple>();
		public List<userHeroAndEnemyHpListTuple> userHeroAndEnemyHpListTupleList = new List<userHeroAndEnemyHpListTuple>();
		public List<heroEquippedItemListTuple> heroEquippedItemListTupleList = new List<heroEquippedItemListTuple>();
		public List<stageRewardListTuple> stageRewardListTupleList = new List<stageRewardListTuple>();
		public List<stageEnemyHeroListTuple> stageEnemyHeroListTupleList = new List<stageEnemyHeroListTuple>();
		public List<customEnemyListTuple> customEnemyListTupleList = new List<customEnemyListTuple>();
		/// <summary>
		/// Parses the whole load message from beginPos. It reads the header, then six counted lists
		/// (hero, HP, equipped item, stage reward, stage enemy, custom enemy). A fixed block sits
		/// between the second and third lists, and a fixed tail follows the last list. Each list is
		/// a 4-byte count followed by that many records.
		/// </summary>
		public SC_LOAD(byte[] packetBuffer, int beginPos = 0)
		{
			int nextIndex = beginPos;
			// The header takes 2 + 8 = 10 bytes, so with beginPos 0 the payload begins at offset
			// 10.
			var sizeCheck = BitConverter.ToInt16(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int16);
			System.Int64 SKey = BitConverter.ToInt64(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int64);
			// Both header values are read before the buffer is handed to this call, so they come
			// from the bytes as received. Because the buffer goes by ref, the call can replace the
			// array the rest of the constructor reads.
			pac.xorblockread(ref packetBuffer, SKey);
			// The whole payload is parsed only when the buffer reference is non-null after the
			// call. Otherwise every field keeps its default and the lists stay empty.
			if( packetBuffer != null )
			{
				// The count comes straight from the stream. Zero or any negative value makes the
				// loop below run no times, so the next read starts right after these 4 bytes.
				CountOf_userHeroList = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Int32);
				// Each pass consumes 36 bytes, so a count of 3 moves nextIndex forward by 4 + 108
				// = 112 bytes before the HP list count is read.
				for(int idx_userHeroList = 0; idx_userHeroList < CountOf_userHeroList; ++idx_userHeroList)
				{
					 var tempTuple = userHeroListTuple.GetTuple(packetBuffer, ref nextIndex);
					// On a null tuple the loop stops early. The following section is then read
					// from wherever the cursor was left, not from a position worked out from the
					// count.
					if(tempTuple == null)
					{
						break;
					}
					userHeroListTupleList.AddListVal(tempTuple);
				}
				// HP records are 12 bytes each, so a count of 5 takes 4 + 60 bytes.
				CountOf_userHeroAndEnemyHpList = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Int32);
				for(int idx_userHeroAndEnemyHpList = 0; idx_userHeroAndEnemyHpList < CountOf_userHeroAndEnemyHpList; ++idx_userHeroAndEnemyHpList)
				{
					 var tempTuple = userHeroAndEnemyHpListTuple.GetTuple(packetBuffer, ref nextIndex);
					if(tempTuple == null)
					{
						break;
					}
					userHeroAndEnemyHpListTupleList.AddListVal(tempTuple);
				}
				// The cursor moves by sizeof the enum while 4 bytes are read, so the width in the
				// stream is tied to BATTLETYPE's underlying type. With an int enum, this block
				// (type, map, user key, leader template, level, leader id) spans 4+4+8+4+4+8 = 32
				// bytes.
				this.battleType = (BATTLETYPE)BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(BATTLETYPE);
				this.loadMapId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.userUniqueKey = BitConverter.ToInt64(packetBuffer, nextIndex);
				nextIndex += sizeof(Int64);
				this.leaderHeroTemplateId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.leaderHeroLevel = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.leaderHeroUniqueId = BitConverter.ToInt64(packetBuffer, nextIndex);
				nextIndex += sizeof(Int64);
				// Equipped-item records are 48 bytes each. Two items take 4 + 96 = 100 bytes.
				CountOf_heroEquippedItemList = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Int32);
				for(int idx_heroEquippedItemList = 0; idx_heroEquippedItemList < CountOf_heroEquippedItemList; ++idx_heroEquippedItemList)
				{
					 var tempTuple = heroEquippedItemListTuple.GetTuple(packetBuffer, ref nextIndex);
					if(tempTuple == null)
					{
						break;
					}
					heroEquippedItemListTupleList.AddListVal(tempTuple);
				}
				// Reward records are 16 bytes each. This list comes after the equipment list and
				// before the stage enemy list.
				CountOf_stageRewardList = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Int32);
				for(int idx_stageRewardList = 0; idx_stageRewardList < CountOf_stageRewardList; ++idx_stageRewardList)
				{
					 var tempTuple = stageRewardListTuple.GetTuple(packetBuffer, ref nextIndex);
					if(tempTuple == null)
					{
						break;
					}
					stageRewardListTupleList.AddListVal(tempTuple);
				}
				// Stage enemy records are 16 bytes each. Their stageNo lets entries from several
				// stages share this one list.
				CountOf_stageEnemyHeroList = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Int32);
				for(int idx_stageEnemyHeroList = 0; idx_stageEnemyHeroList < CountOf_stageEnemyHeroList; ++idx_stageEnemyHeroList)
				{
					 var tempTuple = stageEnemyHeroListTuple.GetTuple(packetBuffer, ref nextIndex);
					if(tempTuple == null)
					{
						break;
					}
					stageEnemyHeroListTupleList.AddListVal(tempTuple);
				}
				// Custom enemy records are 20 bytes each and make up the last counted list before
				// the fixed tail.
				CountOf_customEnemyList = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Int32);
				for(int idx_customEnemyList = 0; idx_customEnemyList < CountOf_customEnemyList; ++idx_customEnemyList)
				{
					 var tempTuple = customEnemyListTuple.GetTuple(packetBuffer, ref nextIndex);
					if(tempTuple == null)
					{
						break;
					}
					customEnemyListTupleList.AddListVal(tempTuple);
				}
				// The tail is the tutorial status enum (moved by sizeof the enum), then five
				// one-byte booleans.
				this.tutorialStatus = (E_TUTORIALSTATUS)BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(E_TUTORIALSTATUS);
				// ToBoolean reads one byte, where any nonzero value is true, and sizeof(bool) is
				// 1, so the five flags take five bytes in a row.
				this.eventBoostHeroDropProb = BitConverter.ToBoolean(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Boolean);
				this.eventBoostItemDropProb = BitConverter.ToBoolean(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Boolean);
				this.eventBoostGoldAmount = BitConverter.ToBoolean(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Boolean);
				this.eventBoostExpAmount = BitConverter.ToBoolean(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Boolean);
				// This flag is the last value read. SC_REPLY_RAID's tail stops one byte earlier,
				// after the exp boost flag.
				this.canUse4xGameSpeed = BitConverter.ToBoolean(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Boolean);
			}
			// Reached whether the payload was parsed or skipped. An exception from any read before
			// this point leaves it false.
			mReadSuccess = true;
		}
	}
	/// <summary>
	/// A three-field request after the same 10-byte header. The fields are the battle type, a map
	/// id and a deck tab, with the map id in the middle.
	/// </summary>
	public class CS_REQUEST_RAID
	{
		public bool mReadSuccess;
		public BATTLETYPE battleType;
		public int loadMapId;
		public MYDECK_TAB currentDeck;
		/// <summary>
		/// The payload is 4 + 4 + 4 = 12 bytes when both enums are int-based, so with beginPos 0
		/// reading ends at offset 22.
		/// </summary>
		public CS_REQUEST_RAID(byte[] packetBuffer, int beginPos = 0)
		{
			int nextIndex = beginPos;
			var sizeCheck = BitConverter.ToInt16(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int16);
			System.Int64 SKey = BitConverter.ToInt64(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int64);
			pac.xorblockread(ref packetBuffer, SKey);
			if( packetBuffer != null )
			{
				this.battleType = (BATTLETYPE)BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(BATTLETYPE);
				this.loadMapId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				// The deck tab is cast from an int without a range check, like the battle type
				// above.
				this.currentDeck = (MYDECK_TAB)BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(MYDECK_TAB);
			}
			mReadSuccess = true;
		}
	}
	/// <summary>
	/// A subset of the load layout: the hero list, the same 32-byte fixed block, the reward list,
	/// then the tutorial status and four boolean flags. It has no HP, equipment, enemy or custom
	/// lists, and no game-speed flag.
	/// </summary>
	public class SC_REPLY_RAID
	{
		/// <summary>
		/// A separate nested type with the same 36-byte layout as SC_LOAD's userHeroListTuple. C#
		/// treats the two as different types, so an instance of one can't be put in a list of the
		/// other.
		/// </summary>
		public class userHeroListTuple
		{
			public long heroUniqueKey;
			public int heroPos;
			public int heroTemplateId;
			public int heroLevel;
			public long currentExp;
			public int heroEnchantNo;
			public int reduceSkillCoolPercent;
			public static userHeroListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				userHeroListTuple tuple = new userHeroListTuple();
				tuple.heroUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				tuple.heroPos = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.heroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.heroLevel = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.currentExp = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				tuple.heroEnchantNo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.reduceSkillCoolPercent = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				return tuple;
			}
		}
		public class stageRewardListTuple
		{
			public int showStage;
			public int rewardType;
			public int rewardTemplateId;
			public int rewardAmount;
			public static stageRewardListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				stageRewardListTuple tuple = new stageRewardListTuple();
				tuple.showStage = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.rewardType = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.rewardTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				tuple.rewardAmount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				return tuple;
			}
		}
		public bool mReadSuccess;
		/// <summary>
		/// Private counts read from the stream. Code outside this class sees each list's length
		/// only through the list itself.
		/// </summary>
		int CountOf_userHeroList; 
		public BATTLETYPE battleType;
		public int loadMapId;
		public long userUniqueKey;
		public int leaderHeroTemplateId;
		public int leaderHeroLevel;
		public long leaderHeroUniqueId;
		int CountOf_stageRewardList; 
		public List<userHeroListTuple> userHeroListTupleList = new List<userHeroListTuple>();
		public List<stageRewardListTuple> stageRewardListTupleList = new List<stageRewardListTuple>();
		public E_TUTORIALSTATUS tutorialStatus;
		public bool eventBoostHeroDropProb;
		public bool eventBoostItemDropProb;
		public bool eventBoostGoldAmount;
		public bool eventBoostExpAmount;
		/// <summary>
		/// The order is hero count and records, the fixed block, reward count and records, then the
		/// tail. Each count is read just before its records, so the reads can't be reordered
		/// without changing the layout.
		/// </summary>
		public SC_REPLY_RAID(byte[] packetBuffer, int beginPos = 0)
		{
			int nextIndex = beginPos;
			var sizeCheck = BitConverter.ToInt16(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int16);
			System.Int64 SKey = BitConverter.ToInt64(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int64);
			pac.xorblockread(ref packetBuffer, SKey);
			if( packetBuffer != null )
			{
				CountOf_userHeroList = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Int32);
				for(int idx_userHeroList = 0; idx_userHeroList < CountOf_userHeroList; ++idx_userHeroList)
				{
					 var tempTuple = userHeroListTuple.GetTuple(packetBuffer, ref nextIndex);
					if(tempTuple == null)
					{
						break;
					}
					userHeroListTupleList.AddListVal(tempTuple);
				}
				this.battleType = (BATTLETYPE)BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(BATTLETYPE);
				this.loadMapId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.userUniqueKey = BitConverter.ToInt64(packetBuffer, nextIndex);
				nextIndex += sizeof(Int64);
				this.leaderHeroTemplateId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.leaderHeroLevel = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.leaderHeroUniqueId = BitConverter.ToInt64(packetBuffer, nextIndex);
				nextIndex += sizeof(Int64);
				// Reward records are 16 bytes each, read with this class's own
				// stageRewardListTuple.
				CountOf_stageRewardList = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Int32);
				for(int idx_stageRewardList = 0; idx_stageRewardList < CountOf_stageRewardList; ++idx_stageRewardList)
				{
					 var tempTuple = stageRewardListTuple.GetTuple(packetBuffer, ref nextIndex);
					if(tempTuple == null)
					{
						break;
					}
					stageRewardListTupleList.AddListVal(tempTuple);
				}
				// The tail here is the tutorial enum plus four one-byte flags, five bytes in all
				// with a four-byte enum.
				this.tutorialStatus = (E_TUTORIALSTATUS)BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(E_TUTORIALSTATUS);
				this.eventBoostHeroDropProb = BitConverter.ToBoolean(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Boolean);
				this.eventBoostItemDropProb = BitConverter.ToBoolean(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Boolean);
				this.eventBoostGoldAmount = BitConverter.ToBoolean(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Boolean);
				this.eventBoostExpAmount = BitConverter.ToBoolean(packetBuffer, nextIndex);
				nextIndex += sizeof(System.Boolean);
			}
			mReadSuccess = true;
		}
	}
	/// <summary>
	/// The payload is two ints, 8 bytes, read after the 10-byte header. SC_HERO_ABNORMALITY_OFF
	/// reads the same layout.
	/// </summary>
	public class SC_HERO_ABNORMALITY_ON
	{
		public bool mReadSuccess;
		public int heroPos;
		public int abnormalityId;
		public SC_HERO_ABNORMALITY_ON(byte[] packetBuffer, int beginPos = 0)
		{
			int nextIndex = beginPos;
			var sizeCheck = BitConverter.ToInt16(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int16);
			System.Int64 SKey = BitConverter.ToInt64(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int64);
			pac.xorblockread(ref packetBuffer, SKey);
			if( packetBuffer != null )
			{
				this.heroPos = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.abnormalityId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
			}
			mReadSuccess = true;
		}
	}
	/// <summary>
	/// Same 8-byte payload and field order as the ON message. The two are told apart only by which
	/// class the buffer is given to.
	/// </summary>
	public class SC_HERO_ABNORMALITY_OFF
	{
		public bool mReadSuccess;
		public int heroPos;
		public int abnormalityId;
		public SC_HERO_ABNORMALITY_OFF(byte[] packetBuffer, int beginPos = 0)
		{
			int nextIndex = beginPos;
			var sizeCheck = BitConverter.ToInt16(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int16);
			System.Int64 SKey = BitConverter.ToInt64(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int64);
			pac.xorblockread(ref packetBuffer, SKey);
			if( packetBuffer != null )
			{
				this.heroPos = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.abnormalityId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
			}
			mReadSuccess = true;
		}
	}
	/// <summary>
	/// A 12-byte payload: position, skill template, then a millisecond count, each 4 bytes.
	/// </summary>
	public class SC_HERO_SKILLCOOLTIME
	{
		public bool mReadSuccess;
		public int heroPos;
		public int skillTemplateId;
		public int afterMilliseconds;
		public SC_HERO_SKILLCOOLTIME(byte[] packetBuffer, int beginPos = 0)
		{
			int nextIndex = beginPos;
			var sizeCheck = BitConverter.ToInt16(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int16);
			System.Int64 SKey = BitConverter.ToInt64(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int64);
			pac.xorblockread(ref packetBuffer, SKey);
			if( packetBuffer != null )
			{
				this.heroPos = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.skillTemplateId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.afterMilliseconds = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
			}
			mReadSuccess = true;
		}
	}
	/// <summary>
	/// An 8-byte payload of two millisecond counts, with no hero position, unlike the per-hero
	/// cooldown message above.
	/// </summary>
	public class SC_HERO_GLOBALSKILLCOOLTIME
	{
		public bool mReadSuccess;
		public int afterMilliseconds;
		public int maxCoolMilliseconds;
		public SC_HERO_GLOBALSKILLCOOLTIME(byte[] packetBuffer, int beginPos = 0)
		{
			int nextIndex = beginPos;
			var sizeCheck = BitConverter.ToInt16(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int16);
			System.Int64 SKey = BitConverter.ToInt64(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int64);
			pac.xorblockread(ref packetBuffer, SKey);
			if( packetBuffer != null )
			{
				this.afterMilliseconds = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.maxCoolMilliseconds = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
			}
			mReadSuccess = true;
		}
	}
	/// <summary>
	/// An 8-byte payload with the hero position first, then the skill template id.
	/// </summary>
	public class CS_HERO_REQUESTUSESKILL
	{
		public bool mReadSuccess;
		public int heroPos;
		public int skillTemplateId;
		public CS_HERO_REQUESTUSESKILL(byte[] packetBuffer, int beginPos = 0)
		{
			int nextIndex = beginPos;
			var sizeCheck = BitConverter.ToInt16(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int16);
			System.Int64 SKey = BitConverter.ToInt64(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int64);
			pac.xorblockread(ref packetBuffer, SKey);
			if( packetBuffer != null )
			{
				this.heroPos = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.skillTemplateId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
			}
			mReadSuccess = true;
		}
	}
	/// <summary>
	/// The payload is one 4-byte hero position, so with beginPos 0 reading ends at offset 14.
	/// </summary>
	public class CS_HERO_CANCELREQUESTUSESKILL
	{
		public bool mReadSuccess;
		public int heroPos;
		public CS_HERO_CANCELREQUESTUSESKILL(byte[] packetBuffer, int beginPos = 0)
		{
			int nextIndex = beginPos;
			var sizeCheck = BitConverter.ToInt16(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int16);
			System.Int64 SKey = BitConverter.ToInt64(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int64);
			pac.xorblockread(ref packetBuffer, SKey);
			if( packetBuffer != null )
			{
				this.heroPos = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
			}
			mReadSuccess = true;
		}
	}
	/// <summary>
	/// The same two-int, 8-byte layout as the abnormality messages, with the first int held under
	/// the name heroId.
	/// </summary>
	public class SC_HERO_END_ABNORMALITY
	{
		public bool mReadSuccess;
		public int heroId;
		public int skillEffectId;
		public SC_HERO_END_ABNORMALITY(byte[] packetBuffer, int beginPos = 0)
		{
			int nextIndex = beginPos;
			var sizeCheck = BitConverter.ToInt16(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int16);
			System.Int64 SKey = BitConverter.ToInt64(packetBuffer, nextIndex); 
			nextIndex += sizeof(System.Int64);
			pac.xorblockread(ref packetBuffer, SKey);
			if( packetBuffer != null )
			{
				this.heroId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
				this.skillEffectId = BitConverter.ToInt32(packetBuffer, nextIndex);
				nextIndex += sizeof(Int32);
			}
			mReadSuccess = true;
		}
	}
	public partial class SC_BATTLE_ENDED
	{
		/// <summary>
		/// Only the fields appear in this part of the class. It follows the same pattern as the
		/// other messages, with a success flag and private CountOf_ counts for its lists.
		/// </summary>
		public bool mReadSuccess;
		public bool raid;
		public BATTLERESULT userPartyWin;
		public long rewardExtraMoney;
		public long mapClearExtraMoney;
		public int rewardUserExpBonus;
		public int rewardFriendHelperSpiritBonus;
		/// <summary>
		/// A private count for a list in this message, kept alongside the public fields in the same
		/// way as SC_REPLY_RAID.
		/// </summary>
		int CountOf_mapRewardList; 
		public int userRank;
		public long userRankExp;
		public int beforeUserRank;
		public long beforeUserRankExp;
		public BATTLETYPE battleType;
		public int mapId;
		/// <summary>
		/// A second private count, declared among the world boss and PvP fields.
		/// </summary>
		int CountOf_battleUserHeroUniqueId; 
		public int worldBossDamagePoint;
		public int worldBossTopDamagePoint;
		public int worldBossLeftCanTryCount;
		public bool worldBossValidRecord;
		public bool worldBossLastAttacker;
		public int pvpELO;
		public int pvpELODelta;
		public int pvpLeftCanTryCount;
		public long recommendFriendUniqueId;
		public int recommendFriendRank;
		public int recommendFriendHeroTemplateId;
		public int recommendFriendHeroLevel;
		public int userClearMapCount;
		public int userDailyClearMapCount;
		public int userClearMapScore;
	}
}
