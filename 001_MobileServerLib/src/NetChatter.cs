// The frame layout that every packet shares: [length int16][packet id int16][body...].
// The length counts every byte after the length field itself.
public static class NetChatter
{
    public const int PACKETLEN_SIZE = sizeof(short);
    public const int PACKETTYPE_SIZE = sizeof(short);
    // Where a packet's body starts: right after its length and its id.
    public const int PACKET_Szie_Without = PACKETLEN_SIZE + PACKETTYPE_SIZE;
}
