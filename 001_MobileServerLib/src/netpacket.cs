/*
 * Serializes game messages into a byte buffer supplied by the caller, with one static class per
 * message and a MakePacket in each that returns the number of bytes written. Every MakePacket
 * follows the same sequence. It leaves bytes 0 to 3 for a header and writes an 8-byte seed at
 * offset 4. It appends the fixed fields, then each list as an Int32 count followed by its entries
 * field by field. It passes the buffer and seed to pac.xorblocksend, and only then writes the
 * Int16 length (total minus 2) at offset 0 and the Int16 packet type at offset 2. Values go
 * through BitConverter, so they are in the host's byte order and packed with no padding.
 */
using System;
using System.Collections.Generic;
using MobileServerLib;
using Object = UnityEngine.Object;
using SA.common.Datas.BattleDefine;
public static partial class SendPacket {
public static partial class SC_USER_ACHIEVEMENT_ATTAIN
{
	/// <summary>
	/// Entry of achievementTupleList; MakePacket writes achievementId and then recvRewardStatus
	/// cast to Int32, so each entry takes 8 bytes in that order.
	/// </summary>
	public struct achievement
	{
		public int achievementId;
		public E_ATTAINED_REWARD recvRewardStatus;
		public achievement(int argachievementId_1, E_ATTAINED_REWARD argrecvRewardStatus_2) {
			achievementId = argachievementId_1;
			recvRewardStatus = argrecvRewardStatus_2;
		}
	}
	/// <summary>
	/// Returns the number of bytes used in packetBuffer, which must be large enough for all of them
	/// or BlockCopy throws ArgumentException; a null list throws when Count is read. With two
	/// entries: 4 header + 8 seed + 1 flag + 4 count + 2×8 = 33 bytes returned, and 31 is stored as
	/// the length.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, bool clearClientCache, List<achievement> achievementTupleList)
	{
		// offset holds the width of the field being copied, and type_1 is the write position,
		// which advances by that width after every copy.
		int offset = 0;
		// Starts at 4 so that bytes 0 to 3 stay free for the length and packet type written at the
		// end.
		int type_1 = 4;
		// The random value is cast to Int64 and shifted left by 32 into the upper half, and the
		// tick count is combined into it by OR. The same seed is written into the packet and
		// handed to pac.xorblocksend.
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(bool);
		// sizeof(bool) is 1 and BitConverter.GetBytes(bool) yields one byte, so the flag takes
		// exactly one byte at offset 12 and the count after it starts at the odd offset 13.
		System.Buffer.BlockCopy(BitConverter.GetBytes(clearClientCache), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		// The Int32 entry count comes before the entries so a reader knows how many 8-byte records
		// follow; an empty list writes only this 0.
		System.Buffer.BlockCopy(BitConverter.GetBytes(achievementTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in achievementTupleList) {
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.achievementId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			// The enum is written as its value cast to Int32, four bytes.
			System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)item_3.recvRewardStatus), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		// Runs after every field is written and before the header. The seed and payload are
		// therefore in place when it is called, and the four header bytes below land in
		// packetBuffer as it stands after the call, whatever the call left at those positions.
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		// The length excludes the two bytes of the length field itself, so a 33-byte packet stores
		// 31. It fits the Int16 cast only while type_1 − 2 is at most 32767.
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(63));
		
		// Bytes 2 and 3 hold the packet type, 63 for this message; each class in this file writes
		// its own constant here, 63 through 75 in order.
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		// The returned count includes the four header bytes and the seed, not just the payload.
		return type_1;
	}
}
/// <summary>
/// Same layout as SC_USER_ACHIEVEMENT_ATTAIN, but with argument1 in place of the reward status and
/// packet type 64.
/// </summary>
public static class SC_USER_ACHIEVEMENT_ONGOING
{
	/// <summary>
	/// Written as achievementId then argument1, two Int32 values.
	/// </summary>
	public struct achievement
	{
		public int achievementId;
		public int argument1;
		public achievement(int argachievementId_1, int argargument1_2) {
			achievementId = argachievementId_1;
			argument1 = argargument1_2;
		}
	}
	/// <summary>
	/// Set to 0 here; the CS_ classes below set theirs from PacketId instead.
	/// </summary>
	public static int RECV_PACKET_ID = 0;

