/*
 * Parses binary packets into public fields: PvP matching and history, rewards, options, client
 * logs, channel and account switching, item enchanting, shop counts, daily-clear resets, coupons
 * and tower jumps. Each constructor follows the same path. It reads an Int16 length and an Int64
 * key at beginPos, passes the buffer and key to pac.xorblockread, and then reads its body fields
 * in a fixed order from beginPos + 10. Variable parts are Int16-length-prefixed UTF-8 strings and
 * Int32-count-prefixed lists. The lists' static GetTuple helpers share the caller's readIndex by
 * ref, so the read order must match the sender's write order byte for byte. Reading past the array
 * end throws from BitConverter or Encoding, and no constructor here catches it.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using System.Text;
using SA.common.Datas.BattleDefine;

public partial class ReadPacket
{

    public partial class SC_PVP_MATCHINGLIST
    {
        public partial class matchingTuple
        {
            /// <summary>
            /// Reads one matching entry from readIndex and leaves readIndex just past it, so a loop
            /// over a count can call it back to back. The fixed part is 39 bytes (bool 1, Int64 8,
            /// Int16 2, seven Int32 28) plus the name bytes, so a 5-byte name makes a 44-byte
            /// entry.
            /// </summary>
            public static matchingTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                var tupleVal = new matchingTuple();

                // ToBoolean reads a single byte and yields true for any non-zero value, which is
                // why exactly one byte is skipped.
                tupleVal.isDummyParty = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex += sizeof(bool);

                tupleVal.userUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(Int64);

                // The name is an Int16 byte count followed by that many UTF-8 bytes; a count of 0
                // or below reads no text and skips nothing, so dispName keeps its initial value.
                Int16 len_dispName = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_dispName > 0)
                {
                    // The count is in bytes, not characters: three characters that each take 3
                    // UTF-8 bytes arrive with a count of 9.
                    tupleVal.dispName = Encoding.UTF8.GetString(packetBuffer, readIndex, len_dispName);
                    readIndex += len_dispName;
                }

                tupleVal.userRank = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                // The cast does not check the enum's defined values, so an unknown number is kept
                // as-is in userDeck.
                tupleVal.userDeck = (MYDECK_TAB)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.deckLeaderHeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.elo = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.winCount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.loseCount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.serialWinLose = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);
            
                return tupleVal;
            }
        }
    }

    
    /// <summary>
    /// Carries no body fields: the constructor only consumes the 10-byte header and hands the
    /// buffer to pac.xorblockread.
    /// </summary>
    public class CS_GET_PVP_REWARD
    {
        /// <summary>
        /// Set to true once the constructor reaches its end; every packet class here has this flag
        /// and it is the only status they expose.
        /// </summary>
        public bool mReadSuccess;

        public CS_GET_PVP_REWARD(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            // The Int16 length is consumed to move readIndex onto the 8-byte key that follows it.
            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            // The key is taken before pac.xorblockread runs, and the whole buffer, header
            // included, is handed over; readIndex is a local the call cannot see, so body reads
            // start at beginPos + 10.
            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            // packetBuffer is a value parameter, so passing it by ref lets the call replace the
            // array only for this constructor; the caller's own variable still points at its
            // original array.
            pac.xorblockread(ref packetBuffer, xorKey);

            mReadSuccess = true;
            return;
        } 
    }


    /// <summary>
    /// Body is a fixed 16 bytes: three Int32 values and one Single, read in field order.
    /// </summary>
    public class SC_PVP_REWARD
    {
        public bool mReadSuccess;
        public int lastWeekUserPoint;
        public int rewardGemAmount; 
        public int lastWeekUserRank;
        /// <summary>
        /// ToSingle reinterprets 4 bytes as an IEEE 754 float, so the sender must write a 4-byte
        /// float here, not a double or a scaled integer.
        /// </summary>
        public float lastWeekUserRankPercentage;

        public SC_PVP_REWARD(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            // Body fields are read only while the buffer reference is non-null after
            // pac.xorblockread; otherwise every field keeps its default of 0 and mReadSuccess is
            // still set below.
            if (packetBuffer != null)
            {
                // With beginPos 0: point at byte 10, gem amount at 14, rank at 18, percentage at
                // 22, ending at 26.
                lastWeekUserPoint = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                rewardGemAmount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                lastWeekUserRank = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                lastWeekUserRankPercentage = BitConverter.ToSingle(packetBuffer, readIndex);
                readIndex += sizeof(Single);
            }


            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Like CS_GET_PVP_REWARD, only the 10-byte header is consumed.
    /// </summary>
    public class CS_GETPVP_HISTORY
    {
        public bool mReadSuccess;

        public CS_GETPVP_HISTORY(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
            
            mReadSuccess = true;
            return;
        } 
    }


    /// <summary>
    /// Body is an Int32 entry count followed by that many recentTuple records of at least 44 bytes
    /// each.
    /// </summary>
    public class SC_PVP_HISTORY
    {
        public bool mReadSuccess;

        /// <summary>
        /// Initialized at declaration, so callers get an empty list rather than null when the count
        /// is zero or the body is skipped.
        /// </summary>
        public List<recentTuple> recentTupleList = new List<recentTuple>();
        /// <summary>
        /// Holds the count exactly as sent and is private; recentTupleList.Count is the number of
        /// records actually added.
        /// </summary>
        private int CountOf_recent;


        public SC_PVP_HISTORY(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
            
            if (packetBuffer != null)
            {
                // A count of 0 or a negative value makes the loop body run zero times, leaving
                // readIndex just after the count.
                CountOf_recent = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                for (var i = 0; i < CountOf_recent; ++i)
                {
                    // readIndex is passed by ref, so each call continues where the previous record
                    // ended; records cannot be skipped or read out of order because their length
                    // varies with the name.
                    var tempVal = recentTuple.GetTuple(packetBuffer, ref readIndex);
                    if (tempVal == null)
                        break;

                    recentTupleList.AddListVal(tempVal);
                }
            }
            
            mReadSuccess = true;
            return;
        }

        /// <summary>
        /// Shares the name and stats tail with matchingTuple, but its leading fields (iamAttacker,
        /// beforeMinute, opponentUserUniqueKey, iamWin) and their wire order differ, so the two
        /// readers are not interchangeable.
        /// </summary>
        public class recentTuple
        {
            public bool iamAttacker;
            public int beforeMinute;
            public long opponentUserUniqueKey;
            /// <summary>
            /// Defaults to string.Empty so a zero-length name on the wire still leaves a non-null
            /// string.
            /// </summary>
            public string dispName = string.Empty;
            public bool iamWin;
            public int userRank;
            public MYDECK_TAB userDeck;
            public int deckLeaderHeroTemplateId;
            public int elo;
            public int winCount;
            public int loseCount;
            public int serialWinLose;

            /// <summary>
            /// Layout is bool, Int32, Int64, bool, Int16 name length, name bytes, then seven Int32
            /// values. The fixed part is 1+4+8+1+2+28 = 44 bytes, so a 6-byte name gives a 50-byte
            /// record.
            /// </summary>
            public static recentTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                var tupleVal = new recentTuple();

                tupleVal.iamAttacker = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex += sizeof(bool);

                tupleVal.beforeMinute = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.opponentUserUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(Int64);

                // iamWin sits before the name while the stats follow it; moving this read would
                // shift every later field.
                tupleVal.iamWin = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex += sizeof(bool);

                Int16 len_dispName = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_dispName > 0)
                {
                    tupleVal.dispName = Encoding.UTF8.GetString(packetBuffer, readIndex, len_dispName);
                    readIndex += len_dispName;
                }

                tupleVal.userRank = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.userDeck = (MYDECK_TAB)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.deckLeaderHeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.elo = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.winCount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.loseCount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.serialWinLose = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);
            
                return tupleVal;
            }
        }
    }



    /// <summary>
    /// Body is two one-byte booleans, 2 bytes in total.
    /// </summary>
    public class CS_SAVE_OPTION
    {
        public bool mReadSuccess;
        public bool nightTimeMessage;
        public bool serverPush;

        public CS_SAVE_OPTION(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                // Any non-zero byte reads as true, so the sender may encode "on" with any non-zero
                // value.
                nightTimeMessage = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex += sizeof(bool);

                serverPush = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex += sizeof(bool);
            }
            

            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Only the header is consumed; there are no body fields to read.
    /// </summary>
    public class CS_GAMELOG_INVALID_ASSETBUNDLE
    {
        public bool mReadSuccess;

        public CS_GAMELOG_INVALID_ASSETBUNDLE(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Body is two Int32 values, 8 bytes. verDownloaded is read first, at beginPos + 10, and
    /// verFromServer at beginPos + 14.
    /// </summary>
    public class CS_GAMELOG_RECV_WRONG_VER_ASSETBUNDLE
    {
        public bool mReadSuccess;
        public int verDownloaded;
        public int verFromServer;

        public CS_GAMELOG_RECV_WRONG_VER_ASSETBUNDLE(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                // Swapping these two reads would silently swap the versions, since both have the
                // same size and type.
                verDownloaded = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                verFromServer = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
            }
            

            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Body is four length-prefixed UTF-8 strings followed by five Int32 values (20 bytes).
    /// </summary>
    public class CS_GAMELOG_SYSTEMINFO
    {
        public bool mReadSuccess;
        public string deviceModel = string.Empty;
        public string deviceName = string.Empty;
        public string operatingSystem = string.Empty;
        public string processorType = string.Empty;
        public int processorCount;
        public int graphicsMemorySize;
        public int systemMemorySize;
        public int screenWidth;
        public int screenHeight;

        public CS_GAMELOG_SYSTEMINFO(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                // Each string's Int16 length is read even when it is 0, so an empty string still
                // costs 2 bytes. With lengths 8, 0, 5 and 3 the strings take 2*4 + 16 = 24 bytes
                // before processorCount.
                Int16 len_deviceModel = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_deviceModel > 0)
                {
                    deviceModel = Encoding.UTF8.GetString(packetBuffer, readIndex, len_deviceModel);
                    readIndex += len_deviceModel;
                }

                Int16 len_deviceName = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_deviceName > 0)
                {
                    deviceName = Encoding.UTF8.GetString(packetBuffer, readIndex, len_deviceName);
                    readIndex += len_deviceName;
                }

                Int16 len_operatingSystem = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_operatingSystem > 0)
                {
                    operatingSystem = Encoding.UTF8.GetString(packetBuffer, readIndex, len_operatingSystem);
                    readIndex += len_operatingSystem;
                }

                Int16 len_processorType = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_processorType > 0)
                {
                    processorType = Encoding.UTF8.GetString(packetBuffer, readIndex, len_processorType);
                    readIndex += len_processorType;
                }

                // These five integers start right after the last string, so their offsets depend
                // on all four string lengths.
                processorCount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                graphicsMemorySize = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                systemMemorySize = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                screenWidth = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                screenHeight = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
            }
            

            mReadSuccess = true;
            return;
        }
    }





    /// <summary>
    /// Body is an Int32 enum value followed by two length-prefixed UTF-8 strings.
    /// </summary>
    public class SC_CHANNEL_USERINFO
    {
        public bool mReadSuccess;
        public E_LOGIN_SERVICE_TYPE loginServiceType;
        public string channelUid = string.Empty;
        public string channelAccessToken = string.Empty;

        public SC_CHANNEL_USERINFO(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                // Cast without a range check, so a value outside E_LOGIN_SERVICE_TYPE is kept as
                // its raw number.
                loginServiceType = (E_LOGIN_SERVICE_TYPE)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                Int16 len_channelUid = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_channelUid > 0)
                {
                    channelUid = Encoding.UTF8.GetString(packetBuffer, readIndex, len_channelUid);
                    readIndex += len_channelUid;
                }

                // A length of 0 leaves channelAccessToken as string.Empty, so callers see an empty
                // string rather than null when none is sent.
                Int16 len_channelAccessToken = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_channelAccessToken > 0)
                {
                    channelAccessToken = Encoding.UTF8.GetString(packetBuffer, readIndex, len_channelAccessToken);
                    readIndex += len_channelAccessToken;
                }
            }
            

            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Body alternates strings and ranks: current name, current rank, switch name, switch rank,
    /// then two more strings. Each Int32 rank sits directly after the preceding string's bytes.
    /// </summary>
    public class SC_SWITCH_USER
    {
        public bool mReadSuccess;
        public string currentNickname = string.Empty;
        public int currentRank;
        public string switchNickname = string.Empty;
        public int switchRank;
        public string switchUuid = string.Empty;
        public string switchPlayerId = string.Empty;

        public SC_SWITCH_USER(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                Int16 len_currentNickname = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_currentNickname > 0)
                {
                    currentNickname = Encoding.UTF8.GetString(packetBuffer, readIndex, len_currentNickname);
                    readIndex += len_currentNickname;
                }

                // The offset of currentRank is beginPos + 12 plus the first name's byte count,
                // e.g. beginPos + 19 for a 7-byte name.
                currentRank = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                Int16 len_switchNickname = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_switchNickname > 0)
                {
                    switchNickname = Encoding.UTF8.GetString(packetBuffer, readIndex, len_switchNickname);
                    readIndex += len_switchNickname;
                }

                switchRank = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                Int16 len_switchUuid = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_switchUuid > 0)
                {
                    switchUuid = Encoding.UTF8.GetString(packetBuffer, readIndex, len_switchUuid);
                    readIndex += len_switchUuid;
                }

                Int16 len_switchPlayerId = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_switchPlayerId > 0)
                {
                    switchPlayerId = Encoding.UTF8.GetString(packetBuffer, readIndex, len_switchPlayerId);
                    readIndex += len_switchPlayerId;
                }
            }
            

            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Body is a single boolean byte.
    /// </summary>
    public class CS_SWITCH_USER
    {
        public bool mReadSuccess;
        public bool switchUser;

        public CS_SWITCH_USER(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                switchUser = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex += sizeof(bool);
            }
            

            mReadSuccess = true;
            return;
        }
    }




    /// <summary>
    /// Body is an Int64 item id, an Int32 count and that many Int64 ids; with a count of 3 the body
    /// is 8 + 4 + 24 = 36 bytes.
    /// </summary>
    public class CS_ITEM_ENCHANT
    {
        public bool mReadSuccess;
        public long enchantItemDbId;
        public List<deletedItemsTuple> deletedItemsTupleList = new List<deletedItemsTuple>();
        /// <summary>
        /// Raw count from the wire; deletedItemsTupleList.Count is the number actually added.
        /// </summary>
        private int CountOf_deletedItems;

        public CS_ITEM_ENCHANT(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                // enchantItemDbId comes before the count, so the count is at beginPos + 18 and the
                // first id at beginPos + 22.
                enchantItemDbId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(Int64);

                CountOf_deletedItems = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
                
                // A count of 0 or below leaves the list empty and readIndex right after the count.
                for(var i = 0; i < CountOf_deletedItems; ++i)
                {
                    var tempVal = deletedItemsTuple.GetTuple(packetBuffer, ref readIndex);
                    if(tempVal == null)
                        break;

                    deletedItemsTupleList.AddListVal(tempVal);
                }
            }
            

            mReadSuccess = true;
            return;
        }

        /// <summary>
        /// Each record is a single Int64, so readIndex grows by 8 per call.
        /// </summary>
        public class deletedItemsTuple
        {
            public long deleteItemDbId;

            public static deletedItemsTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                var tupleVal = new deletedItemsTuple();

                tupleVal.deleteItemDbId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(Int64);
            
                return tupleVal;
            }
        }
    }


    /// <summary>
    /// Body is bool, Int64, two Int32, then a count-prefixed list of Int64 ids; the fixed part
    /// before the count is 1+8+4+4 = 17 bytes.
    /// </summary>
    public class SC_ITEM_ENCHANT
    {
        public bool mReadSuccess;
        public bool enchantSuccess;
        public long enchantItemDbId;
        public int itemEnchantNo;
        public int itemEnchantPoint;
        public List<deletedItemsTuple> deletedItemsTupleList = new List<deletedItemsTuple>();
        private int CountOf_deletedItems;

        public SC_ITEM_ENCHANT(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                enchantSuccess = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex += sizeof(bool);

                enchantItemDbId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(Int64);

                itemEnchantNo = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                itemEnchantPoint = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                // With beginPos 0 the count is at byte 27 and the first id at 31, because the
                // one-byte flag leaves these fields unaligned.
                CountOf_deletedItems = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
                
                for(var i = 0; i < CountOf_deletedItems; ++i)
                {
                    var tempVal = deletedItemsTuple.GetTuple(packetBuffer, ref readIndex);
                    if(tempVal == null)
                        break;

                    deletedItemsTupleList.AddListVal(tempVal);
                }
            }
            

            mReadSuccess = true;
            return;
        }

        /// <summary>
        /// Same 8-byte layout as CS_ITEM_ENCHANT.deletedItemsTuple but a distinct nested type;
        /// instances of one cannot be added to the other's list.
        /// </summary>
        public class deletedItemsTuple
        {
            public long deleteItemDbId;

            public static deletedItemsTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                var tupleVal = new deletedItemsTuple();

                tupleVal.deleteItemDbId = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(Int64);
            
                return tupleVal;
            }
        }
    }


    /// <summary>
    /// Body is one Int32 shop tab, 4 bytes.
    /// </summary>
    public class CS_QUERY_SHOP_LEFTCOUNT
    {
        public bool mReadSuccess;
        public int shopTab;

        public CS_QUERY_SHOP_LEFTCOUNT(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                shopTab = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
            }
            

            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Same 4-byte body as CS_QUERY_SHOP_LEFTCOUNT; the two classes read identically here.
    /// </summary>
    public class CS_REQUEST_RENEWAL_SHOP_ITEMS
    {
        public bool mReadSuccess;
        public int shopTab;

        public CS_REQUEST_RENEWAL_SHOP_ITEMS(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                shopTab = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
            }
            

            mReadSuccess = true;
            return;
        }
    }




    /// <summary>
    /// Body is an Int32 tab, an Int64 tick value, then three lists in a fixed order, each preceded
    /// by its own Int32 count.
    /// </summary>
    public class SC_SHOP_LEFTCOUNT
    {
        public bool mReadSuccess;
        public int shopTab;
        /// <summary>
        /// No conversion is applied; the Int64 is stored exactly as read from the buffer.
        /// </summary>
        public long nextRenewalTimeUtcTicks;

        public List<normalShopLeftCountTuple> normalShopLeftCountTupleList = new List<normalShopLeftCountTuple>();
        private int CountOf_normalShopLeftCount;
        public List<dailyShopItemIdListTuple> dailyShopItemIdListTupleList = new List<dailyShopItemIdListTuple>();
        private int CountOf_dailyShopItemIdList;
        public List<shopLastBuyTickListTuple> shopLastBuyTickListTupleList = new List<shopLastBuyTickListTuple>();
        private int CountOf_shopLastBuyTickList;

        public SC_SHOP_LEFTCOUNT(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                shopTab = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                // Sits at body offset 4; the first list count follows at beginPos + 22.
                nextRenewalTimeUtcTicks = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(Int64);

                // Each list's count is read only after the previous list's records. With counts 2,
                // 0 and 1 the reads after the tick value take 4+16, then 4+0, then 4+12 bytes, 40
                // in all.
                CountOf_normalShopLeftCount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
                
                for(var i = 0; i < CountOf_normalShopLeftCount; ++i)
                {
                    var tempVal = normalShopLeftCountTuple.GetTuple(packetBuffer, ref readIndex);
                    if(tempVal == null)
                        break;

                    normalShopLeftCountTupleList.AddListVal(tempVal);
                }

                // This count's offset comes from the loop above, so a record size that differs
                // from the sender's misplaces every later field.
                CountOf_dailyShopItemIdList = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
                
                for(var i = 0; i < CountOf_dailyShopItemIdList; ++i)
                {
                    var tempVal = dailyShopItemIdListTuple.GetTuple(packetBuffer, ref readIndex);
                    if(tempVal == null)
                        break;

                    dailyShopItemIdListTupleList.AddListVal(tempVal);
                }

                CountOf_shopLastBuyTickList = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
                
                for(var i = 0; i < CountOf_shopLastBuyTickList; ++i)
                {
                    var tempVal = shopLastBuyTickListTuple.GetTuple(packetBuffer, ref readIndex);
                    if(tempVal == null)
                        break;

                    shopLastBuyTickListTupleList.AddListVal(tempVal);
                }
            }
            

            mReadSuccess = true;
            return;
        }

        /// <summary>
        /// Each record is an Int32 shopId and an Int32 leftCount, 8 bytes.
        /// </summary>
        public class normalShopLeftCountTuple
        {
            public int shopId;
            public int leftCount;

            public static normalShopLeftCountTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                var tupleVal = new normalShopLeftCountTuple();

                tupleVal.shopId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.leftCount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);
            
                return tupleVal;
            }
        }

        /// <summary>
        /// Same 8-byte layout and field names as normalShopLeftCountTuple, but a separate type, so
        /// the two lists cannot be mixed.
        /// </summary>
        public class dailyShopItemIdListTuple
        {
            public int shopId;
            public int leftCount;

            public static dailyShopItemIdListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                var tupleVal = new dailyShopItemIdListTuple();

                tupleVal.shopId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.leftCount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);
            
                return tupleVal;
            }
        }

        /// <summary>
        /// Each record is 12 bytes: an Int32 shopId then an Int64 lastBuyTick, stored as read
        /// without conversion.
        /// </summary>
        public class shopLastBuyTickListTuple
        {
            public int shopId;
            public long lastBuyTick;

            public static shopLastBuyTickListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                var tupleVal = new shopLastBuyTickListTuple();

                tupleVal.shopId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(int);

                tupleVal.lastBuyTick = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(Int64);
            
                return tupleVal;
            }
        }
    }


    /// <summary>
    /// Body is an Int32 BATTLETYPE and an Int32 map id, 8 bytes.
    /// </summary>
    public class CS_RESET_DAILY_CLEAR_COUNT
    {
        public bool mReadSuccess;
        public BATTLETYPE battleType;
        public int mapId;

        public CS_RESET_DAILY_CLEAR_COUNT(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                // The cast keeps any number, defined in BATTLETYPE or not.
                battleType = (BATTLETYPE)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                mapId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
            }
            

            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Body repeats battleType and mapId, then a one-byte success flag and an Int32 count: 4+4+1+4
    /// = 13 bytes.
    /// </summary>
    public class SC_RESET_DAILY_CLEAR_COUNT
    {
        public bool mReadSuccess;
        public BATTLETYPE battleType;
        public int mapId;
        public bool success;
        public int leftCount;

        public SC_RESET_DAILY_CLEAR_COUNT(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                battleType = (BATTLETYPE)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                mapId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                // Because this flag is a single byte, leftCount starts at body offset 9 rather
                // than on a 4-byte boundary.
                success = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex += sizeof(bool);

                leftCount = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
            }
            

            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Body is a single length-prefixed UTF-8 string; an empty code is sent as 2 bytes holding 0.
    /// </summary>
    public class CS_SUBMIT_COUPON_CODE
    {
        public bool mReadSuccess;
        public string couponCode = string.Empty;

        public CS_SUBMIT_COUPON_CODE(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                Int16 len_couponCode = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += sizeof(Int16);
                if(len_couponCode > 0)
                {
                    // GetString decodes exactly len_couponCode bytes; invalid UTF-8 sequences
                    // become replacement characters instead of throwing.
                    couponCode = Encoding.UTF8.GetString(packetBuffer, readIndex, len_couponCode);
                    readIndex += len_couponCode;
                }
            }
            

            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Body is one Int32 read as E_COUPON_CODE_RESULT, with no check that the value is defined.
    /// </summary>
    public class SC_RETURN_COUPON_CODE_RESULT
    {
        public bool mReadSuccess;
        public E_COUPON_CODE_RESULT couponCodeResult;

        public SC_RETURN_COUPON_CODE_RESULT(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                couponCodeResult = (E_COUPON_CODE_RESULT)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
            }
            

            mReadSuccess = true;
            return;
        }
    }


    /// <summary>
    /// Body is one Int32 tower id at beginPos + 10.
    /// </summary>
    public class CS_REQUEST_TOWER_JUMP
    {
        public bool mReadSuccess;
        public int toTowerId;

        public CS_REQUEST_TOWER_JUMP(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLen = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += sizeof(Int16);

            Int64 xorKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += sizeof(Int64);

            pac.xorblockread(ref packetBuffer, xorKey);
                     
            if (packetBuffer != null)
            {
                toTowerId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
            }
            

            mReadSuccess = true;
            return;
        }
    }


    public partial class SC_RESPONSE_TOWER_JUMP
    {
        /// <summary>
        /// CountOf_reward is private, so only members of SC_RESPONSE_TOWER_JUMP can set or read it,
        /// like the private count fields of the other list-carrying packets here.
        /// </summary>
        public bool mReadSuccess;
        public bool jumpSuccess;
        public int fromTowerId;
        private int CountOf_reward;


    }

}
