// How a battle ended; it travels in the packets as an Int32.
public enum BATTLERESULT
{
    NONE,
    WIN,
    LOSE,
}
