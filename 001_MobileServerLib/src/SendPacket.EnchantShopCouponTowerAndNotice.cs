/*
 * Serializes client-to-server (CS_) and server-to-client (SC_) messages into a caller-supplied
 * byte array, covering item enchanting, shop counts, daily clear resets, coupon codes, tower jumps
 * and resets, notices and invite keys. Every MakePacket starts its write cursor at offset 4,
 * writes an 8-byte tick from TickCount.Get() with a random upper half, and appends its fields in a
 * fixed order in BitConverter's host byte order. It then passes the buffer and tick to
 * pac.xorblocksend, and only after that fills bytes 0–1 with the length minus two and bytes 2–3
 * with the PacketId. Lists go out as an int count followed by their entries, strings as a ushort
 * UTF-8 byte count followed by the bytes, and each method returns the total bytes used, header
 * included. RECV_PACKET_ID names a reply PacketId on the request classes that set it and is 0 on
 * most reply classes.
 */
using UnityEngine;
using System;
using System.Security;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using SA.common.Datas.BattleDefine;




///////////////////////////////보낸 패킷SendPacket
////////////////////////////////////////////////////////을 정리
////////////////// 패킷정리용//////////////////////////////////////
//////////////////////////////////////////////////////////
//////////////////////////////////////////////////////////
public static partial class SendPacket
{
    public static partial class CS_ITEM_ENCHANT
    {
        /// 아이템 인챈트
        public struct deletedItems
        {
            /// <summary>
            /// Each entry serializes to this single 8-byte long, so a list of n entries adds 4 + 8n
            /// bytes to the packet.
            /// </summary>
            public long deleteItemDbId;
            public deletedItems(
            long argdeleteItemDbId_1)
            {
                this.deleteItemDbId = argdeleteItemDbId_1;
            }
        }

