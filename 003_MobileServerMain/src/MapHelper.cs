using System.Collections.Generic;
using SA.common.Datas.BattleDefine;

/// <summary>
/// Looks up the maps of each battle type in the sheets.
/// </summary>
public class MapHelper : SingletonFactory<MapHelper>
{
    /// <summary>
    /// The last stage of a map: the last of its three stages that has enemies. The id is the map
    /// id, or the gold or hero-piece dungeon id for those battle types.
    /// </summary>
    public DataSheet.E_STAGE GetBattleLastStage(BATTLETYPE battleType, int id)
    {
        DataSheet dataSheet = SingletonFactory<DataSheet>.Ins();
        string stage2Enemy = null, stage3Enemy = null;
        switch (battleType)
        {
            case BATTLETYPE.GOLD_DUNGEON:
                DataSheet.GoldDungeon goldDungeon = dataSheet.GetGoldDungeon(id);
                if (goldDungeon != null) { stage2Enemy = goldDungeon.Stage2Enemy; stage3Enemy = goldDungeon.Stage3Enemy; }
                break;
            case BATTLETYPE.HERO_PIECE_DUNGEON:
                DataSheet.HeroPieceDungeon heroPieceDungeon = dataSheet.GetHeroPieceDungeon(id);
                if (heroPieceDungeon != null) { stage2Enemy = heroPieceDungeon.Stage2Enemy; stage3Enemy = heroPieceDungeon.Stage3Enemy; }
                break;
            default:
                DataSheet.MapData mapData = dataSheet.GetMapData(id);
                if (mapData != null) { stage2Enemy = mapData.Stage2Enemy; stage3Enemy = mapData.Stage3Enemy; }
                break;
        }
        if (!string.IsNullOrEmpty(stage3Enemy))
        {
            return DataSheet.E_STAGE.E_STAGE3;
        }
        return string.IsNullOrEmpty(stage2Enemy) ? DataSheet.E_STAGE.E_STAGE1 : DataSheet.E_STAGE.E_STAGE2;
    }

    public int GetDungeonMapNeedStamina(int mapId)
    {
        DataSheet.MapData mapData = SingletonFactory<DataSheet>.Ins().GetMapData(mapId);
        return mapData == null ? 0 : mapData.NeedStamina;
    }

    // The stamina of the first gold dungeon of that kind.
    public int GetGoldDungeonNeedStamina(DataSheet.E_GOLD_DUNGEON goldDungeonType)
    {
        foreach (DataSheet.GoldDungeon goldDungeon in SingletonFactory<DataSheet>.Ins().GetGoldDungeonDictionary().Values)
        {
            if (goldDungeon.GoldDungeonType == goldDungeonType)
            {
                return goldDungeon.NeedStamina;
            }
        }
        return 0;
    }

    // The tickets of the first hero piece dungeon of the group.
    public int GetHeroPieceDungeonNeedTicket(int groupId)
    {
        DataSheet.HeroPieceDungeon dungeon = GetFirstHeroPieceDungeon(groupId);
        return dungeon == null ? 0 : dungeon.NeedTicket;
    }

    public bool HasHeroPieceDungeonGroupId(int groupId)
    {
        return GetFirstHeroPieceDungeon(groupId) != null;
    }

    DataSheet.HeroPieceDungeon GetFirstHeroPieceDungeon(int groupId)
    {
        foreach (DataSheet.HeroPieceDungeon dungeon in SingletonFactory<DataSheet>.Ins().GetHeroPieceDungeonDictionary().Values)
        {
            if (dungeon.HeroPieceDungeonGroupId == groupId)
            {
                return dungeon;
            }
        }
        return null;
    }

    // Whether the drop box can give that resource.
    public bool IsDropBoxContainResType(int dropBoxId, DataSheet.E_RES_TYPE resType, int templateId)
    {
        System.Collections.Generic.List<DataSheet.DropBox> dropBoxList = SingletonFactory<DataSheet>.Ins().GetDropBox(dropBoxId);
        return dropBoxList != null && dropBoxList.Exists(drop => drop.RewardResType == resType && drop.TemplateId == templateId);
    }

    // The enemies a play guide spawns itself: its first stage's PlayGuideEnemy rows, at enemy
    // positions 1 to 5. Other battles' enemies come from the server.
    public List<UserBattleHeroData> GetEnemyDataList(BATTLETYPE battleType, int id)
    {
        List<UserBattleHeroData> enemies = new List<UserBattleHeroData>();
        if (battleType != BATTLETYPE.BT_PLAY_GUIDE)
        {
            return enemies;
        }
        foreach (DataSheet.PlayGuideEnemy enemy in SingletonFactory<DataSheet>.Ins().GetPlayGuideEnemyDictionary().Values)
        {
            if (enemy.PlayGuideId == id && enemy.Stage == DataSheet.E_STAGE.E_STAGE1)
            {
                enemies.Add(new UserBattleHeroData { HeroPos = HERO_POS.ENEMYHERO_1 + (enemy.Pos - 1), HeroTemplateId = enemy.HeroTemplateId, HeroLevel = enemy.Level });
            }
        }
        return enemies;
    }
}
