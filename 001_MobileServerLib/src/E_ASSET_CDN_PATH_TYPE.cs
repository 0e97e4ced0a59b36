// Which CDN path the client takes its assets from; it travels in the packets as an Int32.
public enum E_ASSET_CDN_PATH_TYPE
{
}
