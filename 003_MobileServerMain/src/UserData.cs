/// <summary>
/// What the user holds, as the server last sent it: money, gems, spirit and the like.
/// </summary>
public class UserData
{
    public long UserMoney;
    public long UserGem;
    public long UserSpirit;
    public long UserUniqueKey;
    public long UserVipPoint;
    // Hero and item slots the user has opened.
    public int HeroDeckSize = SingletonFactory<DataSheet>.Ins().SystemConfig.MyDeck.InitHeroDeckSize;
    public int ItemSlotSize = SingletonFactory<DataSheet>.Ins().SystemConfig.MyDeck.InitItemSlotSize;
    public string UserNickName = string.Empty;
    // The user's name and picture on the SNS the account is tied to.
    public string SnsNickname = string.Empty;
    public string ProfileIconUrl = string.Empty;
    // The map after the last cleared one, and the highest tower floor cleared.
    public int NextLastCleardMapId;
    public int UserClearedMaxTowerId;
    // The tower floor cleared last; the next one is played next, and floors above it up to the
    // highest cleared can be jumped to.
    public int UserClearedLastTowerId;
    public int NextPlayTowerFloor
    {
        get { return UserClearedLastTowerId + 1; }
    }
    // The last map the user cleared, and the star particles the user holds for evolving heroes.
    public int LastClearedMapId;
    public long UserStarParticle;
    public UserToken UserToken = new UserToken();

    public int GetCurrentUserVipLevel()
    {
        long vipPoint = UserVipPoint;
        int vipLevel = 0;
        SharedFormula.CalculateUserVipLevelFromVipPoint(ref vipPoint, ref vipLevel);
        return vipLevel;
    }

    public bool IsCanBuyItem_UseGem(int price)
    {
        return UserGem >= price;
    }

    public bool IsCanBuyItem_UseMoney(int price)
    {
        return UserMoney >= price;
    }

    public bool IsCanBuyItem_UseSpirit(int price)
    {
        return UserSpirit >= price;
    }

    public bool IsCanBuyItem_UseStarParticle(int price)
    {
        return UserStarParticle >= price;
    }
}
