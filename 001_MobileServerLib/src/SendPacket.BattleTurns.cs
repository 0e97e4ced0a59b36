/*
 * Serializes battle-flow messages into a caller-supplied byte array and returns the number of
 * bytes written. Each MakePacket follows the same sequence: reserve four header bytes, write an
 * 8-byte value built from TickCount.Get() and a random number, append its own fields through the
 * PutField overloads in a fixed order, pass the buffer and that 8-byte value to pac.xorblocksend,
 * and finally stamp the header with PutHeader. The nested structs hold the rows of the repeated
 * sections, and each section is written as an int count followed by the rows' fields. A reader has
 * to consume fields in exactly this order and width, since nothing in the byte stream names or
 * tags them.
 */
using MobileServerLib;
using SA.common.Datas.BattleDefine;

public static partial class SendPacket
{
    /// <summary>
    /// Every other overload ends up here. It copies the bytes at offset len and advances len by
    /// their length, so successive calls lay fields end to end. Nothing here checks bounds: if the
    /// buffer is too short, Buffer.BlockCopy throws an ArgumentException, so callers must size
    /// packetBuffer for the whole packet.
    /// </summary>
    private static void PutField(byte[] packetBuffer, ref int len, byte[] bytes)
    {
        System.Buffer.BlockCopy(bytes, 0, packetBuffer, len, bytes.Length);
        len += bytes.Length;
    }

    /// <summary>
    /// An int takes 4 bytes, in the byte order BitConverter uses on the running machine; the long
    /// overload below takes 8.
    /// </summary>
    private static void PutField(byte[] packetBuffer, ref int len, int value)
    {
        PutField(packetBuffer, ref len, System.BitConverter.GetBytes(value));
    }

    private static void PutField(byte[] packetBuffer, ref int len, long value)
    {
        PutField(packetBuffer, ref len, System.BitConverter.GetBytes(value));
    }

    /// <summary>
    /// BitConverter turns a bool into a single byte, 1 for true and 0 for false, so each bool field
    /// adds only one byte.
    /// </summary>
    private static void PutField(byte[] packetBuffer, ref int len, bool value)
    {
        PutField(packetBuffer, ref len, System.BitConverter.GetBytes(value));
    }

    /// <summary>
    /// Writes a 2-byte short length prefix followed by the UTF-8 bytes. The prefix counts bytes,
    /// not characters: a two-character Hangul string encodes to 6 bytes, so the whole field takes 2
    /// + 6 = 8 bytes.
    /// </summary>
    private static void PutField(byte[] packetBuffer, ref int len, string value)
    {
        if (value != null && value.Length > 0)
        {
            byte[] text = System.Text.Encoding.UTF8.GetBytes(value);
            PutField(packetBuffer, ref len, System.BitConverter.GetBytes((short)text.Length));
            PutField(packetBuffer, ref len, text);
        }
        else
        {
            // Null and empty strings are written the same way, as a zero prefix with no text
            // bytes, so a reader cannot tell them apart.
            PutField(packetBuffer, ref len, System.BitConverter.GetBytes((short)0));
        }
    }

    /// <summary>
    /// Fills the four bytes that every MakePacket reserves by starting len at 4. It has to run
    /// last, once len holds the final size.
    /// </summary>
    private static void PutHeader(byte[] packetBuffer, int len, short packetId)
    {
        // The length field leaves out its own two bytes: a packet whose len is 16 gets 14 here.
        System.Buffer.BlockCopy(System.BitConverter.GetBytes((short)(len - 2)), 0, packetBuffer, 0, 2);
        // Bytes 2-3 hold the packet id as a short, written after the length.
        System.Buffer.BlockCopy(System.BitConverter.GetBytes(packetId), 0, packetBuffer, 2, 2);
    }

    public static partial class SC_LOAD
    {
        public partial struct stageEnemyHeroList
        {
			public stageEnemyHeroList(
				int argstageNo_1
				, int argheroPos_2
				, int argheroTemplateId_3
				, int argheroLevel_4
	        )
            {
                stageNo = argstageNo_1;
				heroPos = argheroPos_2;
				heroTemplateId = argheroTemplateId_3;
				heroLevel = argheroLevel_4;
            }
        }

