/*
 * Builds binary packets for admin commands, announcement paging, hero merge, evolve and enchant,
 * hero and equipment making, hero experience, deck position changes and stack-item updates. Each
 * nested class has a MakePacket that writes into a buffer the caller supplies and returns the
 * number of bytes to send. Every MakePacket follows the same order: start the cursor at
 * NetChatter.PACKET_Szie_Without, write a fresh 64-bit synv, append the fields in a fixed order,
 * pass the buffer and synv to pac.xorblocksend, then write the body length at offset 0 and the
 * PacketId command type at offset NetChatter.PACKETLEN_SIZE. Lists go out as an int count followed
 * by their entries, and strings as a short UTF-8 byte count followed by the bytes. Values are
 * written with BitConverter, so multi-byte numbers use the host's byte order, and the reader must
 * use the same order.
 */
using System;
using System.Collections.Generic;
using MobileServerLib;

public static partial class SendPacket
{
    public static partial class SC_USERSTACKITEM
    {
        /// <summary>
        /// One stack-item entry. It goes on the wire as templateId and then amount, which is 12
        /// bytes per entry with a 4-byte int and an 8-byte long.
        /// </summary>
        public struct userStackItems
        {
            public int templateId; // 4 byte
            public long amount; // 8 byte

            public userStackItems(int argtemplateId_1, long argamount_2)
            {
                this.templateId = argtemplateId_1;
                this.amount = argamount_2;
            }
        }

