/*
 * Serializes purchase, receipt-verification, item-consume, RSA-string, system-message and
 * chat-channel-list packets into a byte array that the caller supplies, with one nested static
 * class and MakePacket method per packet. Each MakePacket leaves bytes 0–3 for a header and writes
 * an 8-byte value built from TickCount.Get and a RandomHelper draw at offset 4. It then appends
 * its fields in a fixed order: integers and enums as 4 bytes, a bool as 1 byte, and strings as a
 * 2-byte UTF-8 byte count followed by the bytes. Finally it passes the buffer and the 8-byte value
 * to pac.xorblocksend, writes the length and packet number into the header, and returns the total
 * byte count. Apart from the RandomHelper singleton and the public RECV_PACKET_ID fields, the
 * methods keep nothing between calls; all their output goes into the caller's buffer.
 */
using System;
using System.Text;
using MobileServerLib;

public static partial class SendPacket
{
    public static partial class CS_REQUEST_PURCHASE_PAYLOAD
    {
        /// <summary>
        /// Builds packet 113 from the time value, shopId and purchaseItemKey. For the key "abc",
        /// offset moves from 4 to 12 (time), then 16 (shopId), 18 (length prefix) and 21 (three
        /// UTF-8 bytes). The method returns 21 and writes 19 as the header length. packetBuffer
        /// must already be large enough for the total, because Buffer.BlockCopy throws
        /// ArgumentException if a copy would run past the end of the array.
        /// </summary>
        static public int MakePacket(byte[] packetBuffer, int shopId, string purchaseItemKey)
        {
            // packetSize holds the width of whichever field is written next and is reassigned
            // before every copy, so its starting 0 is never read.
            int packetSize = 0;
            // Writing starts at 4 because bytes 0–1 get the length and bytes 2–3 the packet number
            // at the end, once the final offset is known.
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            // The 8-byte value ORs TickCount.Get() with a RandomHelper value drawn with the bounds
            // 1 << 24 (16777216) and 0x0FFFFFFF (268435455) and shifted left by 32 bits. The same
            // value is copied into bytes 4–11 here and is later handed to pac.xorblocksend, so the
            // packet carries the value that call was given.
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            // shopId is written as 4 bytes by BitConverter in the machine's byte order, which is
            // little-endian on common x86 and ARM hardware.
            packetSize = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)shopId), 0, packetBuffer, offset, packetSize);
            offset += packetSize;
            // A null key and an empty key take the same path and write only a 2-byte zero length,
            // so a reader of the packet cannot tell them apart.
            if (purchaseItemKey != null && purchaseItemKey.Length > 0)
            {
                // The prefix counts UTF-8 bytes, not characters. A key of one Hangul syllable has
                // Length 1 but encodes to 3 bytes, so 3 is written and offset advances by 2 + 3.
                Byte[] purchaseItemKeyByteBuffer = Encoding.UTF8.GetBytes(purchaseItemKey);
                packetSize = 2;
                // The byte count goes out as 2 bytes ahead of the string data, and a reader uses
                // it to know how many following bytes belong to this field before the next one
                // starts.
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)purchaseItemKeyByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = purchaseItemKeyByteBuffer.Length;
                Buffer.BlockCopy(purchaseItemKeyByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                // The else branch still writes a 2-byte prefix so the string slot is always
                // present, and later fields stay reachable by reading one prefix at a time.
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            // The header is written after pac.xorblocksend, so bytes 0–3 of packetBuffer end up
            // holding these two values whatever that call did to them. The length is offset minus
            // 2: it counts the packet number, time value and fields but not the length field
            // itself. For the 21-byte example above it is 19.
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            // Each class in this file writes its own fixed number into bytes 2–3. This one uses
            // 113, and the following classes count up by one through 123.
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)113), 0, packetBuffer, 2, 2); //pkno write
            // The return value is the number of meaningful bytes at the start of packetBuffer,
            // which equals the header length plus 2.
            return offset;
        }
    }
    /// <summary>
    /// Same layout as CS_REQUEST_PURCHASE_PAYLOAD with one more string, uniquePayload, after
    /// purchaseItemKey, and packet number 114.
    /// </summary>
    public static class SC_REQUEST_PURCHASE_PAYLOAD
    {
        /// <summary>
        /// RECV_PACKET_ID is a public mutable static, 0 here. Some CS_ classes below instead assign
        /// a PacketId constant named after an SC_ packet.
        /// </summary>
        static public int RECV_PACKET_ID = 0;
        /// <summary>
        /// With shopId 7, a null purchaseItemKey and uniquePayload "xy", offset goes 4, 12, 16, 18
        /// (zero-length key), 20 (prefix) and 22, so the method returns 22 and the header length is
        /// 20.
        /// </summary>
        static public int MakePacket(byte[] packetBuffer, int shopId, string purchaseItemKey, string uniquePayload)
        {
            int packetSize = 0;
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            packetSize = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)shopId), 0, packetBuffer, offset, packetSize);
            offset += packetSize;
            if (purchaseItemKey != null && purchaseItemKey.Length > 0)
            {
                Byte[] purchaseItemKeyByteBuffer = Encoding.UTF8.GetBytes(purchaseItemKey);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)purchaseItemKeyByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = purchaseItemKeyByteBuffer.Length;
                Buffer.BlockCopy(purchaseItemKeyByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            // uniquePayload follows the same null-or-empty rule and UTF-8 byte counting as
            // purchaseItemKey. Neither field carries a tag, so the receiver must read them in this
            // order.
            if (uniquePayload != null && uniquePayload.Length > 0)
            {
                Byte[] uniquePayloadByteBuffer = Encoding.UTF8.GetBytes(uniquePayload);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)uniquePayloadByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = uniquePayloadByteBuffer.Length;
                Buffer.BlockCopy(uniquePayloadByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            // With both strings null or empty this packet is 4 + 8 + 4 + 2 + 2 = 20 bytes, so 18
            // is written as the length.
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)114), 0, packetBuffer, 2, 2); //pkno write
            return offset;
        }
    }
    /// <summary>
    /// Largest packet in the file, number 115: seven strings, then shopId, itemName, price and
    /// amount.
    /// </summary>
    public static class CS_REQUEST_PURCHASE_TOKEN_URL
    {
        /// <summary>
        /// Unlike the 0 used by most classes here, RECV_PACKET_ID holds the PacketId constant named
        /// for the token-URL response.
        /// </summary>
        static public int RECV_PACKET_ID = PacketId.ID_SC_RESPONSE_PURCHASE_TOKEN_URL;
        /// <summary>
        /// Fields are written in parameter order. With every string null or empty the packet is 4 +
        /// 8 + 7×2 + 4 + 2 + 4 + 4 = 40 bytes and the header length is 38.
        /// </summary>
        static public int MakePacket(byte[] packetBuffer, string uniquePayload, string purchaseItemKey, string channelUid, string sessionId, string pf, string pfKey, string payToken, int shopId, string itemName, int price, int amount)
        {
            int packetSize = 0;
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            // uniquePayload comes first here, while the SC_ payload and token-URL packets start
            // with shopId and purchaseItemKey. Each reader must follow its own packet's order.
            if (uniquePayload != null && uniquePayload.Length > 0)
            {
                Byte[] uniquePayloadByteBuffer = Encoding.UTF8.GetBytes(uniquePayload);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)uniquePayloadByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = uniquePayloadByteBuffer.Length;
                Buffer.BlockCopy(uniquePayloadByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (purchaseItemKey != null && purchaseItemKey.Length > 0)
            {
                Byte[] purchaseItemKeyByteBuffer = Encoding.UTF8.GetBytes(purchaseItemKey);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)purchaseItemKeyByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = purchaseItemKeyByteBuffer.Length;
                Buffer.BlockCopy(purchaseItemKeyByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            // channelUid, sessionId, pf, pfKey and payToken each take a 2-byte UTF-8 byte count
            // plus their data, or a zero count when null or empty. Every later field therefore
            // shifts with their combined length.
            if (channelUid != null && channelUid.Length > 0)
            {
                Byte[] channelUidByteBuffer = Encoding.UTF8.GetBytes(channelUid);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)channelUidByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = channelUidByteBuffer.Length;
                Buffer.BlockCopy(channelUidByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (sessionId != null && sessionId.Length > 0)
            {
                Byte[] sessionIdByteBuffer = Encoding.UTF8.GetBytes(sessionId);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)sessionIdByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = sessionIdByteBuffer.Length;
                Buffer.BlockCopy(sessionIdByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (pf != null && pf.Length > 0)
            {
                Byte[] pfByteBuffer = Encoding.UTF8.GetBytes(pf);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)pfByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = pfByteBuffer.Length;
                Buffer.BlockCopy(pfByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (pfKey != null && pfKey.Length > 0)
            {
                Byte[] pfKeyByteBuffer = Encoding.UTF8.GetBytes(pfKey);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)pfKeyByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = pfKeyByteBuffer.Length;
                Buffer.BlockCopy(pfKeyByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (payToken != null && payToken.Length > 0)
            {
                Byte[] payTokenByteBuffer = Encoding.UTF8.GetBytes(payToken);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)payTokenByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = payTokenByteBuffer.Length;
                Buffer.BlockCopy(payTokenByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            // shopId sits after seven variable-length strings, so a reader must step over all
            // seven by their prefixes to find it.
            packetSize = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)shopId), 0, packetBuffer, offset, packetSize);
            offset += packetSize;
            // itemName is the only string after the fixed-width shopId, and it uses the same
            // prefix rule.
            if (itemName != null && itemName.Length > 0)
            {
                Byte[] itemNameByteBuffer = Encoding.UTF8.GetBytes(itemName);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)itemNameByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = itemNameByteBuffer.Length;
                Buffer.BlockCopy(itemNameByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            // price and amount are the last 8 bytes, two 4-byte integers back to back, so the
            // packet ends exactly at offset after them.
            packetSize = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)price), 0, packetBuffer, offset, packetSize);
            offset += packetSize;
            packetSize = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)amount), 0, packetBuffer, offset, packetSize);
            offset += packetSize;
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            // The length excludes its own 2 bytes, for example 38 in the all-empty case above.
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)115), 0, packetBuffer, 2, 2); //pkno write
            return offset;
        }
    }
    /// <summary>
    /// Packet 116: shopId first, then purchaseItemKey, uniquePayload, tokenUrl and token as
    /// length-prefixed UTF-8 strings.
    /// </summary>
    public static class SC_RESPONSE_PURCHASE_TOKEN_URL
    {
        static public int RECV_PACKET_ID = 0;
        /// <summary>
        /// With all four strings null or empty the method returns 4 + 8 + 4 + 4×2 = 24 and writes
        /// 22 as the length.
        /// </summary>
        static public int MakePacket(byte[] packetBuffer, int shopId, string purchaseItemKey, string uniquePayload, string tokenUrl, string token)
        {
            int packetSize = 0;
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            packetSize = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)shopId), 0, packetBuffer, offset, packetSize);
            offset += packetSize;
            if (purchaseItemKey != null && purchaseItemKey.Length > 0)
            {
                Byte[] purchaseItemKeyByteBuffer = Encoding.UTF8.GetBytes(purchaseItemKey);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)purchaseItemKeyByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = purchaseItemKeyByteBuffer.Length;
                Buffer.BlockCopy(purchaseItemKeyByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (uniquePayload != null && uniquePayload.Length > 0)
            {
                Byte[] uniquePayloadByteBuffer = Encoding.UTF8.GetBytes(uniquePayload);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)uniquePayloadByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = uniquePayloadByteBuffer.Length;
                Buffer.BlockCopy(uniquePayloadByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            // tokenUrl and token are written after the two keys. A long URL changes only the
            // positions of the token prefix and data that follow it.
            if (tokenUrl != null && tokenUrl.Length > 0)
            {
                Byte[] tokenUrlByteBuffer = Encoding.UTF8.GetBytes(tokenUrl);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)tokenUrlByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = tokenUrlByteBuffer.Length;
                Buffer.BlockCopy(tokenUrlByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (token != null && token.Length > 0)
            {
                Byte[] tokenByteBuffer = Encoding.UTF8.GetBytes(token);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)tokenByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = tokenByteBuffer.Length;
                Buffer.BlockCopy(tokenByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)116), 0, packetBuffer, 2, 2); //pkno write
            return offset;
        }
    }
    /// <summary>
    /// Packet 117: five length-prefixed strings followed by the device and market enum values.
    /// </summary>
    public static class CS_REQUEST_PURCHASE_VERIFY_RECEIPT
    {
        static public int RECV_PACKET_ID = 0;
        /// <summary>
        /// The five strings are written in parameter order. iOSReceipt always takes a slot, with
        /// zero length when null or empty, so the enum offsets depend on all five string lengths.
        /// With every string empty the packet is 4 + 8 + 5×2 + 4 + 4 = 30 bytes.
        /// </summary>
        static public int MakePacket(byte[] packetBuffer, string uniquePayload, string purchaseItemKey, string purchaseData, string signature, string iOSReceipt, DEVICE_OS device, E_APP_MARKET_TYPE market)
        {
            int packetSize = 0;
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            if (uniquePayload != null && uniquePayload.Length > 0)
            {
                Byte[] uniquePayloadByteBuffer = Encoding.UTF8.GetBytes(uniquePayload);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)uniquePayloadByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = uniquePayloadByteBuffer.Length;
                Buffer.BlockCopy(uniquePayloadByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (purchaseItemKey != null && purchaseItemKey.Length > 0)
            {
                Byte[] purchaseItemKeyByteBuffer = Encoding.UTF8.GetBytes(purchaseItemKey);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)purchaseItemKeyByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = purchaseItemKeyByteBuffer.Length;
                Buffer.BlockCopy(purchaseItemKeyByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (purchaseData != null && purchaseData.Length > 0)
            {
                Byte[] purchaseDataByteBuffer = Encoding.UTF8.GetBytes(purchaseData);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)purchaseDataByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = purchaseDataByteBuffer.Length;
                Buffer.BlockCopy(purchaseDataByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (signature != null && signature.Length > 0)
            {
                Byte[] signatureByteBuffer = Encoding.UTF8.GetBytes(signature);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)signatureByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = signatureByteBuffer.Length;
                Buffer.BlockCopy(signatureByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            // The receipt string uses the same 2-byte UTF-8 count as the others, so its encoded
            // size decides where device starts.
            if (iOSReceipt != null && iOSReceipt.Length > 0)
            {
                Byte[] iOSReceiptByteBuffer = Encoding.UTF8.GetBytes(iOSReceipt);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)iOSReceiptByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = iOSReceiptByteBuffer.Length;
                Buffer.BlockCopy(iOSReceiptByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            // device and market are cast to Int32, so the receiver gets each enum's numeric value
            // rather than its name. Renumbering either enum changes what is sent.
            packetSize = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)device), 0, packetBuffer, offset, packetSize);
            offset += packetSize;
            packetSize = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)market), 0, packetBuffer, offset, packetSize);
            offset += packetSize;
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)117), 0, packetBuffer, 2, 2); //pkno write
            return offset;
        }
    }
    /// <summary>
    /// Packet 118: uniquePayload, purchaseItemKey and a one-byte verification flag.
    /// </summary>
    public static class SC_REQUEST_PURCHASE_VERIFY_RECEIPT
    {
        static public int RECV_PACKET_ID = 0;
        static public int MakePacket(byte[] packetBuffer, string uniquePayload, string purchaseItemKey, bool isVerifyReceipt)
        {
            int packetSize = 0;
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            if (uniquePayload != null && uniquePayload.Length > 0)
            {
                Byte[] uniquePayloadByteBuffer = Encoding.UTF8.GetBytes(uniquePayload);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)uniquePayloadByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = uniquePayloadByteBuffer.Length;
                Buffer.BlockCopy(uniquePayloadByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (purchaseItemKey != null && purchaseItemKey.Length > 0)
            {
                Byte[] purchaseItemKeyByteBuffer = Encoding.UTF8.GetBytes(purchaseItemKey);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)purchaseItemKeyByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = purchaseItemKeyByteBuffer.Length;
                Buffer.BlockCopy(purchaseItemKeyByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            // BitConverter.GetBytes(bool) returns one byte, 1 for true and 0 for false, so the
            // flag adds exactly one byte. With both strings empty the packet is 4 + 8 + 2 + 2 + 1
            // = 17 bytes and the header length is 15.
            packetSize = 1;
            Buffer.BlockCopy(BitConverter.GetBytes((bool)isVerifyReceipt), 0, packetBuffer, offset, packetSize);
            offset += packetSize;
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)118), 0, packetBuffer, 2, 2); //pkno write
            return offset;
        }
    }
    /// <summary>
    /// Packet 119: uniquePayload, then purchaseItemKey.
    /// </summary>
    public static class CS_PURCHASE_ITEM_CONSUME_END
    {
        /// <summary>
        /// RECV_PACKET_ID holds the PacketId constant named for the consume-end response.
        /// </summary>
        static public int RECV_PACKET_ID = PacketId.ID_SC_PURCHASE_ITEM_CONSUME_END;
        /// <summary>
        /// With uniquePayload "p1" and an empty purchaseItemKey, offset goes 4, 12, 14, 16, 18, so
        /// the method returns 18 and the header length is 16.
        /// </summary>
        static public int MakePacket(byte[] packetBuffer, string uniquePayload, string purchaseItemKey)
        {
            int packetSize = 0;
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            if (uniquePayload != null && uniquePayload.Length > 0)
            {
                Byte[] uniquePayloadByteBuffer = Encoding.UTF8.GetBytes(uniquePayload);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)uniquePayloadByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = uniquePayloadByteBuffer.Length;
                Buffer.BlockCopy(uniquePayloadByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (purchaseItemKey != null && purchaseItemKey.Length > 0)
            {
                Byte[] purchaseItemKeyByteBuffer = Encoding.UTF8.GetBytes(purchaseItemKey);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)purchaseItemKeyByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = purchaseItemKeyByteBuffer.Length;
                Buffer.BlockCopy(purchaseItemKeyByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)119), 0, packetBuffer, 2, 2); //pkno write
            return offset;
        }
    }
    /// <summary>
    /// Same field order and byte layout as CS_PURCHASE_ITEM_CONSUME_END; only the packet number
    /// written in bytes 2–3, 120, differs.
    /// </summary>
    public static class SC_PURCHASE_ITEM_CONSUME_END
    {
        static public int RECV_PACKET_ID = 0;
        static public int MakePacket(byte[] packetBuffer, string uniquePayload, string purchaseItemKey)
        {
            int packetSize = 0;
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            if (uniquePayload != null && uniquePayload.Length > 0)
            {
                Byte[] uniquePayloadByteBuffer = Encoding.UTF8.GetBytes(uniquePayload);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)uniquePayloadByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = uniquePayloadByteBuffer.Length;
                Buffer.BlockCopy(uniquePayloadByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            if (purchaseItemKey != null && purchaseItemKey.Length > 0)
            {
                Byte[] purchaseItemKeyByteBuffer = Encoding.UTF8.GetBytes(purchaseItemKey);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)purchaseItemKeyByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = purchaseItemKeyByteBuffer.Length;
                Buffer.BlockCopy(purchaseItemKeyByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)120), 0, packetBuffer, 2, 2); //pkno write
            return offset;
        }
    }
    /// <summary>
    /// Packet 121 carries a single length-prefixed string.
    /// </summary>
    public static class SC_RSA
    {
        static public int RECV_PACKET_ID = 0;
        /// <summary>
        /// The string is sent as its UTF-8 bytes after a 2-byte count. A null or empty rsa gives a
        /// 14-byte packet with header length 12.
        /// </summary>
        static public int MakePacket(byte[] packetBuffer, string rsa)
        {
            int packetSize = 0;
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            if (rsa != null && rsa.Length > 0)
            {
                Byte[] rsaByteBuffer = Encoding.UTF8.GetBytes(rsa);
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)rsaByteBuffer.Length), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
                packetSize = rsaByteBuffer.Length;
                Buffer.BlockCopy(rsaByteBuffer, 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            else
            {
                packetSize = 2;
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, offset, packetSize);
                offset += packetSize;
            }
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)121), 0, packetBuffer, 2, 2); //pkno write
            return offset;
        }
    }
    /// <summary>
    /// Packet 122 carries a single 4-byte integer.
    /// </summary>
    public static class SC_SYSTEMMESSAGE
    {
        static public int RECV_PACKET_ID = 0;
        /// <summary>
        /// Fixed size for any systemMessageId: 4 + 8 + 4 = 16 bytes returned, with header length
        /// 14.
        /// </summary>
        static public int MakePacket(byte[] packetBuffer, int systemMessageId)
        {
            int packetSize = 0;
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            packetSize = 4;
            Buffer.BlockCopy(BitConverter.GetBytes((Int32)systemMessageId), 0, packetBuffer, offset, packetSize);
            offset += packetSize;
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)122), 0, packetBuffer, 2, 2); //pkno write
            return offset;
        }
    }
    /// <summary>
    /// Packet 123 has no fields beyond the time value.
    /// </summary>
    public static class CS_GET_CHATTING_CHANNELLIST
    {
        /// <summary>
        /// RECV_PACKET_ID holds the PacketId constant named for the chat channel list response.
        /// </summary>
        static public int RECV_PACKET_ID = PacketId.ID_SC_CHATTING_CHANNELLIST;
        /// <summary>
        /// Always returns 12 and writes header length 10. No packetSize variable is needed because
        /// nothing follows the time value.
        /// </summary>
        static public int MakePacket(byte[] packetBuffer)
        {
            int offset = 4;

            //임의의 유니크한 시간 기반으로 8바이트 나온다. 
            Int64 time = TickCount.Get() | ((Int64)(SingletonFactory<RandomHelper>.Ins().GetRandom(1 << 24, 0x0FFFFFFF)) << 32); ;
            Buffer.BlockCopy(BitConverter.GetBytes(time), 0, packetBuffer, offset, 8);
            offset += 8;
            ///암호화 
            pac.xorblocksend(ref packetBuffer, time);
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)(offset - 2)), 0, packetBuffer, 0, 2); //pkhead write
            Buffer.BlockCopy(BitConverter.GetBytes((UInt16)123), 0, packetBuffer, 2, 2); //pkno write
            return offset;
        }
    }
    public static partial class SC_CHATTING_CHANNELLIST
    {
        /// <summary>
        /// Only RECV_PACKET_ID, set to 0, is declared in this part of the partial class.
        /// </summary>
        static public int RECV_PACKET_ID = 0;
    }
}