	/// <summary>
	/// With three entries: 4 + 8 + 1 + 4 + 3×8 = 41 bytes, and 39 stored as the length.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, bool clearClientCache, List<achievement> achievementTupleList)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(bool);
		System.Buffer.BlockCopy(BitConverter.GetBytes(clearClientCache), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(achievementTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in achievementTupleList) {
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.achievementId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.argument1), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(64));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
/// <summary>
/// Has no leading flag, so the count follows the seed directly at offset 12.
/// </summary>
public static class SC_USER_CHARACTERBOOK
{
	public struct characterBook
	{
		public int heroTemplateId;
		public int maxLevelCount;
		public characterBook(int argheroTemplateId_1, int argmaxLevelCount_2) {
			heroTemplateId = argheroTemplateId_1;
			maxLevelCount = argmaxLevelCount_2;
		}
	}
	public static int RECV_PACKET_ID = 0;

	/// <summary>
	/// Size is 16 bytes plus 8 per entry; an empty list gives 16 bytes and a stored length of 14.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, List<characterBook> characterBookTupleList)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(characterBookTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in characterBookTupleList) {
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.heroTemplateId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.maxLevelCount), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(65));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
/// <summary>
/// Sends per-area values keyed by battle type and area number, as four Int32 values per entry.
/// </summary>
public static class SC_USERCLEARMAPCOUNT
{
	public struct userClearMapCount
	{
		/// <summary>
		/// Goes out first in each entry, as an Int32 cast of the enum.
		/// </summary>
		public BATTLETYPE battleType;
		public int areaNo;
		public int raidVal;
		public int dailyRaidVal;
		public userClearMapCount(BATTLETYPE argbattleType_1, int argareaNo_2, int argraidVal_3, int argdailyRaidVal_4) {
			battleType = argbattleType_1;
			areaNo = argareaNo_2;
			raidVal = argraidVal_3;
			dailyRaidVal = argdailyRaidVal_4;
		}
	}
	public static int RECV_PACKET_ID = 0;

	/// <summary>
	/// Each entry takes 16 bytes in declaration order; three entries give 4 + 8 + 4 + 48 = 64 bytes
	/// and a length of 62.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, List<userClearMapCount> userClearMapCountTupleList)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(userClearMapCountTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in userClearMapCountTupleList) {
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)item_3.battleType), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.areaNo), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.raidVal), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.dailyRaidVal), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(66));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
/// <summary>
/// Like SC_USERCLEARMAPCOUNT, but with one scoreVal in place of the two counters.
/// </summary>
public static class SC_USERCLEARMAPSCORE
{
	public struct userClearMapScore
	{
		public BATTLETYPE battleType;
		public int areaNo;
		public int scoreVal;
		public userClearMapScore(BATTLETYPE argbattleType_1, int argareaNo_2, int argscoreVal_3) {
			battleType = argbattleType_1;
			areaNo = argareaNo_2;
			scoreVal = argscoreVal_3;
		}
	}
	public static int RECV_PACKET_ID = 0;

