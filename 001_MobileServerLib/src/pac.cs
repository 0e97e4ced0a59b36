// The packets' scrambling. A frame is [length int16][id int16][seed int64][body...]: the seed
// travels in the clear and the body after it is XORed with a key stream drawn from the seed.
// The stream runs from the body's first byte to the end of the buffer (the builders scramble
// before they know the length), so the same call both scrambles and unscrambles.
public static class pac
{
    // Where the scrambled part of a frame starts: after the header and the seed.
    private const int BODY_POS = NetChatter.PACKET_Szie_Without + sizeof(long);

    public static void xorblocksend(ref byte[] packetBuffer, long seed)
    {
        xorblock(packetBuffer, seed);
    }

    public static void xorblockread(ref byte[] packetBuffer, long seed)
    {
        xorblock(packetBuffer, seed);
    }

    private static void xorblock(byte[] packetBuffer, long seed)
    {
        if (packetBuffer == null)
            return;
        // xorshift64* over the seed; zero would stay zero, so it is moved off it.
        ulong state = (ulong)seed ^ 0x9E3779B97F4A7C15UL;
        if (state == 0)
            state = 0x9E3779B97F4A7C15UL;
        ulong key = 0;
        for (int i = BODY_POS; i < packetBuffer.Length; i++)
        {
            int k = (i - BODY_POS) & 7;
            if (k == 0)
            {
                state ^= state >> 12;
                state ^= state << 25;
                state ^= state >> 27;
                key = state * 0x2545F4914F6CDD1DUL;
            }
            packetBuffer[i] ^= (byte)(key >> (k * 8));
        }
    }
}
