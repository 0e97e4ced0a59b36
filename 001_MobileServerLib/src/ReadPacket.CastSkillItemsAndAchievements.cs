/*
 * Turns received byte buffers into packet objects for hero level-ups, item equip and sale,
 * ultimate skill points, account counts, user messages, achievements, the character book, per-area
 * clear counts and scores, and parties. Each constructor reads a 2-byte and an 8-byte header value
 * starting at beginPos. It then passes the buffer and the 8-byte value to pac.xorblockread. If the
 * buffer is still non-null afterwards, it reads the body fields in a fixed order from beginPos +
 * 10. Repeated records are read by nested tuple classes, whose static GetTuple reads at an index
 * shared by ref and moves that index past the record. All integers come from BitConverter, in the
 * machine's byte order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SA.common.Datas.BattleDefine;

/// <summary>
/// 수신용 패킷
/// </summary>
public partial class ReadPacket
{
    public partial class SC_CASTSKILL_ACTIVATEEFFECT
    {
        public partial class delRoundSkillEffectTuple
        {
            /// <summary>
            /// Reads one skill-effect record as four consecutive 4-byte integers: caster, target,
            /// skill template id and skill effect id. It returns with readIndex 16 bytes further
            /// on, so a caller reading several records can keep passing the same index. For
            /// example, a readIndex of 10 reads bytes 10 through 25 and comes back as 26.
            /// </summary>
            public static delRoundSkillEffectTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                delRoundSkillEffectTuple result = new delRoundSkillEffectTuple();
                result.caster = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.target = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.skillTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.skillEffectId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                return result;
            }
        }
    }

    /// <summary>
    /// - 영웅 레벨업
    /// </summary> 
    public class SC_ENDOFTICK_HEROLEVELUP
    {
        /// <summary>
        /// Becomes true when the constructor runs to its end. An out-of-range read inside
        /// BitConverter throws instead, so no object is produced in that case.
        /// </summary>
        public bool mReadSuccess;
        /// <summary>
        /// Record count taken from the body. It bounds the read loop but is private, so callers see
        /// only the list's length. A count of zero or below gives an empty list.
        /// </summary>
        private int CountOf_levelUp;
        /// <summary>
        /// Created with the object, so it is an empty list rather than null when the body is
        /// skipped or the count is zero.
        /// </summary>
        public List<levelUpTuple> levelUpTupleList = new List<levelUpTuple>();
        public SC_ENDOFTICK_HEROLEVELUP(byte[] packetBuffer, int beginPos = 0)
        {
            // Cursor for the whole packet. It starts at beginPos so a packet can be parsed from
            // inside a larger buffer without copying it out first.
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            // The size field is an Int16, so it takes exactly 2 bytes; advancing by any other
            // amount would misplace the 8-byte value that follows.
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            // After the 2-byte and 8-byte header fields, SomeIndex is beginPos + 10. That is where
            // the body of every packet class here begins.
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // pac.xorblockread takes the buffer by ref and may hand back a different array.
                // The body is read only when a non-null array remains, and it is read from the
                // same SomeIndex offset. The first 4 body bytes are the record count.
                this.CountOf_levelUp = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;
                // Reads as many records as the count says, each 16 bytes. With a count of 3 and
                // beginPos 0, the count sits at bytes 10 to 13 and the records at 14 to 61,
                // leaving SomeIndex at 62.
                for (int __levelUp_arrayIndex = 0; __levelUp_arrayIndex < this.CountOf_levelUp; ++__levelUp_arrayIndex)
                {
                    // GetTuple advances SomeIndex through its ref parameter, so the loop adds
                    // nothing between records. The next record starts where the previous one
                    // ended.
                    var Tuple = levelUpTuple.GetTuple(packetBuffer, ref SomeIndex);
                    // A null tuple ends the loop early. The records already added stay in the
                    // list.
                    if (Tuple == null)
                        break;
	                else
                        this.levelUpTupleList.AddListVal<levelUpTuple>(Tuple);
                }
            }

            this.mReadSuccess = true;
        }
        /// <summary>
        /// One hero's level-up record: slot position, new level, new HP and new max HP. Each is a
        /// 4-byte integer, 16 bytes in all.
        /// </summary>
        public class levelUpTuple
        {
            public int heroPos;
            public int newLevel;
            public int newHP;
            public int newMaxHP;

            public levelUpTuple()
            {
            }

            /// <summary>
            /// Fields are read in declaration order. Reordering these reads would shift every later
            /// value, because the wire format has no field tags.
            /// </summary>
            public static levelUpTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                levelUpTuple result = new levelUpTuple();
                result.heroPos = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.newLevel = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.newHP = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.newMaxHP = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                return result;
            }
        }
    }

    /// <summary>
    /// - 영웅 장착 아이템
    /// </summary> 
    public class CS_HERO_EQUIPITEM
    {
        public bool mReadSuccess;
        public long heroUniqueId;
        public long equipItemDbId;
        public CS_HERO_EQUIPITEM(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // The body is two 8-byte ids, hero first and item second. With beginPos 0, they
                // occupy bytes 10 to 25 and the packet ends at 26.
                this.heroUniqueId = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
                this.equipItemDbId = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
            }

            this.mReadSuccess = true;
        }
    }

    /// <summary>
    /// - 영웅 해제 아이템
    /// </summary> 
    public class CS_HERO_UNEQUIPITEM
    {
        public bool mReadSuccess;
        public long heroUniqueId;
        public long unequipItemDbId;
        public CS_HERO_UNEQUIPITEM(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // Same layout as the equip request: an 8-byte hero id, then the 8-byte id of the
                // item to take off, 16 body bytes in total.
                this.heroUniqueId = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
                this.unequipItemDbId = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
            }

            this.mReadSuccess = true;
        }
    }

    /// <summary>
    /// - 영웅 장착한 아이템 리스트
    /// </summary> 
    public class SC_HERO_EQUIPPEDITEM
    {
        public bool mReadSuccess;
        /// <summary>
        /// Read from a single byte as the first body field, ahead of the hero id.
        /// </summary>
        public bool equipSuccess;
        public long heroUniqueId;
        public int equippedItemTemplateId1;
        public int equippedItemTemplateId2;
        public int equippedItemTemplateId3;
        public int equippedItemTemplateId4;
        public long equippedItemDbId1;
        public long equippedItemDbId2;
        public long equippedItemDbId3;
        public long equippedItemDbId4;
        /// <summary>
        /// Read after the four slot item ids, as the second-to-last 8-byte value of the body.
        /// </summary>
        public long equippedItemDbId;
        /// <summary>
        /// The last value of the body, read after equippedItemDbId.
        /// </summary>
        public long unequippedItemDbId;
        public SC_HERO_EQUIPPEDITEM(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // ToBoolean reads one byte and treats any nonzero value as true. The index
                // therefore moves by 1 rather than 4, which leaves the following 8-byte hero id at
                // an odd offset.
                this.equipSuccess = BitConverter.ToBoolean(packetBuffer, SomeIndex);
                SomeIndex += 1;				
                this.heroUniqueId = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
                // Four 4-byte template ids follow the 8-byte hero id, one per slot in order 1 to
                // 4.
                this.equippedItemTemplateId1 = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;				
                this.equippedItemTemplateId2 = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;				
                this.equippedItemTemplateId3 = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;				
                this.equippedItemTemplateId4 = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;				
                // Six 8-byte ids follow: slots 1 to 4, then equippedItemDbId, then
                // unequippedItemDbId. The body totals 1 + 8 + 16 + 48 = 73 bytes, so with beginPos
                // 0 the packet ends at byte 83.
                this.equippedItemDbId1 = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
                this.equippedItemDbId2 = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
                this.equippedItemDbId3 = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
                this.equippedItemDbId4 = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
                this.equippedItemDbId = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
                this.unequippedItemDbId = BitConverter.ToInt64(packetBuffer, SomeIndex);
                SomeIndex += 8;				
            }

            this.mReadSuccess = true;
        }
    }

    /// <summary>
    /// - 아이템 판매 요청
    /// </summary> 
    public class CS_HERO_SELLITEM
    {
        public bool mReadSuccess;
        private int CountOf_sellItemdList;
        public List<sellItemdListTuple> sellItemdListTupleList = new List<sellItemdListTuple>();
        public CS_HERO_SELLITEM(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // The body is a 4-byte count followed by one 8-byte item id per entry. Selling 2
                // items gives 4 + 16 = 20 body bytes, ending at beginPos + 30.
                this.CountOf_sellItemdList = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;
                for (int __sellItemdList_arrayIndex = 0; __sellItemdList_arrayIndex < this.CountOf_sellItemdList; ++__sellItemdList_arrayIndex)
                {
                    var Tuple = sellItemdListTuple.GetTuple(packetBuffer, ref SomeIndex);
                    if (Tuple == null)
                        break;
	                else
                        this.sellItemdListTupleList.AddListVal<sellItemdListTuple>(Tuple);
                }
            }

            this.mReadSuccess = true;
        }
        /// <summary>
        /// One entry of the sale list. It holds a single 8-byte id, so every record has the same
        /// fixed size.
        /// </summary>
        public class sellItemdListTuple
        {
            public long sellItemDbId;

            public sellItemdListTuple()
            {
            }

            /// <summary>
            /// Reads one 8-byte id and moves readIndex by sizeof(Int64), which is 8.
            /// </summary>
            public static sellItemdListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                sellItemdListTuple result = new sellItemdListTuple();
                result.sellItemDbId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                return result;
            }
        }
    }

    /// <summary>
    /// - 궁극기(필살기) 포인트
    /// </summary> 
    public class SC_ULTIMATESKILL_POINT
    {
        public bool mReadSuccess;
        public int ultimateSkillPoint;
        private int CountOf_addUltimateSkill;
        public List<addUltimateSkillTuple> addUltimateSkillTupleList = new List<addUltimateSkillTuple>();
        public SC_ULTIMATESKILL_POINT(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // The body starts with the total point value, then the record count. The records
                // begin at beginPos + 18.
                this.ultimateSkillPoint = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;				
                this.CountOf_addUltimateSkill = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;				
                // Each addUltimateSkillTuple is 8 bytes. A count of 2 gives a body of 4 + 4 + 16 =
                // 24 bytes, so with beginPos 0 SomeIndex ends at 34.
                for (int __addUltimateSkill_arrayIndex = 0; __addUltimateSkill_arrayIndex < this.CountOf_addUltimateSkill; ++__addUltimateSkill_arrayIndex)
                {
                    var Tuple = addUltimateSkillTuple.GetTuple(packetBuffer, ref SomeIndex);
                    if (Tuple == null)
                        break;
	                else
                        this.addUltimateSkillTupleList.AddListVal<addUltimateSkillTuple>(Tuple);
                }
            }

            this.mReadSuccess = true;
        }
        /// <summary>
        /// Point gain for one hero: slot position and added amount, two 4-byte integers.
        /// </summary>
        public class addUltimateSkillTuple
        {
            public int heroPos;
            public int addPoint;

            public addUltimateSkillTuple()
            {
            }

            public static addUltimateSkillTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                addUltimateSkillTuple result = new addUltimateSkillTuple();
                result.heroPos = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.addPoint = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                return result;
            }
        }
    }

    /// <summary>
    /// - authToken
    /// </summary> 
    public class CS_CONNECTED_ACCOUNTS
    {
        public bool mReadSuccess;
        public CS_CONNECTED_ACCOUNTS(byte[] packetBuffer, int beginPos = 0)
        {
            // This packet carries only the 10-byte header. No body field is read after the block
            // call, so the object holds nothing but mReadSuccess.
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
            }

            this.mReadSuccess = true;
        }
    }

    /// <summary>
    /// - authToken Response
    /// </summary> 
    public class SC_CONNECTED_ACCOUNTS
    {
        public bool mReadSuccess;
        public int connectedCIDCount;
        public int afterBegin_Max;
        public SC_CONNECTED_ACCOUNTS(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // The body is two 4-byte integers in this order, 8 bytes in all, ending at
                // beginPos + 18.
                this.connectedCIDCount = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;				
                this.afterBegin_Max = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;				
            }

            this.mReadSuccess = true;
        }
    }

    /// <summary>
    /// - 유저 쪽지
    /// </summary> 
    public class SC_USER_MESSAGE
    {
        public bool mReadSuccess;
        private int CountOf_message;
        public List<messageTuple> messageTupleList = new List<messageTuple>();
        public SC_USER_MESSAGE(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // Record count for messages. Unlike the other tuples here, message records vary in
                // length, so the position of each record depends on the string lengths of every
                // record before it.
                this.CountOf_message = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;
                for (int __message_arrayIndex = 0; __message_arrayIndex < this.CountOf_message; ++__message_arrayIndex)
                {
                    var Tuple = messageTuple.GetTuple(packetBuffer, ref SomeIndex);
                    if (Tuple == null)
                        break;
	                else
                        this.messageTupleList.AddListVal<messageTuple>(Tuple);
                }
            }

            this.mReadSuccess = true;
        }
        public class messageTuple
        {
            public long messageUniqueId;
            public int messageType;
            public int messageReward;
            public int rewardTemplateId;
            public int rewardAmount;
            /// <summary>
            /// Starts as string.Empty, so a zero or negative length on the wire leaves an empty
            /// string rather than null.
            /// </summary>
            public string sendUserNickName = string.Empty;
            public long sendUserUniqueKey;
            public long expireTick;
            public string subject = string.Empty;
            public int argInt0;
            public int argInt1;
            public int argInt2;

            /// <summary>
            /// Reads one variable-length message record. The fixed parts total 56 bytes: 24 before
            /// the nickname length, 2 for that length, 16 for the key and expire tick, 2 for the
            /// subject length and 12 for the three arguments. The string bytes come on top of that,
            /// so a 5-byte nickname and a 10-byte subject make a 71-byte record.
            /// </summary>
            public static messageTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                messageTuple result = new messageTuple();
                result.messageUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                result.messageType = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.messageReward = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.rewardTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.rewardAmount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                // The length prefix is a 2-byte Int16 counting bytes, not characters. Its range
                // therefore tops out at 32767 bytes.
                int __sendUserNickName_StringLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(System.Int16);
                // With a length of zero or below, no string bytes are consumed and the next field
                // is read right after the prefix.
                if (__sendUserNickName_StringLength > 0)
                {
                    // GetString takes a byte count, so a three-character Hangul nickname stored as
                    // 9 UTF-8 bytes has a prefix of 9. The index then moves by those 9 bytes.
                    result.sendUserNickName = Encoding.UTF8.GetString(packetBuffer, readIndex, __sendUserNickName_StringLength);
                    readIndex += __sendUserNickName_StringLength;
                }
                result.sendUserUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                result.expireTick = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                // The subject follows the same rule as the nickname: an Int16 byte count, then
                // UTF-8 bytes only when the count is positive.
                int __subject_StringLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(System.Int16);
                if (__subject_StringLength > 0)
                {
                    result.subject = Encoding.UTF8.GetString(packetBuffer, readIndex, __subject_StringLength);
                    readIndex += __subject_StringLength;
                }
                // Three trailing 4-byte arguments close the record. The next record in the loop
                // starts right after argInt2.
                result.argInt0 = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.argInt1 = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.argInt2 = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                return result;
            }
        }
    }

    /// <summary>
    /// - 클리어한 업적
    /// </summary> 
    public class SC_USER_ACHIEVEMENT_ATTAIN
    {
        public bool mReadSuccess;
        public bool clearClientCache;
        private int CountOf_achievement;
        public List<achievementTuple> achievementTupleList = new List<achievementTuple>();
        public SC_USER_ACHIEVEMENT_ATTAIN(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // The body opens with a 1-byte flag, so the count sits at beginPos + 11 and the
                // records begin at beginPos + 15.
                this.clearClientCache = BitConverter.ToBoolean(packetBuffer, SomeIndex);
                SomeIndex += 1;				
                this.CountOf_achievement = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;
                // Each achievement record is 8 bytes. A count of 3 gives a body of 1 + 4 + 24 = 29
                // bytes.
                for (int __achievement_arrayIndex = 0; __achievement_arrayIndex < this.CountOf_achievement; ++__achievement_arrayIndex)
                {
                    var Tuple = achievementTuple.GetTuple(packetBuffer, ref SomeIndex);
                    if (Tuple == null)
                        break;
	                else
                        this.achievementTupleList.AddListVal<achievementTuple>(Tuple);
                }
            }

            this.mReadSuccess = true;
        }
        /// <summary>
        /// This achievementTuple is nested in SC_USER_ACHIEVEMENT_ATTAIN and is a separate type
        /// from the one of the same name in SC_USER_ACHIEVEMENT_ONGOING. Callers reach each one
        /// through its outer class.
        /// </summary>
        public class achievementTuple
        {
            public int achievementId;
            public E_ATTAINED_REWARD recvRewardStatus;

            public achievementTuple()
            {
            }

            public static achievementTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                achievementTuple result = new achievementTuple();
                result.achievementId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                // The cast to E_ATTAINED_REWARD performs no check. An integer with no matching
                // enum member is kept as that raw value.
                result.recvRewardStatus = (E_ATTAINED_REWARD)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                return result;
            }
        }
    }

    /// <summary>
    /// - 진행중인 업적
    /// </summary> 
    public class SC_USER_ACHIEVEMENT_ONGOING
    {
        public bool mReadSuccess;
        public bool clearClientCache;
        private int CountOf_achievement;
        public List<achievementTuple> achievementTupleList = new List<achievementTuple>();
        public SC_USER_ACHIEVEMENT_ONGOING(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // The wire layout is identical to SC_USER_ACHIEVEMENT_ATTAIN: a 1-byte flag, a
                // 4-byte count, then 8-byte records. Only the meaning of each record's second
                // field differs.
                this.clearClientCache = BitConverter.ToBoolean(packetBuffer, SomeIndex);
                SomeIndex += 1;				
                this.CountOf_achievement = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;
                for (int __achievement_arrayIndex = 0; __achievement_arrayIndex < this.CountOf_achievement; ++__achievement_arrayIndex)
                {
                    var Tuple = achievementTuple.GetTuple(packetBuffer, ref SomeIndex);
                    if (Tuple == null)
                        break;
	                else
                        this.achievementTupleList.AddListVal<achievementTuple>(Tuple);
                }
            }

            this.mReadSuccess = true;
        }
        public class achievementTuple
        {
            public int achievementId;
            public int argument1;

            public achievementTuple()
            {
            }

            public static achievementTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                achievementTuple result = new achievementTuple();
                result.achievementId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                // The second field is kept as a plain integer here, where the attained packet
                // casts the same 4 bytes to an enum.
                result.argument1 = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                return result;
            }
        }
    }

    /// <summary>
    /// - 캐릭터 도감
    /// </summary> 
    public class SC_USER_CHARACTERBOOK
    {
        public bool mReadSuccess;
        private int CountOf_characterBook;
        public List<characterBookTuple> characterBookTupleList = new List<characterBookTuple>();
        public SC_USER_CHARACTERBOOK(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                // The body is a 4-byte count followed by 8-byte records of hero template id and
                // max level count. Two records make 20 body bytes.
                this.CountOf_characterBook = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;
                for (int __characterBook_arrayIndex = 0; __characterBook_arrayIndex < this.CountOf_characterBook; ++__characterBook_arrayIndex)
                {
                    var Tuple = characterBookTuple.GetTuple(packetBuffer, ref SomeIndex);
                    if (Tuple == null)
                        break;
	                else
                        this.characterBookTupleList.AddListVal<characterBookTuple>(Tuple);
                }
            }

            this.mReadSuccess = true;
        }
        public class characterBookTuple
        {
            public int heroTemplateId;
            public int maxLevelCount;

            public characterBookTuple()
            {
            }

            public static characterBookTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                characterBookTuple result = new characterBookTuple();
                result.heroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.maxLevelCount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                return result;
            }
        }
    }

    /// <summary>
    /// - 지역 별 획득 클릭수
    /// </summary> 
    public class SC_USERCLEARMAPCOUNT
    {
        public bool mReadSuccess;
        private int CountOf_userClearMapCount;
        public List<userClearMapCountTuple> userClearMapCountTupleList = new List<userClearMapCountTuple>();
        public SC_USERCLEARMAPCOUNT(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                this.CountOf_userClearMapCount = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;
                // Each record is 16 bytes. A count of 2 gives 4 + 32 = 36 body bytes, ending at
                // beginPos + 46.
                for (int __userClearMapCount_arrayIndex = 0; __userClearMapCount_arrayIndex < this.CountOf_userClearMapCount; ++__userClearMapCount_arrayIndex)
                {
                    var Tuple = userClearMapCountTuple.GetTuple(packetBuffer, ref SomeIndex);
                    if (Tuple == null)
                        break;
	                else
                        this.userClearMapCountTupleList.AddListVal<userClearMapCountTuple>(Tuple);
                }
            }

            this.mReadSuccess = true;
        }
        public class userClearMapCountTuple
        {
            public BATTLETYPE battleType;
            public int areaNo;
            public int raidVal;
            public int dailyRaidVal;

            public userClearMapCountTuple()
            {
            }

            public static userClearMapCountTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                userClearMapCountTuple result = new userClearMapCountTuple();
                // The battle type travels as a 4-byte integer and is cast to BATTLETYPE without a
                // range check.
                result.battleType = (BATTLETYPE)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.areaNo = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.raidVal = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.dailyRaidVal = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                return result;
            }
        }
    }

    /// <summary>
    /// - 지역 별 획득 점수
    /// </summary> 
    public class SC_USERCLEARMAPSCORE
    {
        public bool mReadSuccess;
        private int CountOf_userClearMapScore;
        public List<userClearMapScoreTuple> userClearMapScoreTupleList = new List<userClearMapScoreTuple>();
        public SC_USERCLEARMAPSCORE(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                this.CountOf_userClearMapScore = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;
                // Each score record is 12 bytes: battle type, area number and score. A count of 2
                // gives 4 + 24 = 28 body bytes.
                for (int __userClearMapScore_arrayIndex = 0; __userClearMapScore_arrayIndex < this.CountOf_userClearMapScore; ++__userClearMapScore_arrayIndex)
                {
                    var Tuple = userClearMapScoreTuple.GetTuple(packetBuffer, ref SomeIndex);
                    if (Tuple == null)
                        break;
	                else
                        this.userClearMapScoreTupleList.AddListVal<userClearMapScoreTuple>(Tuple);
                }
            }

            this.mReadSuccess = true;
        }
        public class userClearMapScoreTuple
        {
            public BATTLETYPE battleType;
            public int areaNo;
            public int scoreVal;

            public userClearMapScoreTuple()
            {
            }

            public static userClearMapScoreTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                userClearMapScoreTuple result = new userClearMapScoreTuple();
                // Same unchecked cast to BATTLETYPE as in the clear-count record. Here it is
                // followed by only two integers, not three.
                result.battleType = (BATTLETYPE)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.areaNo = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.scoreVal = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                return result;
            }
        }
    }

    /// <summary>
    /// - 파티 네트워크 모듈
    /// </summary> 
    public class SC_USER_PARTY
    {
        public bool mReadSuccess;
        private int CountOf_party;
        public List<partyTuple> partyTupleList = new List<partyTuple>();
        public SC_USER_PARTY(byte[] packetBuffer, int beginPos = 0)
        {
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
                this.CountOf_party = BitConverter.ToInt32(packetBuffer, SomeIndex);
                SomeIndex += 4;
                // Each party record is a fixed 64 bytes. A count of 2 gives 4 + 128 = 132 body
                // bytes, ending at beginPos + 142.
                for (int __party_arrayIndex = 0; __party_arrayIndex < this.CountOf_party; ++__party_arrayIndex)
                {
                    var Tuple = partyTuple.GetTuple(packetBuffer, ref SomeIndex);
                    if (Tuple == null)
                        break;
	                else
                        this.partyTupleList.AddListVal<partyTuple>(Tuple);
                }
            }

            this.mReadSuccess = true;
        }
        public class partyTuple
        {
            public long partyUniqueId;
            /// <summary>
            /// The TAB_1 initializer only survives on objects created outside GetTuple. GetTuple
            /// always overwrites it with the value read from the buffer.
            /// </summary>
            public MYDECK_TAB userDeckNo = MYDECK_TAB.TAB_1;
            public E_USERPARTY_DECK partyDeck;
            public long leaderHeroUniqueId;
            public long pos1HeroUniqueId;
            public long pos2HeroUniqueId;
            public long pos3HeroUniqueId;
            public long pos4HeroUniqueId;
            public long pos5HeroUniqueId;

            /// <summary>
            /// Reads one party record: an 8-byte party id, two 4-byte values cast to enums without
            /// checks, then six 8-byte hero ids for the leader and positions 1 to 5. That totals 8
            /// + 8 + 48 = 64 bytes.
            /// </summary>
            public static partyTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                partyTuple result = new partyTuple();
                result.partyUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                result.userDeckNo = (MYDECK_TAB)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.partyDeck = (E_USERPARTY_DECK)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(System.Int32);
                result.leaderHeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                // Five position hero ids follow the leader's, each 8 bytes, in position order 1 to
                // 5.
                result.pos1HeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                result.pos2HeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                result.pos3HeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                result.pos4HeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                result.pos5HeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(System.Int64);
                return result;
            }
        }
    }

    /// <summary>
    /// - 요정 유저 리스트 가져 오기
    /// </summary> 
    public class CS_GET_USER_FELLOWSHIP_LIST
    {
        public bool mReadSuccess;
        public CS_GET_USER_FELLOWSHIP_LIST(byte[] packetBuffer, int beginPos = 0)
        {
            // Like CS_CONNECTED_ACCOUNTS, this packet has only the 10-byte header. No field
            // besides mReadSuccess is set.
            int SomeIndex = beginPos;
            ///패킷 크기
            int packetSize = BitConverter.ToInt16(packetBuffer, SomeIndex);
            SomeIndex += 2;
            ///복호화된 사이즈
            long decryptSize = BitConverter.ToInt64(packetBuffer, SomeIndex);
            SomeIndex += 8;
            // 블록 복호화 
            pac.xorblockread(ref packetBuffer, decryptSize);
            // 복호화 성공
            if (packetBuffer != null)
            {
            }

            this.mReadSuccess = true;
        }
    }
}
