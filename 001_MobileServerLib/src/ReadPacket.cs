/*
 * Parses binary client/server packets into typed objects, with one nested class per packet and all
 * reading done in its constructor. Most readers take a buffer and a start offset, read a 2-byte
 * header value and an 8-byte header id, pass the buffer by ref with that id to pac.xorblockread,
 * and then read the body fields in a fixed order. A local readIndex moves forward by each field's
 * byte width as it goes. Strings are a 2-byte length followed by that many UTF-8 bytes, and lists
 * are a 4-byte count followed by that many tuples, each read by a static GetTuple that advances
 * the same index by ref. CS_PING and SC_PONG read only the 2-byte header, and each constructor
 * that runs to its end sets mReadSuccess to true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using SA.common.Datas.BattleDefine;

public partial class ReadPacket
{
    /// <summary>
    /// Version-check request. After the 10-byte header it holds a length-prefixed version string, a
    /// 4-byte market type and a length-prefixed device key, in that order.
    /// </summary>
    public class CS_PACKETVERSIONMD5
    {
        /// <summary>
        /// Stays string.Empty when the length prefix on the wire is zero or negative, because the
        /// read is then skipped.
        /// </summary>
        public string clientVersionMD5 = string.Empty;

        public E_APP_MARKET_TYPE appMarketType;

        public string deviceUniqueKey = string.Empty;

        /// <summary>
        /// Set to true as the constructor's last step, so it is true whenever construction finishes
        /// without throwing, including when the body was skipped.
        /// </summary>
        public bool mReadSuccess;

        /// <summary>
        /// beginPos lets the packet start partway into a larger buffer. Every offset below is
        /// relative to it, and readIndex is a local, so the caller gets no end position back.
        /// </summary>
        public CS_PACKETVERSIONMD5(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            // The first 2 bytes are the header value. It is read in the machine's byte order, like
            // every BitConverter read here, and only moves readIndex forward.
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            // The 8-byte id sits right after the header value. It is the key handed to
            // pac.xorblockread, so it must be read before that call.
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            // The buffer is passed by ref, so the call can replace the array reference itself. The
            // header fields were taken from the buffer as received, and every body field below is
            // read afterwards, at offsets that already count the 10 header bytes.
            pac.xorblockread(ref packetBuffer, headerId);

            // If the buffer reference is null after xorblockread, the whole body is skipped and
            // every field keeps its initial value.
            if (packetBuffer != null)
            {
                // Worked layout from beginPos 0: the length is at bytes 10-11. If it is 32, the
                // string occupies bytes 12-43, the market type bytes 44-47, and the device key
                // length bytes 48-49. The length counts UTF-8 bytes, not characters.
                var clientVersionLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (clientVersionLength > 0)
                {
                    clientVersionMD5 = Encoding.UTF8.GetString(packetBuffer, readIndex, clientVersionLength);
                    readIndex += clientVersionLength;
                }

                // Casting an Int32 to an enum does not check it, so a value the enum does not
                // define is kept as the raw number.
                appMarketType = (E_APP_MARKET_TYPE) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // The offset of this field depends on the version string length read above. Fields
                // must be read strictly in wire order, because skipping or reordering one shifts
                // every later offset.
                var deviceKeyLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (deviceKeyLength > 0)
                {
                    deviceUniqueKey = Encoding.UTF8.GetString(packetBuffer, readIndex, deviceKeyLength);
                    readIndex += deviceKeyLength;
                }
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Reply to the version check: a 1-byte validity flag, a length-prefixed download URL, and a
    /// trailing 1-byte flag.
    /// </summary>
    public class SC_PACKETVERSIONMD5
    {
        public bool validClientVersionMD5;

        public string downloadNewPackageURL = string.Empty;

        public bool testServer;

        public bool mReadSuccess;

        /// <summary>
        /// Uses the same 10-byte header and xorblockread step as the request reader above it.
        /// </summary>
        public SC_PACKETVERSIONMD5(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                // BitConverter.ToBoolean consumes one byte and yields true for any nonzero value,
                // hence the single-step increment.
                validClientVersionMD5 = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex++;
                // From beginPos 0 this length sits at bytes 11-12, just after the 1-byte flag.
                var urlLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (urlLength > 0)
                {
                    downloadNewPackageURL = Encoding.UTF8.GetString(packetBuffer, readIndex, urlLength);
                    readIndex += urlLength;
                }

                // This flag's position depends on the URL length. With a 20-byte URL from beginPos
                // 0, it is at 10 + 1 + 2 + 20 = 33.
                testServer = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex++;
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// The ping carries only the 2-byte header value: no id is read and pac.xorblockread is not
    /// called, so there is no body to parse.
    /// </summary>
    public class CS_PING
    {
        public bool mReadSuccess;

        public CS_PING(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            // Only the 2-byte header is read; readIndex ends at beginPos + 2.
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            if (packetBuffer != null)
            {
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Same shape as CS_PING: a 2-byte header and no body or id.
    /// </summary>
    public class SC_PONG
    {
        public bool mReadSuccess;

        public SC_PONG(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;

            if (packetBuffer != null)
            {
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Server-list request with the same version string and market type as the version check, plus
    /// a 4-byte server id.
    /// </summary>
    public class CS_GET_SERVERLIST
    {
        public string clientVersionMD5 = string.Empty;

        public E_APP_MARKET_TYPE appMarketType;

        /// <summary>
        /// Starts at -1, and keeps that value when the body is skipped.
        /// </summary>
        public int serverId = -1;

        public bool mReadSuccess;

        public CS_GET_SERVERLIST(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                var clientVersionLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (clientVersionLength > 0)
                {
                    clientVersionMD5 = Encoding.UTF8.GetString(packetBuffer, readIndex, clientVersionLength);
                    readIndex += clientVersionLength;
                }

                // From beginPos 0 with an empty version string (length 0), the market type is at
                // bytes 12-15 and the server id at 16-19.
                appMarketType = (E_APP_MARKET_TYPE) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                serverId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Server-list reply. It holds one directly named target (id, name, address, port), then a
    /// count-prefixed list of server entries.
    /// </summary>
    public class SC_SERVERLIST_OR_CONNECTTO
    {
        public int serverId;

        public string connectToName = string.Empty;

        public string connectToAddr = string.Empty;

        public int connectToPort;

        /// <summary>
        /// Holds the count exactly as read from the wire. Being private, it is only used to drive
        /// the loop below.
        /// </summary>
        private int CountOf_serverList;

        /// <summary>
        /// Created empty at construction, so callers get an empty list, not null, when the count is
        /// zero or the body is skipped.
        /// </summary>
        public List<serverListTuple> serverListTupleList = new List<serverListTuple>();

        public bool mReadSuccess;

        public SC_SERVERLIST_OR_CONNECTTO(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                // Unlike the tuples, this top-level entry has no host name or local IP field.
                serverId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                var nameLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (nameLength > 0)
                {
                    connectToName = Encoding.UTF8.GetString(packetBuffer, readIndex, nameLength);
                    readIndex += nameLength;
                }

                var addrLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (addrLength > 0)
                {
                    connectToAddr = Encoding.UTF8.GetString(packetBuffer, readIndex, addrLength);
                    readIndex += addrLength;
                }

                // The port is a full 4-byte Int32, not a 2-byte value.
                connectToPort = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // A zero or negative count makes the loop below run no times, leaving the list
                // empty.
                CountOf_serverList = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // Each iteration hands readIndex to GetTuple by ref, so tuples are read back to
                // back and the index ends just past the last one.
                for (var i = 0; i < CountOf_serverList; i++)
                {
                    // The tuple size varies with its four strings, so the next tuple's start is
                    // known only after this one has been read.
                    var localserverListTuple = serverListTuple.GetTuple(packetBuffer, ref readIndex);
                    if (localserverListTuple == null)
                    {
                        break;
                    }

                    // Each parsed tuple is passed with the list to ExtensionHelper.AddListVal, in
                    // wire order.
                    ExtensionHelper.AddListVal(serverListTupleList, localserverListTuple);
                }
            }

            mReadSuccess = true;
        }

        /// <summary>
        /// One server entry. Its wire layout is a 4-byte id, four length-prefixed strings, a 4-byte
        /// port and a 4-byte busy status.
        /// </summary>
        public class serverListTuple
        {
            public int serverId;

            public string connectToName = string.Empty;

            public string connectToServerHostName = string.Empty;

            public string connectToServerLocalIp = string.Empty;

            public string connectToAddr = string.Empty;

            public int connectToPort;

            public E_GAME_SERVER_BUSY busyStatus;

            /// <summary>
            /// Reads one entry starting at readIndex and leaves readIndex just past it. With all
            /// four strings empty, an entry takes 4 + 4×2 + 4 + 4 = 20 bytes.
            /// </summary>
            public static serverListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                var outTuple = new serverListTuple();

                // The returned tuple is always freshly created here. Strings whose length is not
                // positive keep string.Empty.
                outTuple.serverId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                var nameLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (nameLength > 0)
                {
                    outTuple.connectToName = Encoding.UTF8.GetString(packetBuffer, readIndex, nameLength);
                    readIndex += nameLength;
                }

                var hostNameLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (hostNameLength > 0)
                {
                    outTuple.connectToServerHostName = Encoding.UTF8.GetString(packetBuffer, readIndex, hostNameLength);
                    readIndex += hostNameLength;
                }

                // The host name and local IP are separate fields, read in that order before the
                // public address.
                var localIpLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (localIpLength > 0)
                {
                    outTuple.connectToServerLocalIp = Encoding.UTF8.GetString(packetBuffer, readIndex, localIpLength);
                    readIndex += localIpLength;
                }

                var addrLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (addrLength > 0)
                {
                    outTuple.connectToAddr = Encoding.UTF8.GetString(packetBuffer, readIndex, addrLength);
                    readIndex += addrLength;
                }

                outTuple.connectToPort = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // Like the other enum casts, this keeps any Int32 value, including ones
                // E_GAME_SERVER_BUSY does not name.
                outTuple.busyStatus = (E_GAME_SERVER_BUSY) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                return outTuple;
            }
        }
    }

    /// <summary>
    /// First-connect login request. It holds a 4-byte login type, four length-prefixed strings
    /// (phone id, credential, email, push token), a 4-byte device OS and a 4-byte deck tab.
    /// </summary>
    public class CS_REQUEST_FIRSTCONNECTED
    {
        public E_LOGIN_SERVICE_TYPE loginServiceType;

        public string clientPhoneCID = string.Empty;

        public string credentialToVerify = string.Empty;

        public string email = string.Empty;

        public string pushToken = string.Empty;

        public DEVICE_OS device;

        public MYDECK_TAB currentDeck;

        public bool mReadSuccess;

        /// <summary>
        /// The header and xorblockread steps match the other readers. Here the id read is followed
        /// directly by the call.
        /// </summary>
        public CS_REQUEST_FIRSTCONNECTED(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;
            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                loginServiceType = (E_LOGIN_SERVICE_TYPE) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                // Each of the four strings is read the same way. A zero length consumes only its
                // 2-byte prefix, so with all strings empty, device starts at beginPos + 10 + 4 + 8
                // = 22.
                var phoneCidLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (phoneCidLength > 0)
                {
                    clientPhoneCID = Encoding.UTF8.GetString(packetBuffer, readIndex, phoneCidLength);
                    readIndex += phoneCidLength;
                }

                var credentialLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (credentialLength > 0)
                {
                    credentialToVerify = Encoding.UTF8.GetString(packetBuffer, readIndex, credentialLength);
                    readIndex += credentialLength;
                }

                var emailLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (emailLength > 0)
                {
                    email = Encoding.UTF8.GetString(packetBuffer, readIndex, emailLength);
                    readIndex += emailLength;
                }

                var pushTokenLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (pushTokenLength > 0)
                {
                    pushToken = Encoding.UTF8.GetString(packetBuffer, readIndex, pushTokenLength);
                    readIndex += pushTokenLength;
                }

                // The two trailing enums sit after all variable-length strings, so their offsets
                // move with the string lengths.
                device = (DEVICE_OS) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                currentDeck = (MYDECK_TAB) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Anonymous login request. It matches CS_REQUEST_FIRSTCONNECTED with the credential string
    /// left out, so its fields follow at different offsets.
    /// </summary>
    public class CS_REQUEST_ANONYMOUS_LOGIN
    {
        public E_LOGIN_SERVICE_TYPE loginServiceType;

        public string clientPhoneCID = string.Empty;

        public string email = string.Empty;

        public string pushToken = string.Empty;

        public DEVICE_OS device;

        public MYDECK_TAB currentDeck;

        public bool mReadSuccess;

        public CS_REQUEST_ANONYMOUS_LOGIN(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;
            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                // From beginPos 0 the login type is at bytes 10-13 and the phone id length at
                // 14-15.
                loginServiceType = (E_LOGIN_SERVICE_TYPE) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                var phoneCidLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (phoneCidLength > 0)
                {
                    clientPhoneCID = Encoding.UTF8.GetString(packetBuffer, readIndex, phoneCidLength);
                    readIndex += phoneCidLength;
                }

                var emailLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (emailLength > 0)
                {
                    email = Encoding.UTF8.GetString(packetBuffer, readIndex, emailLength);
                    readIndex += emailLength;
                }

                var pushTokenLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (pushTokenLength > 0)
                {
                    pushToken = Encoding.UTF8.GetString(packetBuffer, readIndex, pushTokenLength);
                    readIndex += pushTokenLength;
                }

                // With all three strings empty, the device field is at beginPos + 10 + 4 + 6 = 20.
                device = (DEVICE_OS) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                currentDeck = (MYDECK_TAB) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Asset-bundle version request. Its body is a single 4-byte CDN path type.
    /// </summary>
    public class CS_GET_ASSETBUNDLE_VERSION
    {
        public E_ASSET_CDN_PATH_TYPE cdnPathType;

        public bool mReadSuccess;

        public CS_GET_ASSETBUNDLE_VERSION(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                // Body bytes beginPos+10 to +13; nothing follows this value.
                cdnPathType = (E_ASSET_CDN_PATH_TYPE) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Asset-bundle version reply: a length-prefixed CDN folder path followed by a count-prefixed
    /// list of fixed-size file entries.
    /// </summary>
    public class SC_ASSETBUNDLE_VERSION
    {
        public string assetBundleCDNFolderPath = string.Empty;

        private int CountOf_assetBundleFiles;

        public List<assetBundleFilesTuple> assetBundleFilesTupleList = new List<assetBundleFilesTuple>();

        public bool mReadSuccess;

        public SC_ASSETBUNDLE_VERSION(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                var folderPathLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (folderPathLength > 0)
                {
                    assetBundleCDNFolderPath = Encoding.UTF8.GetString(packetBuffer, readIndex, folderPathLength);
                    readIndex += folderPathLength;
                }

                // The count comes right after the folder path, so its offset depends on that
                // string's length.
                CountOf_assetBundleFiles = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // Each entry is a fixed 20 bytes. For example, a count of 3 after a 10-byte path
                // from beginPos 0 places the entries at bytes 26-85.
                for (var i = 0; i < CountOf_assetBundleFiles; i++)
                {
                    var localassetBundleFilesTuple = assetBundleFilesTuple.GetTuple(packetBuffer, ref readIndex);
                    if (localassetBundleFilesTuple == null)
                    {
                        break;
                    }

                    ExtensionHelper.AddListVal(assetBundleFilesTupleList, localassetBundleFilesTuple);
                }
            }

            mReadSuccess = true;
        }

        /// <summary>
        /// One file entry: five 4-byte Int32 fields, a key followed by a version and size for iOS
        /// and then for Android.
        /// </summary>
        public class assetBundleFilesTuple
        {
            public int assetBundleKey;

            public int assetBundleIOSVersion;

            public int assetBundleIOSSize;

            public int assetBundleAndroidVersion;

            public int assetBundleAndroidSize;

            /// <summary>
            /// Reads the five fields in the order they are declared and advances readIndex by
            /// exactly 20.
            /// </summary>
            public static assetBundleFilesTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                var outTuple = new assetBundleFilesTuple();

                outTuple.assetBundleKey = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                outTuple.assetBundleIOSVersion = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                outTuple.assetBundleIOSSize = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                outTuple.assetBundleAndroidVersion = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                outTuple.assetBundleAndroidSize = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                return outTuple;
            }
        }
    }

    /// <summary>
    /// Chat send request: a length-prefixed phone id followed by a length-prefixed message.
    /// </summary>
    public class CS_SENDCHATTING
    {
        public string clientPhoneCID = string.Empty;

        public string chatContent = string.Empty;

        public bool mReadSuccess;

        public CS_SENDCHATTING(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                var phoneCidLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (phoneCidLength > 0)
                {
                    clientPhoneCID = Encoding.UTF8.GetString(packetBuffer, readIndex, phoneCidLength);
                    readIndex += phoneCidLength;
                }

                // The content length is 2 bytes, so a message can be at most 32767 UTF-8 bytes. A
                // value of zero or less leaves chatContent empty.
                var contentLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (contentLength > 0)
                {
                    chatContent = Encoding.UTF8.GetString(packetBuffer, readIndex, contentLength);
                    readIndex += contentLength;
                }
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Chat broadcast. The wire order is sender string, 4-byte chat id, then four argument strings,
    /// which differs from the field declaration order.
    /// </summary>
    public class SC_SENDCHATTING
    {
        public int chatIdEnum;

        public string chattingSender = string.Empty;

        public string chatArg1 = string.Empty;

        public string chatArg2 = string.Empty;

        public string chatArg3 = string.Empty;

        public string chatArg4 = string.Empty;

        public bool mReadSuccess;

        public SC_SENDCHATTING(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                // The sender comes first on the wire even though chatIdEnum is declared first;
                // parsing follows the reads, not the declarations.
                var senderLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (senderLength > 0)
                {
                    chattingSender = Encoding.UTF8.GetString(packetBuffer, readIndex, senderLength);
                    readIndex += senderLength;
                }

                // A plain Int32 with no enum cast, so any value is stored as is.
                chatIdEnum = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // The four arguments share one pattern. An empty argument takes only its 2-byte
                // prefix, so four empty arguments use 8 bytes.
                var arg1Length = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (arg1Length > 0)
                {
                    chatArg1 = Encoding.UTF8.GetString(packetBuffer, readIndex, arg1Length);
                    readIndex += arg1Length;
                }

                var arg2Length = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (arg2Length > 0)
                {
                    chatArg2 = Encoding.UTF8.GetString(packetBuffer, readIndex, arg2Length);
                    readIndex += arg2Length;
                }

                var arg3Length = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (arg3Length > 0)
                {
                    chatArg3 = Encoding.UTF8.GetString(packetBuffer, readIndex, arg3Length);
                    readIndex += arg3Length;
                }

                var arg4Length = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (arg4Length > 0)
                {
                    chatArg4 = Encoding.UTF8.GetString(packetBuffer, readIndex, arg4Length);
                    readIndex += arg4Length;
                }
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Announcement: a 4-byte priority followed by a length-prefixed message.
    /// </summary>
    public class SC_SEND_ANNOUNCE
    {
        public E_ANNOUNCE priority;

        public string announceMessage = string.Empty;

        public bool mReadSuccess;

        public SC_SEND_ANNOUNCE(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                // Priority comes first, at beginPos+10; the message length follows at beginPos+14.
                priority = (E_ANNOUNCE) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;
                var messageLength = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (messageLength > 0)
                {
                    announceMessage = Encoding.UTF8.GetString(packetBuffer, readIndex, messageLength);
                    readIndex += messageLength;
                }
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Announcement that refers to a display string by id. It holds a 4-byte priority, a 4-byte
    /// string id, then four length-prefixed arguments, with the same argument pattern as
    /// SC_SENDCHATTING.
    /// </summary>
    public class SC_SEND_ANNOUNCE_DISPLAY_STRING
    {
        public E_ANNOUNCE priority;

        public int displayStringId;

        public string chatArg1 = string.Empty;

        public string chatArg2 = string.Empty;

        public string chatArg3 = string.Empty;

        public string chatArg4 = string.Empty;

        public bool mReadSuccess;

        public SC_SEND_ANNOUNCE_DISPLAY_STRING(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                priority = (E_ANNOUNCE) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // From beginPos 0 the id is at bytes 14-17, and the first argument length at
                // 18-19.
                displayStringId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                var arg1Length = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (arg1Length > 0)
                {
                    chatArg1 = Encoding.UTF8.GetString(packetBuffer, readIndex, arg1Length);
                    readIndex += arg1Length;
                }

                var arg2Length = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (arg2Length > 0)
                {
                    chatArg2 = Encoding.UTF8.GetString(packetBuffer, readIndex, arg2Length);
                    readIndex += arg2Length;
                }

                var arg3Length = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (arg3Length > 0)
                {
                    chatArg3 = Encoding.UTF8.GetString(packetBuffer, readIndex, arg3Length);
                    readIndex += arg3Length;
                }

                var arg4Length = BitConverter.ToInt16(packetBuffer, readIndex);
                readIndex += 2;
                if (arg4Length > 0)
                {
                    chatArg4 = Encoding.UTF8.GetString(packetBuffer, readIndex, arg4Length);
                    readIndex += arg4Length;
                }
            }

            mReadSuccess = true;
        }
    }

    /// <summary>
    /// Battle load request. It has a fixed 84-byte body part before a count-prefixed list of 4-byte
    /// hero positions, so with beginPos 0 the list starts at byte 94.
    /// </summary>
    public class CS_LOAD
    {
        public BATTLETYPE battleType;

        public int loadMapId;

        public MYDECK_TAB currentDeck;

        public bool customUserParty;

        public int userParty1HeroTemplateId;

        public int userParty2HeroTemplateId;

        public int userParty3HeroTemplateId;

        public int userParty4HeroTemplateId;

        public int userParty5HeroTemplateId;

        public bool customEnemyParty;

        public int enemyParty1HeroTemplateId;

        public int enemyParty2HeroTemplateId;

        public int enemyParty3HeroTemplateId;

        public int enemyParty4HeroTemplateId;

        public int enemyParty5HeroTemplateId;

        public bool castSkillInNormalAttack;

        public int ultimateItemId;

        public bool pvpIsDummy;

        public long pvpUserUniqueKey;

        public long helperFriendIdOrUserKey;

        public E_FRIENDSTATUS helperFriendStatus;

        private int CountOf_userHeroPosRemappingList;

        public List<userHeroPosRemappingListTuple> userHeroPosRemappingListTupleList = new List<userHeroPosRemappingListTuple>();

        public bool mReadSuccess;

        /// <summary>
        /// Fixed body layout after the 10-byte header: three Int32s (12 bytes), then a flag plus
        /// five Int32s twice (42), then a flag, an Int32 and a flag (6), two Int64s (16), an Int32
        /// (4) and the count (4), for 84 bytes in total.
        /// </summary>
        public CS_LOAD(byte[] packetBuffer, int beginPos = 0)
        {
            var readIndex = beginPos;
            var headerData = BitConverter.ToInt16(packetBuffer, readIndex);
            readIndex += 2;
            var headerId = BitConverter.ToInt64(packetBuffer, readIndex);
            readIndex += 8;

            pac.xorblockread(ref packetBuffer, headerId);

            if (packetBuffer != null)
            {
                battleType = (BATTLETYPE) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                loadMapId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                currentDeck = (MYDECK_TAB) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // One byte, not four. The flags are packed with no padding, so each later field
                // starts at an odd offset relative to the aligned ones; here the flag is at
                // beginPos+22.
                customUserParty = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex++;

                // The five user party ids always occupy 20 bytes whether or not customUserParty is
                // set.
                userParty1HeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                userParty2HeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                userParty3HeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                userParty4HeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                userParty5HeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // The enemy flag and its five ids mirror the user block, starting 21 bytes after
                // customUserParty.
                customEnemyParty = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex++;

                enemyParty1HeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                enemyParty2HeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                enemyParty3HeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                enemyParty4HeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                enemyParty5HeroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // The flag sits at beginPos+75 relative to beginPos 0 and the ultimate item id at
                // beginPos+76.
                castSkillInNormalAttack = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex++;

                ultimateItemId = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                pvpIsDummy = BitConverter.ToBoolean(packetBuffer, readIndex);
                readIndex++;

                // An 8-byte Int64 that follows the 1-byte pvpIsDummy flag; it starts at
                // beginPos+81.
                pvpUserUniqueKey = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += 8;

                helperFriendIdOrUserKey = BitConverter.ToInt64(packetBuffer, readIndex);
                readIndex += 8;

                helperFriendStatus = (E_FRIENDSTATUS) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // With beginPos 0 the count is at bytes 90-93. A count of 2 makes the list occupy
                // bytes 94-101.
                CountOf_userHeroPosRemappingList = BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                // The tuples are 4 bytes each and read back to back through the ref index; a zero
                // or negative count adds nothing.
                for (var i = 0; i < CountOf_userHeroPosRemappingList; i++)
                {
                    var localuserHeroPosRemappingListTuple =
                        userHeroPosRemappingListTuple.GetTuple(packetBuffer, ref readIndex);
                    if (localuserHeroPosRemappingListTuple == null)
                    {
                        break;
                    }

                    ExtensionHelper.AddListVal(userHeroPosRemappingListTupleList, localuserHeroPosRemappingListTuple);
                }
            }

            mReadSuccess = true;
        }

        /// <summary>
        /// One remapping entry holding a single 4-byte hero position.
        /// </summary>
        public class userHeroPosRemappingListTuple
        {
            public HERO_POS heroPos;

            /// <summary>
            /// Reads one Int32, casts it unchecked to HERO_POS, and advances readIndex by 4.
            /// </summary>
            public static userHeroPosRemappingListTuple GetTuple(byte[] packetBuffer, ref int readIndex)
            {
                var outTuple = new userHeroPosRemappingListTuple();

                outTuple.heroPos = (HERO_POS) BitConverter.ToInt32(packetBuffer, readIndex);
                readIndex += 4;

                return outTuple;
            }
        }
    }

    public partial class SC_LOAD
    {
        /// <summary>
        /// The CountOf_ fields in SC_LOAD are private, so they can be read or set only from code
        /// inside SC_LOAD.
        /// </summary>
        private int CountOf_userHeroList;

        private int CountOf_userHeroAndEnemyHpList;

        public BATTLETYPE battleType;

        public int loadMapId;

        /// <summary>
        /// Declared as Int64, like the other unique keys and ids in these packets; read with
        /// ToInt64, it would take 8 bytes.
        /// </summary>
        public long userUniqueKey;

        public int leaderHeroTemplateId;

        public int leaderHeroLevel;

        public long leaderHeroUniqueId;

        private int CountOf_heroEquippedItemList;

        private int CountOf_stageRewardList;

        private int CountOf_stageEnemyHeroList;

        private int CountOf_customEnemyList;

        /// <summary>
        /// The event boost and speed flags below are plain bools; read with BitConverter.ToBoolean,
        /// as in the other readers, each would take one byte.
        /// </summary>
        public E_TUTORIALSTATUS tutorialStatus;

        public bool eventBoostHeroDropProb;

        public bool eventBoostItemDropProb;

        public bool eventBoostGoldAmount;

        public bool eventBoostExpAmount;

        public bool canUse4xGameSpeed;

        public bool mReadSuccess;
    }

    /// <summary>
    /// Private to ReadPacket, so any nested reader can use it; the constructors shown advance past
    /// the 2-byte header value with a literal 2 instead.
    /// </summary>
    private const int PACKETHEADERDATALEN = 2;

    /// <summary>
    /// Also private to ReadPacket; the constructors shown read the header id with ToInt64 and
    /// advance by a literal 8.
    /// </summary>
    private const int PACKETHEADERIDLEN = 2;
}
