/*
 * Builds outgoing network packets for credential results, representative-hero changes, bans,
 * server events, other users' heroes and items, and PvP status and ranking. Each nested class has
 * a MakePacket that serializes its arguments into a byte array the caller supplies. Every
 * MakePacket follows one layout: four bytes reserved for an Int16 length and an Int16 packet id,
 * then an eight-byte salt, then the fields in argument order, with any list written as an int
 * count followed by each element's fields. After the body is written, the buffer and salt go to
 * pac.xorblocksend, and only then are the length and id stamped into the first four bytes. Each
 * method returns the total number of bytes used, header included.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MobileServerLib;

public static partial class SendPacket
{
    /// <summary>
    /// Serializes a login-service type and a success flag. The packet is 17 bytes: 4 header, 8
    /// salt, 4 for the enum and 1 for the bool, so the length field holds 15.
    /// </summary>
    public static class SC_REQUEST_CREDENTIAL_VERIFICATION_RESULT
{
	/// <summary>
	/// Reply-side classes in this file hold 0 here, while request-side classes hold the id of the
	/// reply they pair with.
	/// </summary>
	public static int RECV_PACKET_ID = 0;

	
	/// <summary>
	/// The buffer must have room for all 17 bytes; otherwise Buffer.BlockCopy throws an
	/// ArgumentException partway through and leaves a partly written buffer.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, E_LOGIN_SERVICE_TYPE loginServiceType, bool success)
	{
		int tempDataSize = 0;
		// The body starts after the length and id slots. Those slots stay unwritten until the end
		// because the length is only known once every field is in.
		int index = sizeof(Int16) + sizeof(Int16);

		// The salt is built by shifting the random value into the upper 32 bits and OR-ing it with
		// the tick count, so two packets built in the same tick still get different salts.
		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		// The salt is written unchanged at offset 4, and the same value is handed to
		// pac.xorblocksend below, so the two uses must change together.
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(int);
		// The enum is cast to int so it always takes exactly 4 bytes, whatever its values. Like
		// every BitConverter field here, it is written in the machine's byte order.
		Buffer.BlockCopy(BitConverter.GetBytes((int)loginServiceType), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(bool);
		// BitConverter.GetBytes(bool) yields a single byte, 1 for true and 0 for false.
		Buffer.BlockCopy(BitConverter.GetBytes(success), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		// The header is written after the pac.xorblocksend call, so the first four bytes always
		// end up holding the plain length and id, whatever that call did to them. The length
		// excludes its own two bytes: 17 - 2 = 15. The packet must stay within Int16 range for
		// this cast to hold.
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		// The packet id goes at offset 2, right after the length.
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_REQUEST_CREDENTIAL_VERIFICATION_RESULT), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		// Returns the full byte count, header included, not the value stored in the length field.
		return index;
	}
}

    /// <summary>
    /// Carries one hero id after the salt: 4 + 8 + 8 = 20 bytes, so the length field holds 18.
    /// </summary>
    public static class CS_CHANGE_REPRESENTATIVE_HERO
{
	/// <summary>
	/// Pairs this request with the ID_SC_CHANGED_REPRESENTATIVE_HERO reply id.
	/// </summary>
	public static int RECV_PACKET_ID = (int)PacketId.ID_SC_CHANGED_REPRESENTATIVE_HERO;

	
	public static int MakePacket(byte[] packetBuffer, long newRepresentativeHeroUniqueId)
	{
		int tempDataSize = 0;
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(long);
		// The hero id is a long, so it takes 8 bytes.
		Buffer.BlockCopy(BitConverter.GetBytes(newRepresentativeHeroUniqueId), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_CS_CHANGE_REPRESENTATIVE_HERO), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}

    /// <summary>
    /// Has the same byte layout as CS_CHANGE_REPRESENTATIVE_HERO, 20 bytes with a length of 18;
    /// only the id stamped at offset 2 differs.
    /// </summary>
    public static class SC_CHANGED_REPRESENTATIVE_HERO
{
	public static int RECV_PACKET_ID = 0;

	
	public static int MakePacket(byte[] packetBuffer, long newRepresentativeHeroUniqueId)
	{
		int tempDataSize = 0;
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(long);
		Buffer.BlockCopy(BitConverter.GetBytes(newRepresentativeHeroUniqueId), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		// This id is the only thing that tells this packet apart from the request form.
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_CHANGED_REPRESENTATIVE_HERO), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}

    /// <summary>
    /// Carries only a ban reason enum after the salt: 4 + 8 + 4 = 16 bytes, so the length field
    /// holds 14.
    /// </summary>
    public static class SC_BANNED_USER
{
	public static int RECV_PACKET_ID = 0;

	
	public static int MakePacket(byte[] packetBuffer, E_BAN_USER banUser)
	{
		int tempDataSize = 0;
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(int);
		// The enum is written as a 4-byte int.
		Buffer.BlockCopy(BitConverter.GetBytes((int)banUser), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_BANNED_USER), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}

    /// <summary>
    /// Sends a variable-length list of server event types, each entry taking 4 bytes.
    /// </summary>
    public static class SC_CURRENT_SERVER_EVENT
{
	public static int RECV_PACKET_ID = 0;


	/// <summary>
	/// A one-field wrapper, so each list entry adds exactly one 4-byte enum to the packet.
	/// </summary>
	public struct eventList {
		public E_CURRENT_SERVER_EVENT_TYPE serverEvent;

		public eventList(
			E_CURRENT_SERVER_EVENT_TYPE argserverEvent_1
		){
			serverEvent = argserverEvent_1;
		}
	}

	/// <summary>
	/// A null list throws a NullReferenceException at Count before anything past the salt is
	/// written. An empty list writes a count of 0 and gives a 16-byte packet.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, List<eventList> eventListTupleList)
	{
		int tempDataSize = 0;
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(int);
		// The count prefix tells how many 4-byte entries follow. For example, three events give 12
		// + 4 + 12 = 28 bytes, and the length field holds 26.
		Buffer.BlockCopy(BitConverter.GetBytes(eventListTupleList.Count), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		// Entries are written in list order, with no sorting or removal of duplicates.
		foreach(var e in eventListTupleList) {
			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes((int)e.serverEvent), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

		}

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_CURRENT_SERVER_EVENT), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}

    /// <summary>
    /// Carries one user key after the salt: 20 bytes, so the length field holds 18.
    /// </summary>
    public static class CS_GET_OTHER_USER_HEROITEM
{
	/// <summary>
	/// The expected reply id here is ID_SC_OTHER_USERHERO, the hero reply, not the item one.
	/// </summary>
	public static int RECV_PACKET_ID = (int)PacketId.ID_SC_OTHER_USERHERO;

	
	public static int MakePacket(byte[] packetBuffer, long otherUserUniqueKey)
	{
		int tempDataSize = 0;
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(long);
		Buffer.BlockCopy(BitConverter.GetBytes(otherUserUniqueKey), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_CS_GET_OTHER_USER_HEROITEM), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}

    /// <summary>
    /// Sends a batch of another user's items. Two flags bracket the list: clearCache before it and
    /// endOfUserItems after it.
    /// </summary>
    public static class SC_OTHER_USERITEM
{
	public static int RECV_PACKET_ID = 0;


	/// <summary>
	/// Each entry serializes to 76 bytes: two longs (16) plus fifteen 4-byte values (60).
	/// </summary>
	public struct userItems {
		public long heroUniqueId;
		public long itemDbId;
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

		public userItems(
			long argheroUniqueId_1,
			long argitemDbId_2,
			E_ITEM_VALIDITY_STATUS argvalidityStatus_3,
			int argitemTemplateId_4,
			int argenchantNo_5,
			int argenchantProbBonus_6,
			int argstackedAmount_7,
			DataSheet.E_BUFF_DEBUFF_TYPE argequipStat1_8,
			DataSheet.E_BUFF_DEBUFF_TYPE argequipStat2_9,
			DataSheet.E_BUFF_DEBUFF_TYPE argequipStat3_10,
			DataSheet.E_BUFF_DEBUFF_TYPE argequipStat4_11,
			DataSheet.E_BUFF_DEBUFF_TYPE argequipStat5_12,
			int argequipVal1_13,
			int argequipVal2_14,
			int argequipVal3_15,
			int argequipVal4_16,
			int argequipVal5_17
		){
			heroUniqueId = argheroUniqueId_1;
			itemDbId = argitemDbId_2;
			validityStatus = argvalidityStatus_3;
			itemTemplateId = argitemTemplateId_4;
			enchantNo = argenchantNo_5;
			enchantProbBonus = argenchantProbBonus_6;
			stackedAmount = argstackedAmount_7;
			equipStat1 = argequipStat1_8;
			equipStat2 = argequipStat2_9;
			equipStat3 = argequipStat3_10;
			equipStat4 = argequipStat4_11;
			equipStat5 = argequipStat5_12;
			equipVal1 = argequipVal1_13;
			equipVal2 = argequipVal2_14;
			equipVal3 = argequipVal3_15;
			equipVal4 = argequipVal4_16;
			equipVal5 = argequipVal5_17;
		}
	}

	/// <summary>
	/// The total size is 26 + 76n bytes for n entries. The fixed part is 4 header + 8 salt + 8 key
	/// + 1 flag + 4 count + 1 trailing flag.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, long otherUserUniqueKey, bool clearCache, List<userItems> userItemsTupleList, bool endOfUserItems)
	{
		int tempDataSize = 0;
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(long);
		Buffer.BlockCopy(BitConverter.GetBytes(otherUserUniqueKey), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(bool);
		// The clearCache flag comes before the count, so it sits at a fixed offset of 20.
		Buffer.BlockCopy(BitConverter.GetBytes(clearCache), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		// The count is the list's Count at the time of writing, and the loop below writes exactly
		// that many entries.
		Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList.Count), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		foreach(var e in userItemsTupleList) {
			tempDataSize = sizeof(long);
			// Each entry is written field by field in struct order, and the receiving side must
			// read it in the same order.
			Buffer.BlockCopy(BitConverter.GetBytes(e.heroUniqueId), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(long);
			Buffer.BlockCopy(BitConverter.GetBytes(e.itemDbId), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			// The validity status enum is written as a 4-byte int.
			Buffer.BlockCopy(BitConverter.GetBytes((int)e.validityStatus), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.itemTemplateId), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.enchantNo), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.enchantProbBonus), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.stackedAmount), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			// All five stat types are written first and then all five values, not as interleaved
			// pairs. Stat k pairs with value k, five slots apart.
			Buffer.BlockCopy(BitConverter.GetBytes((int)e.equipStat1), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes((int)e.equipStat2), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes((int)e.equipStat3), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes((int)e.equipStat4), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes((int)e.equipStat5), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equipVal1), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equipVal2), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equipVal3), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equipVal4), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equipVal5), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

		}

		tempDataSize = sizeof(bool);
		// The trailing flag comes after the last entry, so its offset depends on the list length:
		// 25 + 76n.
		Buffer.BlockCopy(BitConverter.GetBytes(endOfUserItems), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		// For two entries the packet is 26 + 152 = 178 bytes, and the length field holds 176.
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_OTHER_USERITEM), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}

    /// <summary>
    /// Sends a batch of another user's heroes, with the same framing as SC_OTHER_USERITEM: a key, a
    /// clearCache flag, a counted list and a trailing end flag.
    /// </summary>
    public static class SC_OTHER_USERHERO
{
	public static int RECV_PACKET_ID = 0;


	/// <summary>
	/// Each entry serializes to 81 bytes: four 4-byte values, heroExp, four template ids, four item
	/// ids and one bool. That is 8 + 16 + 8 + 16 + 32 + 1.
	/// </summary>
	public struct userHeros {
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

		public userHeros(
			long argheroUniqueId_1,
			int argheroTemplateId_2,
			int argheroLevel_3,
			int argheroEnchantNo_4,
			int argheroEnchantPoint_5,
			long argheroExp_6,
			int argequippedItemTemplateId1_7,
			int argequippedItemTemplateId2_8,
			int argequippedItemTemplateId3_9,
			int argequippedItemTemplateId4_10,
			long argequippedItemDbId1_11,
			long argequippedItemDbId2_12,
			long argequippedItemDbId3_13,
			long argequippedItemDbId4_14,
			bool argcurrentUserParty_15
		){
			heroUniqueId = argheroUniqueId_1;
			heroTemplateId = argheroTemplateId_2;
			heroLevel = argheroLevel_3;
			heroEnchantNo = argheroEnchantNo_4;
			heroEnchantPoint = argheroEnchantPoint_5;
			heroExp = argheroExp_6;
			equippedItemTemplateId1 = argequippedItemTemplateId1_7;
			equippedItemTemplateId2 = argequippedItemTemplateId2_8;
			equippedItemTemplateId3 = argequippedItemTemplateId3_9;
			equippedItemTemplateId4 = argequippedItemTemplateId4_10;
			equippedItemDbId1 = argequippedItemDbId1_11;
			equippedItemDbId2 = argequippedItemDbId2_12;
			equippedItemDbId3 = argequippedItemDbId3_13;
			equippedItemDbId4 = argequippedItemDbId4_14;
			currentUserParty = argcurrentUserParty_15;
		}
	}

	/// <summary>
	/// The total size is 26 + 81n bytes for n heroes.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, long otherUserUniqueKey, bool clearCache, List<userHeros> userHerosTupleList, bool endOfUserHeros)
	{
		int tempDataSize = 0;
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(long);
		Buffer.BlockCopy(BitConverter.GetBytes(otherUserUniqueKey), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(bool);
		Buffer.BlockCopy(BitConverter.GetBytes(clearCache), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList.Count), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		foreach(var e in userHerosTupleList) {
			tempDataSize = sizeof(long);
			Buffer.BlockCopy(BitConverter.GetBytes(e.heroUniqueId), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.heroTemplateId), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.heroLevel), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.heroEnchantNo), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.heroEnchantPoint), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(long);
			// heroExp is a long placed between 4-byte fields, so it takes 8 bytes here.
			Buffer.BlockCopy(BitConverter.GetBytes(e.heroExp), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			// The four equipped template ids are written together, followed by the four equipped
			// item ids. Slot k in each group refers to the same equipment slot position.
			Buffer.BlockCopy(BitConverter.GetBytes(e.equippedItemTemplateId1), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equippedItemTemplateId2), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equippedItemTemplateId3), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equippedItemTemplateId4), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(long);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equippedItemDbId1), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(long);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equippedItemDbId2), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(long);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equippedItemDbId3), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(long);
			Buffer.BlockCopy(BitConverter.GetBytes(e.equippedItemDbId4), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(bool);
			// The one-byte party flag ends each entry, which makes the entry size odd. Offsets of
			// later entries therefore don't fall on 4-byte boundaries.
			Buffer.BlockCopy(BitConverter.GetBytes(e.currentUserParty), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

		}

		tempDataSize = sizeof(bool);
		// The end flag follows the last hero entry at offset 25 + 81n.
		Buffer.BlockCopy(BitConverter.GetBytes(endOfUserHeros), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		// For one hero the packet is 107 bytes, and the length field holds 105.
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_OTHER_USERHERO), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}

    /// <summary>
    /// Has no arguments; the packet holds only the header and salt, 12 bytes, so the length field
    /// holds 10.
    /// </summary>
    public static class CS_GET_CURRENT_PVP
{
	public static int RECV_PACKET_ID = (int)PacketId.ID_SC_CURRENT_PVP;

	
	public static int MakePacket(byte[] packetBuffer)
	{
		// There is no tempDataSize here because no field follows the salt.
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_CS_GET_CURRENT_PVP), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}

    /// <summary>
    /// Sends the caller's current PvP state as a flat run of fixed-size fields: 68 bytes in total,
    /// so the length field holds 66.
    /// </summary>
    public static class SC_CURRENT_PVP
{
	public static int RECV_PACKET_ID = 0;

	
	public static int MakePacket(byte[] packetBuffer, int pvpSerialNo, E_PVP_STATUS pvpStatus, long beginTick, long endTick, int canTryCount, int myELO, int myRank, float myRankPercentage, E_PVP_STATUS lastWeekPvPStatus, int winCount, int loseCount, int serialWinLose)
	{
		int tempDataSize = 0;
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(int);
		// Fields are written in argument order, and this order defines the layout that readers
		// rely on.
		Buffer.BlockCopy(BitConverter.GetBytes(pvpSerialNo), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes((int)pvpStatus), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(long);
		// beginTick and endTick are longs, 8 bytes each. Every other field in this packet is 4
		// bytes.
		Buffer.BlockCopy(BitConverter.GetBytes(beginTick), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(long);
		Buffer.BlockCopy(BitConverter.GetBytes(endTick), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes(canTryCount), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes(myELO), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes(myRank), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(float);
		// The float is written as its 4-byte IEEE 754 form.
		Buffer.BlockCopy(BitConverter.GetBytes(myRankPercentage), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		// The previous period's status uses the same enum as pvpStatus and is also written as a
		// 4-byte int.
		Buffer.BlockCopy(BitConverter.GetBytes((int)lastWeekPvPStatus), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes(winCount), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes(loseCount), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes(serialWinLose), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_CURRENT_PVP), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}

    /// <summary>
    /// Requests a slice of the ranking: 12 + 4 + 4 + 1 = 21 bytes, so the length field holds 19.
    /// </summary>
    public static class CS_GET_PVP_RANKING
{
	public static int RECV_PACKET_ID = (int)PacketId.ID_SC_PVP_RANKING;

	
	public static int MakePacket(byte[] packetBuffer, int rankingBegin, int rankingCount, bool bestFriendOnly)
	{
		int tempDataSize = 0;
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(int);
		// rankingBegin and rankingCount are copied as given, with no range check in this method.
		Buffer.BlockCopy(BitConverter.GetBytes(rankingBegin), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes(rankingCount), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(bool);
		Buffer.BlockCopy(BitConverter.GetBytes(bestFriendOnly), 0, packetBuffer, index, tempDataSize);
		// The bestFriendOnly flag is the last byte of the packet.
		index += tempDataSize;

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_CS_GET_PVP_RANKING), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}

    public static partial class SC_PVP_RANKING
{
	/// <summary>
	/// A reply-side class, so it holds 0 like the other replies in this file.
	/// </summary>
	public static int RECV_PACKET_ID = 0;


	public partial struct rankTuple {
		/// <summary>
		/// Entry fields are serialized in this declaration order by MakePacket below.
		/// </summary>
		public int rank;
		public int elo;
		public long userUniqueKey;
		/// <summary>
		/// The only variable-length field in this file. It is sent as an Int16 byte count followed
		/// by UTF-8 bytes.
		/// </summary>
		public string dispName;
		public int deckLeaderHeroTemplateId;
		public float rankPercentage;
		public int winCount;
		public int loseCount;
		public int serialWinLose;
	}

	/// <summary>
	/// The size is 28 fixed bytes (header, salt, serial, template, status, count) plus 38 + b for
	/// each entry, where b is the UTF-8 byte length of that entry's name.
	/// </summary>
	public static int MakePacket(byte[] packetBuffer, int pvpSerialNo, int pvpTemplateId, E_PVP_STATUS pvpStatus, List<rankTuple> rankTupleTupleList)
	{
		int tempDataSize = 0;
		int index = sizeof(Int16) + sizeof(Int16);

		long saltKey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);
		Buffer.BlockCopy(BitConverter.GetBytes(saltKey), 0, packetBuffer, index, sizeof(long));
		index += sizeof(long);

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes(pvpSerialNo), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes(pvpTemplateId), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		Buffer.BlockCopy(BitConverter.GetBytes((int)pvpStatus), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		tempDataSize = sizeof(int);
		// The entry count comes after the three int fields, at offset 24.
		Buffer.BlockCopy(BitConverter.GetBytes(rankTupleTupleList.Count), 0, packetBuffer, index, tempDataSize);
		index += tempDataSize;

		foreach(var e in rankTupleTupleList) {
			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.rank), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.elo), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(long);
			Buffer.BlockCopy(BitConverter.GetBytes(e.userUniqueKey), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			// A null name and an empty name are written the same way, as a zero prefix with no
			// bytes, so the receiver sees no difference between them.
			if (e.dispName != null && e.dispName.Length > 0)
			{
				// The prefix counts bytes, not characters. "Ann" gives 3 bytes, while a name with
				// an accented letter such as "é" takes 2 bytes for that one character.
				byte[] strBytes = Encoding.UTF8.GetBytes(e.dispName);
				tempDataSize = sizeof(Int16);
				// The byte count is cast to Int16, so a name longer than 32767 UTF-8 bytes cannot
				// be described by this prefix.
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)strBytes.Length), 0, packetBuffer, index, tempDataSize);
				index += tempDataSize;

				tempDataSize = strBytes.Length;
				Buffer.BlockCopy(strBytes, 0, packetBuffer, index, tempDataSize);
				index += tempDataSize;
			}
			else
			{
				tempDataSize = sizeof(Int16);
				// An empty name takes just the 2-byte zero prefix.
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, index, tempDataSize);
				index += tempDataSize;
			}

			tempDataSize = sizeof(int);
			// The fields after the name are fixed size, but their offsets shift with each name's
			// byte length.
			Buffer.BlockCopy(BitConverter.GetBytes(e.deckLeaderHeroTemplateId), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(float);
			// rankPercentage is written as a 4-byte float, like myRankPercentage in
			// SC_CURRENT_PVP.
			Buffer.BlockCopy(BitConverter.GetBytes(e.rankPercentage), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.winCount), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			Buffer.BlockCopy(BitConverter.GetBytes(e.loseCount), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

			tempDataSize = sizeof(int);
			// serialWinLose closes each entry, and the next entry begins right after it with no
			// separator.
			Buffer.BlockCopy(BitConverter.GetBytes(e.serialWinLose), 0, packetBuffer, index, tempDataSize);
			index += tempDataSize;

		}

		// XorBlock.
		pac.xorblocksend(ref packetBuffer, saltKey);

		// One entry named "Ann" gives 28 + 41 = 69 bytes, so the length field holds 67.
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)(index - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16));
		Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_PVP_RANKING), 0, packetBuffer, sizeof(Int16), sizeof(Int16));

		return index;
	}
}
}
