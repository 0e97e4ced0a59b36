/*
 * Builds outgoing packets for PvP matching lists, rewards and history, client options, game logs,
 * channel user info and user switching. Each packet has its own static MakePacket, which fills a
 * caller-supplied byte array and returns the number of bytes written. Every MakePacket runs the
 * same sequence: it reserves four header bytes, writes an 8-byte value made from the tick count
 * and a random number at offset 4, and appends the payload fields. It then passes the buffer and
 * that value to pac.xorblocksend, and finally writes the length and packet ID into the first four
 * bytes. Strings go out as a 2-byte UTF-8 byte count followed by the bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;

public static partial class SendPacket
{
	public static partial class SC_PVP_RANKING
	{
		public partial struct rankTuple
		{
			/// <summary>
			/// Copies each argument into the field at the same position, rank through
			/// serialWinLose. No serialization of rankTuple happens in this part of the class.
			/// </summary>
			public rankTuple(int argrank_1, int argelo_2, long arguserUniqueKey_3, string argdispName_4, int argdeckLeaderHeroTemplateId_5, float argrankPercentage_6, int argwinCount_7, int argloseCount_8, int argserialWinLose_9)
			{
				this.rank = argrank_1;
				this.elo = argelo_2;
				this.userUniqueKey = arguserUniqueKey_3;
				this.dispName = argdispName_4;
				this.deckLeaderHeroTemplateId = argdeckLeaderHeroTemplateId_5;
				this.rankPercentage = argrankPercentage_6;
				this.winCount = argwinCount_7;
				this.loseCount = argloseCount_8;
				this.serialWinLose = argserialWinLose_9;
			}
		}
	}

	public static class CS_GETPVP_MATCHINGLIST
	{
		/// <summary>
		/// Holds the ID of the SC_PVP_MATCHINGLIST packet, the paired reply to this request.
		/// Classes with no such pairing set the field to 0.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_PVP_MATCHINGLIST;
		/// <summary>
		/// Writes a packet with no payload beyond the 8-byte value. The result is always 12 bytes:
		/// 4 header bytes plus 8. The length field is set to 10, because it counts everything after
		/// itself.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer)
		{
			int offset = 4;
			// Takes the tick count and ORs it with a random number shifted left 32 bits into the
			// upper half of a long. The result differs from call to call and is handed to
			// xorblocksend as its second argument.
			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;
			// Runs after all payload bytes are written and before the header. The length and ID
			// written next therefore land in the buffer after whatever this call does to it. The
			// buffer is passed by ref, so the writes that follow go to whatever array packetBuffer
			// refers to after the call.
			pac.xorblocksend(ref packetBuffer, random);
			// Stores offset minus 2 as a short at bytes 0–1, which excludes the length field
			// itself. The packet ID goes into bytes 2–3.
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_GETPVP_MATCHINGLIST), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static class SC_PVP_MATCHINGLIST
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Serializes a 4-byte entry count followed by each entry in list order. Each entry takes
		/// 39 fixed bytes plus the UTF-8 length of its name. For two entries named "Ann" and null,
		/// the total is 12 + 4 + (39 + 3) + 39 = 97, and the length field is 95. The caller must
		/// size packetBuffer for this, because Buffer.BlockCopy throws if the destination is too
		/// short.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, List<SC_PVP_MATCHINGLIST.matching> matchingTupleList)
		{
			int size = 0;
			int offset = 4;

			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;

			size = 4;
			// The count is the list's Count as a 4-byte int. An empty list produces a 16-byte
			// packet with a zero count.
			Buffer.BlockCopy(BitConverter.GetBytes(matchingTupleList.Count), 0, packetBuffer, offset, size);
			offset += size;
			// The field order inside this loop is the wire layout, so the reader must parse in
			// exactly this sequence. Reordering or adding a field changes the format for every
			// receiver.
			foreach (SC_PVP_MATCHINGLIST.matching current in matchingTupleList)
			{
				size = 1;
				// BitConverter.GetBytes(bool) gives a single byte, 1 for true and 0 for false.
				Buffer.BlockCopy(BitConverter.GetBytes(current.isDummyParty), 0, packetBuffer, offset, size);
				offset += size;
				size = 8;
				Buffer.BlockCopy(BitConverter.GetBytes(current.userUniqueKey), 0, packetBuffer, offset, size);
				offset += size;
				// Writes a short holding the UTF-8 byte count, not the character count, followed
				// by the bytes. A name like "é" is one character but two bytes, so its prefix is
				// 2.
				if (current.dispName != null && current.dispName.Length > 0)
				{
					byte[] bytes = Encoding.UTF8.GetBytes(current.dispName);
					size = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((short)bytes.Length), 0, packetBuffer, offset, size);
					offset += size;
					size = bytes.Length;
					Buffer.BlockCopy(bytes, 0, packetBuffer, offset, size);
					offset += size;
				}
				else
				{
					// A null or empty name is written as just a zero count with no bytes after it.
					// The reader therefore cannot tell null from an empty string.
					size = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
					offset += size;
				}
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.userRank), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				// The MYDECK_TAB enum is sent as its underlying value cast to a 4-byte int.
				Buffer.BlockCopy(BitConverter.GetBytes((int)current.userDeck), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.deckLeaderHeroTemplateId), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.elo), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.winCount), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.loseCount), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.serialWinLose), 0, packetBuffer, offset, size);
				offset += size;
			}
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_PVP_MATCHINGLIST), 0, packetBuffer, 2, 2);
			return offset;
		}
		/// <summary>
		/// One row of the matching list. The fields are public and are read by MakePacket in
		/// declaration order except that this struct's layout is not what sets wire order; the
		/// explicit writes in the loop do.
		/// </summary>
		public struct matching
		{
			public bool isDummyParty;
			public long userUniqueKey;
			public string dispName;
			public int userRank;
			public MYDECK_TAB userDeck;
			public int deckLeaderHeroTemplateId;
			public int elo;
			public int winCount;
			public int loseCount;
			public int serialWinLose;
			/// <summary>
			/// Assigns each of the ten arguments to the field of the same position.
			/// </summary>
			public matching(bool argisDummyParty_1, long arguserUniqueKey_2, string argdispName_3, int arguserRank_4, MYDECK_TAB arguserDeck_5, int argdeckLeaderHeroTemplateId_6, int argelo_7, int argwinCount_8, int argloseCount_9, int argserialWinLose_10)
			{
				this.isDummyParty = argisDummyParty_1;
				this.userUniqueKey = arguserUniqueKey_2;
				this.dispName = argdispName_3;
				this.userRank = arguserRank_4;
				this.userDeck = arguserDeck_5;
				this.deckLeaderHeroTemplateId = argdeckLeaderHeroTemplateId_6;
				this.elo = argelo_7;
				this.winCount = argwinCount_8;
				this.loseCount = argloseCount_9;
				this.serialWinLose = argserialWinLose_10;
			}
		}
	}

	public static class CS_GET_PVP_REWARD
	{
		/// <summary>
		/// Holds the ID of the SC_PVP_REWARD packet, the reply paired with this request.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_PVP_REWARD;
		public static int MakePacket(byte[] packetBuffer)
		{
			int offset = 4;
			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_GET_PVP_REWARD), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static class SC_PVP_REWARD
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Writes four 4-byte values after the 8-byte value, for a 28-byte packet with a length
		/// field of 26.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, int lastWeekUserPoint, int rewardGemAmount, int lastWeekUserRank, float lastWeekUserRankPercentage)
		{
			int size = 0;
			int offset = 4;

			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;

			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(lastWeekUserPoint), 0, packetBuffer, offset, size);
			offset += size;
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(rewardGemAmount), 0, packetBuffer, offset, size);
			offset += size;
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(lastWeekUserRank), 0, packetBuffer, offset, size);
			offset += size;
			size = 4;
			// The float is written as its 4-byte IEEE 754 representation by BitConverter.
			Buffer.BlockCopy(BitConverter.GetBytes(lastWeekUserRankPercentage), 0, packetBuffer, offset, size);
			offset += size;
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_PVP_REWARD), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static class CS_GETPVP_HISTORY
	{
		/// <summary>
		/// Holds the ID of the SC_PVP_HISTORY packet, the reply paired with this request.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_PVP_HISTORY;
		public static int MakePacket(byte[] packetBuffer)
		{
			int offset = 4;
			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_GETPVP_HISTORY), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static class SC_PVP_HISTORY
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Writes a 4-byte count and then one record per list element. Each record takes 44 fixed
		/// bytes plus the name's UTF-8 bytes. One record named "Bo" makes 12 + 4 + 44 + 2 = 62
		/// bytes, with a length field of 60.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, List<SC_PVP_HISTORY.recent> recentTupleList)
		{
			int size = 0;
			int offset = 4;

			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;

			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(recentTupleList.Count), 0, packetBuffer, offset, size);
			offset += size;
			// Unlike the matching list, each record here starts with two flags and a minute count
			// around the opponent key. The order is iamAttacker, beforeMinute,
			// opponentUserUniqueKey, iamWin, then the name and stats.
			foreach (SC_PVP_HISTORY.recent current in recentTupleList)
			{
				size = 1;
				Buffer.BlockCopy(BitConverter.GetBytes(current.iamAttacker), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.beforeMinute), 0, packetBuffer, offset, size);
				offset += size;
				size = 8;
				Buffer.BlockCopy(BitConverter.GetBytes(current.opponentUserUniqueKey), 0, packetBuffer, offset, size);
				offset += size;
				size = 1;
				Buffer.BlockCopy(BitConverter.GetBytes(current.iamWin), 0, packetBuffer, offset, size);
				offset += size;
				// Uses the same name encoding as the matching list: a short byte count, then UTF-8
				// bytes, or a lone zero count for null or empty.
				if (current.dispName != null && current.dispName.Length > 0)
				{
					byte[] bytes = Encoding.UTF8.GetBytes(current.dispName);
					size = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((short)bytes.Length), 0, packetBuffer, offset, size);
					offset += size;
					size = bytes.Length;
					Buffer.BlockCopy(bytes, 0, packetBuffer, offset, size);
					offset += size;
				}
				else
				{
					size = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
					offset += size;
				}
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.userRank), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes((int)current.userDeck), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.deckLeaderHeroTemplateId), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.elo), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.winCount), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.loseCount), 0, packetBuffer, offset, size);
				offset += size;
				size = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(current.serialWinLose), 0, packetBuffer, offset, size);
				offset += size;
			}
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_PVP_HISTORY), 0, packetBuffer, 2, 2);
			return offset;
		}
		/// <summary>
		/// One history row. Its field order matches what MakePacket writes, except that the writes
		/// in the loop are what define the wire order.
		/// </summary>
		public struct recent
		{
			public bool iamAttacker;
			public int beforeMinute;
			public long opponentUserUniqueKey;
			public bool iamWin;
			public string dispName;
			public int userRank;
			public MYDECK_TAB userDeck;
			public int deckLeaderHeroTemplateId;
			public int elo;
			public int winCount;
			public int loseCount;
			public int serialWinLose;
			/// <summary>
			/// Assigns each of the twelve arguments to the field of the same position.
			/// </summary>
			public recent(bool argiamAttacker_1, int argbeforeMinute_2, long argopponentUserUniqueKey_3, bool argiamWin_4, string argdispName_5, int arguserRank_6, MYDECK_TAB arguserDeck_7, int argdeckLeaderHeroTemplateId_8, int argelo_9, int argwinCount_10, int argloseCount_11, int argserialWinLose_12)
			{
				this.iamAttacker = argiamAttacker_1;
				this.beforeMinute = argbeforeMinute_2;
				this.opponentUserUniqueKey = argopponentUserUniqueKey_3;
				this.iamWin = argiamWin_4;
				this.dispName = argdispName_5;
				this.userRank = arguserRank_6;
				this.userDeck = arguserDeck_7;
				this.deckLeaderHeroTemplateId = argdeckLeaderHeroTemplateId_8;
				this.elo = argelo_9;
				this.winCount = argwinCount_10;
				this.loseCount = argloseCount_11;
				this.serialWinLose = argserialWinLose_12;
			}
		}
	}

	public static class CS_SAVE_OPTION
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Writes the two flags as one byte each, giving 14 bytes in total with a length field of
		/// 12.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, bool nightTimeMessage, bool serverPush)
		{
			int size = 0;
			int offset = 4;

			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;

			size = 1;
			Buffer.BlockCopy(BitConverter.GetBytes(nightTimeMessage), 0, packetBuffer, offset, size);
			offset += size;
			size = 1;
			Buffer.BlockCopy(BitConverter.GetBytes(serverPush), 0, packetBuffer, offset, size);
			offset += size;
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_SAVE_OPTION), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static class CS_GAMELOG_INVALID_ASSETBUNDLE
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Sends only the header and the 8-byte value, 12 bytes in total.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer)
		{
			int offset = 4;
			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_GAMELOG_INVALID_ASSETBUNDLE), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static class CS_GAMELOG_RECV_WRONG_VER_ASSETBUNDLE
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Appends two 4-byte ints in argument order, downloaded version then server version, for
		/// 20 bytes in total.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, int verDownloaded, int verFromServer)
		{
			int size = 0;
			int offset = 4;

			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;
			
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(verDownloaded), 0, packetBuffer, offset, size);
			offset += size;
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(verFromServer), 0, packetBuffer, offset, size);
			offset += size;
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_GAMELOG_RECV_WRONG_VER_ASSETBUNDLE), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static class CS_GAMELOG_SYSTEMINFO
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Writes four length-prefixed strings and then five 4-byte ints, so the packet is 40 bytes
		/// plus the UTF-8 length of the four strings. With all strings null or empty, it is exactly
		/// 40 bytes.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, string deviceModel, string deviceName, string operatingSystem, string processorType, int processorCount, int graphicsMemorySize, int systemMemorySize, int screenWidth, int screenHeight)
		{
			int size = 0;
			int offset = 4;

			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;

			// Each string below repeats this pattern. A non-empty value gets a short byte count
			// followed by its bytes, while null or empty gets a zero count only.
			if (deviceModel != null && deviceModel.Length > 0)
			{
				byte[] bytes = Encoding.UTF8.GetBytes(deviceModel);
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)bytes.Length), 0, packetBuffer, offset, size);
				offset += size;
				size = bytes.Length;
				Buffer.BlockCopy(bytes, 0, packetBuffer, offset, size);
				offset += size;
			}
			else
			{
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
				offset += size;
			}
			if (deviceName != null && deviceName.Length > 0)
			{
				byte[] bytes2 = Encoding.UTF8.GetBytes(deviceName);
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)bytes2.Length), 0, packetBuffer, offset, size);
				offset += size;
				size = bytes2.Length;
				Buffer.BlockCopy(bytes2, 0, packetBuffer, offset, size);
				offset += size;
			}
			else
			{
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
				offset += size;
			}
			if (operatingSystem != null && operatingSystem.Length > 0)
			{
				byte[] bytes3 = Encoding.UTF8.GetBytes(operatingSystem);
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)bytes3.Length), 0, packetBuffer, offset, size);
				offset += size;
				size = bytes3.Length;
				Buffer.BlockCopy(bytes3, 0, packetBuffer, offset, size);
				offset += size;
			}
			else
			{
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
				offset += size;
			}
			if (processorType != null && processorType.Length > 0)
			{
				byte[] bytes4 = Encoding.UTF8.GetBytes(processorType);
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)bytes4.Length), 0, packetBuffer, offset, size);
				offset += size;
				size = bytes4.Length;
				Buffer.BlockCopy(bytes4, 0, packetBuffer, offset, size);
				offset += size;
			}
			else
			{
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
				offset += size;
			}
			// The five ints follow the strings in the order processorCount, graphicsMemorySize,
			// systemMemorySize, screenWidth, screenHeight.
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(processorCount), 0, packetBuffer, offset, size);
			offset += size;
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(graphicsMemorySize), 0, packetBuffer, offset, size);
			offset += size;
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(systemMemorySize), 0, packetBuffer, offset, size);
			offset += size;
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(screenWidth), 0, packetBuffer, offset, size);
			offset += size;
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(screenHeight), 0, packetBuffer, offset, size);
			offset += size;
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_GAMELOG_SYSTEMINFO), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static class SC_CHANNEL_USERINFO
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Writes the login service type, then two length-prefixed strings: the channel uid and the
		/// channel access token. The packet is 4 + 4 + 12 bytes plus the UTF-8 length of both
		/// strings.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, E_LOGIN_SERVICE_TYPE loginServiceType, string channelUid, string channelAccessToken)
		{
			int size = 0;
			int offset = 4;

			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;

			size = 4;
			// The E_LOGIN_SERVICE_TYPE enum is sent as a 4-byte int.
			Buffer.BlockCopy(BitConverter.GetBytes((int)loginServiceType), 0, packetBuffer, offset, size);
			offset += size;
			if (channelUid != null && channelUid.Length > 0)
			{
				byte[] bytes = Encoding.UTF8.GetBytes(channelUid);
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)bytes.Length), 0, packetBuffer, offset, size);
				offset += size;
				size = bytes.Length;
				Buffer.BlockCopy(bytes, 0, packetBuffer, offset, size);
				offset += size;
			}
			else
			{
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
				offset += size;
			}
			// A null or empty token still occupies two bytes, a zero count, so the reader's
			// position stays in step.
			if (channelAccessToken != null && channelAccessToken.Length > 0)
			{
				byte[] bytes2 = Encoding.UTF8.GetBytes(channelAccessToken);
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)bytes2.Length), 0, packetBuffer, offset, size);
				offset += size;
				size = bytes2.Length;
				Buffer.BlockCopy(bytes2, 0, packetBuffer, offset, size);
				offset += size;
			}
			else
			{
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
				offset += size;
			}
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_CHANNEL_USERINFO), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static class SC_SWITCH_USER
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Alternates strings and ints: current nickname, current rank, switch nickname and switch
		/// rank. The switch uuid and player ID follow as two more strings. Fixed parts come to 12 +
		/// 4 × 2 + 2 × 4 = 28 bytes, plus the UTF-8 bytes of the four strings.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, string currentNickname, int currentRank, string switchNickname, int switchRank, string switchUuid, string switchPlayerId)
		{
			int size = 0;
			int offset = 4;

			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;

			if (currentNickname != null && currentNickname.Length > 0)
			{
				byte[] bytes = Encoding.UTF8.GetBytes(currentNickname);
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)bytes.Length), 0, packetBuffer, offset, size);
				offset += size;
				size = bytes.Length;
				Buffer.BlockCopy(bytes, 0, packetBuffer, offset, size);
				offset += size;
			}
			else
			{
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
				offset += size;
			}
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(currentRank), 0, packetBuffer, offset, size);
			offset += size;
			// The second nickname is encoded the same way as the first, as a short byte count
			// followed by its bytes.
			if (switchNickname != null && switchNickname.Length > 0)
			{
				byte[] bytes2 = Encoding.UTF8.GetBytes(switchNickname);
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)bytes2.Length), 0, packetBuffer, offset, size);
				offset += size;
				size = bytes2.Length;
				Buffer.BlockCopy(bytes2, 0, packetBuffer, offset, size);
				offset += size;
			}
			else
			{
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
				offset += size;
			}
			size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(switchRank), 0, packetBuffer, offset, size);
			offset += size;
			if (switchUuid != null && switchUuid.Length > 0)
			{
				byte[] bytes3 = Encoding.UTF8.GetBytes(switchUuid);
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)bytes3.Length), 0, packetBuffer, offset, size);
				offset += size;
				size = bytes3.Length;
				Buffer.BlockCopy(bytes3, 0, packetBuffer, offset, size);
				offset += size;
			}
			else
			{
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
				offset += size;
			}
			// The player ID is the last field, so its end sets the offset used for the length
			// field and the return value.
			if (switchPlayerId != null && switchPlayerId.Length > 0)
			{
				byte[] bytes4 = Encoding.UTF8.GetBytes(switchPlayerId);
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)bytes4.Length), 0, packetBuffer, offset, size);
				offset += size;
				size = bytes4.Length;
				Buffer.BlockCopy(bytes4, 0, packetBuffer, offset, size);
				offset += size;
			}
			else
			{
				size = 2;
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, offset, size);
				offset += size;
			}
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_SWITCH_USER), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static class CS_SWITCH_USER
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Writes the single flag as one byte, for a 13-byte packet with a length field of 11.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, bool switchUser)
		{
			int size = 0;
			int offset = 4;

			long random = TickCount.Get() | (long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32;
			Buffer.BlockCopy(BitConverter.GetBytes(random), 0, packetBuffer, offset, 8);
			offset += 8;

			size = 1;
			Buffer.BlockCopy(BitConverter.GetBytes(switchUser), 0, packetBuffer, offset, size);
			offset += size;
			pac.xorblocksend(ref packetBuffer, random);
			Buffer.BlockCopy(BitConverter.GetBytes((short)(offset - 2)), 0, packetBuffer, 0, 2);
			Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_SWITCH_USER), 0, packetBuffer, 2, 2);
			return offset;
		}
	}

	public static partial class CS_ITEM_ENCHANT
	{
		/// <summary>
		/// Holds the ID of the SC_ITEM_ENCHANT packet. This part of CS_ITEM_ENCHANT declares only
		/// this field.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_ITEM_ENCHANT;
	}
}