        /// <summary>
        /// Holds three int values and one long key. Like the other row structs here, its
        /// constructor takes the values positionally, in declaration order.
        /// </summary>
        public struct customEnemyList
        {
            public int heroTemplateId;
			public int heroLevel;
			public int heroEnchantNo;
			public long heroUniqueKey;

			public customEnemyList(
				int argheroTemplateId_1
				, int argheroLevel_2
				, int argheroEnchantNo_3
				, long argheroUniqueKey_4
	        )
            {
				heroTemplateId = argheroTemplateId_1;
				heroLevel = argheroLevel_2;
				heroEnchantNo = argheroEnchantNo_3;
				heroUniqueKey = argheroUniqueKey_4;
            }
        }
    }


    public static class CS_REQUEST_RAID
    {
        public static int RECV_PACKET_ID = PacketId.ID_SC_REPLY_RAID;

        public static int MakePacket(byte[] packetBuffer
        , BATTLETYPE battleType
        , int loadMapId
        , MYDECK_TAB currentDeck
        )
        {
            // Starting at 4 leaves bytes 0-3 free for PutHeader to fill after the body is
            // complete.
            int len = 4;

            // The tick count is OR'd with a random value from RandomHelper shifted left by 32
            // bits, so the random part lands in the upper half. The same variable becomes the
            // first body field and is also handed to pac.xorblocksend, which ties that field to
            // the call.
            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            // Occupies bytes 4-11; every MakePacket writes it before its own fields.
            PutField(packetBuffer, ref len, base_PacketId);

            // Enums are cast to int and go out as 4 bytes. With the three fields here the packet
            // totals 4 + 8 + 4 + 4 + 4 = 24 bytes, so the header's length field reads 22.
            PutField(packetBuffer, ref len, (int)battleType);
            PutField(packetBuffer, ref len, loadMapId);
            PutField(packetBuffer, ref len, (int)currentDeck);


            // Runs after every field is in place and before PutHeader. Whatever this call does to
            // the bytes, the header is written afterward and ends up exactly as PutHeader sets it.
            pac.xorblocksend(ref packetBuffer, base_PacketId);
            // The type written is this packet's own id, while RECV_PACKET_ID is the reply's.
            PutHeader(packetBuffer, len, PacketId.ID_CS_REQUEST_RAID);
            return len;
        }
    }

    public static class SC_REPLY_RAID
    {
        public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// One hero row, 36 bytes on the wire: two longs at 8 bytes each and five ints at 4 each,
        /// written in declaration order.
        /// </summary>
        public struct userHeroList
        {
            public long heroUniqueKey;
            public int heroPos;
			public int heroTemplateId;
            public int heroLevel;
            public long currentExp;
			public int heroEnchantNo;
			public int reduceSkillCoolPercent;

			public userHeroList(
				long argheroUniqueKey_1
				, int argheroPos_2
				, int argheroTemplateId_3
				, int argheroLevel_4
				, long argcurrentExp_5
				, int argheroEnchantNo_6
				, int argreduceSkillCoolPercent_7
	        )
            {
                heroUniqueKey = argheroUniqueKey_1;
				heroPos = argheroPos_2;
				heroTemplateId = argheroTemplateId_3;
				heroLevel = argheroLevel_4;
				currentExp = argcurrentExp_5;
				heroEnchantNo = argheroEnchantNo_6;
				reduceSkillCoolPercent = argreduceSkillCoolPercent_7;
            }
        }

        /// <summary>
        /// One reward row of four ints, 16 bytes on the wire.
        /// </summary>
        public struct stageRewardList
        {
            public int showStage;
			public int rewardType;
			public int rewardTemplateId;
			public int rewardAmount;

			public stageRewardList(
				int argshowStage_1
				, int argrewardType_2
				, int argrewardTemplateId_3
				, int argrewardAmount_4
	        )
            {
                showStage = argshowStage_1;
				rewardType = argrewardType_2;
				rewardTemplateId = argrewardTemplateId_3;
				rewardAmount = argrewardAmount_4;
            }
        }

