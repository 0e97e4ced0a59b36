using System.Collections.Generic;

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
    // The last gold dungeon and hero piece dungeon group cleared; the next ones are open.
    public int UserClearedLastGoldDungeonType;
    public int UserClearedLastHeroPieceDungeonGroupId;
    public int NextPlayFromClearedLastGoldDungeonType
    {
        get { return UserClearedLastGoldDungeonType + 1; }
    }
    public int NextPlayFromClearedLastHeroPieceDungeonGroupId
    {
        get { return UserClearedLastHeroPieceDungeonGroupId + 1; }
    }
    // The stars each cleared map was cleared with, by battle type.
    private Dictionary<SA.common.Datas.BattleDefine.BATTLETYPE, Dictionary<int, int>> mClearMapScore = new Dictionary<SA.common.Datas.BattleDefine.BATTLETYPE, Dictionary<int, int>>();

    public void SetClearMapScore(SA.common.Datas.BattleDefine.BATTLETYPE battleType, int mapId, int score)
    {
        if (!mClearMapScore.ContainsKey(battleType))
        {
            mClearMapScore[battleType] = new Dictionary<int, int>();
        }
        mClearMapScore[battleType][mapId] = score;
    }

    public int GetClearMapScore(SA.common.Datas.BattleDefine.BATTLETYPE battleType, int mapId)
    {
        Dictionary<int, int> scores = mClearMapScore.GetVal(battleType);
        return scores == null ? 0 : scores.GetVal(mapId);
    }

    // The area of the map to play next, and of the map after the last cleared one.
    public int GetAreaNumberFromNextPlayMapId()
    {
        return GetAreaNumber(GetNextMapId(LastClearedMapId));
    }

    // The sheets' first map after the given one; the last map again once every map is cleared.
    public static int GetNextMapId(int clearedMapId)
    {
        int nextMapId = 0;
        int lastMapId = 0;
        foreach (int mapId in SingletonFactory<DataSheet>.Ins().GetMapDataDictionary().Keys)
        {
            if (mapId > clearedMapId && (nextMapId == 0 || mapId < nextMapId))
            {
                nextMapId = mapId;
            }
            lastMapId = System.Math.Max(lastMapId, mapId);
        }
        return nextMapId != 0 ? nextMapId : lastMapId;
    }

    public int GetAreaNumberFromNextLastClearMapId()
    {
        return GetAreaNumber(NextLastCleardMapId);
    }

    static int GetAreaNumber(int mapId)
    {
        DataSheet.MapData mapData = SingletonFactory<DataSheet>.Ins().GetMapData(mapId);
        return mapData != null ? mapData.AreaNumber : 0;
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
