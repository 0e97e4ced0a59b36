// The app market the client was installed from; it travels in the packets as an Int32.
public enum E_APP_MARKET_TYPE
{
    GOOGLE_PLAY,
    NINEONE,
    TONGBUTUI,
    WANDOUJIA,
    ITOOLS,
    DIO,
    QQ,
    WANDOU,
}
