/*
 * Builds three outgoing packets into a caller-supplied buffer and returns how many bytes were
 * written. Each MakePacket starts past the header, writes a fresh 64-bit key followed by its
 * fields in platform byte order via BitConverter, then passes the buffer and key to
 * pac.xorblocksend. Only after that does it fill the header with the length and packet ID.
 */
using System;
using System.Text;
using MobileServerLib;

public static partial class SendPacket
{
    public static partial class SC_JOIN_USER_INVITEKEY
    {
        public static int MakePacket(byte[] packetBuffer, E_JOIN_USER_INVITEKEY_RESULT result)
        {
            int bodySize = 0;
            int offset = NetChatter.PACKET_Szie_Without;

            // The low bits come from the tick count and a random value is shifted into the upper
            // 32 bits, so calls close in time still get different keys.
            long packetkey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);

            Buffer.BlockCopy(BitConverter.GetBytes(packetkey), 0, packetBuffer, offset, sizeof(long));
            offset += sizeof(long);

            bodySize = sizeof(int);
            Buffer.BlockCopy(BitConverter.GetBytes((int)result), 0, packetBuffer, offset, bodySize);
            offset += bodySize;


            // This runs before the header is written, so the length and ID bytes written below are
            // final no matter what this call does to the buffer.
            pac.xorblocksend(ref packetBuffer, packetkey);

            // The length counts everything after the length field itself: the header, the 8-byte
            // key and the 4-byte result, minus PACKETLEN_SIZE. The packet ID goes right after the
            // length field.
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(offset - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(PacketId.ID_SC_JOIN_USER_INVITEKEY)), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETLEN_SIZE);

            return offset;
        }
    }
    public static class CS_ASK_GAMESERVER_ALIVE
    {
        /// <summary>
        /// Names the reply this request is paired with, a server status packet.
        /// </summary>
        public static int RECV_PACKET_ID = (int)PacketId.ID_SC_SEND_SERVER_STATUS;
        public static int MakePacket(byte[] packetBuffer, Int32 serverID)
        {
            int bodySize = 0;
            int offset = NetChatter.PACKET_Szie_Without;

            long packetkey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);

            Buffer.BlockCopy(BitConverter.GetBytes(packetkey), 0, packetBuffer, offset, sizeof(long));
            offset += sizeof(long);

            bodySize = sizeof(Int32);
            // The body is the key and then the 4-byte server ID, so the offset ends 12 bytes past
            // the header.
            Buffer.BlockCopy(BitConverter.GetBytes(serverID), 0, packetBuffer, offset, bodySize);
            offset += bodySize;
        

            pac.xorblocksend(ref packetBuffer, packetkey);

            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(offset - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(PacketId.ID_CS_ASK_GAMESERVER_ALIVE)), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETLEN_SIZE);

            return offset;
        }
    }
    public static class SC_SEND_SERVER_STATUS
    {
        /// <summary>
        /// Set to zero, unlike the request above, which names its reply ID.
        /// </summary>
        public static int RECV_PACKET_ID = 0;
        public static int MakePacket(byte[] packetBuffer, Int32 serverID, bool serverIsAlive)
        {
            int bodySize = 0;
            int offset = NetChatter.PACKET_Szie_Without;

            long packetkey = TickCount.Get() | ((long)SingletonFactory<RandomHelper>.Ins().GetRandom(0x1000000, 0xFFFFFFF) << 32);

            Buffer.BlockCopy(BitConverter.GetBytes(packetkey), 0, packetBuffer, offset, sizeof(long));
            offset += sizeof(long);

            bodySize = sizeof(Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(serverID), 0, packetBuffer, offset, bodySize);
            offset += bodySize;

            bodySize = sizeof(bool);
            // sizeof(bool) is 1, so the body is the key, the 4-byte ID and one status byte, ending
            // 13 bytes past the header.
            Buffer.BlockCopy(BitConverter.GetBytes(serverIsAlive), 0, packetBuffer, offset, bodySize);
            offset += bodySize;


            pac.xorblocksend(ref packetBuffer, packetkey);

            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(offset - NetChatter.PACKETLEN_SIZE)), 0, packetBuffer, 0, NetChatter.PACKETLEN_SIZE);
            Buffer.BlockCopy(BitConverter.GetBytes((Int16)(PacketId.ID_SC_SEND_SERVER_STATUS)), 0, packetBuffer, NetChatter.PACKETLEN_SIZE, NetChatter.PACKETLEN_SIZE);

            // The returned offset is the full packet size to send, header included.
            return offset;
        }
    }
}
