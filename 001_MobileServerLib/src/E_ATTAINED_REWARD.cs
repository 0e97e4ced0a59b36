// The reward state of an achievement; it travels in the packets as an Int32.
public enum E_ATTAINED_REWARD
{
}
