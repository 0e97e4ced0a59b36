/*
 * Parses the bodies of fellowship, shop, lobby UI and world boss packets from a byte array, with
 * one nested class per message, each filled by passing the buffer to its constructor. Every
 * constructor reads the same header at beginPos, a 2-byte packet id and an 8-byte timestamp, and
 * hands the buffer and timestamp to pac.xorblockread. Only then does it read the body fields in a
 * fixed order with BitConverter, advancing a local readIndex. A repeated structure is a 4-byte
 * count followed by that many records, each parsed by a nested tuple class's static GetTuple,
 * which moves the caller's readIndex through a ref parameter. Only the constructor sets the public
 * fields, and mReadSuccess becomes true as its last step.
 */
using System.Collections.Generic;
using System;
using System.Text;

public partial class ReadPacket
{
	#region SC_USER_FELLOWSHIP_LIST
	/// <summary>
	/// Holds one fellowship's number, status, id, begin and end ticks and the hero unique ids in
	/// it, read in that wire order.
	/// </summary>
	public class SC_USER_FELLOWSHIP_LIST
	{
		/// <summary>
		/// Set only after every read above has returned; BitConverter throws when a read runs past
		/// the end of the array, so the constructor never reaches this line in that case.
		/// </summary>
		public bool mReadSuccess;
		// FELLOWSHIP_NO | enum
		public FELLOWSHIP_NO fellowShipNo;
		// FELLOWSHIP_STATUS | enum
		public FELLOWSHIP_STATUS fellowShipStatus;
		// int | 4 바이트 | 
		public int fellowShipId;
		// long | 8 바이트 | 
		public long beginTick;
		// long | 8 바이트 | 
		public long endTick;
		/// <summary>
		/// Element count taken from the wire just before the list; a positive count gives that many
		/// loop passes, while zero or a negative value leaves the list empty.
		/// </summary>
		int CountOf_fellowShipHeroUniqueId;
		// 구조체[] fellowShipHeroUniqueId
		// param: heroUniqueId:long:8
		public List<fellowShipHeroUniqueIdTuple> fellowShipHeroUniqueIdTupleList = new List<fellowShipHeroUniqueIdTuple>();
		
		/// <summary>
		/// beginPos lets the packet sit after other data in the same array, and every offset below
		/// is relative to it. With beginPos 0 the header ends at 10, the five scalar fields take 28
		/// bytes, and the count sits at 38. A count of 2 then puts the two 8-byte ids at 42 and 50,
		/// ending at 58.
		/// </summary>
		public SC_USER_FELLOWSHIP_LIST(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			// Reading the id moves readIndex past the 2-byte field; the header is 2 bytes of id
			// then 8 bytes of timestamp, so the body starts at beginPos + 10.
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			// The timestamp has to be read before the xorblockread call, since it is that call's
			// second argument.
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			// packetBuffer is passed by ref, so the call may change which array the reads below
			// use; readIndex is untouched, so body reads still begin at beginPos + 10.
			pac.xorblockread(ref packetBuffer, timeStamp);

			// If the ref call leaves the reference null, no field is read, every field keeps its
			// default and every list stays empty.
			if( packetBuffer != null)
			{
				// 1 - ENUM - 4 바이트 
				this.fellowShipNo = (FELLOWSHIP_NO)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 2 - ENUM - 4 바이트 
				this.fellowShipStatus = (FELLOWSHIP_STATUS)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 3 - 익명의 사용자 아이디 - 4 바이트 
				this.fellowShipId = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 4 - 틱 - 8 바이트 
				this.beginTick = (System.Int64)BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				// 5 - 틱 - 8 바이트 
				this.endTick = (System.Int64)BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				// BitConverter reads this count, like every other field, in the platform's byte
				// order.
				CountOf_fellowShipHeroUniqueId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				// Each pass consumes 8 bytes through GetTuple's ref index; all scalar fields are
				// read first, so the offsets line up with the wire order.
				for( int i=0;i<CountOf_fellowShipHeroUniqueId; ++i )
				{
					fellowShipHeroUniqueIdTuple tuple = fellowShipHeroUniqueIdTuple.GetTuple(packetBuffer, ref readIndex);
					if(tuple == null)
						break;

					fellowShipHeroUniqueIdTupleList.AddListVal(tuple);
				}

			}


			mReadSuccess = true;
		}




