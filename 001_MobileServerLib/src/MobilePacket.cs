/*
 * Parses incoming packets from byte arrays into one object per message type, and each constructor
 * does the whole read. Every message shares the same frame: a 16-bit length and a 64-bit key form
 * a 10-byte header. The buffer and key are then passed to pac.xorblockread by reference, and the
 * body fields are read only if the buffer is still non-null afterwards. Fields are read in a fixed
 * order with a running readIndex, using BitConverter in the machine's byte order. Strings carry a
 * 16-bit byte count before their UTF-8 bytes, and the reward list carries a 32-bit count before
 * its entries.
 */
using System;
using System.Collections.Generic;
using System.Text;

public partial class ReadPacket
{
    // 타워 점프
    public partial class SC_RESPONSE_TOWER_JUMP
    {
        public List<rewardTuple> rewardTupleList = new List<rewardTuple>();

        /// <summary>
        /// Reads the body after the header. With beginPos 0, the bool sits at offset 10,
        /// fromTowerId at 11 to 14, the reward count at 15 to 18 and the first reward at 19.
        /// </summary>
        public SC_RESPONSE_TOWER_JUMP(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLength;
            // The header is always 2 + 8 bytes, so the body starts at beginPos + 10. A buffer
            // shorter than that makes BitConverter throw before any field is set.
            packetLength = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            Int64 packetKey;
            packetKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            // The key travels with the buffer by reference, and the call may replace packetBuffer.
            // The null check below decides whether any body field is read; a null leaves every
            // field at its default.
            pac.xorblockread(ref packetBuffer, packetKey);
            if (packetBuffer != null)
            {

                {
                    // BitConverter.ToBoolean reads one byte and yields true for any nonzero value.
                    jumpSuccess = BitConverter.ToBoolean(packetBuffer, readIndex);
                    readIndex += sizeof(bool);
                }

                {
                    fromTowerId = BitConverter.ToInt32(packetBuffer, readIndex);
                    readIndex += sizeof(Int32);
                }

                // Each reward is 16 bytes (4 + 4 + 8). With beginPos 0, a count of 2 places the
                // rewards at 19 to 34 and 35 to 50.
                CountOf_reward = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
                // A count of zero or below skips the loop and leaves the list empty. A count
                // larger than the buffer holds makes BitConverter throw inside GetTuple.
                for (int i = 0; i < CountOf_reward; ++i)
                {
                    rewardTuple tempStruct = rewardTuple.GetTuple(packetBuffer, ref readIndex);
                    if (tempStruct == null)
                    {
                        break;
                    }

                    rewardTupleList.AddListVal(tempStruct);
                }
            }

            // Set whenever the constructor runs to the end, including when the body was skipped.
            // An exception from a short buffer ends construction before this line.
            mReadSuccess = true;
        }

        // -----------------------------------------------
        public class rewardTuple
        {
            public Int32 resTypeInt;
            public Int32 templateID;
            public Int64 amount;

            /// <summary>
            /// Reads resTypeInt, templateID and amount in that order and moves the caller's cursor
            /// forward by 16 through the ref parameter, so successive calls walk consecutive
            /// entries.
            /// </summary>
            public static rewardTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                rewardTuple tempStruct = new rewardTuple();
                tempStruct.resTypeInt = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                tempStruct.templateID = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

                tempStruct.amount = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += sizeof(Int64);

