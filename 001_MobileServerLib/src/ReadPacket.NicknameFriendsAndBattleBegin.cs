/*
 * Turns byte buffers into message objects, one nested class per message, and each constructor does
 * the whole parse. Every constructor reads a 2-byte size and an 8-byte check number starting at
 * beginPos. It then passes the buffer and the check number by ref to pac.xorblockread, and reads
 * its body fields from beginPos + 10 only if the buffer is still non-null afterwards. Repeated
 * items are read by nested tuple classes whose static GetTuple moves a shared readIndex forward by
 * ref, so the read order must match the sender's write order exactly. BitConverter reads
 * multi-byte values in the machine's byte order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;

public partial class ReadPacket
{
	#region GT_MISC

	/// <summary>
	/// The body is one BitConverter boolean byte, so the whole message takes 11 bytes from
	/// beginPos: 2 for the size, 8 for the check number and 1 for the flag.
	/// </summary>
	public class SC_RESET_WORLDBOSS_ENTER_COOLTIME
	{
		/// <summary>
		/// Set to true as the constructor's last step, and set even when packetBuffer comes back
		/// null from pac.xorblockread and no body field was read.
		/// </summary>
		public bool mReadSuccess = false;

		public bool success;

		public SC_RESET_WORLDBOSS_ENTER_COOLTIME(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			// The 2-byte size prefix is read first so that readIndex reaches the check number at
			// beginPos + 2. Body positions come from adding up field widths, not from this value,
			// and the same header layout repeats in every constructor below.
			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			// pac.xorblockread takes the buffer by ref, so the fields below are read from whatever
			// array it leaves in packetBuffer. readIndex already points past the 10-byte header
			// when the call is made.
			pac.xorblockread(ref packetBuffer, checkNumber);
			// If packetBuffer is null here, the body is skipped and every field keeps its default:
			// false, 0, string.Empty or an empty list.
			if(packetBuffer != null)
			{
				// BitConverter.ToBoolean gives true for any nonzero byte, not just 1.
				success = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += sizeof(bool);
			}

			mReadSuccess = true;
		}
	}

	public class CS_SAVE_USER_NICKNAME
	{
		public bool mReadSuccess = false;

		public string nickname = string.Empty;

		public CS_SAVE_USER_NICKNAME(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				// A string is sent as a 16-bit length followed by that many UTF-8 bytes. For
				// example, a length of 6 reads bytes readIndex to readIndex + 5 and moves
				// readIndex on by 6. The short is widened to int, so a negative length fails the >
				// 0 test just like zero and leaves nickname as string.Empty.
				int nicknameStringLength = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += sizeof(short);
				if(nicknameStringLength > 0)
				{
					// The count given to GetString is a byte count, so a 6-byte UTF-8 string can
					// decode to fewer than 6 characters.
					nickname = Encoding.UTF8.GetString(packetBuffer, readIndex, nicknameStringLength);
					readIndex += nicknameStringLength;
				}
			}

			mReadSuccess = true;
		}
	}

	public class SC_SAVE_USER_NICKNAME
	{
		public bool mReadSuccess = false;

		public bool saveSucceed;

		public E_SAVE_NICKNAME_FAIL failType;

		public SC_SAVE_USER_NICKNAME(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				// saveSucceed sits at body offset 0 and takes one byte, which puts failType at
				// beginPos + 11.
				saveSucceed = BitConverter.ToBoolean(packetBuffer, readIndex);
				readIndex += sizeof(bool);

				// failType is read whatever saveSucceed holds, so a non-null body is 5 bytes: 1
				// for the bool and 4 for the enum int. The int is cast straight to
				// E_SAVE_NICKNAME_FAIL, so a number with no matching member is kept as an
				// undefined enum value.
				failType = (E_SAVE_NICKNAME_FAIL)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
			}

			mReadSuccess = true;
		}
	}

	#endregion

	#region GT_SOCIAL_FRIEND

	public class CS_GET_USERFRIEND
	{
		public bool mReadSuccess = false;

		public E_FRIENDTAB friendTab;

		public CS_GET_USERFRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				// The tab arrives as a 32-bit int and is cast to E_FRIENDTAB without any range
				// check.
				friendTab = (E_FRIENDTAB)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
			}

			mReadSuccess = true;
		}
	}

	/// <summary>
	/// The body is 12 bytes: the 4-byte tab, then the 8-byte friendId at body offset 4.
	/// </summary>
	public class CS_DELETE_USERFRIEND
	{
		public bool mReadSuccess = false;

		public E_FRIENDTAB friendTab;

		public long friendId;

		public CS_DELETE_USERFRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendTab = (E_FRIENDTAB)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				friendId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);
			}

			mReadSuccess = true;
		}
	}

	public class CS_SEND_PRESENT_USERFRIEND
	{
		public bool mReadSuccess = false;

		public E_FRIENDTAB friendTab;

		int CountOf_friendIdList = 0;
		public List<friendIdListTuple> friendIdListTupleList = new List<friendIdListTuple>();
		/// <summary>
		/// One entry per friend id. GetTuple reads 8 bytes at readIndex and moves the caller's
		/// readIndex forward by 8 through the ref parameter.
		/// </summary>
		public class friendIdListTuple
		{
			public long friendId;

			public static friendIdListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				friendIdListTuple newTuple = new friendIdListTuple();
				newTuple.friendId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				return newTuple;
			}
		}

		public CS_SEND_PRESENT_USERFRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendTab = (E_FRIENDTAB)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				// The item count is an int32, and a count of zero or less leaves
				// friendIdListTupleList empty. For 3 ids the body is 4 (tab) + 4 (count) + 3 × 8 =
				// 32 bytes, ending at beginPos + 42.
				CountOf_friendIdList = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
				// Each GetTuple call picks up where the last one stopped through the shared ref
				// readIndex, so entries must be read one after another in wire order.
				for (int i = 0; i < CountOf_friendIdList; ++i) {
					friendIdListTuple newTuple = friendIdListTuple.GetTuple(packetBuffer, ref readIndex);
					if(newTuple == null)
					{
						break;
					}
					friendIdListTupleList.AddListVal(newTuple);
				}
			}

			mReadSuccess = true;
		}
	}

	public class SC_SEND_PRESENT_USERFRIEND
	{
		public bool mReadSuccess = false;



		/// <summary>
		/// After the 10-byte header nothing is read, so mReadSuccess is the only field this message
		/// fills in.
		/// </summary>
		public SC_SEND_PRESENT_USERFRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}

	public class CS_RECOMMEND_USERFRIEND
	{
		public bool mReadSuccess = false;

		public E_FRIENDTAB friendTab;

		public long sentRecommendFriend;

		public int dummyFriendTemplateId;

		/// <summary>
		/// The body is 16 bytes in this order: the 4-byte tab, the 8-byte sentRecommendFriend and
		/// the 4-byte dummyFriendTemplateId.
		/// </summary>
		public CS_RECOMMEND_USERFRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendTab = (E_FRIENDTAB)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				sentRecommendFriend = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				dummyFriendTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
			}

			mReadSuccess = true;
		}
	}

	public class CS_CANCEL_USERFRIEND
	{
		public bool mReadSuccess = false;

		public E_FRIENDTAB friendTab;

		public long sentRecommendFriend;

		/// <summary>
		/// Same 12-byte shape as the delete request: a 4-byte tab followed by one 8-byte key.
		/// </summary>
		public CS_CANCEL_USERFRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendTab = (E_FRIENDTAB)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				sentRecommendFriend = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);
			}

			mReadSuccess = true;
		}
	}

	public class CS_ACCEPT_USERFRIEND
	{
		public bool mReadSuccess = false;

		public E_FRIENDTAB friendTab;

		public long senderUserUniqueKey;

		/// <summary>
		/// The body is a 4-byte tab and then the 8-byte senderUserUniqueKey at body offset 4, the
		/// same layout CS_REJECT_USERFRIEND reads.
		/// </summary>
		public CS_ACCEPT_USERFRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendTab = (E_FRIENDTAB)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				senderUserUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);
			}

			mReadSuccess = true;
		}
	}

	public class CS_REJECT_USERFRIEND
	{
		public bool mReadSuccess = false;

		public E_FRIENDTAB friendTab;

		public long senderUserUniqueKey;

		public CS_REJECT_USERFRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendTab = (E_FRIENDTAB)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				senderUserUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);
			}

			mReadSuccess = true;
		}
	}

	public class CS_SEARCH_USERFRIEND_NAME
	{
		public bool mReadSuccess = false;

		public E_FRIENDTAB friendTab;

		public string searchFriendName = string.Empty;

		public CS_SEARCH_USERFRIEND_NAME(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendTab = (E_FRIENDTAB)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				// The name's length prefix sits at body offset 4, right after the tab. The string
				// follows the same 16-bit length plus UTF-8 rule as the nickname message.
				int searchFriendNameStringLength = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += sizeof(short);
				if(searchFriendNameStringLength > 0)
				{
					searchFriendName = Encoding.UTF8.GetString(packetBuffer, readIndex, searchFriendNameStringLength);
					readIndex += searchFriendNameStringLength;
				}
			}

			mReadSuccess = true;
		}
	}

	/// <summary>
	/// The body is the tab, an int32 count, that many variable-length friend records and then a
	/// status int. The status position depends on the total length of every record before it.
	/// </summary>
	public class SC_USERFRIEND
	{
		public bool mReadSuccess = false;

		public E_FRIENDTAB friendTab;

		int CountOf_friend = 0;
		public List<friendTuple> friendTupleList = new List<friendTuple>();
		public class friendTuple
		{
			public long friendIdOrUserKey;

			public long userUniqueKey;

			public E_FRIENDSTATUS friendStatus;

			public string friendName = string.Empty;

			public int dummyFriendTemplateId;

			public long lastEnterTick;

			public long sentFriendPointTick;

			public int friendRank;

			public long leaderHeroUniqueId;

			public int leaderHeroTemplateId;

			public int leaderHeroLevel;

			public int leaderHeroEnchantNo;

			public int leaderHeroCoolTimeSec;

			public string friendSnsNickname = string.Empty;

			public string friendIconUrl = string.Empty;

			public int clearedLastTowerId;

			public int clearedLastMapId;

			/// <summary>
			/// Reads one friend record field by field. The fixed-width parts add up to 82 bytes,
			/// and three length-prefixed strings add their byte lengths. A record with a 6-byte
			/// name and an empty nickname and icon URL therefore uses 88 bytes. On the wire
			/// dummyFriendTemplateId comes before friendName, which differs from the declaration
			/// order above.
			/// </summary>
			public static friendTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				friendTuple newTuple = new friendTuple();
				newTuple.friendIdOrUserKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				newTuple.userUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				newTuple.friendStatus = (E_FRIENDSTATUS)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				newTuple.dummyFriendTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				// The name length is read only after friendStatus and dummyFriendTemplateId, 24
				// bytes into the record.
				int friendNameStringLength = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += sizeof(short);
				if(friendNameStringLength > 0)
				{
					newTuple.friendName = Encoding.UTF8.GetString(packetBuffer, readIndex, friendNameStringLength);
					readIndex += friendNameStringLength;
				}

				newTuple.lastEnterTick = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				newTuple.sentFriendPointTick = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				newTuple.friendRank = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				newTuple.leaderHeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				newTuple.leaderHeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				newTuple.leaderHeroLevel = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				newTuple.leaderHeroEnchantNo = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				newTuple.leaderHeroCoolTimeSec = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				// The nickname and icon URL strings follow back to back after the four leader-hero
				// ints. Each string's prefix starts where the previous string's bytes end.
				int friendSnsNicknameStringLength = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += sizeof(short);
				if(friendSnsNicknameStringLength > 0)
				{
					newTuple.friendSnsNickname = Encoding.UTF8.GetString(packetBuffer, readIndex, friendSnsNicknameStringLength);
					readIndex += friendSnsNicknameStringLength;
				}

				int friendIconUrlStringLength = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += sizeof(short);
				if(friendIconUrlStringLength > 0)
				{
					newTuple.friendIconUrl = Encoding.UTF8.GetString(packetBuffer, readIndex, friendIconUrlStringLength);
					readIndex += friendIconUrlStringLength;
				}

				// The two trailing ints come after the icon URL bytes, so their position shifts
				// with all three string lengths in the record.
				newTuple.clearedLastTowerId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				newTuple.clearedLastMapId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				return newTuple;
			}
		}

		/// <summary>
		/// Declared after the nested record class but read last, once every record has been
		/// consumed.
		/// </summary>
		public E_FRIENDTAB_STATUS status;

		public SC_USERFRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendTab = (E_FRIENDTAB)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				CountOf_friend = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
				// Records are variable length, so each one starts where GetTuple left readIndex
				// after the previous one. A string length that is wrong shifts every later record
				// and the status.
				for (int i = 0; i < CountOf_friend; ++i) {
					friendTuple newTuple = friendTuple.GetTuple(packetBuffer, ref readIndex);
					if(newTuple == null)
					{
						break;
					}
					friendTupleList.AddListVal(newTuple);
				}

				// With 2 records of 88 bytes each, status is read at body offset 4 + 4 + 176 =
				// 184, which is beginPos + 194.
				status = (E_FRIENDTAB_STATUS)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
			}

			mReadSuccess = true;
		}
	}

	public class CS_ADD_BEST_FRIEND
	{
		public bool mReadSuccess = false;

		public long friendId;

		/// <summary>
		/// The body is the single 8-byte friendId right after the header.
		/// </summary>
		public CS_ADD_BEST_FRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);
			}

			mReadSuccess = true;
		}
	}

	public class CS_DELETE_BEST_FRIEND
	{
		public bool mReadSuccess = false;

		public long friendId;

		public CS_DELETE_BEST_FRIEND(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);
			}

			mReadSuccess = true;
		}
	}

	public class CS_RESET_USERFRIEND_LEADER_HERO_COOL_TIME
	{
		public bool mReadSuccess = false;

		public long friendIdOrUserKey;

		public E_FRIENDSTATUS friendStatus;

		/// <summary>
		/// The body is 12 bytes: the 8-byte friendIdOrUserKey, then the friendStatus int. This is
		/// the same pair of values a friendTuple carries.
		/// </summary>
		public CS_RESET_USERFRIEND_LEADER_HERO_COOL_TIME(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				friendIdOrUserKey = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				friendStatus = (E_FRIENDSTATUS)BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
			}

			mReadSuccess = true;
		}
	}

	#endregion

	#region GT_MULTIPLE_TIMER

	public class SC_REFILL_STAMINA_TIMER
	{
		public bool mReadSuccess = false;

		public int currentStaminaCount;

		public long willRefillStaminaTick;

		/// <summary>
		/// The body is 12 bytes: the 4-byte stamina count at body offset 0, then the 8-byte tick at
		/// body offset 4.
		/// </summary>
		public SC_REFILL_STAMINA_TIMER(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				currentStaminaCount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				willRefillStaminaTick = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);
			}

			mReadSuccess = true;
		}
	}
	#endregion

	#region GT_MESSAGE
	public class CS_RECEIVE_MESSAGEREWARD
	{
		public bool mReadSuccess = false;

		int CountOf_message = 0;
		public List<messageTuple> messageTupleList = new List<messageTuple>();
		/// <summary>
		/// Each entry is one 8-byte message id. Its GetTuple moves the caller's readIndex by
		/// exactly 8.
		/// </summary>
		public class messageTuple
		{
			public long messageUniqueId;

			public static messageTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				messageTuple newTuple = new messageTuple();
				newTuple.messageUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				return newTuple;
			}
		}

		public CS_RECEIVE_MESSAGEREWARD(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				// A count of zero or less leaves messageTupleList empty. For example, 5 ids make a
				// body of 4 + 5 × 8 = 44 bytes.
				CountOf_message = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
				for (int i = 0; i < CountOf_message; ++i) {
					messageTuple newTuple = messageTuple.GetTuple(packetBuffer, ref readIndex);
					if(newTuple == null)
					{
						break;
					}
					messageTupleList.AddListVal(newTuple);
				}
			}

			mReadSuccess = true;
		}
	}

	public class SC_RECEIVE_MESSAGEREWARD
	{
		public bool mReadSuccess = false;

		int CountOf_message = 0;
		public List<messageTuple> messageTupleList = new List<messageTuple>();
		/// <summary>
		/// This messageTuple is its own type, separate from the request's messageTuple of the same
		/// name. Each entry is 20 bytes: an 8-byte id followed by three ints.
		/// </summary>
		public class messageTuple
		{
			public long messageUniqueId;

			public int messageReward;

			public int newTemplateId;

			public int rewardAmount;

			public static messageTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				messageTuple newTuple = new messageTuple();
				newTuple.messageUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				newTuple.messageReward = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				newTuple.newTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				newTuple.rewardAmount = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				return newTuple;
			}
		}

		public SC_RECEIVE_MESSAGEREWARD(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				// For 2 entries the body is 4 + 2 × 20 = 44 bytes, and the second entry starts at
				// body offset 24.
				CountOf_message = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
				for (int i = 0; i < CountOf_message; ++i) {
					messageTuple newTuple = messageTuple.GetTuple(packetBuffer, ref readIndex);
					if(newTuple == null)
					{
						break;
					}
					messageTupleList.AddListVal(newTuple);
				}
			}

			mReadSuccess = true;
		}
	}

	#endregion

	#region GT_STAGE_PLAY

	public class CS_USESTACKABLEITEM
	{
		public bool mReadSuccess = false;

		public int ultimateItemId;

		/// <summary>
		/// The body is one 4-byte int read right after the header.
		/// </summary>
		public CS_USESTACKABLEITEM(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				ultimateItemId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
			}

			mReadSuccess = true;
		}
	}

	public class CS_CANCELUSESTACKABLEITEM
	{
		public bool mReadSuccess = false;



		/// <summary>
		/// Header-only message: no field is read after the check number.
		/// </summary>
		public CS_CANCELUSESTACKABLEITEM(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}

	public class CS_BATTLE_BEGIN
	{
		public bool mReadSuccess = false;



		/// <summary>
		/// Header-only message like the cancel message: it reads the size and check number and
		/// nothing more.
		/// </summary>
		public CS_BATTLE_BEGIN(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
			}

			mReadSuccess = true;
		}
	}

	public class CS_BATTLESTAGE_BEGIN
	{
		public bool mReadSuccess = false;

		public int elapsedMilliseconds;

		/// <summary>
		/// The body is the single 4-byte elapsedMilliseconds int at beginPos + 10.
		/// </summary>
		public CS_BATTLESTAGE_BEGIN(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				elapsedMilliseconds = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
			}

			mReadSuccess = true;
		}
	}

	#endregion
	#region GT_BATTLE

	public class CS_HERO_SELLHERO
	{
		public bool mReadSuccess = false;

		int CountOf_sellHero = 0;
		public List<sellHeroTuple> sellHeroTupleList = new List<sellHeroTuple>();
		/// <summary>
		/// Each entry is one 8-byte hero id, read by GetTuple, which moves the shared readIndex
		/// forward by 8.
		/// </summary>
		public class sellHeroTuple
		{
			public long sellHeroDbId;

			public static sellHeroTuple GetTuple(byte[] packetBuffer, ref int readIndex)
			{
				sellHeroTuple newTuple = new sellHeroTuple();
				newTuple.sellHeroDbId = BitConverter.ToInt64(packetBuffer, readIndex);
				readIndex += sizeof(long);

				return newTuple;
			}
		}

		public CS_HERO_SELLHERO(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				// Unlike the friend present list, there is no tab before the count. The count sits
				// at beginPos + 10, and 4 heroes make a 4 + 32 = 36-byte body.
				CountOf_sellHero = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);
				for (int i = 0; i < CountOf_sellHero; ++i) {
					sellHeroTuple newTuple = sellHeroTuple.GetTuple(packetBuffer, ref readIndex);
					if(newTuple == null)
					{
						break;
					}
					sellHeroTupleList.AddListVal(newTuple);
				}
			}

			mReadSuccess = true;
		}
	}

	#endregion
	#region GT_PAYMENT
	public class CS_REQUEST_PURCHASE_PAYLOAD
	{
		public bool mReadSuccess = false;

		public int shopId;

		public string purchaseItemKey = string.Empty;

		public CS_REQUEST_PURCHASE_PAYLOAD(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				// The body starts with the 4-byte shopId, then purchaseItemKey as a 16-bit length
				// plus UTF-8 bytes at body offset 4.
				shopId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				int purchaseItemKeyStringLength = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += sizeof(short);
				if(purchaseItemKeyStringLength > 0)
				{
					purchaseItemKey = Encoding.UTF8.GetString(packetBuffer, readIndex, purchaseItemKeyStringLength);
					readIndex += purchaseItemKeyStringLength;
				}
			}

			mReadSuccess = true;
		}
	}

	public class SC_REQUEST_PURCHASE_PAYLOAD
	{
		public bool mReadSuccess = false;

		public int shopId;

		public string purchaseItemKey = string.Empty;

		public string uniquePayload = string.Empty;

		public SC_REQUEST_PURCHASE_PAYLOAD(byte[] packetBuffer, int beginPos = 0)
		{
			int readIndex = beginPos;

			short packetSize = BitConverter.ToInt16(packetBuffer, readIndex);
			readIndex += sizeof(short);

			long checkNumber = BitConverter.ToInt64(packetBuffer, readIndex);
			readIndex += sizeof(long);
			pac.xorblockread(ref packetBuffer, checkNumber);
			if(packetBuffer != null)
			{
				shopId = BitConverter.ToInt32(packetBuffer, readIndex);
				readIndex += sizeof(int);

				// purchaseItemKey's length prefix sits at body offset 4, right after shopId.
				int purchaseItemKeyStringLength = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += sizeof(short);
				if(purchaseItemKeyStringLength > 0)
				{
					purchaseItemKey = Encoding.UTF8.GetString(packetBuffer, readIndex, purchaseItemKeyStringLength);
					readIndex += purchaseItemKeyStringLength;
				}

				// uniquePayload's prefix starts right where purchaseItemKey's bytes end. A 10-byte
				// key puts it at body offset 4 + 2 + 10 = 16.
				int uniquePayloadStringLength = BitConverter.ToInt16(packetBuffer, readIndex);
				readIndex += sizeof(short);
				if(uniquePayloadStringLength > 0)
				{
					uniquePayload = Encoding.UTF8.GetString(packetBuffer, readIndex, uniquePayloadStringLength);
					readIndex += uniquePayloadStringLength;
				}
			}

			mReadSuccess = true;
		}
	}

	public partial class CS_REQUEST_PURCHASE_TOKEN_URL
	{
		/// <summary>
		/// Holds three int fields alongside the same mReadSuccess flag, which starts false, as
		/// every other message class here.
		/// </summary>
		public bool mReadSuccess = false;

		public int shopId;

		public int price;

		public int amount;
	}
	#endregion
}
