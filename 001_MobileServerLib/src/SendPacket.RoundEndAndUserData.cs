/*
 * Serializes several game messages into a caller-supplied byte buffer, one static MakePacket per
 * nested class. Each method follows the same path: skip the header region, write an 8-byte token,
 * append the fields in a fixed order with BitConverter, pass the buffer and token to
 * pac.xorblocksend, then fill the length and PacketId into the header and return the total byte
 * count. Lists go out as an Int32 count followed by each element's fields, and strings as an Int16
 * UTF-8 byte count followed by the bytes. The only state shared between calls is the singleton
 * random source, so the write order inside each method is the wire format the reader must match.
 */
using System;
using System.Collections.Generic;
using MobileServerLib;

public static partial class SendPacket
{
    public static partial class SC_ENDOFROUND
    {
        /// <summary>
        /// Writes two body fields after the header: the 8-byte token and the 4-byte round count, 12
        /// bytes in all, so the return value is PACKET_Szie_Without + 12. packetBuffer must already
        /// have room for that many bytes, since Buffer.BlockCopy throws when the destination is too
        /// short. Bytes past the returned size are never touched or cleared.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, int currentRoundCount)
        {
            // header skips and fills at last
            int packetCounter = 0;
            // bytesToCopy is both the write cursor and, at the end, the total packet size. The
            // length and type fields at the front can only be filled once that total is known.
            int bytesToCopy = NetChatter.PACKET_Szie_Without;
            

            // INT64 : syncToken
            Int64 syncToken = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32);
            // The token is TickCount.Get() ORed with a random value that was cast to Int64 and
            // shifted left 32 bits. It is copied onto the wire here, and the same Int64 is later
            // handed to pac.xorblocksend, so the value in this slot is exactly what that call
            // receives.
            Buffer.BlockCopy(BitConverter.GetBytes(syncToken), 0, packetBuffer, bytesToCopy, sizeof(Int64));
            // The cursor advances by sizeof(Int64), which is 8, after the token. Every later field
            // is placed relative to this position.
            bytesToCopy += sizeof(Int64);

            // INT32 : CurrentRoundCount
            packetCounter = sizeof(Int32);
            // BitConverter.GetBytes produces host byte order, which is little-endian on common
            // hardware. A round count of 3 therefore lands as 03 00 00 00 at offset
            // PACKET_Szie_Without + 8.
            Buffer.BlockCopy(BitConverter.GetBytes(currentRoundCount), 0, packetBuffer, bytesToCopy, packetCounter);
            // The cursor now sits at PACKET_Szie_Without + 12, which is the full size of this
            // packet.
            bytesToCopy += packetCounter;
            // xor
            pac.xorblocksend(ref packetBuffer, syncToken);