                return tempStruct;
            }

        } // public class rewardTuple
    }

    // 타워 리셋
    // -----------------------------------------------------------
    public class CS_REQUEST_RESET_TOWER
    {
        public bool mReadSuccess = false;

        /// <summary>
        /// This request has no body: after the 10-byte header and the key call there is nothing
        /// more to read.
        /// </summary>
        public CS_REQUEST_RESET_TOWER(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLength;
            packetLength = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            Int64 packetKey;
            packetKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, packetKey);
            if (packetBuffer != null)
            {
            }

            mReadSuccess = true;
        }
    }

    public class SC_RESPONSE_RESET_TOWER
    {
        public bool mReadSuccess = false;
        public bool success;
        public int restTowerShopId;
        public int leftCount;

        /// <summary>
        /// The body is a bool followed by restTowerShopId and leftCount as 32-bit ints, 9 bytes in
        /// all after the header.
        /// </summary>
        public SC_RESPONSE_RESET_TOWER(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLength;
            packetLength = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            Int64 packetKey;
            packetKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, packetKey);
            if (packetBuffer != null)
            {

                {
                    success = BitConverter.ToBoolean(packetBuffer, readIndex);
                    readIndex += sizeof(bool);
                }

                {
                    restTowerShopId = BitConverter.ToInt32(packetBuffer, readIndex);
                    readIndex += sizeof(Int32);
                }

                {
                    leftCount = BitConverter.ToInt32(packetBuffer, readIndex);
                    readIndex += sizeof(Int32);
                }
            }

            mReadSuccess = true;
        }
    }

    // 서버 공지 보내기, 받기
    public class SC_SEND_NOTICE
    {
        public bool mReadSuccess = false;
        public Int32 noticeNumber;
        public string NoticeTitle = string.Empty;
        public string NoticeContents = string.Empty;

        /// <summary>
        /// The body is noticeNumber as a 32-bit int, then the title and contents strings, each with
        /// its own length prefix.
        /// </summary>
        public SC_SEND_NOTICE(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLength;
            packetLength = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            Int64 packetKey;
            packetKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, packetKey);
            if (packetBuffer != null)
            {


                {
                    noticeNumber = BitConverter.ToInt32(packetBuffer, readIndex);
                    readIndex += sizeof(Int32);
                }

                // The 16-bit prefix counts UTF-8 bytes, not characters. A prefix of 6 decodes the
                // next 6 bytes, which may be two 3-byte Korean characters, and moves readIndex
                // forward 8 in total.
                Int16 readLen_NoticeTitle = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                // A prefix of zero or below keeps the string.Empty initial value and moves the
                // cursor past the prefix only.
                if (readLen_NoticeTitle > 0)
                {
                    NoticeTitle = Encoding.UTF8.GetString(packetBuffer, readIndex, readLen_NoticeTitle);
                    readIndex += readLen_NoticeTitle;
                }


                Int16 readLen_NoticeContents = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (readLen_NoticeContents > 0)
                {
                    NoticeContents = Encoding.UTF8.GetString(packetBuffer, readIndex, readLen_NoticeContents);
                    readIndex += readLen_NoticeContents;
                }
            }

            mReadSuccess = true;
        }
    }

    // 게임 서버 공지
    public class CS_REQUEST_SERVER_NOTICE
    {
        public bool mReadSuccess = false;
        public Int32 serverID;

        public CS_REQUEST_SERVER_NOTICE(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLength;
            packetLength = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            Int64 packetKey;
            packetKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, packetKey);
            if (packetBuffer != null)
            {

                // Advances by a literal 4, the width of Int32, rather than sizeof.
                serverID = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

            }

            mReadSuccess = true;
        }
    }

    public class SC_SEND_GAMESERVER_NOTICE
    {
        public bool mReadSuccess = false;
        public string noticeTitle = string.Empty;
        public string noticeContents = string.Empty;
        public string eventNoticeTitle = string.Empty;
        public string eventNoticeContents = string.Empty;

        public SC_SEND_GAMESERVER_NOTICE(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLength;
            packetLength = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            Int64 packetKey;
            packetKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, packetKey);
            if (packetBuffer != null)
            {

                // Four length-prefixed strings follow in this fixed order, each decoded like the
                // notice title. An absent string must still arrive as a zero prefix for the later
                // ones to line up.
                Int16 readLen_noticeTitle = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (readLen_noticeTitle > 0)
                {
                    noticeTitle = Encoding.UTF8.GetString(packetBuffer, readIndex, readLen_noticeTitle);
                    readIndex += readLen_noticeTitle;
                }

                Int16 readLen_noticeContents = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (readLen_noticeContents > 0)
                {
                    noticeContents = Encoding.UTF8.GetString(packetBuffer, readIndex, readLen_noticeContents);
                    readIndex += readLen_noticeContents;
                }

                Int16 eventNoticeTitlelen = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (eventNoticeTitlelen > 0)
                {
                    eventNoticeTitle = Encoding.UTF8.GetString(packetBuffer, readIndex, eventNoticeTitlelen);
                    readIndex += eventNoticeTitlelen;
                }

                Int16 eventNoticeContentslen = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (eventNoticeContentslen > 0)
                {
                    eventNoticeContents = Encoding.UTF8.GetString(packetBuffer, readIndex, eventNoticeContentslen);
                    readIndex += eventNoticeContentslen;
                }

            }

            mReadSuccess = true;
        }
    }

    public class CS_JOIN_USER_INVITEKEY
    {
        public bool mReadSuccess = false;
        public Int64 inviterUniqueKey;
        public Int32 inviterServerId;

        public CS_JOIN_USER_INVITEKEY(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLength;
            packetLength = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            Int64 packetKey;
            packetKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, packetKey);
            if (packetBuffer != null)
            {

                // The 8-byte key is read before the 4-byte server id, so inviterServerId starts at
                // beginPos + 18.
                inviterUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex +=8;

                inviterServerId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);

            }

            mReadSuccess = true;
        }
    }

    public class SC_JOIN_USER_INVITEKEY
    {
        public bool mReadSuccess = false;
        public E_JOIN_USER_INVITEKEY_RESULT result;

        public SC_JOIN_USER_INVITEKEY(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLength;
            packetLength = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            Int64 packetKey;
            packetKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, packetKey);
            if (packetBuffer != null)
            {
                // The 32-bit value is cast to the enum directly. C# accepts values that match no
                // declared member, so result can hold numbers outside the enum's list.
                result = (E_JOIN_USER_INVITEKEY_RESULT)BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += sizeof(Int32);
            }

            mReadSuccess = true;
        }
    }

    // 서버가 살아있는지 물어보기
    // --------------------
    public class CS_ASK_GAMESERVER_ALIVE
    {
        public bool mReadSuccess = false;
        public Int32 serverID;

        public CS_ASK_GAMESERVER_ALIVE(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLength;
            packetLength = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            Int64 packetKey;
            packetKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, packetKey);
            if (packetBuffer != null)
            {

                {
                    serverID = BitConverter.ToInt32(packetBuffer, readIndex);
                    readIndex += sizeof(Int32);
                }

            }

            mReadSuccess = true;
        }
    }

    // 서버가 살아있는 상태에 대한 응답
    public class SC_SEND_SERVER_STATUS
    {
        public bool mReadSuccess = false;
        public Int32 serverID;
        public bool serverIsAlive;

        public SC_SEND_SERVER_STATUS(byte[] packetBuffer, int beginPos = 0)
        {
            int readIndex = beginPos;

            Int16 packetLength;
            packetLength = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            Int64 packetKey;
            packetKey = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, packetKey);
            if (packetBuffer != null)
            {

                {
                    serverID = BitConverter.ToInt32(packetBuffer, readIndex);
                    readIndex += sizeof(Int32);
                }

                // serverIsAlive is one byte and follows the 4-byte serverID, at beginPos + 14.
                serverIsAlive = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex += sizeof(bool);
            }

            mReadSuccess = true;
        }
    }
}


/// <summary>
/// CURRENT_VERSION_MD5 is a const, so the compiler copies its value into each assembly that uses
/// it. Those assemblies see a new value only after they are rebuilt.
/// </summary>
public class PacketVersion
{

    // 패킷 만들 때마다 바뀌는 값!!
    public const string CURRENT_VERSION_MD5 = "491668523342806762312235631813568128";

}