        /// <summary>
        /// Writes the hero list, the battle and leader data, the reward list, the tutorial status
        /// and four bool flags. Worked size for 2 heroes and 1 reward: 12 for header and id, 4 + 72
        /// for the hero list, 32 for the six battle and leader fields, 4 + 16 for the rewards, 4
        /// for the tutorial status and 4 for the bools. That gives len 148 and a header length of
        /// 146. Both lists must be non-null, since Count is read directly.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, System.Collections.Generic.List<userHeroList> userHeroListTupleList, BATTLETYPE battleType, int loadMapId, long userUniqueKey, int leaderHeroTemplateId, int leaderHeroLevel, long leaderHeroUniqueId, System.Collections.Generic.List<stageRewardList> stageRewardListTupleList, E_TUTORIALSTATUS tutorialStatus, bool eventBoostHeroDropProb, bool eventBoostItemDropProb, bool eventBoostGoldAmount, bool eventBoostExpAmount
        )
        {
            int len = 4;

            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            PutField(packetBuffer, ref len, base_PacketId);

            // The count comes before the rows so a reader knows how many 36-byte rows follow; an
            // empty list writes just a 0.
            PutField(packetBuffer, ref len, userHeroListTupleList.Count);
            foreach( userHeroList userHeroListTuple in userHeroListTupleList ) {
                PutField(packetBuffer, ref len, userHeroListTuple.heroUniqueKey);
                PutField(packetBuffer, ref len, userHeroListTuple.heroPos);
                PutField(packetBuffer, ref len, userHeroListTuple.heroTemplateId);
                PutField(packetBuffer, ref len, userHeroListTuple.heroLevel);
                PutField(packetBuffer, ref len, userHeroListTuple.currentExp);
                PutField(packetBuffer, ref len, userHeroListTuple.heroEnchantNo);
                PutField(packetBuffer, ref len, userHeroListTuple.reduceSkillCoolPercent);
            }
            PutField(packetBuffer, ref len, (int)battleType);
            PutField(packetBuffer, ref len, loadMapId);
            PutField(packetBuffer, ref len, userUniqueKey);
            PutField(packetBuffer, ref len, leaderHeroTemplateId);
            PutField(packetBuffer, ref len, leaderHeroLevel);
            PutField(packetBuffer, ref len, leaderHeroUniqueId);
            // Same count-then-rows layout as the hero list, with 16-byte rows.
            PutField(packetBuffer, ref len, stageRewardListTupleList.Count);
            foreach( stageRewardList stageRewardListTuple in stageRewardListTupleList ) {
                PutField(packetBuffer, ref len, stageRewardListTuple.showStage);
                PutField(packetBuffer, ref len, stageRewardListTuple.rewardType);
                PutField(packetBuffer, ref len, stageRewardListTuple.rewardTemplateId);
                PutField(packetBuffer, ref len, stageRewardListTuple.rewardAmount);
            }
            PutField(packetBuffer, ref len, (int)tutorialStatus);
            // Each of the four event flags takes one byte.
            PutField(packetBuffer, ref len, eventBoostHeroDropProb);
            PutField(packetBuffer, ref len, eventBoostItemDropProb);
            PutField(packetBuffer, ref len, eventBoostGoldAmount);
            PutField(packetBuffer, ref len, eventBoostExpAmount);


            pac.xorblocksend(ref packetBuffer, base_PacketId);
            PutHeader(packetBuffer, len, PacketId.ID_SC_REPLY_RAID);
            return len;
        }
    }
    // 영웅 어빌리티 Flag On
    // 19
    public static class SC_HERO_ABNORMALITY_ON
    {
        public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// Carries a hero position and an abnormality id: 12 bytes for header and id plus two ints,
        /// 20 bytes in all.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer
        , int heroPos
        , int abnormalityId
        )
        {
            int len = 4;

            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            PutField(packetBuffer, ref len, base_PacketId);

            PutField(packetBuffer, ref len, heroPos);
            PutField(packetBuffer, ref len, abnormalityId);


            pac.xorblocksend(ref packetBuffer, base_PacketId);
            PutHeader(packetBuffer, len, PacketId.ID_SC_HERO_ABNORMALITY_ON);
            return len;
        }
    }


    // 영웅 어빌리티 Flag Off
    // 20
    public static class SC_HERO_ABNORMALITY_OFF
    {
        public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// Same layout as SC_HERO_ABNORMALITY_ON; only the id in the header differs, so readers
        /// have to dispatch on bytes 2-3.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer
        , int heroPos
        , int abnormalityId
        )
        {
            int len = 4;

            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            PutField(packetBuffer, ref len, base_PacketId);

            PutField(packetBuffer, ref len, heroPos);
            PutField(packetBuffer, ref len, abnormalityId);


            pac.xorblocksend(ref packetBuffer, base_PacketId);
            PutHeader(packetBuffer, len, PacketId.ID_SC_HERO_ABNORMALITY_OFF);
            return len;
        }
    }

    // 영웅 스킬 남은 쿨타임 정보
    // 21
    public static class SC_HERO_SKILLCOOLTIME
    {
        public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// Three ints after the 8-byte value, so len is 24 and the header length is 22.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer
        , int heroPos
        , int skillTemplateId
        , int afterMilliseconds
        )
        {
            int len = 4;

            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            PutField(packetBuffer, ref len, base_PacketId);

            PutField(packetBuffer, ref len, heroPos);
            PutField(packetBuffer, ref len, skillTemplateId);
            PutField(packetBuffer, ref len, afterMilliseconds);


            pac.xorblocksend(ref packetBuffer, base_PacketId);
            PutHeader(packetBuffer, len, PacketId.ID_SC_HERO_SKILLCOOLTIME);
            return len;
        }
    }

    // 영웅 글로벌스킬팩 남은 쿨타임 정보
    // 22
    public static class SC_HERO_GLOBALSKILLCOOLTIME
    {
        public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// Unlike the per-hero cooldown packet, this one carries no hero position, only the
        /// remaining and maximum times, both named in milliseconds.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer
        , int afterMilliseconds
        , int maxCoolMilliseconds
        )
        {
            int len = 4;

            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            PutField(packetBuffer, ref len, base_PacketId);

            PutField(packetBuffer, ref len, afterMilliseconds);
            PutField(packetBuffer, ref len, maxCoolMilliseconds);


            pac.xorblocksend(ref packetBuffer, base_PacketId);
            PutHeader(packetBuffer, len, PacketId.ID_SC_HERO_GLOBALSKILLCOOLTIME);
            return len;
        }
    }

    // 영웅 스킬 요청 시작
    // 23
    public static class CS_HERO_REQUESTUSESKILL
    {
        public static int RECV_PACKET_ID = 0;

        public static int MakePacket(byte[] packetBuffer
        , int heroPos
        , int skillTemplateId
        )
        {
            int len = 4;

            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            PutField(packetBuffer, ref len, base_PacketId);

            PutField(packetBuffer, ref len, heroPos);
            PutField(packetBuffer, ref len, skillTemplateId);


            pac.xorblocksend(ref packetBuffer, base_PacketId);
            PutHeader(packetBuffer, len, PacketId.ID_CS_HERO_REQUESTUSESKILL);
            return len;
        }
    }

    // 영웅 스킬 요청 취소
    // 24
    public static class CS_HERO_CANCELREQUESTUSESKILL
    {
        public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// The smallest body in this file is one int, so len is 4 + 8 + 4 = 16 and the header
        /// length field is 14.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer
        , int heroPos
        )
        {
            int len = 4;

            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            PutField(packetBuffer, ref len, base_PacketId);

            PutField(packetBuffer, ref len, heroPos);


            pac.xorblocksend(ref packetBuffer, base_PacketId);
            PutHeader(packetBuffer, len, PacketId.ID_CS_HERO_CANCELREQUESTUSESKILL);
            return len;
        }
    }

    // 영웅 스킬 어빌리티 종료
    // 25
    public static class SC_HERO_END_ABNORMALITY
    {
        public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// The first field is named heroId where the sibling packets use heroPos; it is written as
        /// a plain int like theirs.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer
        , int heroId
        , int skillEffectId
        )
        {
            int len = 4;

            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            PutField(packetBuffer, ref len, base_PacketId);

            PutField(packetBuffer, ref len, heroId);
            PutField(packetBuffer, ref len, skillEffectId);


            pac.xorblocksend(ref packetBuffer, base_PacketId);
            PutHeader(packetBuffer, len, PacketId.ID_SC_HERO_END_ABNORMALITY);
            return len;
        }
    }



    // 26
    public static class SC_BATTLE_ENDED
    {
        public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// Reward row of three ints, 12 bytes on the wire.
        /// </summary>
        public struct mapRewardList
        {

			public int rewardType;
			public int rewardTemplateId;
			public int rewardAmount;

			public mapRewardList(
				int argrewardType_1
				, int argrewardTemplateId_2
				, int argrewardAmount_3
	        )
            {
				rewardType = argrewardType_1;
				rewardTemplateId = argrewardTemplateId_2;
				rewardAmount = argrewardAmount_3;
            }
        }
        /// <summary>
        /// Per-hero result row of a long id, an int level and a long exp, 20 bytes on the wire.
        /// </summary>
        public struct battleUserHeroUniqueId
        {

			public long heroUniqueId;
			public int heroLevel;
			public long heroExp;

			public battleUserHeroUniqueId(
				long argheroUniqueId_1
				, int argheroLevel_2
				, long argheroExp_3
	        )
            {
				heroUniqueId = argheroUniqueId_1;
				heroLevel = argheroLevel_2;
				heroExp = argheroExp_3;
            }
        }

        /// <summary>
        /// Writes the largest packet in this file: scalar results, a map reward list, rank and map
        /// fields, a hero list, world boss, PvP and recommended-friend fields, then clear counts.
        /// Both lists must be non-null because Count is read directly. recommendFriendNick is the
        /// only variable-length scalar, so every field after it sits at an offset that depends on
        /// the nick's UTF-8 byte length.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer
        , bool raid
        , BATTLERESULT userPartyWin
        , long rewardExtraMoney
        , long mapClearExtraMoney
        , int rewardUserExpBonus
        , int rewardFriendHelperSpiritBonus
        , System.Collections.Generic.List<mapRewardList> mapRewardListTupleList
        , int userRank
        , long userRankExp
        , int beforeUserRank
        , long beforeUserRankExp
        , BATTLETYPE battleType
        , int mapId
        , System.Collections.Generic.List<battleUserHeroUniqueId> battleUserHeroUniqueIdTupleList
        , int worldBossDamagePoint
        , int worldBossTopDamagePoint
        , int worldBossLeftCanTryCount
        , bool worldBossValidRecord
        , bool worldBossLastAttacker
        , int pvpELO
        , int pvpELODelta
        , int pvpLeftCanTryCount
        , string recommendFriendNick
        , long recommendFriendUniqueId
        , int recommendFriendRank
        , int recommendFriendHeroTemplateId
        , int recommendFriendHeroLevel
        , int userClearMapCount
        , int userDailyClearMapCount
        , int userClearMapScore
        )
        {
            int len = 4;

            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            PutField(packetBuffer, ref len, base_PacketId);

            // raid is the first body field and, as a bool, takes one byte, so the int after it
            // starts at offset 13 rather than on a 4-byte boundary.
            PutField(packetBuffer, ref len, raid);
            PutField(packetBuffer, ref len, (int)userPartyWin);
            PutField(packetBuffer, ref len, rewardExtraMoney);
            PutField(packetBuffer, ref len, mapClearExtraMoney);
            PutField(packetBuffer, ref len, rewardUserExpBonus);
            PutField(packetBuffer, ref len, rewardFriendHelperSpiritBonus);
            
            // Count first, then 12 bytes per reward row.
            PutField(packetBuffer, ref len, mapRewardListTupleList.Count);
            foreach( mapRewardList _mapRewardListTuple in mapRewardListTupleList ) {
                PutField(packetBuffer, ref len, _mapRewardListTuple.rewardType);
                PutField(packetBuffer, ref len, _mapRewardListTuple.rewardTemplateId);
                PutField(packetBuffer, ref len, _mapRewardListTuple.rewardAmount);
            }
            PutField(packetBuffer, ref len, userRank);
            PutField(packetBuffer, ref len, userRankExp);
            PutField(packetBuffer, ref len, beforeUserRank);
            PutField(packetBuffer, ref len, beforeUserRankExp);
            PutField(packetBuffer, ref len, (int)battleType);
            PutField(packetBuffer, ref len, mapId);
            
            // Count first, then 20 bytes per hero row.
            PutField(packetBuffer, ref len, battleUserHeroUniqueIdTupleList.Count);
            foreach( battleUserHeroUniqueId _battleUserHeroUniqueIdTuple in battleUserHeroUniqueIdTupleList ) {
                PutField(packetBuffer, ref len, _battleUserHeroUniqueIdTuple.heroUniqueId);
                PutField(packetBuffer, ref len, _battleUserHeroUniqueIdTuple.heroLevel);
                PutField(packetBuffer, ref len, _battleUserHeroUniqueIdTuple.heroExp);
            }
            PutField(packetBuffer, ref len, worldBossDamagePoint);
            PutField(packetBuffer, ref len, worldBossTopDamagePoint);
            PutField(packetBuffer, ref len, worldBossLeftCanTryCount);
            PutField(packetBuffer, ref len, worldBossValidRecord);
            PutField(packetBuffer, ref len, worldBossLastAttacker);
            PutField(packetBuffer, ref len, pvpELO);
            PutField(packetBuffer, ref len, pvpELODelta);
            PutField(packetBuffer, ref len, pvpLeftCanTryCount);
            // Length-prefixed string: a null or empty nick still writes 2 bytes.
            PutField(packetBuffer, ref len, recommendFriendNick);
            PutField(packetBuffer, ref len, recommendFriendUniqueId);
            PutField(packetBuffer, ref len, recommendFriendRank);
            PutField(packetBuffer, ref len, recommendFriendHeroTemplateId);
            PutField(packetBuffer, ref len, recommendFriendHeroLevel);
            PutField(packetBuffer, ref len, userClearMapCount);
            PutField(packetBuffer, ref len, userDailyClearMapCount);
            PutField(packetBuffer, ref len, userClearMapScore);


            pac.xorblocksend(ref packetBuffer, base_PacketId);
            PutHeader(packetBuffer, len, PacketId.ID_SC_BATTLE_ENDED);
            return len;
        }
    }

    // 27
    public static class SC_HERO_AVAILABLE_SKILL
    {
        public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// A position and four skill ids: five ints after the 8-byte value, so len is 32 and the
        /// header length is 30.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer
        , int heroPos
        , int skill1TemplateId
        , int skill2TemplateId
        , int skill3TemplateId
        , int skill4TemplateId
        )
        {
            int len = 4;

            long base_PacketId = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(16777216, 268435455) << 32);

            PutField(packetBuffer, ref len, base_PacketId);

            PutField(packetBuffer, ref len, heroPos);
            PutField(packetBuffer, ref len, skill1TemplateId);
            PutField(packetBuffer, ref len, skill2TemplateId);
            PutField(packetBuffer, ref len, skill3TemplateId);
            PutField(packetBuffer, ref len, skill4TemplateId);


            pac.xorblocksend(ref packetBuffer, base_PacketId);
            PutHeader(packetBuffer, len, PacketId.ID_SC_HERO_AVAILABLE_SKILL);
            return len;
        }
    }

    // 전투 진행시 한 라운드 종료
    public static partial class SC_ENDOFROUND
    {
        /// <summary>
        /// CS_REQUEST_RAID is the only class here whose RECV_PACKET_ID is set from a PacketId
        /// value; every other one, this one included, holds 0.
        /// </summary>
        public static int RECV_PACKET_ID = 0;
    }

}