		/// <summary>
		/// Record of one 8-byte hero unique id, with no padding around it.
		/// </summary>
		public class fellowShipHeroUniqueIdTuple
		{
			// long | 8 바이트 | 
			public long heroUniqueId;

			public fellowShipHeroUniqueIdTuple()
			{
			}
			/// <summary>
			/// Reads one 8-byte id at readIndex and adds 8 to the caller's index through the ref
			/// parameter, so repeated calls walk the array record by record.
			/// </summary>
			public static fellowShipHeroUniqueIdTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				fellowShipHeroUniqueIdTuple tuple = new fellowShipHeroUniqueIdTuple();
				tuple.heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;

				return tuple;
			}
		}
	}
	#endregion

	#region CS_SET_USER_FELLOWSHIP
	/// <summary>
	/// Same layout as SC_USER_FELLOWSHIP_LIST without the two tick fields: number, status and id,
	/// then a counted list of 8-byte hero ids. With beginPos 0 the count is at 22 and the ids start
	/// at 26.
	/// </summary>
	public class CS_SET_USER_FELLOWSHIP
	{
		public bool mReadSuccess;
		// FELLOWSHIP_NO | enum
		public FELLOWSHIP_NO fellowShipNo;
		// FELLOWSHIP_STATUS | enum
		public FELLOWSHIP_STATUS fellowShipStatus;
		// int | 4 바이트 | 
		public int fellowShipId;
		int CountOf_fellowShipHeroIdList;
		// 구조체[] fellowShipHeroIdList
		// param: heroUniqueId:long:8
		public List<fellowShipHeroIdListTuple> fellowShipHeroIdListTupleList = new List<fellowShipHeroIdListTuple>();
		
		/// <summary>
		/// The body is fixed-size up to the count, so only the list length changes the total: n ids
		/// take 16 + 4 + 8n bytes after the header.
		/// </summary>
		public CS_SET_USER_FELLOWSHIP(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - ENUM - 4 바이트 
				this.fellowShipNo = (FELLOWSHIP_NO)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 2 - ENUM - 4 바이트 
				this.fellowShipStatus = (FELLOWSHIP_STATUS)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 3 - 익명의 사용자 아이디 - 4 바이트 
				this.fellowShipId = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				CountOf_fellowShipHeroIdList = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				for( int i=0;i<CountOf_fellowShipHeroIdList; ++i )
				{
					// Each record is 8 bytes, so with 3 ids and beginPos 0 the reads end at 26 +
					// 24 = 50.
					fellowShipHeroIdListTuple tuple = fellowShipHeroIdListTuple.GetTuple(packetBuffer, ref readIndex);
					if(tuple == null)
						break;

					fellowShipHeroIdListTupleList.AddListVal(tuple);
				}

			}


			mReadSuccess = true;
		}




		public class fellowShipHeroIdListTuple
		{
			// long | 8 바이트 | 
			public long heroUniqueId;

			public fellowShipHeroIdListTuple()
			{
			}
			/// <summary>
			/// Reads one 8-byte id and advances the caller's index by 8.
			/// </summary>
			public static fellowShipHeroIdListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				fellowShipHeroIdListTuple tuple = new fellowShipHeroIdListTuple();
				tuple.heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;

				return tuple;
			}
		}
	}
	#endregion

	#region CS_GETREWARD_USER_FELLOWSHIP
	/// <summary>
	/// Carries only the fellowship number, so the body is exactly 4 bytes at beginPos + 10.
	/// </summary>
	public class CS_GETREWARD_USER_FELLOWSHIP
	{
		public bool mReadSuccess;
		// FELLOWSHIP_NO | enum
		public FELLOWSHIP_NO fellowShipNo;
		
		/// <summary>
		/// Header reads and the xorblockread call happen exactly as in the other constructors here,
		/// even though only one field follows.
		/// </summary>
		public CS_GETREWARD_USER_FELLOWSHIP(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - ENUM - 4 바이트 
				this.fellowShipNo = (FELLOWSHIP_NO)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region SC_RECVEDREWARD_USER_FELLOWSHIP
	/// <summary>
	/// Mixes a 1-byte flag with two counted lists separated by scalar fields, so the read order is
	/// fixed: number, flag, reward count and rewards, money, key count, then hero count and heroes.
	/// </summary>
	public class SC_RECVEDREWARD_USER_FELLOWSHIP
	{
		public bool mReadSuccess;
		// FELLOWSHIP_NO | enum
		public FELLOWSHIP_NO fellowShipNo;
		// bool | 1 바이트 | 
		public bool recvSuccess;
		int CountOf_fellowShipDropBoxRewardList;
		// 구조체[] fellowShipDropBoxRewardList
		// param: rewardType:int:4, rewardTemplateId:int:4, rewardAmount:int:4
		public List<fellowShipDropBoxRewardListTuple> fellowShipDropBoxRewardListTupleList = new List<fellowShipDropBoxRewardListTuple>();
		// int | 4 바이트 | 
		public int money;
		// int | 4 바이트 | 
		public int keyCount;
		int CountOf_fellowHeroId;
		// 구조체[] fellowHeroId
		// param: heroUniqueId:long:8, heroLevelBefore:int:4, heroExpBefore:long:8
		public List<fellowHeroIdTuple> fellowHeroIdTupleList = new List<fellowHeroIdTuple>();
		
		/// <summary>
		/// Offsets after the first list depend on its count, so money, keyCount and the hero list
		/// have no fixed position.
		/// </summary>
		public SC_RECVEDREWARD_USER_FELLOWSHIP(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - ENUM - 4 바이트 
				this.fellowShipNo = (FELLOWSHIP_NO)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 2 - True or False - 1 바이트 
				this.recvSuccess = (System.Boolean)BitConverter.ToBoolean(packetBuffer, readIndex); ++readIndex;
				// With beginPos 0 the count is at 15, because the flag before it takes one byte,
				// not four; ToBoolean yields true for any nonzero byte.
				CountOf_fellowShipDropBoxRewardList = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				// Each reward record is 12 bytes, so money lands at 19 + 12 × count. For 2 rewards
				// that is 43, with keyCount at 47 and the hero count at 51.
				for( int i=0;i<CountOf_fellowShipDropBoxRewardList; ++i )
				{
					fellowShipDropBoxRewardListTuple tuple = fellowShipDropBoxRewardListTuple.GetTuple(packetBuffer, ref readIndex);
					if(tuple == null)
						break;

					fellowShipDropBoxRewardListTupleList.AddListVal(tuple);
				}

				// 4 - 수량 - 4 바이트
				this.money = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 5 - 수량 - 4 바이트
				this.keyCount = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// Read only after money and keyCount, since the second list follows them on the
				// wire.
				CountOf_fellowHeroId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				// Each hero record is 20 bytes (8 + 4 + 8), so 3 heroes after a count at 51 take
				// bytes 55 to 115.
				for( int i=0;i<CountOf_fellowHeroId; ++i )
				{
					fellowHeroIdTuple tuple = fellowHeroIdTuple.GetTuple(packetBuffer, ref readIndex);
					if(tuple == null)
						break;

					fellowHeroIdTupleList.AddListVal(tuple);
				}

			}


			mReadSuccess = true;
		}




		/// <summary>
		/// Fixed 12-byte record of three 4-byte ints in type, template id, amount order.
		/// </summary>
		public class fellowShipDropBoxRewardListTuple
		{
			// int | 4 바이트 | 
			public int rewardType;
			// int | 4 바이트 | 
			public int rewardTemplateId;
			// int | 4 바이트 | 
			public int rewardAmount;

			public fellowShipDropBoxRewardListTuple()
			{
			}
			/// <summary>
			/// Reads the three ints in wire order and advances the caller's index by 12 in total.
			/// </summary>
			public static fellowShipDropBoxRewardListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				fellowShipDropBoxRewardListTuple tuple = new fellowShipDropBoxRewardListTuple();
				tuple.rewardType = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				tuple.rewardTemplateId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				tuple.rewardAmount = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				return tuple;
			}
		}
		/// <summary>
		/// A hero's unique id with its level and experience before the reward; the 4-byte level
		/// sits between two 8-byte values with no padding, so the record is 20 bytes.
		/// </summary>
		public class fellowHeroIdTuple
		{
			// long | 8 바이트 | 
			public long heroUniqueId;
			// int | 4 바이트 | 
			public int heroLevelBefore;
			// long | 8 바이트 | 
			public long heroExpBefore;

			public fellowHeroIdTuple()
			{
			}
			/// <summary>
			/// Advances the caller's index by 8, then 4, then 8, matching the field order above.
			/// </summary>
			public static fellowHeroIdTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				fellowHeroIdTuple tuple = new fellowHeroIdTuple();
				tuple.heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				tuple.heroLevelBefore = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				tuple.heroExpBefore = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;

				return tuple;
			}
		}
	}
	#endregion

	#region CS_BUY_PRODUCT_FROM_SHOP
	/// <summary>
	/// The body is a 4-byte shop id then a 1-byte repeat flag, 5 bytes in all at beginPos + 10.
	/// </summary>
	public class CS_BUY_PRODUCT_FROM_SHOP
	{
		public bool mReadSuccess;
		// int | 4 바이트 | 
		public int shopId;
		// bool | 1 바이트 | 
		public bool repeatBuy;
		
		/// <summary>
		/// Any nonzero flag byte makes repeatBuy true.
		/// </summary>
		public CS_BUY_PRODUCT_FROM_SHOP(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - 수량 - 4 바이트
				this.shopId = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 2 - True or False - 1 바이트 
				this.repeatBuy = (System.Boolean)BitConverter.ToBoolean(packetBuffer, readIndex); ++readIndex;
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region SC_BUY_PRODUCT_FROM_SHOP
	/// <summary>
	/// Starts with a 1-byte success flag, so with beginPos 0 shopId is at 11, leftCount at 15,
	/// lastBuyTick at 19 and the reward count at 27.
	/// </summary>
	public class SC_BUY_PRODUCT_FROM_SHOP
	{
		public bool mReadSuccess;
		// bool | 1 바이트 | 
		public bool buySuccess;
		// int | 4 바이트 | 
		public int shopId;
		// int | 4 바이트 | 
		public int leftCount;
		// long | 8 바이트 | 
		public long lastBuyTick;
		int CountOf_boughtDropBoxRewardList;
		// 구조체[] boughtDropBoxRewardList
		// param: rewardType:int:4, rewardTemplateId:int:4, rewardAmount:int:4
		public List<boughtDropBoxRewardListTuple> boughtDropBoxRewardListTupleList = new List<boughtDropBoxRewardListTuple>();
		
		/// <summary>
		/// Field order is fixed; reading lastBuyTick as 4 bytes instead of 8 would shift the count
		/// and every reward record.
		/// </summary>
		public SC_BUY_PRODUCT_FROM_SHOP(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - True or False - 1 바이트 
				this.buySuccess = (System.Boolean)BitConverter.ToBoolean(packetBuffer, readIndex); ++readIndex;
				// 2 - 수량 - 4 바이트
				this.shopId = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 3 - 수량 - 4 바이트
				this.leftCount = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 4 - 틱 - 8 바이트 
				this.lastBuyTick = (System.Int64)BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				CountOf_boughtDropBoxRewardList = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				// Rewards are 12-byte records after the count, the first at 31 when beginPos is 0,
				// so n rewards end at 31 + 12n.
				for( int i=0;i<CountOf_boughtDropBoxRewardList; ++i )
				{
					boughtDropBoxRewardListTuple tuple = boughtDropBoxRewardListTuple.GetTuple(packetBuffer, ref readIndex);
					if(tuple == null)
						break;

					boughtDropBoxRewardListTupleList.AddListVal(tuple);
				}

			}


			mReadSuccess = true;
		}




		/// <summary>
		/// Same 12-byte type, template id, amount record as the fellowship reward tuple.
		/// </summary>
		public class boughtDropBoxRewardListTuple
		{
			// int | 4 바이트 | 
			public int rewardType;
			// int | 4 바이트 | 
			public int rewardTemplateId;
			// int | 4 바이트 | 
			public int rewardAmount;

			public boughtDropBoxRewardListTuple()
			{
			}
			/// <summary>
			/// Reads three ints and advances the caller's index by 12.
			/// </summary>
			public static boughtDropBoxRewardListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				boughtDropBoxRewardListTuple tuple = new boughtDropBoxRewardListTuple();
				tuple.rewardType = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				tuple.rewardTemplateId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				tuple.rewardAmount = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				return tuple;
			}
		}
	}
	#endregion

	#region SC_SAVED_USERINFORMATION
	/// <summary>
	/// The body is one 4-byte result value.
	/// </summary>
	public class SC_SAVED_USERINFORMATION
	{
		public bool mReadSuccess;
		// E_SAVED_USERINFORMATION_RESULT | enum
		public E_SAVED_USERINFORMATION_RESULT result;
		
		/// <summary>
		/// The cast keeps whatever integer arrives, including values E_SAVED_USERINFORMATION_RESULT
		/// does not name.
		/// </summary>
		public SC_SAVED_USERINFORMATION(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - ENUM - 4 바이트 
				this.result = (E_SAVED_USERINFORMATION_RESULT)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region SC_MAPSTAGE_CLEARED_REWARD
	/// <summary>
	/// Has no body fields: the constructor reads only the 10-byte header and calls xorblockread,
	/// and the null-check block reads nothing.
	/// </summary>
	public class SC_MAPSTAGE_CLEARED_REWARD
	{
		public bool mReadSuccess;
		
		public SC_MAPSTAGE_CLEARED_REWARD(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region CS_ON_LOBBY_QUERY_TO_SERVER
	/// <summary>
	/// Header-only message, like SC_MAPSTAGE_CLEARED_REWARD; building it still runs xorblockread on
	/// the buffer.
	/// </summary>
	public class CS_ON_LOBBY_QUERY_TO_SERVER
	{
		public bool mReadSuccess;
		
		public CS_ON_LOBBY_QUERY_TO_SERVER(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region SC_IMAGE_TEXT_VIEWER
	/// <summary>
	/// Unlike the other messages here, the counted list comes first, so the offsets of the two
	/// flags and three ints after it depend on the count.
	/// </summary>
	public class SC_IMAGE_TEXT_VIEWER
	{
		public bool mReadSuccess;
		int CountOf_textViewer;
		// 구조체[] textViewer
		// param: viewId:int:4
		public List<textViewerTuple> textViewerTupleList = new List<textViewerTuple>();
		// bool | 1 바이트 | 
		public bool requestedFromLobby;
		// bool | 1 바이트 | 
		public bool showAttendance;
		// int | 4 바이트 | 
		public int attendType;
		// int | 4 바이트 | 
		public int attendanceDay;
		// int | 4 바이트 | 
		public int awaitingFriendCount;
		
		/// <summary>
		/// With beginPos 0 and 3 view ids of 4 bytes each, the list ends at 26, the flags sit at 26
		/// and 27, and the ints at 28, 32 and 36.
		/// </summary>
		public SC_IMAGE_TEXT_VIEWER(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// The count sits directly at beginPos + 10, the first byte of the body.
				CountOf_textViewer = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				for( int i=0;i<CountOf_textViewer; ++i )
				{
					textViewerTuple tuple = textViewerTuple.GetTuple(packetBuffer, ref readIndex);
					if(tuple == null)
						break;

					textViewerTupleList.AddListVal(tuple);
				}

				// 2 - True or False - 1 바이트 
				this.requestedFromLobby = (System.Boolean)BitConverter.ToBoolean(packetBuffer, readIndex); ++readIndex;
				// 3 - True or False - 1 바이트 
				this.showAttendance = (System.Boolean)BitConverter.ToBoolean(packetBuffer, readIndex); ++readIndex;
				// 4 - 수량 - 4 바이트
				this.attendType = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 5 - 수량 - 4 바이트
				this.attendanceDay = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 6 - 수량 - 4 바이트
				this.awaitingFriendCount = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
			}


			mReadSuccess = true;
		}




		public class textViewerTuple
		{
			// int | 4 바이트 | 
			public int viewId;

			public textViewerTuple()
			{
			}
			/// <summary>
			/// Reads one 4-byte view id and advances the caller's index by 4.
			/// </summary>
			public static textViewerTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				textViewerTuple tuple = new textViewerTuple();
				tuple.viewId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				return tuple;
			}
		}
	}
	#endregion

	#region SC_SHOW_UI
	/// <summary>
	/// The body is one flag byte, and any nonzero value reads as true.
	/// </summary>
	public class SC_SHOW_UI
	{
		public bool mReadSuccess;
		// bool | 1 바이트 | 
		public bool showAllUI;
		
		public SC_SHOW_UI(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - True or False - 1 바이트 
				this.showAllUI = (System.Boolean)BitConverter.ToBoolean(packetBuffer, readIndex); ++readIndex;
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region SC_UI_DECORATOR
	/// <summary>
	/// The body is only a counted list of 4-byte E_UI_DECO values, so n decorations take 4 + 4n
	/// bytes after the header.
	/// </summary>
	public class SC_UI_DECORATOR
	{
		public bool mReadSuccess;
		int CountOf_uiDecorator;
		// 구조체[] uiDecorator
		// param: decoName:enum:4
		public List<uiDecoratorTuple> uiDecoratorTupleList = new List<uiDecoratorTuple>();
		
		public SC_UI_DECORATOR(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				CountOf_uiDecorator = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				for( int i=0;i<CountOf_uiDecorator; ++i )
				{
					uiDecoratorTuple tuple = uiDecoratorTuple.GetTuple(packetBuffer, ref readIndex);
					if(tuple == null)
						break;

					uiDecoratorTupleList.AddListVal(tuple);
				}

			}


			mReadSuccess = true;
		}




		public class uiDecoratorTuple
		{
			// E_UI_DECO | enum
			public E_UI_DECO decoName;

			public uiDecoratorTuple()
			{
			}
			/// <summary>
			/// The cast to E_UI_DECO accepts any 4-byte integer, named in the enum or not.
			/// </summary>
			public static uiDecoratorTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				uiDecoratorTuple tuple = new uiDecoratorTuple();
				tuple.decoName = (E_UI_DECO)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				return tuple;
			}
		}
	}
	#endregion

	#region CS_GET_CURRENT_WORLDBOSS
	/// <summary>
	/// Header-only request; the constructor reads the id and timestamp and calls xorblockread.
	/// </summary>
	public class CS_GET_CURRENT_WORLDBOSS
	{
		public bool mReadSuccess;
		
		public CS_GET_CURRENT_WORLDBOSS(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region SC_CURRENT_WORLDBOSS
	/// <summary>
	/// Fifteen fixed-size fields and no lists, so every offset is constant: the body is 88 bytes,
	/// from beginPos + 10 to beginPos + 98.
	/// </summary>
	public class SC_CURRENT_WORLDBOSS
	{
		public bool mReadSuccess;
		// int | 4 바이트 | 
		public int worldBossSerialNo;
		// int | 4 바이트 | 
		public int worldBossTemplateId;
		// E_WORLDBOSS_STATUS | enum
		public E_WORLDBOSS_STATUS worldBossStatus;
		// long | 8 바이트 | 
		public long beginTick;
		// long | 8 바이트 | 
		public long endTick;
		// int | 4 바이트 | 
		public int tryCount;
		// long | 8 바이트 | 
		public long lastEnterTick;
		// int | 4 바이트 | 
		public int myTopDamagePoint;
		// int | 4 바이트 | 
		public int myRank;
		// float | 4 바이트 | 
		public float myRankPercentage;
		// E_WORLDBOSS_STATUS | enum
		public E_WORLDBOSS_STATUS lastWorldBossStatus;
		// long | 8 바이트 | 
		public long currentHp;
		// long | 8 바이트 | 
		public long maxHp;
		// long | 8 바이트 | 
		public long LastBeginTick;
		// long | 8 바이트 | 
		public long LastInitialEndTick;
		
		/// <summary>
		/// myRankPercentage is read with ToSingle as a 4-byte IEEE float, not as an int. Counting
		/// from beginPos, currentHp starts at 66, maxHp at 74 and the two trailing ticks at 82 and
		/// 90.
		/// </summary>
		public SC_CURRENT_WORLDBOSS(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - 익명의 사용자 아이디 - 4 바이트 
				this.worldBossSerialNo = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 2 - 수량 - 4 바이트
				this.worldBossTemplateId = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 3 - ENUM - 4 바이트 
				this.worldBossStatus = (E_WORLDBOSS_STATUS)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 4 - 틱 - 8 바이트 
				this.beginTick = (System.Int64)BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				// 5 - 틱 - 8 바이트 
				this.endTick = (System.Int64)BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				// 6 - 수량 - 4 바이트
				this.tryCount = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 7 - 틱 - 8 바이트 
				this.lastEnterTick = (System.Int64)BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				// 8 - 점수 - 4 바이트 
				this.myTopDamagePoint = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 9 - 수량 - 4 바이트
				this.myRank = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 10 - 실수 - 4 바이트
				this.myRankPercentage = (System.Single)BitConverter.ToSingle(packetBuffer, readIndex); readIndex += 4;
				// 11 - ENUM - 4 바이트 
				this.lastWorldBossStatus = (E_WORLDBOSS_STATUS)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 12 - 수량 - 8 바이트
				this.currentHp = (System.Int64)BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				// 13 - 수량 - 8 바이트
				this.maxHp = (System.Int64)BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				// 14 - 틱 - 8 바이트 
				this.LastBeginTick = (System.Int64)BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				// 15 - 틱 - 8 바이트 
				this.LastInitialEndTick = (System.Int64)BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region CS_GET_WORLDBOSS_RANKING
	/// <summary>
	/// The body is two 4-byte ints and a flag byte, 9 bytes at beginPos + 10; both range values are
	/// stored as read, with no check on sign or size.
	/// </summary>
	public class CS_GET_WORLDBOSS_RANKING
	{
		public bool mReadSuccess;
		// int | 4 바이트 | 
		public int rankingBegin;
		// int | 4 바이트 | 
		public int rankingCount;
		// bool | 1 바이트 | 
		public bool bestFriendOnly;
		
		/// <summary>
		/// rankingBegin and rankingCount follow each other directly, then the single flag byte.
		/// </summary>
		public CS_GET_WORLDBOSS_RANKING(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - 수량 - 4 바이트
				this.rankingBegin = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 2 - 수량 - 4 바이트
				this.rankingCount = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 3 - True or False - 1 바이트 
				this.bestFriendOnly = (System.Boolean)BitConverter.ToBoolean(packetBuffer, readIndex); ++readIndex;
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region SC_WORLDBOSS_RANKING
	/// <summary>
	/// Three 4-byte fields, then a counted list of variable-length rank records, so each record's
	/// position depends on the name lengths of all records before it.
	/// </summary>
	public class SC_WORLDBOSS_RANKING
	{
		public bool mReadSuccess;
		// int | 4 바이트 | 
		public int worldBossSerialNo;
		// int | 4 바이트 | 
		public int worldBossTemplateId;
		// E_WORLDBOSS_STATUS | enum
		public E_WORLDBOSS_STATUS worldBossStatus;
		int CountOf_rankTuple;
		// 구조체[] rankTuple
		// param: rank:int:4, damagePoint:int:4, userUniqueKey:long:8, dispName:str, deckLeaderHeroTemplateId:int:4, rankPercentage:float:4
		public List<rankTupleTuple> rankTupleTupleList = new List<rankTupleTuple>();
		
		/// <summary>
		/// The count follows the three fixed fields at beginPos + 22, and the first record starts
		/// at beginPos + 26.
		/// </summary>
		public SC_WORLDBOSS_RANKING(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - 익명의 사용자 아이디 - 4 바이트 
				this.worldBossSerialNo = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 2 - 수량 - 4 바이트
				this.worldBossTemplateId = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 3 - ENUM - 4 바이트 
				this.worldBossStatus = (E_WORLDBOSS_STATUS)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				CountOf_rankTuple = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;

				for( int i=0;i<CountOf_rankTuple; ++i )
				{
					// GetTuple reads the name's length prefix itself, so readIndex ends each pass
					// at the start of the next record whatever the name size.
					rankTupleTuple tuple = rankTupleTuple.GetTuple(packetBuffer, ref readIndex);
					if(tuple == null)
						break;

					rankTupleTupleList.AddListVal(tuple);
				}

			}


			mReadSuccess = true;
		}




		/// <summary>
		/// A rank row with a length-prefixed UTF-8 name between fixed fields.
		/// </summary>
		public class rankTupleTuple
		{
			// int | 4 바이트 | 
			public int rank;
			// int | 4 바이트 | 
			public int damagePoint;
			// long | 8 바이트 | 
			public long userUniqueKey;
			// string | 길이 + 2 바이트 | 
			public string dispName;
			// int | 4 바이트 | 
			public int deckLeaderHeroTemplateId;
			// float | 4 바이트 | 
			public float rankPercentage;

			public rankTupleTuple()
			{
				// Starts as string.Empty so a record with a zero or negative name length still
				// leaves a non-null name.
				this.dispName = string.Empty;
			}
			/// <summary>
			/// A record is 26 bytes plus the name's byte length: for a 5-byte name, 4 + 4 + 8 + 2 +
			/// 5 + 4 + 4 = 31.
			/// </summary>
			public static rankTupleTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				rankTupleTuple tuple = new rankTupleTuple();
				tuple.rank = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				tuple.damagePoint = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				tuple.userUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
				// The name has a signed 2-byte prefix counting UTF-8 bytes, not characters, so at
				// most 32767 bytes fit.
				System.Int16 int16Size = BitConverter.ToInt16(packetBuffer, readIndex) ; readIndex += 2;
				// A size of zero or below reads no name bytes, and the next field is read straight
				// after the prefix.
				if (int16Size > 0)
				{
					// Decodes exactly int16Size bytes from readIndex; a 3-character name of 2-byte
					// characters has a prefix of 6.
					tuple.dispName = System.Text.Encoding.UTF8.GetString(packetBuffer, readIndex, int16Size); readIndex += int16Size;
				}
				tuple.deckLeaderHeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// The last field of the record is a 4-byte IEEE float.
				tuple.rankPercentage = BitConverter.ToSingle(packetBuffer, readIndex); readIndex += 4;

				return tuple;
			}
		}
	}
	#endregion

	#region CS_GET_WORLDBOSS_REWARD
	/// <summary>
	/// Header-only request; nothing is read after the xorblockread call.
	/// </summary>
	public class CS_GET_WORLDBOSS_REWARD
	{
		public bool mReadSuccess;
		
		public CS_GET_WORLDBOSS_REWARD(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region SC_WORLDBOSS_REWARD
	/// <summary>
	/// Three 4-byte ints then a 4-byte float, 16 bytes in all at beginPos + 10.
	/// </summary>
	public class SC_WORLDBOSS_REWARD
	{
		public bool mReadSuccess;
		// int | 4 바이트 | 
		public int lastWeekUserPoint;
		// int | 4 바이트 | 
		public int rewardGemAmount;
		// int | 4 바이트 | 
		public int lastWeekUserRank;
		// float | 4 바이트 | 
		public float lastWeekUserRankPercentage;
		
		/// <summary>
		/// lastWeekUserRankPercentage is read with ToSingle, so its 4 bytes are an IEEE float, not
		/// a scaled integer.
		/// </summary>
		public SC_WORLDBOSS_REWARD(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
				// 1 - 수량 - 4 바이트
				this.lastWeekUserPoint = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 2 - 수량 - 4 바이트
				this.rewardGemAmount = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 3 - 수량 - 4 바이트
				this.lastWeekUserRank = (System.Int32)BitConverter.ToInt32(packetBuffer, readIndex); readIndex += 4;
				// 4 - 비율 - 4 바이트
				this.lastWeekUserRankPercentage = (System.Single)BitConverter.ToSingle(packetBuffer, readIndex); readIndex += 4;
			}


			mReadSuccess = true;
		}
	}
	#endregion

	#region CS_RESET_WORLDBOSS_ENTER_COOLTIME
	/// <summary>
	/// Header-only request, with the same header reads and xorblockread call as every other
	/// constructor here.
	/// </summary>
	public class CS_RESET_WORLDBOSS_ENTER_COOLTIME
	{
		public bool mReadSuccess;
		
		public CS_RESET_WORLDBOSS_ENTER_COOLTIME(byte[] packetBuffer, int beginPos = 0)
		{
			var readIndex = beginPos;
			var packetId = BitConverter.ToInt16(packetBuffer, readIndex); readIndex += 2;
			long timeStamp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex += 8;
			pac.xorblockread(ref packetBuffer, timeStamp);

			if( packetBuffer != null)
			{
			}


			mReadSuccess = true;
		}
	}
	#endregion
}