        /// <summary>
        /// Body layout after the synv: clearCache, the entry count, then each entry's templateId
        /// and amount in list order. With sizeof_bool 1, sizeof_int 4 and sizeof_long 8, two
        /// entries give 8 + 1 + 4 + 2 × 12 = 37 body bytes. The buffer must hold
        /// PACKET_Szie_Without plus that many bytes, or Buffer.BlockCopy throws ArgumentException
        /// partway through the fill.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool clearCache, List<userStackItems> userStackItemsTupleList)
        {
			int fieldLength = 0;

            // The bytes before PACKET_Szie_Without are skipped here. The length and command type
            // are written into them at the end, once the final cursor is known.
            int cursor = NetChatter.PACKET_Szie_Without;

            // The random value from GetRandom(0x0100_0000, 0x0FFF_FFFF) is shifted into the upper
            // 32 bits and ORed with the tick count. For example, a random 0x0123_4567 and a tick
            // of 0x3E8 give 0x0123_4567_0000_03E8.
            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			// This synv value is written as the first body field and is also passed to
			// pac.xorblocksend. It is computed once and reused for both, so the two always match.
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			// The flag is copied as the single byte that BitConverter.GetBytes(bool) produces: 1
			// for true and 0 for false.
			fieldLength = sizeof_bool;
			Buffer.BlockCopy(BitConverter.GetBytes((bool)clearCache), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			// The count comes before the entries so the reader knows how many fixed-size entries
			// follow. An empty list writes 0 and no entries, and a null list throws before
			// anything else is written.
			Buffer.BlockCopy(BitConverter.GetBytes((int)userStackItemsTupleList.Count), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			// Entries are written in list order, with no separator between them. An entry's
			// position is its only boundary.
			foreach (userStackItems userStackItemsTuple in userStackItemsTupleList)
			{
				fieldLength = sizeof_int;
				Buffer.BlockCopy(BitConverter.GetBytes((int)userStackItemsTuple.templateId), 0, packetBuffer, cursor, fieldLength);
				cursor += fieldLength;
				fieldLength = sizeof_long;
				Buffer.BlockCopy(BitConverter.GetBytes((long)userStackItemsTuple.amount), 0, packetBuffer, cursor, fieldLength);
				cursor += fieldLength;
			}

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			// This command type must match what the receiver maps to this message. Each class in
			// this file writes its own id, which sits one below or equal to the RECV_PACKET_ID of
			// its paired class.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_USERSTACKITEM), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			// Returns the full packet size, header included. The length field written above holds
			// this value minus PACKETLEN_SIZE, so the length prefix does not count itself.
			return cursor;
        }
    }

    /// <summary>
    /// Builds the admin command request: a command code, two int arguments, two float arguments and
    /// an optional string.
    /// </summary>
    public static class CS_ADMINCOMMAND
    {
		/// <summary>
		/// Zero here, unlike the CS_ classes below that name a PacketId.ID_SC_ value.
		/// </summary>
		public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// Body layout after the synv: the adminCommand code as an int, commandArgInt1,
        /// commandArgInt2, commandArgFloat1 and commandArgFloat2, then the length-prefixed string.
        /// Every call writes all five numeric arguments, even when a command does not use them.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, ADMINCOMMAND adminCommand, int commandArgInt1, int commandArgInt2, float commandArgFloat1, float commandArgFloat2, string commandArgString)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_int;
			// The enum is cast to int, so the wire carries its numeric value, and any renumbering
			// of ADMINCOMMAND changes what the receiver sees.
			Buffer.BlockCopy(BitConverter.GetBytes((int)adminCommand), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes(commandArgInt1), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes(commandArgInt2), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			// BitConverter writes each float as its 4-byte IEEE 754 single-precision form.
			fieldLength = sizeof_float;
			Buffer.BlockCopy(BitConverter.GetBytes(commandArgFloat1), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_float;
			Buffer.BlockCopy(BitConverter.GetBytes(commandArgFloat2), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
            // A null and an empty string take the same branch below. Only a non-empty string
            // produces bytes after its prefix.
            if(commandArgString != null && commandArgString.Length > 0)
            {
                // The prefix counts UTF-8 bytes, not characters. For example, "abc" gives 3, while
                // a two-syllable Hangul word gives 6, at three bytes each.
                byte[] stringBytes = System.Text.Encoding.UTF8.GetBytes(commandArgString);
                fieldLength = sizeof_short;
                Buffer.BlockCopy(BitConverter.GetBytes((short)(stringBytes.Length)), 0, packetBuffer, cursor, fieldLength);
                cursor += fieldLength;
                fieldLength = stringBytes.Length;
                Buffer.BlockCopy(stringBytes, 0, packetBuffer, cursor, fieldLength);
                cursor += fieldLength;
            }
			else
			{
				fieldLength = sizeof_short; // 문자열 길이 zero
				// Only the two-byte zero prefix is written here, so the receiver cannot tell a
				// null argument from an empty one.
				Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, cursor, fieldLength);
				cursor += fieldLength;
			}

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			// The length and command type are written after pac.xorblocksend returns, so these
			// header bytes stay as written here.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_ADMINCOMMAND), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			// With sizeof_int 4, sizeof_float 4, sizeof_long 8 and sizeof_short 2, an empty string
			// gives 8 + 5 × 4 + 2 = 30 body bytes past PACKET_Szie_Without.
			return cursor;
        }
    }

    /// <summary>
    /// Builds the request for one page of announcements.
    /// </summary>
    public static class CS_ANNOUNCE_LIST
    {
		/// <summary>
		/// Holds the PacketId of the SC_ANNOUNCE_LIST message, which SC_ANNOUNCE_LIST.MakePacket
		/// below writes as its command type.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_ANNOUNCE_LIST;

        /// <summary>
        /// The body is only the synv and the page number, which is 8 + 4 = 12 bytes, so the return
        /// value is PACKET_Szie_Without + 12. The page number goes out unchanged, with no range
        /// check.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, int announceListPageNo)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes(announceListPageNo), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_ANNOUNCE_LIST), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			// The length field holds PACKET_Szie_Without + 12 - PACKETLEN_SIZE.
			return cursor;
        }
    }

    /// <summary>
    /// Builds the announcement page reply. It carries two message lists with the page number
    /// between them.
    /// </summary>
    public static class SC_ANNOUNCE_LIST
    {
		/// <summary>
		/// Zero, as in the other SC_ classes here that declare it.
		/// </summary>
		public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// A message from the first list. Its text is written as a short UTF-8 byte count followed
        /// by the bytes, so each entry takes 4 + 2 + n bytes.
        /// </summary>
        public struct topAnnounceMessages
        {
            public int messageId; // 4 byte
            public string messageText; // 2 byte + string bytes

            public topAnnounceMessages(int argmessageId_1, string argmessageText_2)
            {
                this.messageId = argmessageId_1;
                this.messageText = argmessageText_2;
            }
        }

        /// <summary>
        /// This has the same fields and wire layout as topAnnounceMessages, but it is a separate
        /// type, so values of one cannot be passed in the other's list.
        /// </summary>
        public struct announceMessages
        {
            public int messageId; // 4 byte
            public string messageText; // 2 byte + string bytes

            public announceMessages(int argmessageId_1, string argmessageText_2)
            {
                this.messageId = argmessageId_1;
                this.messageText = argmessageText_2;
            }
        }

        /// <summary>
        /// Body order: the top-message count and entries, then announceListPageNo, then the
        /// page-message count and entries. Both lists must be non-null. An empty list still writes
        /// its 4-byte count of 0.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, List<topAnnounceMessages> topAnnounceMessagesTupleList, int announceListPageNo, List<announceMessages> announceMessagesTupleList)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_int;
			// This count tells the reader where the top list ends. The page number that follows
			// has no marker of its own.
			Buffer.BlockCopy(BitConverter.GetBytes((int)topAnnounceMessagesTupleList.Count), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			foreach (topAnnounceMessages topAnnounceMessagesTuple in topAnnounceMessagesTupleList)
			{
				fieldLength = sizeof_int;
				Buffer.BlockCopy(BitConverter.GetBytes(topAnnounceMessagesTuple.messageId), 0, packetBuffer, cursor, fieldLength);
				cursor += fieldLength;
                // For each message, the id comes first, then the length-prefixed text. Null or
                // empty text writes a zero prefix and no text bytes.
                if(topAnnounceMessagesTuple.messageText != null && topAnnounceMessagesTuple.messageText.Length > 0)
                {
                    // The string is encoded before its prefix is written, because the prefix needs
                    // the encoded byte count.
                    byte[] stringBytes = System.Text.Encoding.UTF8.GetBytes(topAnnounceMessagesTuple.messageText);
                    fieldLength = sizeof_short;
                    Buffer.BlockCopy(BitConverter.GetBytes((short)(stringBytes.Length)), 0, packetBuffer, cursor, fieldLength);
                    cursor += fieldLength;
                    fieldLength = stringBytes.Length;
                    Buffer.BlockCopy(stringBytes, 0, packetBuffer, cursor, fieldLength);
                    cursor += fieldLength;
                }
				else
				{
					fieldLength = sizeof_short; // 문자열 길이 zero
					Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, cursor, fieldLength);
					cursor += fieldLength;
				}
			}
			// The page number comes after the top list, so the reader must consume the whole first
			// list before it can read the page.
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes(announceListPageNo), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			// This second count starts the page's own message list, which takes up the rest of the
			// body.
			Buffer.BlockCopy(BitConverter.GetBytes((int)announceMessagesTupleList.Count), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			foreach (announceMessages announceMessagesTuple in announceMessagesTupleList)
			{
				fieldLength = sizeof_int;
				Buffer.BlockCopy(BitConverter.GetBytes(announceMessagesTuple.messageId), 0, packetBuffer, cursor, fieldLength);
				cursor += fieldLength;
                // Same text encoding as the top list. For example, a message with text "hi" writes
                // 4 + 2 + 2 = 8 bytes.
                if(announceMessagesTuple.messageText != null && announceMessagesTuple.messageText.Length > 0)
                {
                    byte[] stringBytes = System.Text.Encoding.UTF8.GetBytes(announceMessagesTuple.messageText);
                    fieldLength = sizeof_short;
                    Buffer.BlockCopy(BitConverter.GetBytes((short)(stringBytes.Length)), 0, packetBuffer, cursor, fieldLength);
                    cursor += fieldLength;
                    fieldLength = stringBytes.Length;
                    Buffer.BlockCopy(stringBytes, 0, packetBuffer, cursor, fieldLength);
                    cursor += fieldLength;
                }
				else
				{
					fieldLength = sizeof_short; // 문자열 길이 zero
					Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, cursor, fieldLength);
					cursor += fieldLength;
				}
			}

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			// Writes the SC_ANNOUNCE_LIST id, the same value CS_ANNOUNCE_LIST holds in
			// RECV_PACKET_ID.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_ANNOUNCE_LIST), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the merge request naming two material heroes by unique id.
    /// </summary>
    public static class CS_HERO_MERGE
    {
		/// <summary>
		/// Holds the PacketId that SC_HERO_MERGE.MakePacket writes as its command type.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_HERO_MERGE;

        /// <summary>
        /// The body is the synv, then mat1HeroUniqueId and mat2HeroUniqueId in that order, which is
        /// 24 bytes with 8-byte longs. Swapping the arguments swaps their places on the wire.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, long mat1HeroUniqueId, long mat2HeroUniqueId)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_long;
			// Ids are written exactly as passed. Equal ids, or ids of zero, are not checked here.
			Buffer.BlockCopy(BitConverter.GetBytes((long)mat1HeroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)mat2HeroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_HERO_MERGE), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the merge result: a success flag, the resulting hero's stats, and the unique ids of
    /// heroes removed by the merge.
    /// </summary>
    public static class SC_HERO_MERGE
    {
		public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// One removed hero id, written as an 8-byte long with no other fields. This type is nested
        /// in SC_HERO_MERGE and is separate from the same-named structs in SC_HERO_EVOLVE and
        /// SC_HERO_ENCHANT.
        /// </summary>
        public struct deletedHeros
        {
            public long deletedHeroUniqueId; // 8 byte

            public deletedHeros(long argdeletedHeroUniqueId_1)
            {
                this.deletedHeroUniqueId = argdeletedHeroUniqueId_1;
            }
        }

        /// <summary>
        /// Body order: mergeSuccess, heroUniqueId, heroTemplateId, heroLevel, heroEnchantNo,
        /// heroEnchantPoint, heroExp, then the deleted-hero count and ids. Every field is written
        /// whatever mergeSuccess is.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool mergeSuccess, long heroUniqueId, int heroTemplateId, int heroLevel, int heroEnchantNo, int heroEnchantPoint, long heroExp, List<deletedHeros> deletedHerosTupleList)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_bool;
			// The flag is written as the first byte after the synv, so the reader gets the outcome
			// before the hero fields.
			Buffer.BlockCopy(BitConverter.GetBytes((bool)mergeSuccess), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)heroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)heroTemplateId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)heroLevel), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)heroEnchantNo), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)heroEnchantPoint), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)heroExp), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			// An empty deletedHerosTupleList writes a count of 0. For example, two deleted heroes
			// add 4 + 2 × 8 = 20 bytes to the body.
			Buffer.BlockCopy(BitConverter.GetBytes((int)deletedHerosTupleList.Count), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			foreach (deletedHeros deletedHerosTuple in deletedHerosTupleList)
			{
				fieldLength = sizeof_long;
				Buffer.BlockCopy(BitConverter.GetBytes((long)deletedHerosTuple.deletedHeroUniqueId), 0, packetBuffer, cursor, fieldLength);
				cursor += fieldLength;
			}

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			// Writes the SC_HERO_MERGE id, the value CS_HERO_MERGE holds in RECV_PACKET_ID.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_HERO_MERGE), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the evolve request for one hero.
    /// </summary>
    public static class CS_HERO_EVOLVE
    {
		/// <summary>
		/// Holds the PacketId that SC_HERO_EVOLVE.MakePacket writes as its command type.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_HERO_EVOLVE;

        /// <summary>
        /// The body is the synv and the one hero id, which is 16 bytes with 8-byte longs.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, long evolve1HeroUniqueId)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_long;
			// The id is written without validation, so a zero or unknown id is sent as-is.
			Buffer.BlockCopy(BitConverter.GetBytes((long)evolve1HeroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_HERO_EVOLVE), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the evolve result: a success flag, the evolved hero's id, and the ids of removed
    /// heroes.
    /// </summary>
    public static class SC_HERO_EVOLVE
    {
		/// <summary>
		/// Zero, as in the other SC_ classes here that declare it.
		/// </summary>
		public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// One removed hero id, 8 bytes on the wire. This is a separate type from
        /// SC_HERO_MERGE.deletedHeros even though the layout is the same.
        /// </summary>
        public struct deletedHeros
        {
            public long deletedHeroUniqueId; // 8 byte

            public deletedHeros(long argdeletedHeroUniqueId_1)
            {
                this.deletedHeroUniqueId = argdeletedHeroUniqueId_1;
            }
        }

        /// <summary>
        /// Body order: evolveSuccess, heroUniqueId, then the deleted-hero count and ids. Unlike the
        /// merge reply, it carries no level, enchant or experience fields.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool evolveSuccess, long heroUniqueId, List<deletedHeros> deletedHerosTupleList)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_bool;
			Buffer.BlockCopy(BitConverter.GetBytes((bool)evolveSuccess), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)heroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			// The count comes before the ids. A null list throws here, after the flag and hero id
			// have already been written into the buffer.
			Buffer.BlockCopy(BitConverter.GetBytes((int)deletedHerosTupleList.Count), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			foreach (deletedHeros deletedHerosTuple in deletedHerosTupleList)
			{
				fieldLength = sizeof_long;
				Buffer.BlockCopy(BitConverter.GetBytes((long)deletedHerosTuple.deletedHeroUniqueId), 0, packetBuffer, cursor, fieldLength);
				cursor += fieldLength;
			}

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_HERO_EVOLVE), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the enchant request: the hero to enchant and the hero to consume.
    /// </summary>
    public static class CS_HERO_ENCHANT
    {
		/// <summary>
		/// Holds the PacketId that SC_HERO_ENCHANT.MakePacket writes as its command type.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_HERO_ENCHANT;

        /// <summary>
        /// The body is the synv, then enchantHeroUniqueId and deleteHeroUniqueId in that order,
        /// which is 24 bytes with 8-byte longs.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, long enchantHeroUniqueId, long deleteHeroUniqueId)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)enchantHeroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)deleteHeroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_HERO_ENCHANT), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the enchant result: the success flag, the hero id, its enchant number and points, and
    /// the removed hero ids.
    /// </summary>
    public static class SC_HERO_ENCHANT
    {
		/// <summary>
		/// Zero, as in the other SC_ classes here that declare it.
		/// </summary>
		public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// One removed hero id, 8 bytes. This type is nested in SC_HERO_ENCHANT and is distinct
        /// from the other deletedHeros structs.
        /// </summary>
        public struct deletedHeros
        {
            public long deletedHeroUniqueId; // 8 byte

            public deletedHeros(long argdeletedHeroUniqueId_1)
            {
                this.deletedHeroUniqueId = argdeletedHeroUniqueId_1;
            }
        }

        /// <summary>
        /// Body order: enchantSuccess, heroUniqueId, heroEnchantNo, heroEnchantPoint, then the
        /// deleted-hero count and ids. With one deleted hero that is 8 + 1 + 8 + 4 + 4 + 4 + 8 = 37
        /// body bytes.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool enchantSuccess, long heroUniqueId, int heroEnchantNo, int heroEnchantPoint, List<deletedHeros> deletedHerosTupleList)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_bool;
			Buffer.BlockCopy(BitConverter.GetBytes((bool)enchantSuccess), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)heroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)heroEnchantNo), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)heroEnchantPoint), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			// As in the other replies, the list count is written as an int before the ids.
			Buffer.BlockCopy(BitConverter.GetBytes((int)deletedHerosTupleList.Count), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			foreach (deletedHeros deletedHerosTuple in deletedHerosTupleList)
			{
				fieldLength = sizeof_long;
				Buffer.BlockCopy(BitConverter.GetBytes((long)deletedHerosTuple.deletedHeroUniqueId), 0, packetBuffer, cursor, fieldLength);
				cursor += fieldLength;
			}

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_HERO_ENCHANT), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the hero-making request, identified by an int recipe id.
    /// </summary>
    public static class CS_MAKING_HERO
    {
		/// <summary>
		/// Holds the PacketId that SC_MAKING_HERO.MakePacket writes as its command type.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_MAKING_HERO;

        /// <summary>
        /// The body is the synv and makingHeroId, which is 12 bytes with a 4-byte int.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, int makingHeroId)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)makingHeroId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_MAKING_HERO), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the hero-making result: a success flag and the 64-bit id of the produced hero.
    /// </summary>
    public static class SC_MAKING_HERO
    {
		/// <summary>
		/// Zero, as in the other SC_ classes here that declare it.
		/// </summary>
		public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// Body order: makingSuccess, then makedHeroDdId. The id is written even when makingSuccess
        /// is false, so the receiver must check the flag first.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool makingSuccess, long makedHeroDdId)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_bool;
			Buffer.BlockCopy(BitConverter.GetBytes((bool)makingSuccess), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)makedHeroDdId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_MAKING_HERO), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the equipment-making request, identified by an int id.
    /// </summary>
    public static class CS_MAKING_EQUIP_ITEM
    {
		/// <summary>
		/// Holds the PacketId that SC_MAKING_EQUIP_ITEM.MakePacket writes as its command type.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_MAKING_EQUIP_ITEM;

        /// <summary>
        /// The body is the synv and makingEquipItemId, which is 12 bytes, the same layout as
        /// CS_MAKING_HERO. Only the command type tells the two apart.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, int makingEquipItemId)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)makingEquipItemId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_MAKING_EQUIP_ITEM), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the equipment-making result: a success flag and the 64-bit id of the produced item.
    /// </summary>
    public static class SC_MAKING_EQUIP_ITEM
    {
		/// <summary>
		/// Zero, as in the other SC_ classes here that declare it.
		/// </summary>
		public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// This has the same layout as SC_MAKING_HERO: makingSuccess and then makedItemDdId,
        /// written regardless of the flag.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool makingSuccess, long makedItemDdId)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_bool;
			Buffer.BlockCopy(BitConverter.GetBytes((bool)makingSuccess), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)makedItemDdId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_MAKING_EQUIP_ITEM), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the request to apply a stack item to a hero, naming the hero by unique id and the
    /// item by template id.
    /// </summary>
    public static class CS_HERO_ADD_EXP_POINT
    {
		/// <summary>
		/// Zero, like CS_ADMINCOMMAND. No response PacketId is named here.
		/// </summary>
		public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// Body order: heroUniqueId as a long, then stackItemTemplateId as an int, which is 8 + 8 +
        /// 4 = 20 bytes. No amount is sent.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, long heroUniqueId, int stackItemTemplateId)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)heroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)stackItemTemplateId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_HERO_ADD_EXP_POINT), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the request to move a hero to a new position in a deck.
    /// </summary>
    public static class CS_USERHERO_CHANGEPOS
    {
		/// <summary>
		/// Holds the PacketId that SC_USERHERO_CHANGED.MakePacket writes. The reply has a different
		/// name from this request.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_USERHERO_CHANGED;

        /// <summary>
        /// Body order: heroUniqueId, the deck tab as an int, then newHeroPos, which is 8 + 8 + 4 +
        /// 4 = 24 bytes. newHeroPos is not range-checked here.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, long heroUniqueId, MYDECK_TAB currentDeck, int newHeroPos)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)heroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
            fieldLength = sizeof_int;
            // The MYDECK_TAB value is sent as its underlying int, so both sides must share that
            // enum's numbering.
            Buffer.BlockCopy(BitConverter.GetBytes((int)currentDeck), 0, packetBuffer, cursor, fieldLength);
            cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)newHeroPos), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_USERHERO_CHANGEPOS), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    /// <summary>
    /// Builds the reply to a hero position change. It echoes the request fields, preceded by a
    /// success flag.
    /// </summary>
    public static class SC_USERHERO_CHANGED
    {
		/// <summary>
		/// Zero, as in the other SC_ classes here that declare it.
		/// </summary>
		public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// Body order: changeSuccess, heroUniqueId, currentDeck and newHeroPos. After the flag,
        /// this is the CS_USERHERO_CHANGEPOS layout, one byte later.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool changeSuccess, long heroUniqueId, MYDECK_TAB currentDeck, int newHeroPos)
        {
			int fieldLength = 0;

            int cursor = NetChatter.PACKET_Szie_Without;

            long synv = TickCount.Get() | ((long)(SingletonFactory<RandomHelper>.Ins().GetRandom(0x0100_0000, 0x0FFF_FFFF)) << 32);
			Buffer.BlockCopy(BitConverter.GetBytes((long)synv), 0, packetBuffer, cursor, sizeof_long);
			cursor += sizeof_long;

			fieldLength = sizeof_bool;
			Buffer.BlockCopy(BitConverter.GetBytes((bool)changeSuccess), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
			fieldLength = sizeof_long;
			Buffer.BlockCopy(BitConverter.GetBytes((long)heroUniqueId), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;
            fieldLength = sizeof_int;
            // Same enum-to-int encoding as in the request, so a deck value written by one side
            // reads back the same on the other.
            Buffer.BlockCopy(BitConverter.GetBytes((int)currentDeck), 0, packetBuffer, cursor, fieldLength);
            cursor += fieldLength;
			fieldLength = sizeof_int;
			Buffer.BlockCopy(BitConverter.GetBytes((int)newHeroPos), 0, packetBuffer, cursor, fieldLength);
			cursor += fieldLength;

            // xor block입니다
            pac.xorblocksend(ref packetBuffer, synv);

            // 먼저 dbyte에 패킷길이 / 다음 word에 command type 을 넣습니다.
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)(cursor - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
			System.Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_USERHERO_CHANGED), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);

			return cursor;
        }
    }

    public static partial class SC_CASTSKILL_ACTIVATEEFFECT
    {
		/// <summary>
		/// Zero, as in the other SC_ classes here that declare it. This part of the partial class
		/// adds only this field.
		/// </summary>
		public static int RECV_PACKET_ID = 0;
    }

}
