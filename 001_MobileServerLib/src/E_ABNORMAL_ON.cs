// What an abnormal state is put on; it travels in the packets as an Int32.
public enum E_ABNORMAL_ON
{
}
