/*
 * Builds outgoing binary packets for friend-list operations, message rewards, stackable item use,
 * battle start signals and hero sales. Each nested class except CS_REQUEST_PURCHASE_PAYLOAD has a
 * MakePacket that writes into a byte array the caller supplies and returns how many bytes it
 * filled. Every MakePacket runs the same steps: skip 4 header bytes, write an 8-byte sequence
 * value at offset 4, append its fields in a fixed order, pass the buffer and sequence value to
 * pac.xorblocksend, then write the length at offset 0 and the packet id at offset 2. Strings go
 * out as a 2-byte UTF-8 byte count followed by the bytes, and lists as a 4-byte count followed by
 * their entries. Most classes also hold a RECV_PACKET_ID that pairs the packet with another
 * PacketId value or with 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MobileServerLib;

#region 패킷 헤더
//===============================Header==========================================
//===============================================================================
//2 : header 이후로 몇바이트인가
//2 : 패킷번호
//8 : timeticks
//--------------------------------------------------------------
#endregion

public static partial class SendPacket
{
#region "맴버개수:4, 패킷:95, xor:0, 클라명:SC_SEND_PRESENT_USERFRIEND");
    public static partial class SC_SEND_PRESENT_USERFRIEND
    {
        /// <summary>
        /// Writes a packet with no payload, only the 4-byte header and the 8-byte sequence value,
        /// so it always returns 12 and the length field holds 10. The buffer must hold at least 12
        /// bytes; otherwise Buffer.BlockCopy throws before anything is returned.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer)
        {
            // Offset 4 leaves room for the 2-byte length and the 2-byte packet id. Both are
            // written last, because the length is only known once every field has been appended.
            int startOffset = 4;

            // The random value is at most 0xfffffff, which fits in 28 bits, so after the shift it
            // occupies bits 32 to 59 and can never set the sign bit. The tick value is ORed into
            // the lower bits, so two packets built in the same tick still differ in their upper
            // half.
            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            // BitConverter.GetBytes uses the host's byte order, and this applies to every field in
            // the file, so sender and receiver must agree on endianness.
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;

            // Gets the buffer by ref together with the same seqNum written at offset 4. It runs
            // only after the whole payload is in place, so any new field must be appended before
            // this call or it is left out of whatever the call does.
            pac.xorblocksend(ref packetBuffer, seqNum);

            // The header is written after the xorblocksend call, so bytes 0 to 3 end up holding
            // these plain values whatever that call did to them. The length is startOffset - 2: it
            // counts the id, the sequence value and the payload but not itself, giving 12 - 2 = 10
            // here.
            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            // The packet id fills bytes 2 and 3 as a short, which completes the 4-byte header
            // skipped at the start.
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_SEND_PRESENT_USERFRIEND), 0, packetBuffer, 2, 2);


            // The return value is the number of bytes to send from the start of packetBuffer. It
            // is not the value in the length field, which is 2 less.
            return startOffset;
        }
    }
#endregion
#region "맴버개수:6, 패킷:96, xor:1, 클라명:CS_RECOMMEND_USERFRIEND");
    /// <summary>
    /// Serializes a tab enum, an 8-byte key and a 4-byte template id behind the common header, for
    /// a total of 4 + 8 + 4 + 8 + 4 = 28 bytes.
    /// </summary>
    public static class CS_RECOMMEND_USERFRIEND
    {
        /// <summary>
        /// Pairs this request with ID_SC_USERFRIEND. The field is public, static and not readonly,
        /// so any code can reassign it at run time.
        /// </summary>
        public static int RECV_PACKET_ID = PacketId.ID_SC_USERFRIEND;
        /// <summary>
        /// Returns 28 for any arguments, because every field has a fixed width. The length field
        /// then holds 26.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, E_FRIENDTAB friendTab, Int64 sentRecommendFriend, Int32 dummyFriendTemplateId)
        {
            // need_byte_size holds the width of the field about to be copied, and startOffset
            // advances by that same width after each copy, so the two must stay in step.
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            // The enum is cast to Int32, so it always takes 4 bytes whatever its declared
            // underlying type is. A value that is not a named member is still written as its
            // number.
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)friendTab), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            need_byte_size = 8;
            // An Int64 is written as 8 bytes, which places the template id at offset 24.
            Buffer.BlockCopy(BitConverter.GetBytes((Int64)sentRecommendFriend), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            need_byte_size = 4;
            // This is the last payload field. It ends at offset 28, which is the value returned.
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)dummyFriendTemplateId), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            // With startOffset at 28, the length written here is 26.
            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_RECOMMEND_USERFRIEND), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:4, 패킷:97, xor:1, 클라명:CS_CANCEL_USERFRIEND");
    /// <summary>
    /// Same layout as CS_RECOMMEND_USERFRIEND without the trailing template id: 4 + 8 + 4 + 8 = 24
    /// bytes, with 22 in the length field.
    /// </summary>
    public static class CS_CANCEL_USERFRIEND
    {
        public static int RECV_PACKET_ID = PacketId.ID_SC_USERFRIEND;
        /// <summary>
        /// The tab value goes to offset 12 and the key to offset 16. Only the id written at offset
        /// 2 separates this packet from others with the same layout.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, E_FRIENDTAB friendTab, Int64 sentRecommendFriend)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)friendTab), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            need_byte_size = 8;
            Buffer.BlockCopy(BitConverter.GetBytes((Int64)sentRecommendFriend), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_CANCEL_USERFRIEND), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:4, 패킷:98, xor:1, 클라명:CS_ACCEPT_USERFRIEND");
    /// <summary>
    /// Byte-for-byte the same layout as CS_REJECT_USERFRIEND (tab, then 8-byte key, 24 bytes in
    /// total), so the packet id at offset 2 is the only thing that tells the two apart.
    /// </summary>
    public static class CS_ACCEPT_USERFRIEND
    {
        public static int RECV_PACKET_ID = PacketId.ID_SC_USERFRIEND;
        public static int MakePacket(byte[] packetBuffer, E_FRIENDTAB friendTab, Int64 senderUserUniqueKey)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)friendTab), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            need_byte_size = 8;
            Buffer.BlockCopy(BitConverter.GetBytes((Int64)senderUserUniqueKey), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            // This id is what separates an accept from a reject built with the same arguments.
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_ACCEPT_USERFRIEND), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:4, 패킷:99, xor:1, 클라명:CS_REJECT_USERFRIEND");
    /// <summary>
    /// The layout matches CS_ACCEPT_USERFRIEND: a 4-byte tab at offset 12 and an 8-byte key at
    /// offset 16, returning 24.
    /// </summary>
    public static class CS_REJECT_USERFRIEND
    {
        public static int RECV_PACKET_ID = PacketId.ID_SC_USERFRIEND;
        public static int MakePacket(byte[] packetBuffer, E_FRIENDTAB friendTab, Int64 senderUserUniqueKey)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)friendTab), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            need_byte_size = 8;
            Buffer.BlockCopy(BitConverter.GetBytes((Int64)senderUserUniqueKey), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            // Only this id differs from the accept packet.
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_REJECT_USERFRIEND), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:4, 패킷:100, xor:1, 클라명:CS_SEARCH_USERFRIEND_NAME");
    /// <summary>
    /// The only packet in this group whose request size depends on its input, because it carries a
    /// variable-length name after the tab.
    /// </summary>
    public static class CS_SEARCH_USERFRIEND_NAME
    {
        public static int RECV_PACKET_ID = PacketId.ID_SC_USERFRIEND;
        /// <summary>
        /// Returns 18 plus the UTF-8 byte count of the name: 4 header + 8 sequence + 4 tab + 2
        /// length prefix + the name bytes.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, E_FRIENDTAB friendTab, string searchFriendName)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)friendTab), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            // A null name and an empty name produce the same bytes, a zero prefix with nothing
            // after it, so the receiver cannot tell them apart.
            if ( searchFriendName != null && searchFriendName.Length > 0 ) {
                // The prefix counts UTF-8 bytes, not characters. "Kim" is 3 bytes, while a Hangul
                // syllable takes 3 bytes each, so two Hangul characters give a prefix of 6.
                var searchFriendName_temp_bytes = Encoding.UTF8.GetBytes(searchFriendName);
                need_byte_size = 2;
                // The byte count goes out as a 2-byte UInt16 right before the string bytes, and
                // the receiver reads that count to know how many bytes to take.
                Buffer.BlockCopy(BitConverter.GetBytes((UInt16)searchFriendName_temp_bytes.Length), 0, packetBuffer, startOffset, need_byte_size);
                startOffset += need_byte_size;
                need_byte_size = searchFriendName_temp_bytes.Length;
                Buffer.BlockCopy(searchFriendName_temp_bytes, 0, packetBuffer, startOffset, need_byte_size);
                startOffset += need_byte_size;
            } else {
                // Writing a zero prefix keeps the layout the same as in the non-empty case, so
                // anything that follows would still be at a predictable offset.
                need_byte_size = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((UInt16)0), 0, packetBuffer, startOffset, need_byte_size);
                startOffset += need_byte_size;
            }
            


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_SEARCH_USERFRIEND_NAME), 0, packetBuffer, 2, 2);


            // For "Kim" this returns 4 + 8 + 4 + 2 + 3 = 21, and the length field holds 19.
            return startOffset;
        }
    }
#endregion
#region "맴버개수:3, 패킷:101, xor:0, 클라명:SC_USERFRIEND");
    /// <summary>
    /// Serializes a tab value, a counted list of friend entries and a trailing status value.
    /// </summary>
    public static class SC_USERFRIEND
    {
        /// <summary>
        /// Holds 0, which sets this packet apart from the requests above that hold
        /// ID_SC_USERFRIEND.
        /// </summary>
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// Holds one list entry for SC_USERFRIEND.MakePacket. The wire order is fixed by the code
        /// in MakePacket, not by the order the fields are declared in, although the two match here.
        /// </summary>
        public struct friend
        {
            /// <summary>
            /// Copies each argument to the field with the same stem, in order. The numeric suffixes
            /// only mark each argument's position.
            /// </summary>
            public friend(Int64 argfriendIdOrUserKey_1,Int64 arguserUniqueKey_2,E_FRIENDSTATUS argfriendStatus_3,Int32 argdummyFriendTemplateId_4,string argfriendName_5,Int64 arglastEnterTick_6,Int64 argsentFriendPointTick_7,Int32 argfriendRank_8,Int64 argleaderHeroUniqueId_9,Int32 argleaderHeroTemplateId_10,Int32 argleaderHeroLevel_11,Int32 argleaderHeroEnchantNo_12,Int32 argleaderHeroCoolTimeSec_13,string argfriendSnsNickname_14,string argfriendIconUrl_15,Int32 argclearedLastTowerId_16,Int32 argclearedLastMapId_17){
                friendIdOrUserKey = argfriendIdOrUserKey_1;
                userUniqueKey = arguserUniqueKey_2;
                friendStatus = argfriendStatus_3;
                dummyFriendTemplateId = argdummyFriendTemplateId_4;
                friendName = argfriendName_5;
                lastEnterTick = arglastEnterTick_6;
                sentFriendPointTick = argsentFriendPointTick_7;
                friendRank = argfriendRank_8;
                leaderHeroUniqueId = argleaderHeroUniqueId_9;
                leaderHeroTemplateId = argleaderHeroTemplateId_10;
                leaderHeroLevel = argleaderHeroLevel_11;
                leaderHeroEnchantNo = argleaderHeroEnchantNo_12;
                leaderHeroCoolTimeSec = argleaderHeroCoolTimeSec_13;
                friendSnsNickname = argfriendSnsNickname_14;
                friendIconUrl = argfriendIconUrl_15;
                clearedLastTowerId = argclearedLastTowerId_16;
                clearedLastMapId = argclearedLastMapId_17;
            }
            public Int64 friendIdOrUserKey;
            public Int64 userUniqueKey;
            public E_FRIENDSTATUS friendStatus;
            public Int32 dummyFriendTemplateId;
            public string friendName;
            public Int64 lastEnterTick;
            public Int64 sentFriendPointTick;
            public Int32 friendRank;
            public Int64 leaderHeroUniqueId;
            public Int32 leaderHeroTemplateId;
            public Int32 leaderHeroLevel;
            public Int32 leaderHeroEnchantNo;
            public Int32 leaderHeroCoolTimeSec;
            public string friendSnsNickname;
            public string friendIconUrl;
            public Int32 clearedLastTowerId;
            public Int32 clearedLastMapId;
        }
        /// <summary>
        /// The buffer must be big enough for 24 fixed bytes (header, sequence, tab, count and
        /// status) plus each entry's size. BlockCopy throws an ArgumentException if a write runs
        /// past the end of the array.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, E_FRIENDTAB friendTab, List<friend> friendTupleList, E_FRIENDTAB_STATUS status)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)friendTab), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            need_byte_size = 4;
            // The count is List.Count, a 4-byte int, written before the entries so the receiver
            // knows how many to read. An empty list writes 0 and no entries, and a null list
            // throws here.
            Buffer.BlockCopy(BitConverter.GetBytes(friendTupleList.Count), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;

            // Each entry takes 82 fixed bytes (eleven numeric fields plus three 2-byte string
            // prefixes) plus the UTF-8 bytes of its three strings. Entries are packed back to back
            // with no separator.
            foreach (var tuple in friendTupleList) {
                need_byte_size = 8;
                Buffer.BlockCopy(BitConverter.GetBytes((Int64)tuple.friendIdOrUserKey), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 8;
                Buffer.BlockCopy(BitConverter.GetBytes((Int64)tuple.userUniqueKey), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.friendStatus), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.dummyFriendTemplateId), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                // Uses the same null-or-empty rule as the search packet: an absent name becomes a
                // zero prefix, which keeps the following fields at their computed offsets.
                if ( tuple.friendName != null && tuple.friendName.Length > 0 ) {
                    var tuple_friendName_temp_bytes = Encoding.UTF8.GetBytes(tuple.friendName);
                    need_byte_size = 2;
                    Buffer.BlockCopy(BitConverter.GetBytes((UInt16)tuple_friendName_temp_bytes.Length), 0, packetBuffer, startOffset, need_byte_size);
                    startOffset += need_byte_size;
                    need_byte_size = tuple_friendName_temp_bytes.Length;
                    Buffer.BlockCopy(tuple_friendName_temp_bytes, 0, packetBuffer, startOffset, need_byte_size);
                    startOffset += need_byte_size;
                } else {
                    need_byte_size = 2;
                    Buffer.BlockCopy(BitConverter.GetBytes((UInt16)0), 0, packetBuffer, startOffset, need_byte_size);
                    startOffset += need_byte_size;
                }
                

                need_byte_size = 8;
                Buffer.BlockCopy(BitConverter.GetBytes((Int64)tuple.lastEnterTick), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 8;
                Buffer.BlockCopy(BitConverter.GetBytes((Int64)tuple.sentFriendPointTick), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.friendRank), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 8;
                Buffer.BlockCopy(BitConverter.GetBytes((Int64)tuple.leaderHeroUniqueId), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.leaderHeroTemplateId), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.leaderHeroLevel), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.leaderHeroEnchantNo), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.leaderHeroCoolTimeSec), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                // The nickname is the second string in the entry. It sits between the cool-time
                // field and the icon string and uses the same 2-byte UTF-8 prefix scheme.
                if ( tuple.friendSnsNickname != null && tuple.friendSnsNickname.Length > 0 ) {
                    var tuple_friendSnsNickname_temp_bytes = Encoding.UTF8.GetBytes(tuple.friendSnsNickname);
                    need_byte_size = 2;
                    Buffer.BlockCopy(BitConverter.GetBytes((UInt16)tuple_friendSnsNickname_temp_bytes.Length), 0, packetBuffer, startOffset, need_byte_size);
                    startOffset += need_byte_size;
                    need_byte_size = tuple_friendSnsNickname_temp_bytes.Length;
                    Buffer.BlockCopy(tuple_friendSnsNickname_temp_bytes, 0, packetBuffer, startOffset, need_byte_size);
                    startOffset += need_byte_size;
                } else {
                    need_byte_size = 2;
                    Buffer.BlockCopy(BitConverter.GetBytes((UInt16)0), 0, packetBuffer, startOffset, need_byte_size);
                    startOffset += need_byte_size;
                }
                


                // The icon string is encoded the same way. A null or empty value costs only its
                // 2-byte prefix.
                if ( tuple.friendIconUrl != null && tuple.friendIconUrl.Length > 0 ) {
                    var tuple_friendIconUrl_temp_bytes = Encoding.UTF8.GetBytes(tuple.friendIconUrl);
                    need_byte_size = 2;
                    Buffer.BlockCopy(BitConverter.GetBytes((UInt16)tuple_friendIconUrl_temp_bytes.Length), 0, packetBuffer, startOffset, need_byte_size);
                    startOffset += need_byte_size;
                    need_byte_size = tuple_friendIconUrl_temp_bytes.Length;
                    Buffer.BlockCopy(tuple_friendIconUrl_temp_bytes, 0, packetBuffer, startOffset, need_byte_size);
                    startOffset += need_byte_size;
                } else {
                    need_byte_size = 2;
                    Buffer.BlockCopy(BitConverter.GetBytes((UInt16)0), 0, packetBuffer, startOffset, need_byte_size);
                    startOffset += need_byte_size;
                }
                


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.clearedLastTowerId), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.clearedLastMapId), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


            }


            // The status comes after the whole list, so a reader has to walk every entry,
            // including their variable-length strings, to find it.
            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)status), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_USERFRIEND), 0, packetBuffer, 2, 2);


            // One entry with name "Ann" and empty nickname and icon gives 24 + 82 + 3 = 109 bytes
            // returned, and the length field holds 107.
            return startOffset;
        }
    }
#endregion
#region "맴버개수:1, 패킷:102, xor:1, 클라명:CS_ADD_BEST_FRIEND");
    /// <summary>
    /// Carries only an 8-byte friend id: 4 + 8 + 8 = 20 bytes returned, and 18 in the length field.
    /// </summary>
    public static class CS_ADD_BEST_FRIEND
    {
        public static int RECV_PACKET_ID = PacketId.ID_SC_USERFRIEND;
        public static int MakePacket(byte[] packetBuffer, Int64 friendId)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 8;
            Buffer.BlockCopy(BitConverter.GetBytes((Int64)friendId), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_ADD_BEST_FRIEND), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:1, 패킷:103, xor:1, 클라명:CS_DELETE_BEST_FRIEND");
    /// <summary>
    /// Same 20-byte layout as CS_ADD_BEST_FRIEND, so only the packet id tells them apart.
    /// </summary>
    public static class CS_DELETE_BEST_FRIEND
    {
        public static int RECV_PACKET_ID = PacketId.ID_SC_USERFRIEND;
        public static int MakePacket(byte[] packetBuffer, Int64 friendId)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 8;
            Buffer.BlockCopy(BitConverter.GetBytes((Int64)friendId), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            // This id is the only difference from the add packet.
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_DELETE_BEST_FRIEND), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:2, 패킷:104, xor:1, 클라명:CS_RESET_USERFRIEND_LEADER_HERO_COOL_TIME");
    /// <summary>
    /// Writes an 8-byte key followed by a 4-byte status enum: 4 + 8 + 8 + 4 = 24 bytes.
    /// </summary>
    public static class CS_RESET_USERFRIEND_LEADER_HERO_COOL_TIME
    {
        public static int RECV_PACKET_ID = PacketId.ID_SC_USERFRIEND;
        /// <summary>
        /// The status is cast to Int32 and written after the key, at offset 20.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, Int64 friendIdOrUserKey, E_FRIENDSTATUS friendStatus)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 8;
            Buffer.BlockCopy(BitConverter.GetBytes((Int64)friendIdOrUserKey), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)friendStatus), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_RESET_USERFRIEND_LEADER_HERO_COOL_TIME), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:3, 패킷:105, xor:0, 클라명:SC_REFILL_STAMINA_TIMER");
    /// <summary>
    /// Writes a 4-byte count and an 8-byte tick value: 4 + 8 + 4 + 8 = 24 bytes, and 22 in the
    /// length field.
    /// </summary>
    public static class SC_REFILL_STAMINA_TIMER
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// The tick value is copied as given. No conversion or check is applied to it here.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, Int32 currentStaminaCount, Int64 willRefillStaminaTick)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)currentStaminaCount), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            need_byte_size = 8;
            Buffer.BlockCopy(BitConverter.GetBytes((Int64)willRefillStaminaTick), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_REFILL_STAMINA_TIMER), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:1, 패킷:106, xor:1, 클라명:CS_RECEIVE_MESSAGEREWARD");
    /// <summary>
    /// Sends a counted list of 8-byte message ids.
    /// </summary>
    public static class CS_RECEIVE_MESSAGEREWARD
    {
        /// <summary>
        /// Pairs this request with ID_SC_RECEIVE_MESSAGEREWARD, which the SC_RECEIVE_MESSAGEREWARD
        /// class below serializes.
        /// </summary>
        public static int RECV_PACKET_ID = PacketId.ID_SC_RECEIVE_MESSAGEREWARD;
        /// <summary>
        /// A one-field wrapper so the list type matches the general list-of-entries pattern.
        /// </summary>
        public struct message
        {
            public message(Int64 argmessageUniqueId_1){
                messageUniqueId = argmessageUniqueId_1;
            }
            public Int64 messageUniqueId;
        }
        /// <summary>
        /// Returns 16 + 8 × the number of ids, so three ids give 40 bytes and a length field of 38.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, List<message> messageTupleList)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            // A 4-byte entry count comes first. An empty list still sends this count as 0.
            Buffer.BlockCopy(BitConverter.GetBytes(messageTupleList.Count), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;

            // Ids are written in list order with no deduplication, so a repeated id is sent twice.
            foreach (var tuple in messageTupleList) {
                need_byte_size = 8;
                Buffer.BlockCopy(BitConverter.GetBytes((Int64)tuple.messageUniqueId), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


            }


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_RECEIVE_MESSAGEREWARD), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:4, 패킷:107, xor:0, 클라명:SC_RECEIVE_MESSAGEREWARD");
    /// <summary>
    /// Sends a counted list of 20-byte reward entries.
    /// </summary>
    public static class SC_RECEIVE_MESSAGEREWARD
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// This entry has one 8-byte and three 4-byte fields, for 20 bytes on the wire.
        /// </summary>
        public struct message
        {
            public message(Int64 argmessageUniqueId_1,Int32 argmessageReward_2,Int32 argnewTemplateId_3,Int32 argrewardAmount_4){
                messageUniqueId = argmessageUniqueId_1;
                messageReward = argmessageReward_2;
                newTemplateId = argnewTemplateId_3;
                rewardAmount = argrewardAmount_4;
            }
            public Int64 messageUniqueId;
            public Int32 messageReward;
            public Int32 newTemplateId;
            public Int32 rewardAmount;
        }
        /// <summary>
        /// Returns 16 + 20 × the entry count, so two entries give 56 bytes and a length field of
        /// 54.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, List<message> messageTupleList)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes(messageTupleList.Count), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;

            // The fields are written in declaration order: id at +0, reward at +8, template id at
            // +12 and amount at +16 within each entry.
            foreach (var tuple in messageTupleList) {
                need_byte_size = 8;
                Buffer.BlockCopy(BitConverter.GetBytes((Int64)tuple.messageUniqueId), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.messageReward), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.newTemplateId), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


                need_byte_size = 4;
                Buffer.BlockCopy(BitConverter.GetBytes((Int32)tuple.rewardAmount), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


            }


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_RECEIVE_MESSAGEREWARD), 0, packetBuffer, 2, 2);


            // With an empty list the return value is 16: header, sequence and a zero count.
            return startOffset;
        }
    }
#endregion
#region "맴버개수:1, 패킷:108, xor:0, 클라명:CS_USESTACKABLEITEM");
    /// <summary>
    /// Carries a single 4-byte item id, for 16 bytes in total and 14 in the length field.
    /// </summary>
    public static class CS_USESTACKABLEITEM
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// The id is written as given. No range check is done here.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, Int32 ultimateItemId)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)ultimateItemId), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_USESTACKABLEITEM), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:0, 패킷:109, xor:0, 클라명:CS_CANCELUSESTACKABLEITEM");
    /// <summary>
    /// Payload-free: the header and sequence value only, returning 12.
    /// </summary>
    public static class CS_CANCELUSESTACKABLEITEM
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// Built the same way as SC_SEND_PRESENT_USERFRIEND.MakePacket. Only the packet id differs.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer)
        {
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;

            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_CANCELUSESTACKABLEITEM), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:0, 패킷:110, xor:0, 클라명:CS_BATTLE_BEGIN");
    /// <summary>
    /// Also payload-free and 12 bytes long. The id at offset 2 carries the whole meaning of the
    /// packet.
    /// </summary>
    public static class CS_BATTLE_BEGIN
    {
        public static int RECV_PACKET_ID = 0;
        public static int MakePacket(byte[] packetBuffer)
        {
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;

            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_BATTLE_BEGIN), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:1, 패킷:111, xor:0, 클라명:CS_BATTLESTAGE_BEGIN");
    /// <summary>
    /// Adds one 4-byte elapsed-time value to the header, for 16 bytes in total.
    /// </summary>
    public static class CS_BATTLESTAGE_BEGIN
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// The value is passed in by the caller and written unchanged. This method does no timing
        /// of its own.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, Int32 elapsedMilliseconds)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)elapsedMilliseconds), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_BATTLESTAGE_BEGIN), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:1, 패킷:112, xor:1, 클라명:CS_HERO_SELLHERO");
    /// <summary>
    /// Sends a counted list of 8-byte hero ids.
    /// </summary>
    public static class CS_HERO_SELLHERO
    {
        /// <summary>
        /// Pairs this request with ID_SC_USERHERO rather than with a packet from this group.
        /// </summary>
        public static int RECV_PACKET_ID = PacketId.ID_SC_USERHERO;
        /// <summary>
        /// A one-field entry type, the same shape as CS_RECEIVE_MESSAGEREWARD.message.
        /// </summary>
        public struct sellHero
        {
            public sellHero(Int64 argsellHeroDbId_1){
                sellHeroDbId = argsellHeroDbId_1;
            }
            public Int64 sellHeroDbId;
        }
        /// <summary>
        /// Returns 16 + 8 × the number of heroes, so selling four gives 48 bytes.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, List<sellHero> sellHeroTupleList)
        {
            int need_byte_size = 0;
            int startOffset = 4;

            long seqNum = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xfffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(seqNum), 0, packetBuffer, startOffset, 8);
            startOffset+= 8;


            need_byte_size = 4;
            Buffer.BlockCopy(BitConverter.GetBytes(sellHeroTupleList.Count), 0, packetBuffer, startOffset, need_byte_size);
            startOffset+= need_byte_size;

            // Writes each id in list order. The count written before the loop must equal the
            // number of entries written here, which holds because both come from the same list.
            foreach (var tuple in sellHeroTupleList) {
                need_byte_size = 8;
                Buffer.BlockCopy(BitConverter.GetBytes((Int64)tuple.sellHeroDbId), 0, packetBuffer, startOffset, need_byte_size);
                startOffset+= need_byte_size;


            }


            pac.xorblocksend(ref packetBuffer, seqNum);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(startOffset - 2)), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_HERO_SELLHERO), 0, packetBuffer, 2, 2);


            return startOffset;
        }
    }
#endregion
#region "맴버개수:0, 패킷:114, xor:0, 클라명:CS_REQUEST_PURCHASE_PAYLOAD");
    public static partial class CS_REQUEST_PURCHASE_PAYLOAD
    {
        /// <summary>
        /// Pairs this packet with ID_SC_REQUEST_PURCHASE_PAYLOAD. This class defines no MakePacket.
        /// </summary>
        public static int RECV_PACKET_ID = PacketId.ID_SC_REQUEST_PURCHASE_PAYLOAD;
    }
#endregion

    //---------------------------- SC: client에 보내는 경우
    
    //---------------------------- CS: server로 보내는 경우

}
