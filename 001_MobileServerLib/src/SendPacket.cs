/*
 * Serializes each message of a client-server protocol into a caller-supplied byte array, with one
 * nested static class per message and a MakePacket method that returns the number of bytes
 * written. Every builder reserves a four-byte header and writes its payload from offset 4 onward,
 * with a running index that advances after each field. Except for ping and pong, each payload
 * begins with an eight-byte seed mixed from a tick count and a singleton random source. Those
 * builders then pass the buffer and seed to pac.xorblocksend, and only after that fill in the
 * header with the length and message id. Strings travel as a two-byte UTF-8 byte count followed by
 * the bytes, integers and enums as four bytes, and lists as a four-byte count followed by
 * fixed-order records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

public static partial class SendPacket
{
    /// <summary>
    /// The header takes the first four bytes: a two-byte length at offset 0 and a two-byte message
    /// id at offset 2, so every payload starts at offset PACKETHEADERDATALEN + PACKETHEADERIDLEN =
    /// 4.
    /// </summary>
    private const int PACKETHEADERDATALEN = 2;
    private const int PACKETHEADERIDLEN = 2; // sizeof(short)

    /// <summary>
    /// Builds the version-check request. Its RECV_PACKET_ID pairs it with the reply that
    /// SC_PACKETVERSIONMD5 below builds.
    /// </summary>
    public static class CS_PACKETVERSIONMD5
    {
        /// <summary>
        /// Holds the id of the paired reply message; some CS_ classes and every SC_ class in this
        /// file leave this field at 0.
        /// </summary>
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_PACKETVERSIONMD5;

        /// <summary>
        /// Layout after the header is an 8-byte seed, a length-prefixed UTF-8 version string, a
        /// 4-byte market type and a length-prefixed UTF-8 device key. packetBuffer must already be
        /// large enough, because Buffer.BlockCopy throws ArgumentException rather than growing the
        /// array. The return value includes the header: "ab" and "xyz" give 4+8+2+2+4+2+3 = 25.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, string clientVersionMD5, E_APP_MARKET_TYPE appMarketType, string deviceUniqueKey)
        {
            // tmpLen is reused as the width of whichever field is being copied, and idx as the
            // write offset. Each field is copied at idx, and then idx moves forward by tmpLen.
            int tmpLen = 0;
            // Writing starts just past the header, which stays empty until the payload is
            // finished.
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;


            // The tick count supplies the low 32 bits. A random value drawn between 0x01000000 and
            // 0x0fffffff is shifted into the high 32 bits and OR'd in.
            long XorSeed = (long)TickCount.Get();
            XorSeed |= ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0fffffff) << 32);
            // The seed is the first payload field, occupying offsets 4 to 11 (sizeof(long) is 8).
            Buffer.BlockCopy(BitConverter.GetBytes(XorSeed), 0, packetBuffer, idx, (int)sizeof(long));
            idx += sizeof(long);


            // A null string and an empty string are encoded the same way, as a zero length with no
            // bytes after it, so the receiver cannot tell them apart.
            if (null != clientVersionMD5 && clientVersionMD5.Length > 0)
            {
                // The prefix counts UTF-8 bytes, not characters: 32 ASCII characters give 32, but
                // each non-ASCII character adds two to four bytes.
                byte[] clientVersionMD5ToByteArr = Encoding.UTF8.GetBytes(clientVersionMD5);

                tmpLen = sizeof(short);
                // BitConverter produces the machine's native byte order, so this length, like
                // every number in these packets, is laid out in that order (little-endian on
                // common x86 and ARM targets).
                Buffer.BlockCopy(BitConverter.GetBytes((short)clientVersionMD5ToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = clientVersionMD5ToByteArr.Length;
                Buffer.BlockCopy(clientVersionMD5ToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                // The (short) cast selects the two-byte GetBytes overload, which matches tmpLen.
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }

            tmpLen = sizeof(int);
            // The enum is cast to int and sent as four bytes, so renumbering E_APP_MARKET_TYPE
            // members changes what goes on the wire.
            Buffer.BlockCopy(BitConverter.GetBytes((int)appMarketType), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;

            // The device key uses the same length-prefixed layout as the version string; an absent
            // key still takes two bytes for its zero length.
            if (null != deviceUniqueKey && deviceUniqueKey.Length > 0)
            {
                byte[] deviceUniqueKeyToByteArr = Encoding.UTF8.GetBytes(deviceUniqueKey);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)deviceUniqueKeyToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = deviceUniqueKeyToByteArr.Length;
                Buffer.BlockCopy(deviceUniqueKeyToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }

            // This call runs only after every payload field is in the buffer and before the header
            // is written. Whatever it leaves at offsets 0 to 3 is therefore overwritten by the two
            // copies below.
            pac.xorblocksend(ref packetBuffer, XorSeed);

            // The length field counts everything after itself, including the id. With "ab" and
            // "xyz", idx is 25, so 23 is stored; the id follows at offset 2.
            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_CS_PACKETVERSIONMD5)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);

            return idx;
        }

    }


    /// <summary>
    /// Server reply to the version check: a validity flag, a download link string and a test-server
    /// flag, written in that order after the seed.
    /// </summary>
    public static class SC_PACKETVERSIONMD5
    {
        /// <summary>
        /// Set to 0, like RECV_PACKET_ID on every SC_ class in this file.
        /// </summary>
        public static int RECV_PACKET_ID = 0;


        public static int MakePacket(byte[] packetBuffer, bool validClientVersionMD5, string downloadNewPackageURL, bool testServer)
        {
            int tmpLen = 0;
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;


            long XorSeed = (long)TickCount.Get();
            XorSeed |= ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0fffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(XorSeed), 0, packetBuffer, idx, (int)sizeof(long));
            idx += sizeof(long);


            // BitConverter.GetBytes(bool) returns one byte, 1 for true and 0 for false. The flag
            // therefore takes exactly one byte, and after the seed and flag idx is 13.
            tmpLen = 1;
            Buffer.BlockCopy(BitConverter.GetBytes(validClientVersionMD5), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;

            // The link is written whatever the flag's value; when it is null or empty, only the
            // zero length is sent.
            if (null != downloadNewPackageURL && downloadNewPackageURL.Length > 0)
            {
                byte[] downloadNewPackageURLToByteArr = Encoding.UTF8.GetBytes(downloadNewPackageURL);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)downloadNewPackageURLToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = downloadNewPackageURLToByteArr.Length;
                Buffer.BlockCopy(downloadNewPackageURLToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }


            // This second one-byte flag comes after the variable-length link, so a reader can only
            // find it by first reading the link's length.
            tmpLen = 1;
            Buffer.BlockCopy(BitConverter.GetBytes(testServer), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;

            pac.xorblocksend(ref packetBuffer, XorSeed);

            // Example: flag true, link "u" and testServer false give idx 4+8+1+2+1+1 = 17 and a
            // length field of 15.
            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_SC_PACKETVERSIONMD5)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);

            return idx;
        }

    }



    /// <summary>
    /// Ping has no seed and no payload, and pac.xorblocksend is not called; the whole packet is the
    /// four-byte header.
    /// </summary>
    public static class CS_PING
    {
        public static int RECV_PACKET_ID = 0;


        public static int MakePacket(byte[] packetBuffer)
        {
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;

            // idx is 4 here, so the length field holds 2, covering only the message id.
            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_CS_PING)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);
            
            return idx;
        }

    }


    /// <summary>
    /// Built the same way as CS_PING but with the ID_SC_PONG id, giving a four-byte packet with
    /// length 2.
    /// </summary>
    public static class SC_PONG
    {
        public static int RECV_PACKET_ID = 0;


        public static int MakePacket(byte[] packetBuffer)
        {
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;

            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_SC_PONG)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);

            return idx;
        }

    }


    /// <summary>
    /// Requests the server list. Its layout after the seed matches CS_PACKETVERSIONMD5 through the
    /// market type, then ends with a four-byte serverId instead of a device-key string.
    /// </summary>
    public static class CS_GET_SERVERLIST
    {
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_SERVERLIST_OR_CONNECTTO;


        public static int MakePacket(byte[] packetBuffer, string clientVersionMD5, E_APP_MARKET_TYPE appMarketType, int serverId)
        {
            int tmpLen = 0;
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;


            long XorSeed = (long)TickCount.Get();
            XorSeed |= ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0fffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(XorSeed), 0, packetBuffer, idx, (int)sizeof(long));
            idx += sizeof(long);


            if (null != clientVersionMD5 && clientVersionMD5.Length > 0)
            {
                byte[] clientVersionMD5ToByteArr = Encoding.UTF8.GetBytes(clientVersionMD5);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)clientVersionMD5ToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = clientVersionMD5ToByteArr.Length;
                Buffer.BlockCopy(clientVersionMD5ToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }


            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)appMarketType), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;


            // The (int) cast leaves the int unchanged; serverId is copied as four bytes, like the
            // market type.
            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)serverId), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;

            pac.xorblocksend(ref packetBuffer, XorSeed);

            // Example: version "ab" gives idx 4+8+2+2+4+4 = 24, so 22 is stored as the length.
            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_CS_GET_SERVERLIST)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);

            return idx;
        }

    }


    /// <summary>
    /// Server reply carrying one connect-to target (id, name, address, port), followed by a count
    /// and a list of serverList records.
    /// </summary>
    public static class SC_SERVERLIST_OR_CONNECTTO
    {
        public static int RECV_PACKET_ID = 0;


        /// <summary>
        /// One entry in the list. MakePacket writes its fields in declaration order, so the field
        /// order here is the wire order.
        /// </summary>
        public struct serverList
        {
            /// <summary>
            /// The constructor takes every field by position. The numeric suffixes give that
            /// position, which matches both the field declarations and the serialization order.
            /// </summary>
            public serverList(int argserverId_1, string argconnectToName_2, string argconnectToServerHostName_3, string argconnectToServerLocalIp_4, string argconnectToAddr_5, int argconnectToPort_6, E_GAME_SERVER_BUSY argbusyStatus_7)
            {
                serverId = argserverId_1;
                connectToName = argconnectToName_2;
                connectToServerHostName = argconnectToServerHostName_3;
                connectToServerLocalIp = argconnectToServerLocalIp_4;
                connectToAddr = argconnectToAddr_5;
                connectToPort = argconnectToPort_6;
                busyStatus = argbusyStatus_7;
            }
            public int serverId;
            public string connectToName;
            public string connectToServerHostName;
            public string connectToServerLocalIp;
            public string connectToAddr;                          // Web이거나 APIGateway의 접속 정보가 넘어옴
            public int connectToPort;                            // Web이거나 APIGateway의 접속 정보가 넘
            /// <summary>
            /// Cast to int and sent as four bytes.
            /// </summary>
            public E_GAME_SERVER_BUSY busyStatus;
        };


        /// <summary>
        /// Unlike each record, the top-level target has no host name or local IP.
        /// serverListTupleList must not be null, because its Count is read directly. An empty list
        /// writes a count of 0 and no records.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, int serverId, string connectToName, string connectToAddr, int connectToPort, List<serverList> serverListTupleList)
        {
            int tmpLen = 0;
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;


            // The seed still leads the payload, ahead of the top-level serverId.
            long XorSeed = (long)TickCount.Get();
            XorSeed |= ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0fffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(XorSeed), 0, packetBuffer, idx, (int)sizeof(long));
            idx += sizeof(long);


            tmpLen = sizeof(int);
            // The top-level serverId comes before the target's name and address strings.
            Buffer.BlockCopy(BitConverter.GetBytes(serverId), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;


            if (null != connectToName && connectToName.Length > 0)
            {
                byte[] connectToNameToByteArr = Encoding.UTF8.GetBytes(connectToName);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)connectToNameToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = connectToNameToByteArr.Length;
                Buffer.BlockCopy(connectToNameToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }


            if (null != connectToAddr && connectToAddr.Length > 0)
            {
                byte[] connectAddrToByteArr = Encoding.UTF8.GetBytes(connectToAddr);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)connectAddrToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = connectAddrToByteArr.Length;
                Buffer.BlockCopy(connectAddrToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }


            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)connectToPort), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;


            // The four-byte record count is written before the loop, so a reader knows how many
            // records to parse.
            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(serverListTupleList.Count), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;
            // Each record is written as serverId, name, host name, local IP, address, port and
            // busy status. Example: id 7, name "A", empty host and IP, address "h" and port 80
            // take 4+3+2+2+3+4+4 = 22 bytes.
            foreach (var serverListTuple in serverListTupleList)
            {
                tmpLen = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes((int)serverListTuple.serverId), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;


                if (null != serverListTuple.connectToName && serverListTuple.connectToName.Length > 0)
                {
                    byte[] connectArgToByteArr = Encoding.UTF8.GetBytes(serverListTuple.connectToName);

                    tmpLen = sizeof(short);
                    Buffer.BlockCopy(BitConverter.GetBytes((short)connectArgToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;

                    tmpLen = connectArgToByteArr.Length;
                    Buffer.BlockCopy(connectArgToByteArr, 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;
                }
                else
                {
                    tmpLen = sizeof(short);
                    Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;
                }
                if (null != serverListTuple.connectToServerHostName && serverListTuple.connectToServerHostName.Length > 0)
                {
                    byte[] connectToServerHostNameToByteArr = Encoding.UTF8.GetBytes(serverListTuple.connectToServerHostName);

                    tmpLen = sizeof(short);
                    Buffer.BlockCopy(BitConverter.GetBytes((short)connectToServerHostNameToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;

                    tmpLen = connectToServerHostNameToByteArr.Length;
                    Buffer.BlockCopy(connectToServerHostNameToByteArr, 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;
                }
                else
                {
                    tmpLen = sizeof(short);
                    Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;
                }


                if (null != serverListTuple.connectToServerLocalIp && serverListTuple.connectToServerLocalIp.Length > 0)
                {
                    // The variable is named after the host name, but the bytes copied here are
                    // those of connectToServerLocalIp.
                    byte[] connectToServerHostNameToByteArr = Encoding.UTF8.GetBytes(serverListTuple.connectToServerLocalIp);

                    tmpLen = sizeof(short);
                    Buffer.BlockCopy(BitConverter.GetBytes((short)connectToServerHostNameToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;

                    tmpLen = connectToServerHostNameToByteArr.Length;
                    Buffer.BlockCopy(connectToServerHostNameToByteArr, 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;
                }
                else
                {
                    tmpLen = sizeof(short);
                    Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;
                }

                if (null != serverListTuple.connectToAddr && serverListTuple.connectToAddr.Length > 0)
                {
                    byte[] connectAddrToByteArr = Encoding.UTF8.GetBytes(serverListTuple.connectToAddr);

                    tmpLen = sizeof(short);
                    Buffer.BlockCopy(BitConverter.GetBytes((short)connectAddrToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;

                    tmpLen = connectAddrToByteArr.Length;
                    Buffer.BlockCopy(connectAddrToByteArr, 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;
                }
                else
                {
                    tmpLen = sizeof(short);
                    Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                    idx += tmpLen;
                }


                tmpLen = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes((int)serverListTuple.connectToPort), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;


                tmpLen = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes((int)serverListTuple.busyStatus), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }

            // As in the other builders, every record is in the buffer before this call, and the
            // header is written after it.
            pac.xorblocksend(ref packetBuffer, XorSeed);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_SC_SERVERLIST_OR_CONNECTTO)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);

            return idx;
        }

    }


    /// <summary>
    /// Login request for a first connection: login type, then four strings (phone CID, credential,
    /// email, push token), then device OS and current deck as four-byte values.
    /// </summary>
    public static class CS_REQUEST_FIRSTCONNECTED
    {
        /// <summary>
        /// Paired with ID_SC_SAVED_USERINFORMATION as the reply id.
        /// </summary>
        public static int RECV_PACKET_ID = PacketId.ID_SC_SAVED_USERINFORMATION;


        public static int MakePacket(  byte[] packetBuffer
                                       , E_LOGIN_SERVICE_TYPE loginServiceType
                                       , string clientPhoneCID
                                       , string credentialToVerify
                                       , string email
                                       , string pushToken
                                       , DEVICE_OS device
                                       , MYDECK_TAB currentDeck
                                  )
        {
            int tmpLen = 0;
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;


            // Same seed scheme as the other builders: the tick count supplies the low bits and the
            // random draw the high bits.
            long XorSeed = (long)TickCount.Get();
            XorSeed |= ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0fffffff) << 32);

            Buffer.BlockCopy(BitConverter.GetBytes(XorSeed), 0, packetBuffer, idx, (int)sizeof(long));
            idx += sizeof(long);

            // 로그인 타입은 맨 앞에 두어야지 return시에 쉽게 Read 처리 된다.
            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)loginServiceType), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;


            // All four strings in this packet follow the same convention for null or empty, so an
            // absent credential still advances idx by two.
            if (null != clientPhoneCID && clientPhoneCID.Length > 0)
            {
                byte[] userdbidToByteArr = Encoding.UTF8.GetBytes(clientPhoneCID);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)userdbidToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = userdbidToByteArr.Length;
                Buffer.BlockCopy(userdbidToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }

            if (null != credentialToVerify && credentialToVerify.Length > 0)
            {
                byte[] credentialToVerifyToByteArr = Encoding.UTF8.GetBytes(credentialToVerify);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)credentialToVerifyToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = credentialToVerifyToByteArr.Length;
                Buffer.BlockCopy(credentialToVerifyToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            
            if (null != email && email.Length > 0)
            {
                byte[] emailToByteArr = Encoding.UTF8.GetBytes(email);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)emailToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = emailToByteArr.Length;
                Buffer.BlockCopy(emailToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }


            if (null != pushToken && pushToken.Length > 0)
            {
                byte[] pushTokenToByteArr = Encoding.UTF8.GetBytes(pushToken);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)pushTokenToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = pushTokenToByteArr.Length;
                Buffer.BlockCopy(pushTokenToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }

            // device and currentDeck are cast to int. Because they follow four variable-length
            // strings, a reader must parse all four prefixes to reach them.
            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)device), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;

            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)currentDeck), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;

            pac.xorblocksend(ref packetBuffer, XorSeed);

            // Example: a login type with all four strings empty gives 4+8+4+2*4+4+4 = 32, so 30 is
            // stored as the length.
            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_CS_REQUEST_FIRSTCONNECTED)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);

            return idx;
        }

    }


    /// <summary>
    /// Same layout as CS_REQUEST_FIRSTCONNECTED without the credential string, so the two layouts
    /// diverge right after the phone CID.
    /// </summary>
    public static class CS_REQUEST_ANONYMOUS_LOGIN
    {
        public static int RECV_PACKET_ID = 0;

        public static int MakePacket( byte[] packetBuffer
                                      , E_LOGIN_SERVICE_TYPE loginServiceType
                                      , string clientPhoneCID
                                      , string email
                                      , string pushToken
                                      , DEVICE_OS device
                                      , MYDECK_TAB currentDeck
                                )
        {
            int tmpLen = 0;
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;


            long XorSeed = (long)TickCount.Get();
            XorSeed |= ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0fffffff) << 32);

            Buffer.BlockCopy(BitConverter.GetBytes(XorSeed), 0, packetBuffer, idx, (int)sizeof(long));
            idx += sizeof(long);

            // 로그인 타입은 맨 앞에 두어야지 return시에 쉽게 Read 처리 된다.
            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)loginServiceType), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;


            if (null != clientPhoneCID && clientPhoneCID.Length > 0)
            {
                byte[] userdbidToByteArr = Encoding.UTF8.GetBytes(clientPhoneCID);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)userdbidToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = userdbidToByteArr.Length;
                Buffer.BlockCopy(userdbidToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }

            // Email comes directly after the phone CID here; the first-connection request has the
            // credential between them.
            if (null != email && email.Length > 0)
            {
                byte[] emailToByteArr = Encoding.UTF8.GetBytes(email);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)emailToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = emailToByteArr.Length;
                Buffer.BlockCopy(emailToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }


            if (null != pushToken && pushToken.Length > 0)
            {
                byte[] pushTokenToByteArr = Encoding.UTF8.GetBytes(pushToken);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)pushTokenToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = pushTokenToByteArr.Length;
                Buffer.BlockCopy(pushTokenToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }

            // Example: all strings empty gives 4+8+4+2*3+4+4 = 30 bytes and a length field of 28.
            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)device), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;

            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)currentDeck), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;

            pac.xorblocksend(ref packetBuffer, XorSeed);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_CS_REQUEST_ANONYMOUS_LOGIN)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);

            return idx;
        }

    }


    /// <summary>
    /// Requests asset bundle versions for one CDN path type; after the seed, the payload is that
    /// single four-byte value.
    /// </summary>
    public static class CS_GET_ASSETBUNDLE_VERSION
    {
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_ASSETBUNDLE_VERSION;


        public static int MakePacket(byte[] packetBuffer, E_ASSET_CDN_PATH_TYPE cdnPathType)
        {
            int tmpLen = 0;
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;


            long XorSeed = (long)TickCount.Get();
            XorSeed |= ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0fffffff) << 32);
            
            Buffer.BlockCopy(BitConverter.GetBytes(XorSeed), 0, packetBuffer, idx, (int)sizeof(long));
            idx += sizeof(long);


            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)cdnPathType), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;

            pac.xorblocksend(ref packetBuffer, XorSeed);

            // idx is 4+8+4 = 16 here, so the stored length is 14.
            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_CS_GET_ASSETBUNDLE_VERSION)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);

            return idx;
        }
    }


    /// <summary>
    /// Reply listing asset bundles: a CDN folder path string, then a count and, for each bundle, a
    /// version and size for iOS and for Android.
    /// </summary>
    public static class SC_ASSETBUNDLE_VERSION
    {
        public static int RECV_PACKET_ID = 0;


        /// <summary>
        /// Five int fields written in declaration order, so each record is a fixed 20 bytes.
        /// </summary>
        public struct assetBundleFiles
        {
            public assetBundleFiles(int argassetBundleKey_1, int argassetBundleIOSVersion_2, int argassetBundleIOSSize_3, int argassetBundleAndroidVersion_4, int argassetBundleAndroidSize_5)
            {
                assetBundleKey = argassetBundleKey_1;
                assetBundleIOSVersion = argassetBundleIOSVersion_2;
                assetBundleIOSSize = argassetBundleIOSSize_3;
                assetBundleAndroidVersion = argassetBundleAndroidVersion_4;
                assetBundleAndroidSize = argassetBundleAndroidSize_5;
            }
            public int assetBundleKey;
            public int assetBundleIOSVersion;
            public int assetBundleIOSSize;
            public int assetBundleAndroidVersion;
            public int assetBundleAndroidSize;
        };


        /// <summary>
        /// assetBundleFilesTupleList must not be null, because its Count is read directly. Example:
        /// path "p" and two records give 4+8+3+4+2*20 = 59 bytes, so 57 is stored as the length.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, string assetBundleCDNFolderPath, List<assetBundleFiles> assetBundleFilesTupleList)
        {
            int tmpLen = 0;
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;


            long XorSeed = (long)TickCount.Get();
            XorSeed |= ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0fffffff) << 32);
            
            Buffer.BlockCopy(BitConverter.GetBytes(XorSeed), 0, packetBuffer, idx, (int)sizeof(long));
            idx += sizeof(long);


            if (null != assetBundleCDNFolderPath && assetBundleCDNFolderPath.Length > 0)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(assetBundleCDNFolderPath);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)bytes.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = bytes.Length;
                Buffer.BlockCopy(bytes, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }


            // The record count comes before the records, so the reader can size its loop before
            // parsing any of them.
            tmpLen = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(assetBundleFilesTupleList.Count), 0, packetBuffer, idx, tmpLen);
            idx += tmpLen;
            foreach (var assetBundleFilesTuple in assetBundleFilesTupleList)
            {
                // The (int) casts on these int fields change nothing; each record's five ints are
                // copied back to back, key first.
                tmpLen = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes((int)assetBundleFilesTuple.assetBundleKey), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
                
                tmpLen = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes((int)assetBundleFilesTuple.assetBundleIOSVersion), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;


                tmpLen = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes((int)assetBundleFilesTuple.assetBundleIOSSize), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
                
                tmpLen = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes((int)assetBundleFilesTuple.assetBundleAndroidVersion), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes((int)assetBundleFilesTuple.assetBundleAndroidSize), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }

            pac.xorblocksend(ref packetBuffer, XorSeed);

            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_SC_ASSETBUNDLE_VERSION)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);

            return idx;
        }

    }


    /// <summary>
    /// Chat message from the client: the sender's phone CID string followed by the chat text
    /// string.
    /// </summary>
    public static class CS_SENDCHATTING
    {
        public static int RECV_PACKET_ID = 0;


        public static int MakePacket(byte[] packetBuffer, string clientPhoneCID, string chatContent)
        {
            int tmpLen = 0;
            int idx = PACKETHEADERDATALEN + PACKETHEADERIDLEN;


            long XorSeed = (long)TickCount.Get();
            XorSeed |= ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0fffffff) << 32);
            Buffer.BlockCopy(BitConverter.GetBytes(XorSeed), 0, packetBuffer, idx, (int)sizeof(long));
            idx += sizeof(long);


            if (null != clientPhoneCID && clientPhoneCID.Length > 0)
            {
                byte[] userdbidToByteArr = Encoding.UTF8.GetBytes(clientPhoneCID);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)userdbidToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = userdbidToByteArr.Length;
                Buffer.BlockCopy(userdbidToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }


            // The chat text's prefix also holds the UTF-8 byte count rather than the character
            // count; Hangul text, for example, takes three bytes per syllable.
            if (null != chatContent && chatContent.Length > 0)
            {
                byte[] chatContentToByteArr = Encoding.UTF8.GetBytes(chatContent);

                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)chatContentToByteArr.Length), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;

                tmpLen = chatContentToByteArr.Length;
                Buffer.BlockCopy(chatContentToByteArr, 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }
            else
            {
                tmpLen = sizeof(short);
                Buffer.BlockCopy(BitConverter.GetBytes((short)0), 0, packetBuffer, idx, tmpLen);
                idx += tmpLen;
            }

            pac.xorblocksend(ref packetBuffer, XorSeed);

            // Example: CID "c" and text "hi" give 4+8+3+4 = 19, so 17 is stored as the length.
            Buffer.BlockCopy(BitConverter.GetBytes((short)(idx - PACKETHEADERDATALEN)), 0, packetBuffer, 0, PACKETHEADERDATALEN);
            Buffer.BlockCopy(BitConverter.GetBytes((short)(PacketId.ID_CS_SENDCHATTING)), 0, packetBuffer, PACKETHEADERDATALEN, PACKETHEADERIDLEN);

            return idx;
        }

    }


    public static partial class SC_SENDCHATTING
    {
        /// <summary>
        /// Set to 0, like RECV_PACKET_ID on each SC_ class in this file.
        /// </summary>
        public static int RECV_PACKET_ID = 0;
    }
}