            // pack header
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(bytesToCopy - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            // The length written just above is bytesToCopy minus PACKETLEN_SIZE, so it counts the
            // type field and the body but not the length field itself. Here that is
            // PACKET_Szie_Without + 12 - PACKETLEN_SIZE. Both header writes run after
            // pac.xorblocksend, so these bytes hold the plain values no matter what that call did
            // to the front of the buffer.
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_ENDOFROUND), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);
            // The return value is the number of bytes to send, header included, and it is always
            // larger than the stored length field by PACKETLEN_SIZE.
            return bytesToCopy;
        }
    }
    /// <summary>
    /// Sends a list of (heroPos, curHP, maxHP) triples. The body is 8 bytes of token, a 4-byte
    /// count, then 12 bytes per entry.
    /// </summary>
    public static class SC_LOAD_CONTINUE_BATTLE
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// One list entry. MakePacket writes its three Int32 fields explicitly in the order
        /// heroPos, curHP, maxHP, so the wire order is set by MakePacket and not by the field order
        /// in this struct.
        /// </summary>
        public struct userHeroAndEnemyHpList
        {
            public Int32 heroPos;
            public Int32 curHP;
            public Int32 maxHP;
            /// <summary>
            /// The constructor copies its arguments as given without any range check. A curHP above
            /// maxHP or a negative value is serialized unchanged.
            /// </summary>
            public userHeroAndEnemyHpList(Int32 argheroPos_1, Int32 argcurHP_2, Int32 argmaxHP_3)
            {
                heroPos = argheroPos_1;
                curHP = argcurHP_2;
                maxHP = argmaxHP_3;
            }
        }
        
        /// <summary>
        /// Worked size: with 3 entries the body is 8 + 4 + 3×12 = 48 bytes, and the method returns
        /// PACKET_Szie_Without + 48. An empty list still writes a count of 0. A null list throws at
        /// the first Count access, by which point the token is already in the buffer.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, List< userHeroAndEnemyHpList > userHeroAndEnemyHpListTupleList)
        {
            // header skips and fills at last
            int packetCounter = 0;
            int bytesToCopy = NetChatter.PACKET_Szie_Without;
            

            // INT64 : syncToken
            Int64 syncToken = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(syncToken), 0, packetBuffer, bytesToCopy, sizeof(Int64));
            bytesToCopy += sizeof(Int64);
            // array size_t : userHeroAndEnemyHpListTupleList
            packetCounter = sizeof(Int32); 
            // The Int32 count comes before the entries so the reader knows how many 12-byte groups
            // follow.
            Buffer.BlockCopy(BitConverter.GetBytes(userHeroAndEnemyHpListTupleList.Count), 0, packetBuffer, bytesToCopy, packetCounter); 
            bytesToCopy += packetCounter;

            // Each iteration reads the entry's fields in the fixed order heroPos, curHP, maxHP.
            // The reader must consume them in exactly that order.
            for(int i = 0; i < userHeroAndEnemyHpListTupleList.Count; i++)
            {
                // INT32 : heroPos
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userHeroAndEnemyHpListTupleList[i].heroPos), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : curHP
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userHeroAndEnemyHpListTupleList[i].curHP), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : maxHP
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userHeroAndEnemyHpListTupleList[i].maxHP), 0, packetBuffer, bytesToCopy, packetCounter);
                // After entry i the cursor is at PACKET_Szie_Without + 12 + 12×(i+1). For example,
                // it is PACKET_Szie_Without + 24 after the first entry.
                bytesToCopy += packetCounter;

            }// end for i userHeroAndEnemyHpListTupleList)
            // xor
            pac.xorblocksend(ref packetBuffer, syncToken);

            // pack header
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(bytesToCopy - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            // This is the same header step as the other methods, here with
            // PacketId.ID_SC_LOAD_CONTINUE_BATTLE cast to Int16 as the type.
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_LOAD_CONTINUE_BATTLE), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);
            return bytesToCopy;
        }
    }
    /// <summary>
    /// Carries one Int32 after the token, so its body has the same 12-byte shape as SC_ENDOFROUND.
    /// Only the type id in the header tells the two apart.
    /// </summary>
    public static class CS_ENDOFHEROTIMESLOT
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// elapsedMilliseconds is written exactly as passed, and a negative value goes out as its
        /// two's-complement bytes. Returns PACKET_Szie_Without + 12.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, int elapsedMilliseconds)
        {
            // header skips and fills at last
            int packetCounter = 0;
            int bytesToCopy = NetChatter.PACKET_Szie_Without;
            

            // INT64 : syncToken
            Int64 syncToken = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(syncToken), 0, packetBuffer, bytesToCopy, sizeof(Int64));
            bytesToCopy += sizeof(Int64);
            // INT32 : elapsedMilliseconds
            packetCounter = sizeof(Int32);
            // The value sits at offset PACKET_Szie_Without + 8, directly after the token.
            Buffer.BlockCopy(BitConverter.GetBytes(elapsedMilliseconds), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // xor
            pac.xorblocksend(ref packetBuffer, syncToken);

            // pack header
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(bytesToCopy - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            // The header type is PacketId.ID_CS_ENDOFHEROTIMESLOT. The length again excludes the
            // PACKETLEN_SIZE bytes of the length field itself.
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_CS_ENDOFHEROTIMESLOT), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);
            return bytesToCopy;
        }
    }
    /// <summary>
    /// The body is the token alone, 8 bytes, so the receiver learns the request entirely from the
    /// type id. No packetCounter is needed because there are no further fields.
    /// </summary>
    public static class CS_GETHEROTIMESLOTRESULT
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// Returns PACKET_Szie_Without + 8, which is the smallest packet any method here builds.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer)
        {
            // header skips and fills at last
            int bytesToCopy = NetChatter.PACKET_Szie_Without;
            

            // INT64 : syncToken
            Int64 syncToken = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(syncToken), 0, packetBuffer, bytesToCopy, sizeof(Int64));
            // After this single advance the cursor already equals the final packet size.
            bytesToCopy += sizeof(Int64);
            // xor
            pac.xorblocksend(ref packetBuffer, syncToken);

            // pack header
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(bytesToCopy - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            // The type written here is PacketId.ID_CS_GETHEROTIMESLOTRESULT, and the stored length
            // is PACKET_Szie_Without + 8 - PACKETLEN_SIZE.
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_CS_GETHEROTIMESLOTRESULT), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);
            return bytesToCopy;
        }
    }
    /// <summary>
    /// Carries one Int32 score after the token. This is the same 12-byte body as SC_ENDOFROUND and
    /// CS_ENDOFHEROTIMESLOT, distinguished only by its PacketId.
    /// </summary>
    public static class SC_GETHEROTIMESLOTRESULT
    {
        public static int RECV_PACKET_ID = 0;
        public static int MakePacket(byte[] packetBuffer, int worldBossScore)
        {
            // header skips and fills at last
            int packetCounter = 0;
            int bytesToCopy = NetChatter.PACKET_Szie_Without;
            

            // INT64 : syncToken
            Int64 syncToken = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(syncToken), 0, packetBuffer, bytesToCopy, sizeof(Int64));
            bytesToCopy += sizeof(Int64);
            // INT32 : worldBossScore
            packetCounter = sizeof(Int32);
            // The score is written at offset PACKET_Szie_Without + 8.
            Buffer.BlockCopy(BitConverter.GetBytes(worldBossScore), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // xor
            pac.xorblocksend(ref packetBuffer, syncToken);

            // pack header
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(bytesToCopy - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            // The type is PacketId.ID_SC_GETHEROTIMESLOTRESULT, and the method returns
            // PACKET_Szie_Without + 12.
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_GETHEROTIMESLOTRESULT), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);
            return bytesToCopy;
        }
    }
    /// <summary>
    /// Serializes one large user snapshot: a long fixed run of Int32 and Int64 values, three
    /// length-prefixed UTF-8 strings at set positions, seven trailing Int32 counters, and a list of
    /// shop entries.
    /// </summary>
    public static class SC_USERDATA
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// Each entry goes out as Int32 shopId then Int64 endTick, 12 bytes with no padding. That
        /// holds however the struct is laid out in memory, because each field is copied separately.
        /// </summary>
        public struct shopSubscriptions
        {
            public Int32 shopId;
            public Int64 endTick;
            /// <summary>
            /// The constructor copies both arguments as given. endTick is not converted or checked
            /// here.
            /// </summary>
            public shopSubscriptions(Int32 argshopId_1, Int64 argendTick_2)
            {
                shopId = argshopId_1;
                endTick = argendTick_2;
            }
        }
        
        /// <summary>
        /// Body size = 8 + (2 + nick bytes) + 132 fixed bytes + (2 + icon bytes) + (2 + sns bytes)
        /// + 28 + 4 + 12 per subscription, which is 178 + the three string byte counts + 12n. For
        /// example, a 3-byte nickname, two empty strings and one subscription give 178 + 3 + 12 =
        /// 193 bytes.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, string userNickName, Int32 userRank, Int64 userExp, Int64 userMoney, Int32 userStamina, Int32 towerTicket, Int64 refillUserTicket1UTCTick, Int32 raidTicket, Int32 equipDungeonTicket, Int32 heroPieceDungeonTicket, Int32 userSpirit, Int32 userGem, Int32 UserClearedLastMapId, Int32 UserClearedLastTowerId, Int32 UserClearedMaxTowerId, Int32 UserClearedLastGoldDungeonType, Int32 UserClearedLastHeroPieceDungeonGroupId, Int64 UserClearedLastEquipDungeonVal, Int32 FellowShipCount, Int32 MyDeckCount, Int32 CurrentUserHeroSlotSize, Int32 CurrentUserItemSlotSize, Int64 enabledLobbyUI, Int64 userUniqueKey, E_TUTORIALSTATUS tutorialStatus, E_WORLDBOSS_STATUS currentWorldBossStatus, Int64 representativeHeroUniqueId, string profileIconUrl, string snsNickname, Int32 starParticle, Int32 shopPayRealMoneyCount, Int32 shopPayRealMoneySum, Int32 shopPayRealMoneyDailyCount, Int32 shopPayRealMoneyDailySum, Int32 shopPayRealMoneyMonthlyCount, Int32 shopPayRealMoneyMonthlySum, List< shopSubscriptions > shopSubscriptionsTupleList)
        {
            // header skips and fills at last
            int packetCounter = 0;
            int bytesToCopy = NetChatter.PACKET_Szie_Without;
            

            // INT64 : syncToken
            Int64 syncToken = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32);
            // The token is the last field at a fixed offset in this packet. Every offset after the
            // nickname shifts with the string lengths.
            Buffer.BlockCopy(BitConverter.GetBytes(syncToken), 0, packetBuffer, bytesToCopy, sizeof(Int64));
            bytesToCopy += sizeof(Int64);
            
            // Null and empty strings take the same branch and both go out as a lone zero length.
            // The reader cannot tell them apart.
            if(userNickName != null && userNickName.Length > 0)
            {
                // The prefix counts encoded bytes, not characters. A 2-character string whose
                // characters each take 3 bytes in UTF-8 gets a prefix of 6.
                byte[] tempUTF8VarName = System.Text.Encoding.UTF8.GetBytes(userNickName);
                packetCounter = sizeof(Int16);
                // The byte count is cast to Int16 and written as 2 bytes ahead of the string. No
                // terminator follows the string.
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)(tempUTF8VarName.Length)), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;

                packetCounter = tempUTF8VarName.Length;
                // The encoded bytes follow the prefix directly, so this branch moves the cursor by
                // 2 + the byte count in total.
                Buffer.BlockCopy(tempUTF8VarName, 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
            }
            else
            {
                // INT16 : size 0
                packetCounter = sizeof(Int16);
                // For a missing string only these 2 zero bytes are written, and the next field
                // starts right after them.
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, bytesToCopy, packetCounter); 
                bytesToCopy += packetCounter;
            }
            // INT32 : userRank
            packetCounter = sizeof(Int32);
            // From here, fixed-width fields follow in a set order with Int32 and Int64
            // interleaved. Each write must use its own size, or every later offset shifts and the
            // reader misreads the rest of the packet.
            Buffer.BlockCopy(BitConverter.GetBytes(userRank), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT64 : userExp
            packetCounter = sizeof(Int64);
            // userExp and userMoney are 8 bytes each. Together they start 4 bytes after the end of
            // the nickname.
            Buffer.BlockCopy(BitConverter.GetBytes(userExp), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT64 : userMoney
            packetCounter = sizeof(Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(userMoney), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : userStamina
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(userStamina), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : towerTicket
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(towerTicket), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT64 : refillUserTicket1UTCTick
            packetCounter = sizeof(Int64);
            // The tick value is passed through as a raw Int64 with no conversion in this method.
            Buffer.BlockCopy(BitConverter.GetBytes(refillUserTicket1UTCTick), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : raidTicket
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(raidTicket), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : equipDungeonTicket
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(equipDungeonTicket), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : heroPieceDungeonTicket
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(heroPieceDungeonTicket), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : userSpirit
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(userSpirit), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : userGem
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(userGem), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : UserClearedLastMapId
            packetCounter = sizeof(Int32);
            // The five cleared-progress Int32 fields run back to back here, followed by the Int64
            // UserClearedLastEquipDungeonVal.
            Buffer.BlockCopy(BitConverter.GetBytes(UserClearedLastMapId), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : UserClearedLastTowerId
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(UserClearedLastTowerId), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : UserClearedMaxTowerId
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(UserClearedMaxTowerId), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : UserClearedLastGoldDungeonType
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(UserClearedLastGoldDungeonType), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : UserClearedLastHeroPieceDungeonGroupId
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(UserClearedLastHeroPieceDungeonGroupId), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT64 : UserClearedLastEquipDungeonVal
            packetCounter = sizeof(Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(UserClearedLastEquipDungeonVal), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : FellowShipCount
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(FellowShipCount), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : MyDeckCount
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(MyDeckCount), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : CurrentUserHeroSlotSize
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(CurrentUserHeroSlotSize), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : CurrentUserItemSlotSize
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(CurrentUserItemSlotSize), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT64 : enabledLobbyUI
            packetCounter = sizeof(Int64);
            // enabledLobbyUI is sent as a full 8-byte value, so all 64 bits the caller sets reach
            // the wire.
            Buffer.BlockCopy(BitConverter.GetBytes(enabledLobbyUI), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT64 : userUniqueKey
            packetCounter = sizeof(Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(userUniqueKey), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : tutorialStatus
            packetCounter = sizeof(Int32);
            // Enum members are cast to int and sent as 4 bytes, so the wire carries the numeric
            // value. Renumbering E_TUTORIALSTATUS changes what is sent.
            Buffer.BlockCopy(BitConverter.GetBytes((int)tutorialStatus), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : currentWorldBossStatus
            packetCounter = sizeof(Int32);
            // The same 4-byte enum encoding is used for E_WORLDBOSS_STATUS.
            Buffer.BlockCopy(BitConverter.GetBytes((int)currentWorldBossStatus), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT64 : representativeHeroUniqueId
            packetCounter = sizeof(Int64);
            // representativeHeroUniqueId is the last fixed field before the second string. The 132
            // fixed bytes end here.
            Buffer.BlockCopy(BitConverter.GetBytes(representativeHeroUniqueId), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            
            // The second string follows the same prefix rule as the nickname, with null or empty
            // sent as a bare zero.
            if(profileIconUrl != null && profileIconUrl.Length > 0)
            {
                byte[] tempUTF8VarName2 = System.Text.Encoding.UTF8.GetBytes(profileIconUrl);
                packetCounter = sizeof(Int16);
                // The prefix holds the URL's UTF-8 byte count, so a URL made only of ASCII
                // characters of length 20 writes 20.
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)(tempUTF8VarName2.Length)), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;

                packetCounter = tempUTF8VarName2.Length;
                Buffer.BlockCopy(tempUTF8VarName2, 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
            }
            else
            {
                // INT16 : size 0
                packetCounter = sizeof(Int16);
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, bytesToCopy, packetCounter); 
                bytesToCopy += packetCounter;
            }
            
            // The third string comes directly after the second with no separator. The reader finds
            // its start only by consuming the previous prefix and its bytes.
            if(snsNickname != null && snsNickname.Length > 0)
            {
                byte[] tempUTF8VarName3 = System.Text.Encoding.UTF8.GetBytes(snsNickname);
                packetCounter = sizeof(Int16);
                // This prefix is written the same way as the other two string prefixes: the byte
                // count cast to Int16, in 2 bytes.
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)(tempUTF8VarName3.Length)), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;

                packetCounter = tempUTF8VarName3.Length;
                Buffer.BlockCopy(tempUTF8VarName3, 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
            }
            else
            {
                // INT16 : size 0
                packetCounter = sizeof(Int16);
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, bytesToCopy, packetCounter); 
                bytesToCopy += packetCounter;
            }
            // INT32 : starParticle
            packetCounter = sizeof(Int32);
            // Seven Int32 values follow the strings: starParticle, then the six shopPayRealMoney
            // totals and daily and monthly counts, 28 bytes in all.
            Buffer.BlockCopy(BitConverter.GetBytes(starParticle), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : shopPayRealMoneyCount
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(shopPayRealMoneyCount), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : shopPayRealMoneySum
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(shopPayRealMoneySum), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : shopPayRealMoneyDailyCount
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(shopPayRealMoneyDailyCount), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : shopPayRealMoneyDailySum
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(shopPayRealMoneyDailySum), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : shopPayRealMoneyMonthlyCount
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(shopPayRealMoneyMonthlyCount), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // INT32 : shopPayRealMoneyMonthlySum
            packetCounter = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(shopPayRealMoneyMonthlySum), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // array size_t : shopSubscriptionsTupleList
            packetCounter = sizeof(Int32); 
            // Writes the subscription count. An empty list writes 0 with no entries after it. A
            // null list throws here, after all earlier fields are already in the buffer.
            Buffer.BlockCopy(BitConverter.GetBytes(shopSubscriptionsTupleList.Count), 0, packetBuffer, bytesToCopy, packetCounter); 
            bytesToCopy += packetCounter;

            for(int i = 0; i < shopSubscriptionsTupleList.Count; i++)
            {
                // INT32 : shopId
                packetCounter = sizeof(Int32);
                // shopId goes first in each entry, at the entry's offset 0.
                Buffer.BlockCopy(BitConverter.GetBytes(shopSubscriptionsTupleList[i].shopId), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT64 : endTick
                packetCounter = sizeof(Int64);
                // endTick sits at the entry's offset 4, and each entry moves the cursor by 12.
                Buffer.BlockCopy(BitConverter.GetBytes(shopSubscriptionsTupleList[i].endTick), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;

            }// end for i shopSubscriptionsTupleList)
            // xor
            pac.xorblocksend(ref packetBuffer, syncToken);

            // pack header
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(bytesToCopy - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            // The header step runs only after the variable-length body is complete, since the
            // length field depends on all three string sizes and the list size.
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_USERDATA), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);
            // The return value varies with the input strings and list, unlike the fixed-size
            // packets above.
            return bytesToCopy;
        }
    }
    /// <summary>
    /// Serializes item records followed by a list of equipped item ids. A one-byte clearCache flag
    /// comes before the lists and a one-byte endOfUserItems flag after them.
    /// </summary>
    public static class SC_USERITEM
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// One item record, 76 bytes on the wire: two Int64 ids (16), five Int32 values (20), the
        /// five stat types (20) and the five stat values (20).
        /// </summary>
        public struct userItems
        {
            public Int64 heroUniqueId;
            public Int64 itemDbId;
            public E_ITEM_VALIDITY_STATUS validityStatus;
            public Int32 itemTemplateId;
            public Int32 enchantNo;
            public Int32 enchantProbBonus;
            public Int32 stackedAmount;
            /// <summary>
            /// The five stat-type fields are sent as Int32 casts of the enum. All five go out
            /// before any equipVal field, so equipStatN pairs with equipValN only by position.
            /// </summary>
            public DataSheet.E_BUFF_DEBUFF_TYPE equipStat1;
            public DataSheet.E_BUFF_DEBUFF_TYPE equipStat2;
            public DataSheet.E_BUFF_DEBUFF_TYPE equipStat3;
            public DataSheet.E_BUFF_DEBUFF_TYPE equipStat4;
            public DataSheet.E_BUFF_DEBUFF_TYPE equipStat5;
            public Int32 equipVal1;
            public Int32 equipVal2;
            public Int32 equipVal3;
            public Int32 equipVal4;
            public Int32 equipVal5;
            /// <summary>
            /// All 17 arguments are copied by position. Many neighbouring parameters share a type,
            /// so swapping two of them at a call site still compiles and sends wrong data.
            /// </summary>
            public userItems(Int64 argheroUniqueId_1, Int64 argitemDbId_2, E_ITEM_VALIDITY_STATUS argvalidityStatus_3, Int32 argitemTemplateId_4, Int32 argenchantNo_5, Int32 argenchantProbBonus_6, Int32 argstackedAmount_7, DataSheet.E_BUFF_DEBUFF_TYPE argequipStat1_8, DataSheet.E_BUFF_DEBUFF_TYPE argequipStat2_9, DataSheet.E_BUFF_DEBUFF_TYPE argequipStat3_10, DataSheet.E_BUFF_DEBUFF_TYPE argequipStat4_11, DataSheet.E_BUFF_DEBUFF_TYPE argequipStat5_12, Int32 argequipVal1_13, Int32 argequipVal2_14, Int32 argequipVal3_15, Int32 argequipVal4_16, Int32 argequipVal5_17)
            {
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
        /// Holds one item id. Each entry is 8 bytes on the wire.
        /// </summary>
        public struct equippedItems
        {
            public Int64 itemDbId;
            public equippedItems(Int64 argitemDbId_1)
            {
                itemDbId = argitemDbId_1;
            }
        }
        
        /// <summary>
        /// Body size = 8 + 1 + 4 + 76 per item + 4 + 8 per equipped id + 1. For 2 items and 3
        /// equipped ids that is 8 + 1 + 4 + 152 + 4 + 24 + 1 = 194 bytes, and the method returns
        /// PACKET_Szie_Without + 194.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool clearCache, List< userItems > userItemsTupleList, List< equippedItems > equippedItemsTupleList, bool endOfUserItems)
        {
            // header skips and fills at last
            int packetCounter = 0;
            int bytesToCopy = NetChatter.PACKET_Szie_Without;
            

            // INT64 : syncToken
            Int64 syncToken = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(syncToken), 0, packetBuffer, bytesToCopy, sizeof(Int64));
            bytesToCopy += sizeof(Int64);
            // Boolean : clearCache
            packetCounter = sizeof(Boolean);
            // BitConverter.GetBytes(bool) returns a single byte (1 for true, 0 for false), and
            // sizeof(Boolean) is 1. The flag therefore takes one byte and leaves the fields after
            // it on odd offsets.
            Buffer.BlockCopy(BitConverter.GetBytes(clearCache), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // array size_t : userItemsTupleList
            packetCounter = sizeof(Int32); 
            // Writes the count for the first list. Both lists may be empty independently, and each
            // then costs just its 4-byte count.
            Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList.Count), 0, packetBuffer, bytesToCopy, packetCounter); 
            bytesToCopy += packetCounter;

            for(int i = 0; i < userItemsTupleList.Count; i++)
            {
                // INT64 : heroUniqueId
                packetCounter = sizeof(Int64);
                // heroUniqueId opens each record at the record's offset 0, with itemDbId following
                // at offset 8.
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].heroUniqueId), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT64 : itemDbId
                packetCounter = sizeof(Int64);
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].itemDbId), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : validityStatus
                packetCounter = sizeof(Int32);
                // validityStatus is written at the record's offset 16 as the enum's int value.
                Buffer.BlockCopy(BitConverter.GetBytes((int)userItemsTupleList[i].validityStatus), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : itemTemplateId
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].itemTemplateId), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : enchantNo
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].enchantNo), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : enchantProbBonus
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].enchantProbBonus), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : stackedAmount
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].stackedAmount), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equipStat1
                packetCounter = sizeof(Int32);
                // The stat types occupy record offsets 36 through 55, 4 bytes each.
                Buffer.BlockCopy(BitConverter.GetBytes((int)userItemsTupleList[i].equipStat1), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equipStat2
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes((int)userItemsTupleList[i].equipStat2), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equipStat3
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes((int)userItemsTupleList[i].equipStat3), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equipStat4
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes((int)userItemsTupleList[i].equipStat4), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equipStat5
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes((int)userItemsTupleList[i].equipStat5), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equipVal1
                packetCounter = sizeof(Int32);
                // The stat values occupy record offsets 56 through 75, which closes the 76-byte
                // record.
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].equipVal1), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equipVal2
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].equipVal2), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equipVal3
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].equipVal3), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equipVal4
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].equipVal4), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equipVal5
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userItemsTupleList[i].equipVal5), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;

            }// end for i userItemsTupleList)
            // array size_t : equippedItemsTupleList
            packetCounter = sizeof(Int32); 
            // The second list's count follows the last item record directly, with no marker
            // between the lists.
            Buffer.BlockCopy(BitConverter.GetBytes(equippedItemsTupleList.Count), 0, packetBuffer, bytesToCopy, packetCounter); 
            bytesToCopy += packetCounter;

            for(int i = 0; i < equippedItemsTupleList.Count; i++)
            {
                // INT64 : itemDbId
                packetCounter = sizeof(Int64);
                // Each equipped entry advances the cursor by 8.
                Buffer.BlockCopy(BitConverter.GetBytes(equippedItemsTupleList[i].itemDbId), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;

            }// end for i equippedItemsTupleList)
            // Boolean : endOfUserItems
            packetCounter = sizeof(Boolean);
            // endOfUserItems is the final body byte. It is written after both lists, so its offset
            // depends on both list lengths.
            Buffer.BlockCopy(BitConverter.GetBytes(endOfUserItems), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // xor
            pac.xorblocksend(ref packetBuffer, syncToken);

            // pack header
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(bytesToCopy - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            // The header carries PacketId.ID_SC_USERITEM, and the length is computed from the
            // variable body size.
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_USERITEM), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);
            return bytesToCopy;
        }
    }
    /// <summary>
    /// Serializes hero records of 80 bytes each, between a leading clearCache byte and a trailing
    /// endOfUserHeros byte.
    /// </summary>
    public static class SC_USERHERO
    {
        public static int RECV_PACKET_ID = 0;
        /// <summary>
        /// Fields go out in declaration order: id, template, level, enchant number and points, exp,
        /// the four item template ids, then the four item db ids. Template ids and db ids are
        /// grouped by kind, not paired per slot.
        /// </summary>
        public struct userHeros
        {
            public Int64 heroUniqueId;
            public Int32 heroTemplateId;
            public Int32 heroLevel;
            public Int32 heroEnchantNo;
            public Int32 heroEnchantPoint;
            public Int64 heroExp;
            public Int32 equippedItemTemplateId1;
            public Int32 equippedItemTemplateId2;
            public Int32 equippedItemTemplateId3;
            public Int32 equippedItemTemplateId4;
            public Int64 equippedItemDbId1;
            public Int64 equippedItemDbId2;
            public Int64 equippedItemDbId3;
            public Int64 equippedItemDbId4;
            /// <summary>
            /// The 14 arguments are copied by position. Adjacent same-typed parameters can be
            /// swapped at a call site without a compile error.
            /// </summary>
            public userHeros(Int64 argheroUniqueId_1, Int32 argheroTemplateId_2, Int32 argheroLevel_3, Int32 argheroEnchantNo_4, Int32 argheroEnchantPoint_5, Int64 argheroExp_6, Int32 argequippedItemTemplateId1_7, Int32 argequippedItemTemplateId2_8, Int32 argequippedItemTemplateId3_9, Int32 argequippedItemTemplateId4_10, Int64 argequippedItemDbId1_11, Int64 argequippedItemDbId2_12, Int64 argequippedItemDbId3_13, Int64 argequippedItemDbId4_14)
            {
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
            }
        }
        
        /// <summary>
        /// Body size = 8 + 1 + 4 + 80 per hero + 1. With 5 heroes that is 8 + 1 + 4 + 400 + 1 = 414
        /// bytes, and the method returns PACKET_Szie_Without + 414.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool clearCache, List< userHeros > userHerosTupleList, bool endOfUserHeros)
        {
            // header skips and fills at last
            int packetCounter = 0;
            int bytesToCopy = NetChatter.PACKET_Szie_Without;
            

            // INT64 : syncToken
            Int64 syncToken = TickCount.Get() | ((Int64)SingletonFactory<RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(syncToken), 0, packetBuffer, bytesToCopy, sizeof(Int64));
            bytesToCopy += sizeof(Int64);
            // Boolean : clearCache
            packetCounter = sizeof(Boolean);
            Buffer.BlockCopy(BitConverter.GetBytes(clearCache), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // array size_t : userHerosTupleList
            packetCounter = sizeof(Int32); 
            // The hero count is an Int32 placed right after the one-byte clearCache flag.
            Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList.Count), 0, packetBuffer, bytesToCopy, packetCounter); 
            bytesToCopy += packetCounter;

            for(int i = 0; i < userHerosTupleList.Count; i++)
            {
                // INT64 : heroUniqueId
                packetCounter = sizeof(Int64);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].heroUniqueId), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : heroTemplateId
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].heroTemplateId), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : heroLevel
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].heroLevel), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : heroEnchantNo
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].heroEnchantNo), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : heroEnchantPoint
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].heroEnchantPoint), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT64 : heroExp
                packetCounter = sizeof(Int64);
                // heroExp is the only Int64 among the hero stats and sits at record offset 24.
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].heroExp), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equippedItemTemplateId1
                packetCounter = sizeof(Int32);
                // The four template ids fill record offsets 32 through 47.
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].equippedItemTemplateId1), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equippedItemTemplateId2
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].equippedItemTemplateId2), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equippedItemTemplateId3
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].equippedItemTemplateId3), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT32 : equippedItemTemplateId4
                packetCounter = sizeof(Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].equippedItemTemplateId4), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT64 : equippedItemDbId1
                packetCounter = sizeof(Int64);
                // The four item db ids fill record offsets 48 through 79.
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].equippedItemDbId1), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT64 : equippedItemDbId2
                packetCounter = sizeof(Int64);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].equippedItemDbId2), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT64 : equippedItemDbId3
                packetCounter = sizeof(Int64);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].equippedItemDbId3), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;
                // INT64 : equippedItemDbId4
                packetCounter = sizeof(Int64);
                Buffer.BlockCopy(BitConverter.GetBytes(userHerosTupleList[i].equippedItemDbId4), 0, packetBuffer, bytesToCopy, packetCounter);
                bytesToCopy += packetCounter;

            }// end for i userHerosTupleList)
            // Boolean : endOfUserHeros
            packetCounter = sizeof(Boolean);
            // endOfUserHeros is the last body byte, at PACKET_Szie_Without + 13 + 80×count.
            Buffer.BlockCopy(BitConverter.GetBytes(endOfUserHeros), 0, packetBuffer, bytesToCopy, packetCounter);
            bytesToCopy += packetCounter;
            // xor
            pac.xorblocksend(ref packetBuffer, syncToken);

            // pack header
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(bytesToCopy - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            // The header carries PacketId.ID_SC_USERHERO as its type.
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)PacketId.ID_SC_USERHERO), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETTYPE_SIZE);
            return bytesToCopy;
        }
    }
    public static partial class SC_USERSTACKITEM
    {
        /// <summary>
        /// This is a writable static, so any caller changes it for every user of SC_USERSTACKITEM.
        /// It starts at 0, like the matching fields in the other classes here.
        /// </summary>
        public static int RECV_PACKET_ID = 0;
    }
}