        /// <summary>
        /// Layout after the 4-byte header is tick (8), enchantItemDbId (8), count (4), then 8 bytes
        /// per deleted item. With 3 deleted items it returns 4+8+8+4+24 = 48 and stores 46 in the
        /// length field. An empty list writes a count of 0 and nothing more, giving 24 bytes, while
        /// a null list throws at .Count.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, long enchantItemDbId, System.Collections.Generic.List<deletedItems> deletedItemsTupleList)
        {
            // headerLength_0 holds the byte size of the field about to be written and serves both
            // as the copy length and as the cursor step.
            int headerLength_0 = 0;
            // packetLength_1 is the write cursor and ends up as the total length. It starts at 4
            // so the length and id, which are filled in last, have room at offsets 0–3.
            int packetLength_1 = 4;

            // TickCount.Get() supplies the low bits and the random value, requested between
            // 0x1000000 and 0xFFFFFFF, is shifted into bits 32 and up. This makes the upper half
            // nonzero whenever GetRandom keeps to that range. The same value is stored in the
            // packet and handed to pac.xorblocksend, so the two uses must stay paired.
            long tick_61 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            // The tick always sits at offset 4, directly after the header and before any payload
            // field.
            Buffer.BlockCopy(BitConverter.GetBytes(tick_61), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(long);
            Buffer.BlockCopy(BitConverter.GetBytes(enchantItemDbId), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            // The count precedes the entries so a reader knows how many 8-byte ids follow.
            Buffer.BlockCopy(BitConverter.GetBytes(deletedItemsTupleList.Count), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            foreach (deletedItems argdeletedItems in deletedItemsTupleList)
            {
                headerLength_0 = sizeof(long);
                Buffer.BlockCopy(BitConverter.GetBytes(argdeletedItems.deleteItemDbId), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            // pac.xorblocksend receives the whole buffer by ref together with the tick. Every
            // payload byte must be written before this call, because anything added afterwards
            // would not pass through it.
            pac.xorblocksend(ref packetBuffer, tick_61);


            // The length field excludes its own 2 bytes but includes the 2-byte id, so a 48-byte
            // packet stores 46 here. It is written only after pac.xorblocksend has run.
            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            // The message id goes to offset 2 as a short, so PacketId values must fit in 16 bits.
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_ITEM_ENCHANT), 0, packetBuffer, 2, 2);

            // Returns the total number of bytes of packetBuffer that were filled, the 4 header
            // bytes included.
            return packetLength_1;
        }
    }

    /// <summary>
    /// Reply to the enchant request, with the same deleted-item layout as CS_ITEM_ENCHANT but its
    /// own struct type, so a list of one type cannot be passed to the other.
    /// </summary>
    public static class SC_ITEM_ENCHANT
    {
        /// <summary>
        /// Set to 0, unlike the request classes, which put a reply PacketId here.
        /// </summary>
        public static int RECV_PACKET_ID = 0;
        /// 아이템 인챈트
        public struct deletedItems
        {
            public long deleteItemDbId;
            public deletedItems(
            long argdeleteItemDbId_1)
            {
                this.deleteItemDbId = argdeleteItemDbId_1;
            }
        }

        /// <summary>
        /// Field order after the tick is enchantSuccess (1), enchantItemDbId (8), itemEnchantNo
        /// (4), itemEnchantPoint (4), count (4), then 8 bytes per deleted id. With no deleted items
        /// that comes to 4+8+1+8+4+4+4 = 33 bytes and a length field of 31. Because the lone bool
        /// byte puts later fields at odd offsets, a reader has to use the same unpadded offsets.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool enchantSuccess, long enchantItemDbId, int itemEnchantNo, int itemEnchantPoint, System.Collections.Generic.List<deletedItems> deletedItemsTupleList)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            // Built the same way as every other tick here, with a random upper half drawn on each
            // call.
            long tick_97 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_97), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            // sizeof(bool) is 1 and BitConverter.GetBytes(bool) yields one byte, 1 for true and 0
            // for false.
            headerLength_0 = sizeof(bool);
            Buffer.BlockCopy(BitConverter.GetBytes(enchantSuccess), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(long);
            Buffer.BlockCopy(BitConverter.GetBytes(enchantItemDbId), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(itemEnchantNo), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(itemEnchantPoint), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            // A null deletedItemsTupleList throws here, after the fixed fields have already been
            // copied into the buffer.
            Buffer.BlockCopy(BitConverter.GetBytes(deletedItemsTupleList.Count), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            foreach (deletedItems argdeletedItems in deletedItemsTupleList)
            {
                headerLength_0 = sizeof(long);
                Buffer.BlockCopy(BitConverter.GetBytes(argdeletedItems.deleteItemDbId), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            // All five fields and the list are complete before this call, which keeps the same
            // order as the request builder.
            pac.xorblocksend(ref packetBuffer, tick_97);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_ITEM_ENCHANT), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class CS_QUERY_SHOP_LEFTCOUNT
    {
        /// <summary>
        /// The reply expected is SC_SHOP_LEFTCOUNT, the same id CS_REQUEST_RENEWAL_SHOP_ITEMS uses.
        /// </summary>
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_SHOP_LEFTCOUNT;
        /// 상점 리프레시 정보 요청

        public static int MakePacket(byte[] packetBuffer, int shopTab)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_28 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_28), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(int);
            // shopTab is the only payload field, so the packet is 4+8+4 = 16 bytes and the length
            // field stores 14.
            Buffer.BlockCopy(BitConverter.GetBytes(shopTab), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            pac.xorblocksend(ref packetBuffer, tick_28);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_QUERY_SHOP_LEFTCOUNT), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }


    /// <summary>
    /// Byte for byte the same layout as CS_QUERY_SHOP_LEFTCOUNT, a single shopTab int, so only the
    /// PacketId at offset 2 tells the two requests apart.
    /// </summary>
    public static class CS_REQUEST_RENEWAL_SHOP_ITEMS
    {
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_SHOP_LEFTCOUNT;
        /// 일일 상점의 리스트 갱신

        public static int MakePacket(byte[] packetBuffer, int shopTab)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_99 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_99), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(shopTab), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            pac.xorblocksend(ref packetBuffer, tick_99);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_REQUEST_RENEWAL_SHOP_ITEMS), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }


    public static class SC_SHOP_LEFTCOUNT
    {
        /// <summary>
        /// 0 on this reply, while both shop request classes point their RECV_PACKET_ID at it.
        /// </summary>
        public static int RECV_PACKET_ID = 0;
        /// 상점 리프레시 정보
        public struct normalShopLeftCount
        {
            public int shopId;
            public int leftCount;
            public normalShopLeftCount(
            int argshopId_1, 
            int argleftCount_2)
            {
                this.shopId = argshopId_1;
                this.leftCount = argleftCount_2;
            }
        }
        /// <summary>
        /// Serializes exactly like normalShopLeftCount, two ints per entry with shopId first and
        /// leftCount second.
        /// </summary>
        public struct dailyShopItemIdList
        {
            public int shopId;
            public int leftCount;
            public dailyShopItemIdList(
            int argshopId_1, 
            int argleftCount_2)
            {
                this.shopId = argshopId_1;
                this.leftCount = argleftCount_2;
            }
        }
        public struct shopLastBuyTickList
        {
            public int shopId;
            /// <summary>
            /// lastBuyTick is written as 8 bytes after the 4-byte shopId, so each entry of this
            /// list takes 12 bytes against 8 for the other two lists.
            /// </summary>
            public long lastBuyTick;
            public shopLastBuyTickList(
            int argshopId_1, 
            long arglastBuyTick_2)
            {
                this.shopId = argshopId_1;
                this.lastBuyTick = arglastBuyTick_2;
            }
        }

        /// <summary>
        /// Three lists follow shopTab and nextRenewalTimeUtcTicks, each written as its own count
        /// and then its entries, in the fixed order normal, daily, last-buy. For example, 2 normal,
        /// 1 daily and 2 last-buy entries give 4+8+4+8 + (4+16) + (4+8) + (4+24) = 84 bytes and a
        /// length field of 82. All three lists must be non-null, and empty ones still cost their
        /// 4-byte count.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, int shopTab, long nextRenewalTimeUtcTicks, System.Collections.Generic.List<normalShopLeftCount> normalShopLeftCountTupleList, System.Collections.Generic.List<dailyShopItemIdList> dailyShopItemIdListTupleList, System.Collections.Generic.List<shopLastBuyTickList> shopLastBuyTickListTupleList)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_20 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_20), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(shopTab), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(long);
            // nextRenewalTimeUtcTicks is copied as a raw long with no conversion, so whatever tick
            // unit the caller uses reaches the buffer unchanged.
            Buffer.BlockCopy(BitConverter.GetBytes(nextRenewalTimeUtcTicks), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(normalShopLeftCountTupleList.Count), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            foreach (normalShopLeftCount argnormalShopLeftCount in normalShopLeftCountTupleList)
            {
                headerLength_0 = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes(argnormalShopLeftCount.shopId), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;

                headerLength_0 = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes(argnormalShopLeftCount.leftCount), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            // Each count is written directly before its own entries rather than grouped at the
            // front, so a reader has to walk the lists in order to reach the next count.
            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(dailyShopItemIdListTupleList.Count), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            foreach (dailyShopItemIdList argdailyShopItemIdList in dailyShopItemIdListTupleList)
            {
                headerLength_0 = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes(argdailyShopItemIdList.shopId), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;

                headerLength_0 = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes(argdailyShopItemIdList.leftCount), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(shopLastBuyTickListTupleList.Count), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            // Entries here mix an int and a long, so their size differs from the two lists above
            // and must be stepped through field by field.
            foreach (shopLastBuyTickList argshopLastBuyTickList in shopLastBuyTickListTupleList)
            {
                headerLength_0 = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes(argshopLastBuyTickList.shopId), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;

                headerLength_0 = sizeof(long);
                Buffer.BlockCopy(BitConverter.GetBytes(argshopLastBuyTickList.lastBuyTick), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            // All three lists are already in the buffer, so the length computed below covers them.
            pac.xorblocksend(ref packetBuffer, tick_20);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_SHOP_LEFTCOUNT), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class CS_RESET_DAILY_CLEAR_COUNT
    {
        /// <summary>
        /// The reply expected is SC_RESET_DAILY_CLEAR_COUNT, which repeats this request's two
        /// fields at the same offsets.
        /// </summary>
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_RESET_DAILY_CLEAR_COUNT;

        public static int MakePacket(byte[] packetBuffer, BATTLETYPE battleType, int mapId)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_38 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_38), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(int);
            // BATTLETYPE is cast to int and always takes 4 bytes, whatever the enum's underlying
            // type; the whole request is 4+8+4+4 = 20 bytes.
            Buffer.BlockCopy(BitConverter.GetBytes((int)battleType), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(mapId), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            pac.xorblocksend(ref packetBuffer, tick_38);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_RESET_DAILY_CLEAR_COUNT), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }


    public static class SC_RESET_DAILY_CLEAR_COUNT
    {
        public static int RECV_PACKET_ID = 0;

        /// <summary>
        /// battleType and mapId come first in the same order as the request, followed by success
        /// (1) and leftCount (4), for a total of 4+8+4+4+1+4 = 25 bytes and a length field of 23.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, BATTLETYPE battleType, int mapId, bool success, int leftCount)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_26 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_26), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)battleType), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(mapId), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            // The single success byte puts leftCount at offset 21, which is unaligned.
            headerLength_0 = sizeof(bool);
            Buffer.BlockCopy(BitConverter.GetBytes(success), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(leftCount), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            pac.xorblocksend(ref packetBuffer, tick_26);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_RESET_DAILY_CLEAR_COUNT), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }


    public static class CS_SUBMIT_COUPON_CODE
    {
        /// <summary>
        /// The reply expected is SC_RETURN_COUPON_CODE_RESULT, which carries only a result enum.
        /// </summary>
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_RETURN_COUPON_CODE_RESULT;

        /// <summary>
        /// couponCode goes out as a ushort UTF-8 byte count followed by the bytes. "ABC12" gives a
        /// count of 5 and 5 bytes, so the packet is 4+8+2+5 = 19 bytes with a length field of 17.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, string couponCode)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_49 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_49), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            // Null and empty strings take the same branch and produce a lone zero count, so the
            // bytes written cannot distinguish them.
            if (couponCode != null && couponCode.Length > 0)
            {
                byte[] cs_strParam_4 = System.Text.Encoding.UTF8.GetBytes(couponCode);
                headerLength_0 = sizeof(ushort);
                // The prefix counts UTF-8 bytes, not characters: a 2-character Korean string
                // encodes to 6 bytes and writes 6 here.
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)cs_strParam_4.Length), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
                headerLength_0 = cs_strParam_4.Length;
                Buffer.BlockCopy((cs_strParam_4), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }
            else
            {
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)0), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            // The string bytes are in the buffer before this call, so the variable-length tail is
            // covered by it.
            pac.xorblocksend(ref packetBuffer, tick_49);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_SUBMIT_COUPON_CODE), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class SC_RETURN_COUPON_CODE_RESULT
    {
        public static int RECV_PACKET_ID = 0;

        public static int MakePacket(byte[] packetBuffer, E_COUPON_CODE_RESULT couponCodeResult)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_82 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_82), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(int);
            // The result enum is sent as its int value, so this packet is always 4+8+4 = 16 bytes
            // with a length field of 14.
            Buffer.BlockCopy(BitConverter.GetBytes((int)couponCodeResult), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            pac.xorblocksend(ref packetBuffer, tick_82);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_RETURN_COUPON_CODE_RESULT), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class CS_REQUEST_TOWER_JUMP
    {
        /// <summary>
        /// The reply expected is SC_RESPONSE_TOWER_JUMP.
        /// </summary>
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_RESPONSE_TOWER_JUMP;

        public static int MakePacket(byte[] packetBuffer, int toTowerId)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_86 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_86), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(int);
            // toTowerId is the only field, giving 16 bytes in total.
            Buffer.BlockCopy(BitConverter.GetBytes(toTowerId), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            pac.xorblocksend(ref packetBuffer, tick_86);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_REQUEST_TOWER_JUMP), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class SC_RESPONSE_TOWER_JUMP
    {
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_RESET_DAILY_CLEAR_COUNT;
        /// 오픈타워에서 타워를 이동시 안전지대에 도착시 타워 이동 결과를 보낸돈다. reward 은 정상이동시 준다.
        public struct reward
        {
            /// <summary>
            /// Each reward entry is written as resTypeInt (4), templateID (4) and amount (8), so
            /// every entry takes 16 bytes.
            /// </summary>
            public int resTypeInt;
            public int templateID;
            public long amount;
            public reward(
            int argresTypeInt_1, 
            int argtemplateID_2, 
            long argamount_3)
            {
                this.resTypeInt = argresTypeInt_1;
                this.templateID = argtemplateID_2;
                this.amount = argamount_3;
            }
        }

        /// <summary>
        /// The layout is jumpSuccess (1), fromTowerId (4), reward count (4), then 16 bytes per
        /// reward. One reward gives 4+8+1+4+4+16 = 37 bytes and a length field of 35. An empty list
        /// writes only the 0 count, and a null list throws at .Count.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, bool jumpSuccess, int fromTowerId, System.Collections.Generic.List<reward> rewardTupleList)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_40 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_40), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(bool);
            Buffer.BlockCopy(BitConverter.GetBytes(jumpSuccess), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(fromTowerId), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            // The reward count follows the two fixed fields at offset 17.
            Buffer.BlockCopy(BitConverter.GetBytes(rewardTupleList.Count), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            foreach (reward argreward in rewardTupleList)
            {
                headerLength_0 = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes(argreward.resTypeInt), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;

                headerLength_0 = sizeof(int);
                Buffer.BlockCopy(BitConverter.GetBytes(argreward.templateID), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;

                headerLength_0 = sizeof(long);
                Buffer.BlockCopy(BitConverter.GetBytes(argreward.amount), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            pac.xorblocksend(ref packetBuffer, tick_40);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_RESPONSE_TOWER_JUMP), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class CS_REQUEST_RESET_TOWER
    {
        /// <summary>
        /// The reply expected is SC_RESPONSE_RESET_TOWER.
        /// </summary>
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_RESPONSE_RESET_TOWER;
        /// 타워 초기화 를 요청한다

        public static int MakePacket(byte[] packetBuffer)
        {
            // There is no payload, so headerLength_0 is not declared. The packet is header plus
            // tick, 12 bytes, and stores a length of 10.
            int packetLength_1 = 4;

            long tick_43 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_43), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            pac.xorblocksend(ref packetBuffer, tick_43);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_REQUEST_RESET_TOWER), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class SC_RESPONSE_RESET_TOWER
    {
        public static int RECV_PACKET_ID = 0;
        /// 오픈타워의 아직 다녀가이지 않은 몬스터존을 다녀간걸로 처리하고
        /// 몬스터 가 리젠 되도록한다

        public static int MakePacket(byte[] packetBuffer, bool success, int restTowerShopId, int leftCount)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_67 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_67), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            // The fields are success (1), restTowerShopId (4) and leftCount (4), for 4+8+1+4+4 =
            // 21 bytes and a length field of 19.
            headerLength_0 = sizeof(bool);
            Buffer.BlockCopy(BitConverter.GetBytes(success), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(restTowerShopId), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(leftCount), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            pac.xorblocksend(ref packetBuffer, tick_67);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_RESPONSE_RESET_TOWER), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class SC_SEND_NOTICE
    {
        public static int RECV_PACKET_ID = 0;
        /// 서버관리툴 공지 보냄

        public static int MakePacket(byte[] packetBuffer, int noticeNumber, string NoticeTitle, string NoticeContents)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_60 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_60), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(int);
            // noticeNumber comes first as a fixed int, so the two variable-length strings start at
            // offset 16.
            Buffer.BlockCopy(BitConverter.GetBytes(noticeNumber), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            // Title and contents each get their own ushort prefix, and a null or empty title still
            // writes 2 bytes, so the contents prefix always follows one.
            if (NoticeTitle != null && NoticeTitle.Length > 0)
            {
                byte[] sc_strParam_1 = System.Text.Encoding.UTF8.GetBytes(NoticeTitle);
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)sc_strParam_1.Length), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
                headerLength_0 = sc_strParam_1.Length;
                Buffer.BlockCopy((sc_strParam_1), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }
            else
            {
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)0), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            // With title "Hi" and null contents, the packet is 16+(2+2)+2 = 22 bytes and the
            // length field stores 20.
            if (NoticeContents != null && NoticeContents.Length > 0)
            {
                byte[] sc_strParam_2 = System.Text.Encoding.UTF8.GetBytes(NoticeContents);
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)sc_strParam_2.Length), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
                headerLength_0 = sc_strParam_2.Length;
                Buffer.BlockCopy((sc_strParam_2), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }
            else
            {
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)0), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            // Both strings are written before this call, so their bytes are covered by it.
            pac.xorblocksend(ref packetBuffer, tick_60);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_SEND_NOTICE), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class CS_REQUEST_SERVER_NOTICE
    {
        /// <summary>
        /// The reply expected is SC_SEND_GAMESERVER_NOTICE.
        /// </summary>
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_SEND_GAMESERVER_NOTICE;
        /// 서버별 공지 받기

        public static int MakePacket(byte[] packetBuffer, int serverID)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_5 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_5), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(int);
            // serverID is the only field, giving 16 bytes in total.
            Buffer.BlockCopy(BitConverter.GetBytes(serverID), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            pac.xorblocksend(ref packetBuffer, tick_5);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_REQUEST_SERVER_NOTICE), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class SC_SEND_GAMESERVER_NOTICE
    {
        public static int RECV_PACKET_ID = 0;
        /// 게임서버 공지 보내기

        public static int MakePacket(byte[] packetBuffer, string noticeTitle, string noticeContents, string eventNoticeTitle, string eventNoticeContents)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_20 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_20), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            // Four strings follow the tick with no fixed-size field between them, in the order
            // title, contents, event title, event contents. With all four null or empty the packet
            // is 4+8+4×2 = 20 bytes.
            if (noticeTitle != null && noticeTitle.Length > 0)
            {
                byte[] sc_strParam_1 = System.Text.Encoding.UTF8.GetBytes(noticeTitle);
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)sc_strParam_1.Length), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
                headerLength_0 = sc_strParam_1.Length;
                Buffer.BlockCopy((sc_strParam_1), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }
            else
            {
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)0), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            if (noticeContents != null && noticeContents.Length > 0)
            {
                byte[] sc_strParam_2 = System.Text.Encoding.UTF8.GetBytes(noticeContents);
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)sc_strParam_2.Length), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
                headerLength_0 = sc_strParam_2.Length;
                Buffer.BlockCopy((sc_strParam_2), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }
            else
            {
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)0), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            // The event title's position depends on the byte lengths of the two strings before it,
            // so the write order here cannot change without changing the reader too.
            if (eventNoticeTitle != null && eventNoticeTitle.Length > 0)
            {
                byte[] sc_strParam_3 = System.Text.Encoding.UTF8.GetBytes(eventNoticeTitle);
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)sc_strParam_3.Length), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
                headerLength_0 = sc_strParam_3.Length;
                Buffer.BlockCopy((sc_strParam_3), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }
            else
            {
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)0), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            // The last string ends the payload, and packetLength_1 now equals the full packet
            // size.
            if (eventNoticeContents != null && eventNoticeContents.Length > 0)
            {
                byte[] sc_strParam_4 = System.Text.Encoding.UTF8.GetBytes(eventNoticeContents);
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)sc_strParam_4.Length), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
                headerLength_0 = sc_strParam_4.Length;
                Buffer.BlockCopy((sc_strParam_4), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }
            else
            {
                headerLength_0 = sizeof(ushort);
                Buffer.BlockCopy(BitConverter.GetBytes((ushort)0), 0, packetBuffer, packetLength_1, headerLength_0);
                packetLength_1 += headerLength_0;
            }

