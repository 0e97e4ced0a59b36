// Why a user is banned; it travels in the packets as an Int32.
public enum E_BAN_USER
{
}
