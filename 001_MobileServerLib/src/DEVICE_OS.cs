// The client device's OS; it travels in the packets as an Int32.
public enum DEVICE_OS
{
}
