/*
 * Parses fixed-layout binary packets into objects. Each nested class's constructor takes a byte
 * array and a start offset, moves a running read index through the array, and copies values into
 * public fields. Every constructor first consumes a ten-byte header: an Int16 whose value is
 * discarded, then an Int64 that is passed with the buffer to pac.xorblockread. It reads the body
 * only if the buffer reference is still non-null after that call. Repeated records are read by a
 * static GetTuple on a nested tuple class, which advances the caller's index by ref so the outer
 * constructor can keep reading after the list. The order of reads in each constructor is the wire
 * order, so reordering or resizing one read shifts every later field.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using static DataSheet;
using SA.common.Datas.BattleDefine;

public partial class ReadPacket
{
	public partial class CS_BATTLE_STOP_FROM_USER
	{
		/// <summary>
		/// Reads two Int32 fields after the header. With beginPos 0, battleType sits at offset 10
		/// and loadMapId at 14, and the index ends at 18.
		/// </summary>
		public CS_BATTLE_STOP_FROM_USER(byte[] packetBuffer, int beginPos = 0)
		{
			// readIndex is the only cursor. Every read uses it and then advances it by the size
			// just read, so each read and its advance must stay in step.
			int readIndex = beginPos;
			
			// The leading Int16 is read only to step past it, and its value is not kept.
			// BitConverter reads in the host byte order and throws if the buffer is null or too
			// short, so a null input fails here rather than at the null check below.
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			// This Int64 is read from the bytes as received, before xorblockread runs, and is then
			// passed to that call.
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			// The buffer is passed by ref, so the call may replace the array or leave it null.
			// Every later read uses whatever reference it leaves, starting at the same readIndex
			// of beginPos + 10.
			pac.xorblockread(ref packetBuffer, xorResult);

			// Body fields are read only when a buffer remains; otherwise they keep their default
			// values.
			if (packetBuffer != null)
			{
				// The Int32 is cast to BATTLETYPE with no range check, so a value the enum does
				// not define is stored as it is.
				this.battleType = (BATTLETYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.loadMapId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
			}

			// Set after the body branch whichever way it went, so it does not show whether the
			// body fields were filled. A buffer that is too short throws before this line is
			// reached.
			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A request with no body. The constructor only consumes the ten-byte header and runs
	/// xorblockread, leaving readIndex at beginPos + 10.
	/// </summary>
	public class CS_BUY_FELLOWSHIP
	{
		public bool mReadSuccess;

		

		public CS_BUY_FELLOWSHIP(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// The body is a single byte at beginPos + 10.
	/// </summary>
	public class SC_BUY_FELLOWSHIP
	{
		public bool mReadSuccess;

		public bool buySuccess;

		public SC_BUY_FELLOWSHIP(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				// ToBoolean treats any nonzero byte as true, so only 0 reads as false.
				this.buySuccess = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A header-only request, parsed the same way as CS_BUY_FELLOWSHIP.
	/// </summary>
	public class CS_BUY_MYDECK_TAB
	{
		public bool mReadSuccess;

		

		public CS_BUY_MYDECK_TAB(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A one-byte boolean body at beginPos + 10, with the same layout as SC_BUY_FELLOWSHIP.
	/// </summary>
	public class SC_BUY_MYDECK_TAB
	{
		public bool mReadSuccess;

		public bool buySuccess;

		public SC_BUY_MYDECK_TAB(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.buySuccess = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A header-only request; nothing past beginPos + 10 is read.
	/// </summary>
	public class CS_REQUEST_JOIN_FRIEND_HELPER
	{
		public bool mReadSuccess;

		

		public CS_REQUEST_JOIN_FRIEND_HELPER(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A five-byte body: a boolean at beginPos + 10 and an Int32 at beginPos + 11.
	/// </summary>
	public class SC_JOIN_FRIEND_HELPER
	{
		public bool mReadSuccess;

		public bool success;
		public int heroPos;

		public SC_JOIN_FRIEND_HELPER(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.success = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				
				// heroPos starts right after the one-byte flag with no padding, at an odd offset.
				// BitConverter accepts any index, so no alignment is needed.
				this.heroPos = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A header-only request; its parse is identical to the other bodiless packets here.
	/// </summary>
	public class CS_BUY_USERHEROSLOT
	{
		public bool mReadSuccess;

		

		public CS_BUY_USERHEROSLOT(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A header-only request, ending at readIndex beginPos + 10.
	/// </summary>
	public class CS_BUY_USERITEMSLOT
	{
		public bool mReadSuccess;

		

		public CS_BUY_USERITEMSLOT(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// The body is an Int32 service type followed by a UTF-8 string with a length prefix.
	/// </summary>
	public class CS_REQUEST_CREDENTIAL_VERIFICATION
	{
		public bool mReadSuccess;

		public E_LOGIN_SERVICE_TYPE loginServiceType;
		/// <summary>
		/// Stays empty unless the packet carries a positive byte length.
		/// </summary>
		public string credentialToVerify = string.Empty;

		public CS_REQUEST_CREDENTIAL_VERIFICATION(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.loginServiceType = (E_LOGIN_SERVICE_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				// The prefix is a signed Int16 giving the string's length in bytes, not
				// characters, so lengths above 32767 cannot be expressed. A value of zero or less
				// skips decoding and leaves the index right after the prefix.
				int byteLength_successVal = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += 2;
				
				if (byteLength_successVal > 0)
				{
					// Example: a prefix of 5 decodes the five bytes starting at readIndex as
					// UTF-8, and the index ends 2 + 5 = 7 past where the prefix began. Multi-byte
					// characters can make the resulting string shorter than 5 characters.
					this.credentialToVerify = System.Text.Encoding.UTF8.GetString(packetBuffer, readIndex, byteLength_successVal);
					readIndex += byteLength_successVal;
				}
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A five-byte body: an Int32 service type at beginPos + 10, then one boolean byte at beginPos
	/// + 14.
	/// </summary>
	public class SC_REQUEST_CREDENTIAL_VERIFICATION_RESULT
	{
		public bool mReadSuccess;

		public E_LOGIN_SERVICE_TYPE loginServiceType;
		public bool success;

		public SC_REQUEST_CREDENTIAL_VERIFICATION_RESULT(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.loginServiceType = (E_LOGIN_SERVICE_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.success = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// The body is a single Int64 at beginPos + 10, so a full packet from beginPos is 18 bytes.
	/// </summary>
	public class CS_CHANGE_REPRESENTATIVE_HERO
	{
		public bool mReadSuccess;

		public long newRepresentativeHeroUniqueId;

		public CS_CHANGE_REPRESENTATIVE_HERO(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.newRepresentativeHeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// Same 18-byte layout as CS_CHANGE_REPRESENTATIVE_HERO: the header, then one Int64.
	/// </summary>
	public class SC_CHANGED_REPRESENTATIVE_HERO
	{
		public bool mReadSuccess;

		public long newRepresentativeHeroUniqueId;

		public SC_CHANGED_REPRESENTATIVE_HERO(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.newRepresentativeHeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// The body is one Int32, cast to E_BAN_USER without checking it against the enum's defined
	/// values.
	/// </summary>
	public class SC_BANNED_USER
	{
		public bool mReadSuccess;

		public E_BAN_USER banUser;

		public SC_BANNED_USER(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.banUser = (E_BAN_USER)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// The body is an Int32 count followed by that many four-byte records.
	/// </summary>
	public class SC_CURRENT_SERVER_EVENT
	{
		public bool mReadSuccess;

		/// <summary>
		/// Holds the count as received. The list, not this field, reflects how many records were
		/// actually read.
		/// </summary>
		private int CountOf_eventList;
		public List<eventListTuple> eventListTupleList = new List<eventListTuple>();
		public class eventListTuple
		{
			public E_CURRENT_SERVER_EVENT_TYPE serverEvent;

			/// <summary>
			/// Reads one record at the caller's index and advances that index through the ref
			/// parameter, so consecutive calls read consecutive records.
			/// </summary>
			public static eventListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				eventListTuple tuple = new eventListTuple();
				
				tuple.serverEvent = (E_CURRENT_SERVER_EVENT_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				return tuple;
			}
		}
		
		public SC_CURRENT_SERVER_EVENT(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				// Example: a count of 3 makes the body 4 + 3 × 4 = 16 bytes. A count of zero or a
				// negative value skips the loop and leaves the list empty. A count larger than the
				// records present makes a read run past the buffer and throw.
				this.CountOf_eventList = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				for(int i = 0; i < this.CountOf_eventList; ++i)
				{
					eventListTuple tuple = eventListTuple.GetTuple(packetBuffer, ref readIndex);
					
					// A null tuple ends the loop and keeps the tuples already added.
					if (tuple == null)
					{
						break;
					}

					eventListTupleList.AddListVal(tuple);
				}
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// The body is a single Int64 at beginPos + 10.
	/// </summary>
	public class CS_GET_OTHER_USER_HEROITEM
	{
		public bool mReadSuccess;

		public long otherUserUniqueKey;

		public CS_GET_OTHER_USER_HEROITEM(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.otherUserUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// The body is an Int64 key, a clearCache byte, an Int32 count, that many 76-byte item records,
	/// and then a trailing boolean.
	/// </summary>
	public class SC_OTHER_USERITEM
	{
		public bool mReadSuccess;

		public long otherUserUniqueKey;
		public bool clearCache;

		private int CountOf_userItems;
		public List<userItemsTuple> userItemsTupleList = new List<userItemsTuple>();
		public class userItemsTuple
		{
			public long heroUniqueId;
			public long itemDbId;
			public E_ITEM_VALIDITY_STATUS validityStatus;
			public int itemTemplateId;
			public int enchantNo;
			public int enchantProbBonus;
			public int stackedAmount;
			public E_BUFF_DEBUFF_TYPE equipStat1;
			public E_BUFF_DEBUFF_TYPE equipStat2;
			public E_BUFF_DEBUFF_TYPE equipStat3;
			public E_BUFF_DEBUFF_TYPE equipStat4;
			public E_BUFF_DEBUFF_TYPE equipStat5;
			public int equipVal1;
			public int equipVal2;
			public int equipVal3;
			public int equipVal4;
			public int equipVal5;

			/// <summary>
			/// Each record is a fixed 76 bytes. It holds two Int64 ids (16 bytes), five Int32
			/// values from validityStatus to stackedAmount (20 bytes), five stat types (20 bytes)
			/// and five stat values (20 bytes). All five stat types come before all five values on
			/// the wire.
			/// </summary>
			public static userItemsTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				userItemsTuple tuple = new userItemsTuple();
				
				tuple.heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				tuple.itemDbId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				tuple.validityStatus = (E_ITEM_VALIDITY_STATUS)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.itemTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.enchantNo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.enchantProbBonus = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.stackedAmount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equipStat1 = (E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equipStat2 = (E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equipStat3 = (E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equipStat4 = (E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equipStat5 = (E_BUFF_DEBUFF_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equipVal1 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equipVal2 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equipVal3 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equipVal4 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equipVal5 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				return tuple;
			}
		}
		/// <summary>
		/// Read after the record list, so its offset depends on how many records were read.
		/// </summary>
		public bool endOfUserItems;

		public SC_OTHER_USERITEM(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.otherUserUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				this.clearCache = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				
				this.CountOf_userItems = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				// Each pass hands readIndex to GetTuple by ref, so after the loop the index points
				// just past the last record read.
				for(int i = 0; i < this.CountOf_userItems; ++i)
				{
					userItemsTuple tuple = userItemsTuple.GetTuple(packetBuffer, ref readIndex);
					
					if (tuple == null)
					{
						break;
					}

					userItemsTupleList.AddListVal(tuple);
				}
				
				// Example: with two records, this byte sits at beginPos + 10 + 13 + 2 × 76 =
				// beginPos + 175. If the loop stopped early on a null tuple, the byte is read from
				// wherever the index stopped.
				this.endOfUserItems = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// The outer layout matches SC_OTHER_USERITEM (key, clearCache, count, records, trailing
	/// boolean), but the records are 81-byte hero records.
	/// </summary>
	public class SC_OTHER_USERHERO
	{
		public bool mReadSuccess;

		public long otherUserUniqueKey;
		public bool clearCache;

		private int CountOf_userHeros;
		public List<userHerosTuple> userHerosTupleList = new List<userHerosTuple>();
		public class userHerosTuple
		{
			public long heroUniqueId;
			public int heroTemplateId;
			public int heroLevel;
			public int heroEnchantNo;
			public int heroEnchantPoint;
			public long heroExp;
			public int equippedItemTemplateId1;
			public int equippedItemTemplateId2;
			public int equippedItemTemplateId3;
			public int equippedItemTemplateId4;
			public long equippedItemDbId1;
			public long equippedItemDbId2;
			public long equippedItemDbId3;
			public long equippedItemDbId4;
			public bool currentUserParty;

			/// <summary>
			/// Each record is a fixed 81 bytes. It holds an Int64 id, four Int32 values, an Int64
			/// exp, four Int32 template ids, four Int64 item ids and a final one-byte flag. Because
			/// of that flag, each following record starts at an odd distance from the previous one.
			/// </summary>
			public static userHerosTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				userHerosTuple tuple = new userHerosTuple();
				
				tuple.heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				tuple.heroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.heroLevel = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.heroEnchantNo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.heroEnchantPoint = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.heroExp = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				tuple.equippedItemTemplateId1 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equippedItemTemplateId2 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equippedItemTemplateId3 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equippedItemTemplateId4 = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.equippedItemDbId1 = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				tuple.equippedItemDbId2 = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				tuple.equippedItemDbId3 = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				tuple.equippedItemDbId4 = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				tuple.currentUserParty = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				
				return tuple;
			}
		}
		public bool endOfUserHeros;

		public SC_OTHER_USERHERO(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.otherUserUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				this.clearCache = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				
				this.CountOf_userHeros = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				for(int i = 0; i < this.CountOf_userHeros; ++i)
				{
					userHerosTuple tuple = userHerosTuple.GetTuple(packetBuffer, ref readIndex);
					
					if (tuple == null)
					{
						break;
					}

					userHerosTupleList.AddListVal(tuple);
				}
				
				// Example: with three records, this byte sits at beginPos + 10 + 13 + 3 × 81 =
				// beginPos + 266.
				this.endOfUserHeros = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A header-only request; readIndex ends at beginPos + 10.
	/// </summary>
	public class CS_GET_CURRENT_PVP
	{
		public bool mReadSuccess;

		

		public CS_GET_CURRENT_PVP(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A fixed 56-byte body with no lists or strings. The order and size of each read below is the
	/// whole layout, and the index ends at beginPos + 66.
	/// </summary>
	public class SC_CURRENT_PVP
	{
		public bool mReadSuccess;

		public int pvpSerialNo;
		public E_PVP_STATUS pvpStatus;
		public long beginTick;
		public long endTick;
		public int canTryCount;
		public int myELO;
		public int myRank;
		/// <summary>
		/// Read with ToSingle as four bytes in IEEE 754 single-precision format.
		/// </summary>
		public float myRankPercentage;
		public E_PVP_STATUS lastWeekPvPStatus;
		public int winCount;
		public int loseCount;
		public int serialWinLose;

		public SC_CURRENT_PVP(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.pvpSerialNo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.pvpStatus = (E_PVP_STATUS)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				// beginTick and endTick are stored as raw Int64 values, with no conversion.
				this.beginTick = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				this.endTick = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				this.canTryCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.myELO = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.myRank = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.myRankPercentage = BitConverter.ToSingle(packetBuffer, readIndex);
				readIndex += 4;
				
				this.lastWeekPvPStatus = (E_PVP_STATUS)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.winCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.loseCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.serialWinLose = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A nine-byte body: two Int32 values, then one boolean byte.
	/// </summary>
	public class CS_GET_PVP_RANKING
	{
		public bool mReadSuccess;

		public int rankingBegin;
		public int rankingCount;
		public bool bestFriendOnly;

		public CS_GET_PVP_RANKING(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.rankingBegin = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.rankingCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.bestFriendOnly = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += 1;
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// The body is three Int32 fields (12 bytes), an Int32 count, then that many variable-length
	/// rank records. Unlike the other list packets here, nothing follows the list.
	/// </summary>
	public class SC_PVP_RANKING
	{
		public bool mReadSuccess;

		public int pvpSerialNo;
		public int pvpTemplateId;
		public E_PVP_STATUS pvpStatus;

		private int CountOf_rankTuple;
		public List<rankTupleTuple> rankTupleTupleList = new List<rankTupleTuple>();
		public class rankTupleTuple
		{
			public int rank;
			public int elo;
			public long userUniqueKey;
			public string dispName = string.Empty;
			public int deckLeaderHeroTemplateId;
			public float rankPercentage;
			public int winCount;
			public int loseCount;
			public int serialWinLose;

			/// <summary>
			/// A record is 38 bytes plus the name's byte length, because dispName sits in the
			/// middle with an Int16 prefix. For a 6-byte name the record takes 44 bytes, and the
			/// next record starts right after it.
			/// </summary>
			public static rankTupleTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				rankTupleTuple tuple = new rankTupleTuple();
				
				tuple.rank = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.elo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.userUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += 8;
				
				// A prefix of zero or less reads no name bytes and leaves dispName empty. The
				// fields after it then start right after the two-byte prefix.
				int byteLength_dispName = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += 2;
				
				if (byteLength_dispName > 0)
				{
					tuple.dispName = System.Text.Encoding.UTF8.GetString(packetBuffer, readIndex, byteLength_dispName);
					readIndex += byteLength_dispName;
				}
				
				tuple.deckLeaderHeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.rankPercentage = BitConverter.ToSingle(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.winCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.loseCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				tuple.serialWinLose = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				return tuple;
			}
		}
		
		public SC_PVP_RANKING(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				this.pvpSerialNo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.pvpTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				this.pvpStatus = (E_PVP_STATUS)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				// Example: a count of 2 with names of 6 and 10 bytes makes the list 44 + 48 = 92
				// bytes after this Int32.
				this.CountOf_rankTuple = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				for(int i = 0; i < this.CountOf_rankTuple; ++i)
				{
					rankTupleTuple tuple = rankTupleTuple.GetTuple(packetBuffer, ref readIndex);
					
					if (tuple == null)
					{
						break;
					}

					rankTupleTupleList.AddListVal(tuple);
				}
				
			}

			mReadSuccess = true;
		}
	}
	
	/// <summary>
	/// A header-only request; the body branch reads nothing.
	/// </summary>
	public class CS_GETPVP_MATCHINGLIST
	{
		public bool mReadSuccess;

		

		public CS_GETPVP_MATCHINGLIST(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}
	
	public partial class SC_PVP_MATCHINGLIST
	{
		public bool mReadSuccess;

		private int CountOf_matching;
		public List<matchingTuple> matchingTupleList = new List<matchingTuple>();
		public partial class matchingTuple
		{
			public bool isDummyParty;
			public long userUniqueKey;
			public int userRank;
			public MYDECK_TAB userDeck;
			public string dispName = string.Empty;
			public int deckLeaderHeroTemplateId;
			public int elo;
			public int winCount;
			public int loseCount;
			public int serialWinLose;
		}
		
		/// <summary>
		/// The body is an Int32 count followed by that many matchingTuple records. Each record's
		/// size is set by matchingTuple.GetTuple, which advances the shared index by ref.
		/// </summary>
		public SC_PVP_MATCHINGLIST(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;
			
			BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += 2;
			
			long xorResult = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += 8;

			pac.xorblockread(ref packetBuffer, xorResult);

			if (packetBuffer != null)
			{
				// With a count of zero or less the list stays empty, and nothing after the count
				// is read.
				this.CountOf_matching = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += 4;
				
				for(int i = 0; i < this.CountOf_matching; ++i)
				{
					matchingTuple tuple = matchingTuple.GetTuple(packetBuffer, ref readIndex);
					
					// A null tuple stops the loop and keeps the matches already added.
					if (tuple == null)
					{
						break;
					}

					matchingTupleList.AddListVal(tuple);
				}
				
			}

			mReadSuccess = true;
		}
	}
}