	/// <summary>
	/// Each entry is battleType, areaNo and scoreVal as three Int32 values, 12 bytes, so the size
	/// is 16 plus 12 per entry.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, List<userClearMapScore> userClearMapScoreTupleList)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(userClearMapScoreTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in userClearMapScoreTupleList) {
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)item_3.battleType), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.areaNo), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.scoreVal), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(67));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
public static class SC_USER_PARTY
{
	/// <summary>
	/// Mixes widths: the two enums go out as Int32 and the seven Int64 ids as 8 bytes each, 64
	/// bytes per entry.
	/// </summary>
	public struct party
	{
		public Int64 partyUniqueId;
		public MYDECK_TAB userDeckNo;
		public E_USERPARTY_DECK partyDeck;
		public Int64 leaderHeroUniqueId;
		public Int64 pos1HeroUniqueId;
		public Int64 pos2HeroUniqueId;
		public Int64 pos3HeroUniqueId;
		public Int64 pos4HeroUniqueId;
		public Int64 pos5HeroUniqueId;
		public party(Int64 argpartyUniqueId_1, MYDECK_TAB arguserDeckNo_2, E_USERPARTY_DECK argpartyDeck_3, Int64 argleaderHeroUniqueId_4, Int64 argpos1HeroUniqueId_5, Int64 argpos2HeroUniqueId_6, Int64 argpos3HeroUniqueId_7, Int64 argpos4HeroUniqueId_8, Int64 argpos5HeroUniqueId_9) {
			partyUniqueId = argpartyUniqueId_1;
			userDeckNo = arguserDeckNo_2;
			partyDeck = argpartyDeck_3;
			leaderHeroUniqueId = argleaderHeroUniqueId_4;
			pos1HeroUniqueId = argpos1HeroUniqueId_5;
			pos2HeroUniqueId = argpos2HeroUniqueId_6;
			pos3HeroUniqueId = argpos3HeroUniqueId_7;
			pos4HeroUniqueId = argpos4HeroUniqueId_8;
			pos5HeroUniqueId = argpos5HeroUniqueId_9;
		}
	}
	public static int RECV_PACKET_ID = 0;

	/// <summary>
	/// Two parties give 4 + 8 + 4 + 2×64 = 144 bytes and a stored length of 142. The order of the
	/// copies in the loop, not the struct, fixes the wire layout; here the two match.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, List<party> partyTupleList)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(partyTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in partyTupleList) {
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.partyUniqueId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			// userDeckNo and partyDeck sit between Int64 fields, so a reader must take 8, 4 and 4
			// bytes and then six 8-byte ids, with no alignment gaps.
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)item_3.userDeckNo), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)item_3.partyDeck), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.leaderHeroUniqueId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.pos1HeroUniqueId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.pos2HeroUniqueId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.pos3HeroUniqueId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.pos4HeroUniqueId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.pos5HeroUniqueId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(68));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
public static class CS_GET_USER_FELLOWSHIP_LIST
{
	/// <summary>
	/// Holds the PacketId of SC_USER_FELLOWSHIP_LIST, whose MakePacket appears below.
	/// </summary>
	public static int RECV_PACKET_ID = PacketId.ID_SC_USER_FELLOWSHIP_LIST;
	/// <summary>
	/// Carries nothing beyond the seed, so it returns 12 and stores 10 as the length on every call.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer)
	{
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(69));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
/// <summary>
/// The only message here that writes Int64 tick values among its fixed fields.
/// </summary>
public static class SC_USER_FELLOWSHIP_LIST
{
	public struct fellowShipHeroUniqueId
	{
		public Int64 heroUniqueId;
		public fellowShipHeroUniqueId(Int64 argheroUniqueId_1) {
			heroUniqueId = argheroUniqueId_1;
		}
	}
	public static int RECV_PACKET_ID = 0;

