using UnityEngine;

/// <summary>
/// Sends the client's requests to the game server: each SendToServer_* builds its packet with
/// the library's SendPacket and hands the frame to the connection.
/// </summary>
public class PacketHandlerProcessor : UnitySingletonPersistent<PacketHandlerProcessor>
{
    private byte[] mSendBuffer = new byte[8192];

    // Where frames go; nothing is sent before the connection is made.
    public System.IO.Stream Connection;

    void Send(int length)
    {
        if (Connection == null)
        {
            DebugLogHelper.LogWarning("PacketHandlerProcessor: not connected, packet dropped");
            return;
        }
        Connection.Write(mSendBuffer, 0, length);
        Connection.Flush();
        System.Array.Clear(mSendBuffer, 0, length);
    }

    public void SendToServer_UserNickname(string nickName)
    {
        Send(SendPacket.CS_SAVE_USER_NICKNAME.MakePacket(mSendBuffer, nickName));
    }
}
