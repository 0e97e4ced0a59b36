// The field sizes that the packet builders copy with Buffer.BlockCopy.
public static partial class SendPacket
{
    private const int sizeof_bool = sizeof(bool);
    private const int sizeof_short = sizeof(short);
    private const int sizeof_int = sizeof(int);
    private const int sizeof_long = sizeof(long);
    private const int sizeof_float = sizeof(float);
}
