/*
 * Serializes game messages into a byte buffer that the caller supplies, one nested static class
 * per message; most of them pair a RECV_PACKET_ID with a MakePacket method. Every MakePacket shown
 * follows the same order. It skips 4 header bytes and writes an 8-byte key built from TickCount
 * and the RandomHelper singleton. Then it appends its fields at increasing offsets and passes the
 * buffer and key to pac.xorblocksend. Only after that does it write the Int16 length (total minus
 * 2) at offset 0 and a fixed Int16 id at offset 2, then return the total byte count. Lists carry
 * an int count prefix, and strings carry an Int16 byte-length prefix followed by UTF-8 bytes.
 */
using System;
using System.Text;
using System.Collections.Generic;

public static partial class SendPacket
{
	public static partial class SC_BUY_PRODUCT_FROM_SHOP
	{
		public partial struct boughtDropBoxRewardList
		{
			/// <summary>
			/// Assigns the three arguments to rewardType, rewardTemplateId and rewardAmount in
			/// parameter order; the struct's other declarations live in another part of this
			/// partial type.
			/// </summary>
			public boughtDropBoxRewardList (int argrewardType_1, int argrewardTemplateId_2, int argrewardAmount_3)
			{
				rewardType	= argrewardType_1;
				rewardTemplateId	= argrewardTemplateId_2;
				rewardAmount	= argrewardAmount_3;
			}
		}
	}
	public static class SC_SAVED_USERINFORMATION
	{
		/// <summary>
		/// Response classes (SC_) keep 0 here, while request classes (CS_) set it to the PacketId
		/// of the reply they expect.
		/// </summary>
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// The enum result is written as a 4-byte int after the key, so the total is 4 + 8 + 4 = 16
		/// bytes and the length field holds 14.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  E_SAVED_USERINFORMATION_RESULT result)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			// The random value goes in the high 32 bits and is ORed with the tick value, so two
			// packets built in the same tick still get different keys unless the random draw
			// repeats.
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			// The key occupies offsets 4 to 11, after the 4 header bytes that are filled last;
			// BitConverter writes it in the host's byte order, as it does every numeric field
			// here.
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)result), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			// Called with the finished body and the same key that was written into the buffer, and
			// before the header is written; whatever this call does to the buffer, offsets 0 to 3
			// are overwritten right after it.
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			// The length excludes its own 2 bytes; the Int16 cast limits a packet to 32767 + 2
			// bytes.
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			// Fixed id for this message type; each class in this document writes a different
			// literal here.
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)76), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class SC_MAPSTAGE_CLEARED_REWARD
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// This packet has no body beyond the key: 4 + 8 = 12 bytes, with 10 in the length field.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer)
		{
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)77), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class CS_ON_LOBBY_QUERY_TO_SERVER
	{
		/// <summary>
		/// The reply expected for this request is SC_IMAGE_TEXT_VIEWER, not an SC class with a
		/// matching name.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_IMAGE_TEXT_VIEWER;
		public static int MakePacket(byte[] packetBuffer)
		{
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)78), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class SC_IMAGE_TEXT_VIEWER
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// One list element: it is serialized as a single 4-byte viewId.
		/// </summary>
		public struct textViewer
		{
			public int viewId;
			
			public textViewer (int argviewId_1)
			{
				viewId	= argviewId_1;
			}
		}
		/// <summary>
		/// Layout after the key: int count, count × int viewId, two 1-byte bools, then three ints.
		/// With two viewers the total is 12 + 4 + 8 + 2 + 12 = 38 bytes, and the length field holds
		/// 36. A null list throws on Count before anything else is written.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  List<textViewer> textViewerTupleList, bool requestedFromLobby, bool showAttendance, int attendType, int attendanceDay, int awaitingFriendCount)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 4;
			// The count precedes the elements so the reader knows how many 4-byte viewIds follow;
			// an empty list writes just this 0.
			Buffer.BlockCopy(BitConverter.GetBytes((int)textViewerTupleList.Count), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			// Elements are written in list order with no separators; the buffer must hold 4 bytes
			// per element, or BlockCopy throws.
			foreach(textViewer item in textViewerTupleList)
			{
				copySize		= 4;
				Buffer.BlockCopy(BitConverter.GetBytes((int)item.viewId), 0, packetBuffer, packetBodySize, copySize);
				packetBodySize		+= copySize;
			}
			copySize	= 1;
			// BitConverter.GetBytes(bool) yields one byte, 1 for true and 0 for false, which is
			// why copySize is 1.
			Buffer.BlockCopy(BitConverter.GetBytes(requestedFromLobby), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 1;
			Buffer.BlockCopy(BitConverter.GetBytes(showAttendance), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)attendType), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)attendanceDay), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)awaitingFriendCount), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)79), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class SC_SHOW_UI
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Body is a single bool byte: 12 + 1 = 13 bytes in total, with 11 in the length field.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  bool showAllUI)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 1;
			Buffer.BlockCopy(BitConverter.GetBytes(showAllUI), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)80), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class SC_UI_DECORATOR
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// One list element, whose E_UI_DECO value is sent as a 4-byte int.
		/// </summary>
		public struct uiDecorator
		{
			public E_UI_DECO decoName;
			
			public uiDecorator (E_UI_DECO argdecoName_1)
			{
				decoName	= argdecoName_1;
			}
		}
		/// <summary>
		/// Writes an int count followed by one 4-byte int per decorator. For example, three
		/// decorators give 12 + 4 + 12 = 28 bytes.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  List<uiDecorator> uiDecoratorTupleList)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 4;
			// An empty list still writes this count of 0, so the smallest packet is 16 bytes.
			Buffer.BlockCopy(BitConverter.GetBytes((int)uiDecoratorTupleList.Count), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			foreach(uiDecorator item in uiDecoratorTupleList)
			{
				copySize		= 4;
				Buffer.BlockCopy(BitConverter.GetBytes((int)item.decoName), 0, packetBuffer, packetBodySize, copySize);
				packetBodySize		+= copySize;
			}
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)81), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class CS_GET_CURRENT_WORLDBOSS
	{
		/// <summary>
		/// The reply expected for this empty request is SC_CURRENT_WORLDBOSS; the request itself is
		/// only the header and key.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_CURRENT_WORLDBOSS;
		public static int MakePacket(byte[] packetBuffer)
		{
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)82), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class SC_CURRENT_WORLDBOSS
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Writes the fifteen arguments in parameter order: the enums and int fields take 4 bytes
		/// each, the float takes 4 bytes and the long fields take 8 bytes each. The fields add up
		/// to 88 bytes, so the packet is 100 bytes with 98 in the length field. The reader must use
		/// this exact order because no field is tagged.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  int worldBossSerialNo, int worldBossTemplateId, E_WORLDBOSS_STATUS worldBossStatus, long beginTick, long endTick, int tryCount, long lastEnterTick, int myTopDamagePoint, int myRank, float myRankPercentage, E_WORLDBOSS_STATUS lastWorldBossStatus, long currentHp, long maxHp, long LastBeginTick, long LastInitialEndTick)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)worldBossSerialNo), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)worldBossTemplateId), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)worldBossStatus), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 8;
			// Tick values are written as full 8-byte longs, unlike the int fields around them.
			Buffer.BlockCopy(BitConverter.GetBytes((long)beginTick), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 8;
			Buffer.BlockCopy(BitConverter.GetBytes((long)endTick), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)tryCount), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 8;
			Buffer.BlockCopy(BitConverter.GetBytes((long)lastEnterTick), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)myTopDamagePoint), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)myRank), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			// The float is written as its 4-byte single-precision form.
			Buffer.BlockCopy(BitConverter.GetBytes((float)myRankPercentage), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			// The second status is written as a separate 4-byte int from the first, even though
			// both use E_WORLDBOSS_STATUS.
			Buffer.BlockCopy(BitConverter.GetBytes((int)lastWorldBossStatus), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 8;
			Buffer.BlockCopy(BitConverter.GetBytes((long)currentHp), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 8;
			Buffer.BlockCopy(BitConverter.GetBytes((long)maxHp), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 8;
			Buffer.BlockCopy(BitConverter.GetBytes((long)LastBeginTick), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 8;
			Buffer.BlockCopy(BitConverter.GetBytes((long)LastInitialEndTick), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)83), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class CS_GET_WORLDBOSS_RANKING
	{
		public static int RECV_PACKET_ID = PacketId.ID_SC_WORLDBOSS_RANKING;
		/// <summary>
		/// Request body: start rank and count as ints, then a 1-byte bool, so 12 + 9 = 21 bytes.
		/// The values are sent as given, without any range checking here.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  int rankingBegin, int rankingCount, bool bestFriendOnly)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)rankingBegin), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)rankingCount), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 1;
			Buffer.BlockCopy(BitConverter.GetBytes(bestFriendOnly), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)84), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class SC_WORLDBOSS_RANKING
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// One ranking row, written field by field in declaration order; the name is the only
		/// variable-length part.
		/// </summary>
		public struct rankTuple
		{
			public int rank;
			public int damagePoint;
			public long userUniqueKey;
			public string dispName;
			public int deckLeaderHeroTemplateId;
			public float rankPercentage;
			
			public rankTuple (int argrank_1, int argdamagePoint_2, long arguserUniqueKey_3, string argdispName_4, int argdeckLeaderHeroTemplateId_5, float argrankPercentage_6)
			{
				rank	= argrank_1;
				damagePoint	= argdamagePoint_2;
				userUniqueKey	= arguserUniqueKey_3;
				dispName	= argdispName_4;
				deckLeaderHeroTemplateId	= argdeckLeaderHeroTemplateId_5;
				rankPercentage	= argrankPercentage_6;
			}
		}
		/// <summary>
		/// After three 4-byte header ints and the row count, each row takes 26 bytes plus the UTF-8
		/// byte length of its name. For example, one row named "abc" gives 12 + 12 + 4 + 29 = 57
		/// bytes, and the length field holds 55.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  int worldBossSerialNo, int worldBossTemplateId, E_WORLDBOSS_STATUS worldBossStatus, List<rankTuple> rankTupleTupleList)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)worldBossSerialNo), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)worldBossTemplateId), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)worldBossStatus), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			// The row count comes before the rows so the reader can loop; every row must fit in
			// the remaining buffer, or BlockCopy throws.
			Buffer.BlockCopy(BitConverter.GetBytes((int)rankTupleTupleList.Count), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			foreach(rankTuple item in rankTupleTupleList)
			{
				copySize		= 4;
				Buffer.BlockCopy(BitConverter.GetBytes((int)item.rank), 0, packetBuffer, packetBodySize, copySize);
				packetBodySize		+= copySize;
				
				copySize		= 4;
				Buffer.BlockCopy(BitConverter.GetBytes((int)item.damagePoint), 0, packetBuffer, packetBodySize, copySize);
				packetBodySize		+= copySize;
				
				copySize		= 8;
				// The user key is a full 8-byte long.
				Buffer.BlockCopy(BitConverter.GetBytes((long)item.userUniqueKey), 0, packetBuffer, packetBodySize, copySize);
				packetBodySize		+= copySize;
				
				// A null name and an empty name produce the same bytes on the wire, so the reader
				// cannot tell them apart.
				if(item.dispName != null && item.dispName.Length > 0)
				{
					// The prefix counts UTF-8 bytes, not characters, so a name like "é" is written
					// as length 2.
					byte[] dispNameDecoded  = Encoding.UTF8.GetBytes(item.dispName);
					copySize	= 2;
					// The byte count is cast to Int16, so a name must encode to at most 32767
					// bytes for the prefix to stay correct.
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)dispNameDecoded.Length), 0, packetBuffer, packetBodySize, copySize);
					packetBodySize	+= copySize;
					copySize		= dispNameDecoded.Length;
					Buffer.BlockCopy(dispNameDecoded, 0, packetBuffer, packetBodySize, copySize);
					packetBodySize	+= copySize;
				}
				else
				{
					copySize		= 2;
					// GetBytes on a byte resolves to the Int16 overload, giving two zero bytes;
					// this writes a 0 length with no string bytes after it.
					Buffer.BlockCopy(BitConverter.GetBytes((byte)0), 0, packetBuffer, packetBodySize, copySize);
					packetBodySize	+= copySize;
				}
				
				copySize		= 4;
				Buffer.BlockCopy(BitConverter.GetBytes((int)item.deckLeaderHeroTemplateId), 0, packetBuffer, packetBodySize, copySize);
				packetBodySize		+= copySize;
				
				copySize		= 4;
				// The percentage ends each row as a 4-byte float; the next row's rank follows
				// directly after it.
				Buffer.BlockCopy(BitConverter.GetBytes((float)item.rankPercentage), 0, packetBuffer, packetBodySize, copySize);
				packetBodySize		+= copySize;
				
			}
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)85), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class CS_GET_WORLDBOSS_REWARD
	{
		/// <summary>
		/// An empty request answered by SC_WORLDBOSS_REWARD; it is 12 bytes in total.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_WORLDBOSS_REWARD;
		public static int MakePacket(byte[] packetBuffer)
		{
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)86), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class SC_WORLDBOSS_REWARD
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Three ints and a float, each 4 bytes, in parameter order, for a total of 12 + 16 = 28
		/// bytes.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  int lastWeekUserPoint, int rewardGemAmount, int lastWeekUserRank, float lastWeekUserRankPercentage)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)lastWeekUserPoint), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)rewardGemAmount), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)lastWeekUserRank), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((float)lastWeekUserRankPercentage), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)87), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class CS_RESET_WORLDBOSS_ENTER_COOLTIME
	{
		/// <summary>
		/// Request and reply share the same name stem here, unlike CS_ON_LOBBY_QUERY_TO_SERVER.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_RESET_WORLDBOSS_ENTER_COOLTIME;
		public static int MakePacket(byte[] packetBuffer)
		{
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)88), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class SC_RESET_WORLDBOSS_ENTER_COOLTIME
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// A single bool byte reports the result, so the packet is 13 bytes.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  bool success)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 1;
			Buffer.BlockCopy(BitConverter.GetBytes(success), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)89), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class CS_SAVE_USER_NICKNAME
	{
		public static int RECV_PACKET_ID = PacketId.ID_SC_SAVE_USER_NICKNAME;
		/// <summary>
		/// The nickname goes out as an Int16 byte length plus UTF-8 bytes. For example, "abc" gives
		/// 12 + 2 + 3 = 17 bytes, and the length field holds 15.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  string nickname)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			// A null nickname and an empty nickname both become a zero length prefix, so neither
			// throws here.
			if(nickname != null && nickname.Length > 0)
			{
				// Encodes before writing the prefix, because the prefix must hold the byte count
				// and not the character count.
				byte[] nicknameDecoded  = Encoding.UTF8.GetBytes(nickname);
				copySize	= 2;
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)nicknameDecoded.Length), 0, packetBuffer, packetBodySize, copySize);
				packetBodySize	+= copySize;
				copySize		= nicknameDecoded.Length;
				Buffer.BlockCopy(nicknameDecoded, 0, packetBuffer, packetBodySize, copySize);
				packetBodySize	+= copySize;
			}
			else
			{
				copySize		= 2;
				// Picks the Int16 overload of GetBytes, so both bytes of the length prefix are
				// zero.
				Buffer.BlockCopy(BitConverter.GetBytes((byte)0), 0, packetBuffer, packetBodySize, copySize);
				packetBodySize	+= copySize;
			}
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)90), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class SC_SAVE_USER_NICKNAME
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// The bool is written before failType; the fail code is always written, even when
		/// saveSucceed is true, for a total of 12 + 1 + 4 = 17 bytes.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  bool saveSucceed, E_SAVE_NICKNAME_FAIL failType)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 1;
			Buffer.BlockCopy(BitConverter.GetBytes(saveSucceed), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)failType), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)91), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class CS_GET_USERFRIEND
	{
		public static int RECV_PACKET_ID = PacketId.ID_SC_USERFRIEND;
		/// <summary>
		/// The tab enum is the whole body, written as a 4-byte int.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  E_FRIENDTAB friendTab)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)friendTab), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)92), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class CS_DELETE_USERFRIEND
	{
		/// <summary>
		/// Deleting expects the same reply id as CS_GET_USERFRIEND, so one handler receives the
		/// friend list in both cases.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_USERFRIEND;
		/// <summary>
		/// Body: the tab as a 4-byte int, then the friend id as an 8-byte long, for a total of 24
		/// bytes.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  E_FRIENDTAB friendTab, long friendId)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)friendTab), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 8;
			Buffer.BlockCopy(BitConverter.GetBytes((long)friendId), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)93), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static class CS_SEND_PRESENT_USERFRIEND
	{
		public static int RECV_PACKET_ID = PacketId.ID_SC_SEND_PRESENT_USERFRIEND;
		/// <summary>
		/// One list element, whose friend id is written as an 8-byte long.
		/// </summary>
		public struct friendIdList
		{
			public long friendId;
			
			public friendIdList (long argfriendId_1)
			{
				friendId	= argfriendId_1;
			}
		}
		/// <summary>
		/// Writes the tab, an int count, then one 8-byte id per element. For example, two friends
		/// give 12 + 4 + 4 + 16 = 36 bytes. Ids are written as given, and duplicates are sent as
		/// they stand.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer,  E_FRIENDTAB friendTab, List<friendIdList> friendIdListTupleList)
		{
			int copySize		= 0;
			int packetBodySize	= 4;
			long uniqueKey	= TickCount.Get () | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins ().GetRandom (16777216, 268435455) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes(uniqueKey), 0, packetBuffer, packetBodySize, 8);
			packetBodySize		+= 8;
			
			copySize	= 4;
			Buffer.BlockCopy(BitConverter.GetBytes((int)friendTab), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			
			copySize	= 4;
			// The count follows the tab, not the header, so a reader must consume the tab first.
			Buffer.BlockCopy(BitConverter.GetBytes((int)friendIdListTupleList.Count), 0, packetBuffer, packetBodySize, copySize);
			packetBodySize	+= copySize;
			foreach(friendIdList item in friendIdListTupleList)
			{
				copySize		= 8;
				Buffer.BlockCopy(BitConverter.GetBytes((long)item.friendId), 0, packetBuffer, packetBodySize, copySize);
				packetBodySize		+= copySize;
			}
			pac.xorblocksend(ref packetBuffer, uniqueKey);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)(packetBodySize - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((Int16)94), 0, packetBuffer, 2, 2);
			return packetBodySize;
		}
	}
	public static partial class SC_SEND_PRESENT_USERFRIEND
	{
		/// <summary>
		/// Only the response-side id default is declared in this part of the partial class.
		/// </summary>
		public static int RECV_PACKET_ID = 0;
	}
}