	/// <summary>
	/// After the seed come two enums as Int32, fellowShipId, beginTick and endTick as Int64, then
	/// the hero id count and 8 bytes per id. Five heroes give 44 + 40 = 84 bytes, length 82.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, FELLOWSHIP_NO fellowShipNo, FELLOWSHIP_STATUS fellowShipStatus, Int32 fellowShipId, Int64 beginTick, Int64 endTick, List<fellowShipHeroUniqueId> fellowShipHeroUniqueIdTupleList)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)fellowShipNo), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)fellowShipStatus), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(fellowShipId), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int64);
		System.Buffer.BlockCopy(BitConverter.GetBytes(beginTick), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int64);
		System.Buffer.BlockCopy(BitConverter.GetBytes(endTick), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(fellowShipHeroUniqueIdTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in fellowShipHeroUniqueIdTupleList) {
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.heroUniqueId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(70));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
public static class CS_SET_USER_FELLOWSHIP
{
	public struct fellowShipHeroIdList
	{
		public Int64 heroUniqueId;
		public fellowShipHeroIdList(Int64 argheroUniqueId_1) {
			heroUniqueId = argheroUniqueId_1;
		}
	}
	/// <summary>
	/// Shares its RECV_PACKET_ID with CS_GET_USER_FELLOWSHIP_LIST.
	/// </summary>
	public static int RECV_PACKET_ID = PacketId.ID_SC_USER_FELLOWSHIP_LIST;

	/// <summary>
	/// Same fields as SC_USER_FELLOWSHIP_LIST without the two ticks: 28 bytes plus 8 per hero id,
	/// so two ids give 44 bytes and a length of 42.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, FELLOWSHIP_NO fellowShipNo, FELLOWSHIP_STATUS fellowShipStatus, Int32 fellowShipId, List<fellowShipHeroIdList> fellowShipHeroIdListTupleList)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)fellowShipNo), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)fellowShipStatus), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(fellowShipId), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(fellowShipHeroIdListTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in fellowShipHeroIdListTupleList) {
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.heroUniqueId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(71));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
public static class CS_GETREWARD_USER_FELLOWSHIP
{
	/// <summary>
	/// Holds the PacketId of SC_RECVEDREWARD_USER_FELLOWSHIP, whose MakePacket appears below.
	/// </summary>
	public static int RECV_PACKET_ID = PacketId.ID_SC_RECVEDREWARD_USER_FELLOWSHIP;
	/// <summary>
	/// Writes one Int32 after the seed, so it returns 16 and stores 14 on every call.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, FELLOWSHIP_NO fellowShipNo)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)fellowShipNo), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(72));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
public static class SC_RECVEDREWARD_USER_FELLOWSHIP
{
	/// <summary>
	/// Written as rewardType, rewardTemplateId and rewardAmount, 12 bytes per entry.
	/// </summary>
	public struct fellowShipDropBoxRewardList
	{
		public int rewardType;
		public int rewardTemplateId;
		public int rewardAmount;
		public fellowShipDropBoxRewardList(int argrewardType_1, int argrewardTemplateId_2, int argrewardAmount_3) {
			rewardType = argrewardType_1;
			rewardTemplateId = argrewardTemplateId_2;
			rewardAmount = argrewardAmount_3;
		}
	}
	/// <summary>
	/// Uneven widths with no padding: id as Int64, level as Int32 and exp as Int64, 20 bytes per
	/// entry.
	/// </summary>
	public struct fellowHeroId
	{
		public Int64 heroUniqueId;
		public int heroLevelBefore;
		public Int64 heroExpBefore;
		public fellowHeroId(Int64 argheroUniqueId_1, int argheroLevelBefore_2, Int64 argheroExpBefore_3) {
			heroUniqueId = argheroUniqueId_1;
			heroLevelBefore = argheroLevelBefore_2;
			heroExpBefore = argheroExpBefore_3;
		}
	}
	public static int RECV_PACKET_ID = 0;

	/// <summary>
	/// After the seed come fellowShipNo, the one-byte recvSuccess, the reward count and entries,
	/// money, keyCount, then the hero count and entries. One reward and two heroes give 33 + 12 +
	/// 40 = 85 bytes, length 83.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, FELLOWSHIP_NO fellowShipNo, bool recvSuccess, List<fellowShipDropBoxRewardList> fellowShipDropBoxRewardListTupleList, int money, int keyCount, List<fellowHeroId> fellowHeroIdTupleList)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int32)fellowShipNo), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(bool);
		System.Buffer.BlockCopy(BitConverter.GetBytes(recvSuccess), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(fellowShipDropBoxRewardListTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in fellowShipDropBoxRewardListTupleList) {
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.rewardType), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.rewardTemplateId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.rewardAmount), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		
		// money and keyCount follow the reward entries, so their positions move by 12 bytes for
		// each reward in the first list.
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(money), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(keyCount), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(fellowHeroIdTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in fellowHeroIdTupleList) {
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.heroUniqueId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.heroLevelBefore), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int64);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.heroExpBefore), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(73));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
public static class CS_BUY_PRODUCT_FROM_SHOP
{
	/// <summary>
	/// Holds the PacketId of SC_BUY_PRODUCT_FROM_SHOP, whose MakePacket appears below.
	/// </summary>
	public static int RECV_PACKET_ID = PacketId.ID_SC_BUY_PRODUCT_FROM_SHOP;
	/// <summary>
	/// shopId and then the one-byte repeatBuy: 17 bytes in all, length 15.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, System.Int32 shopId, bool repeatBuy)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		// sizeof(System.Int32) and sizeof(System.Boolean) are the same 4 and 1 as the int and bool
		// forms used elsewhere.
		offset = sizeof(System.Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(shopId), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(System.Boolean);
		System.Buffer.BlockCopy(BitConverter.GetBytes(repeatBuy), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		var packetType_4 = BitConverter.GetBytes((Int16)(74));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
public static partial class SC_BUY_PRODUCT_FROM_SHOP
{
	public partial struct boughtDropBoxRewardList
	{
		/// <summary>
		/// Entries are written as these three Int32 fields in this order, 12 bytes per entry.
		/// </summary>
		public int rewardType;
		public int rewardTemplateId;
		public int rewardAmount;
	}
	/// <summary>
	/// 0, as in the other SC_ classes that declare it.
	/// </summary>
	public static int RECV_PACKET_ID = 0;

	/// <summary>
	/// After the seed come buySuccess (1 byte), shopId, leftCount, lastBuyTick (Int64), the reward
	/// count, then 12 bytes per reward. No rewards gives 33 bytes and a length of 31.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, bool buySuccess, int shopId, int leftCount, Int64 lastBuyTick, List<boughtDropBoxRewardList> boughtDropBoxRewardListTupleList)
	{
		int offset = 0;
		int type_1 = 4;
		Int64 sessionSeed_2 = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff)) << 32;
		System.Buffer.BlockCopy(BitConverter.GetBytes(sessionSeed_2), 0, packetBuffer, type_1, sizeof(UInt64));
		type_1 = type_1 + sizeof(UInt64);
		
		offset = sizeof(bool);
		System.Buffer.BlockCopy(BitConverter.GetBytes(buySuccess), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(shopId), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(leftCount), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int64);
		// lastBuyTick starts at offset 21, not on an 8-byte boundary, because the one-byte flag
		// shifts every field after it.
		System.Buffer.BlockCopy(BitConverter.GetBytes(lastBuyTick), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		
		offset = sizeof(Int32);
		System.Buffer.BlockCopy(BitConverter.GetBytes(boughtDropBoxRewardListTupleList.Count), 0, packetBuffer, type_1, offset);
		type_1 = type_1 + offset;
		foreach(var item_3 in boughtDropBoxRewardListTupleList) {
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.rewardType), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.rewardTemplateId), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
			offset = sizeof(Int32);
			System.Buffer.BlockCopy(BitConverter.GetBytes(item_3.rewardAmount), 0, packetBuffer, type_1, offset);
			type_1 = type_1 + offset;
			
		}
		pac.xorblocksend(ref packetBuffer, sessionSeed_2);
		
		System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)(type_1 - 2)), 0, packetBuffer, 0, 2);
		// 75 is the last of the consecutive type numbers written by the classes in this file.
		var packetType_4 = BitConverter.GetBytes((Int16)(75));
		
		System.Buffer.BlockCopy(packetType_4, 0, packetBuffer, 2, 2);
		return type_1;
	}
}
}
