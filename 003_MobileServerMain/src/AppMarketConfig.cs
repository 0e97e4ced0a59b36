/// <summary>
/// Which app market this build of the game is for.
/// </summary>
public class AppMarketConfig
{
    public static readonly AppMarketConfig Ins = new AppMarketConfig();

    public E_APP_MARKET_TYPE AppMarketType = E_APP_MARKET_TYPE.GOOGLE_PLAY;

    public E_APP_MARKET_TYPE GetCurrentAppMarketType()
    {
        return AppMarketType;
    }
}