            pac.xorblocksend(ref packetBuffer, tick_20);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_SC_SEND_GAMESERVER_NOTICE), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static class CS_JOIN_USER_INVITEKEY
    {
        /// <summary>
        /// The reply expected is SC_JOIN_USER_INVITEKEY.
        /// </summary>
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_JOIN_USER_INVITEKEY;

        /// <summary>
        /// inviterUniqueKey (8) comes before inviterServerId (4), for 4+8+8+4 = 24 bytes and a
        /// length field of 22.
        /// </summary>
        public static int MakePacket(byte[] packetBuffer, long inviterUniqueKey, int inviterServerId)
        {
            int headerLength_0 = 0;
            int packetLength_1 = 4;

            long tick_39 = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32)); //16777216 268435455
            Buffer.BlockCopy(BitConverter.GetBytes(tick_39), 0, packetBuffer, packetLength_1, sizeof(long));
            packetLength_1 += sizeof(long);


            headerLength_0 = sizeof(long);
            Buffer.BlockCopy(BitConverter.GetBytes(inviterUniqueKey), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            headerLength_0 = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes(inviterServerId), 0, packetBuffer, packetLength_1, headerLength_0);
            packetLength_1 += headerLength_0;

            pac.xorblocksend(ref packetBuffer, tick_39);


            Buffer.BlockCopy(BitConverter.GetBytes((short)(packetLength_1 - sizeof(ushort))), 0, packetBuffer, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)PacketId.ID_CS_JOIN_USER_INVITEKEY), 0, packetBuffer, 2, 2);

            return packetLength_1;
        }
    }

    public static partial class SC_JOIN_USER_INVITEKEY
    {
        /// <summary>
        /// This is the PacketId target of CS_JOIN_USER_INVITEKEY's RECV_PACKET_ID; its own value is
        /// 0, as on the other reply classes.
        /// </summary>
        public static int RECV_PACKET_ID = 0;
    }
}
