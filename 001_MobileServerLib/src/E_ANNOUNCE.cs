// The kind of a chat announcement; it travels in the packets as an Int32.
public enum E_ANNOUNCE
{
}
