/*
 * Works like the gold dungeon helper, but for hero piece dungeons: a random background prefab, the
 * last stage through MapHelper, and a random pick within a group. Dungeons are grouped by
 * HeroPieceDungeonGroupId, and GetRandHeroPieceDungonFromMapId maps a dungeon id to its group
 * before picking a random member, which may be the same id.
 */
using SA.common.Datas.BattleDefine;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class HeroPieceDungeonDataHelper
{
    public static string GetRandomBackPrefabName(this DataSheet.HeroPieceDungeon data)
    {
        if (data == null || data.MapPrefabList.Empty())
        {
            return null;
        }

        return data.MapPrefabList.GetValue(UnityEngine.Random.Range(0, data.MapPrefabList.Count));
    }

    public static DataSheet.E_STAGE GetHeroPieceDungeonLastStage(this DataSheet.HeroPieceDungeon data)
    {
        if (data == null)
        {
            return DataSheet.E_STAGE.E_STAGE1;
        }

        return SingletonFactory<MapHelper>.Ins().GetBattleLastStage(BATTLETYPE.HERO_PIECE_DUNGEON, data.HeroPieceDungeonId);
    }

    public static int GetRandHeroPieceDungeon(int heroPieceGroupId)
    {
        List<int> lHeroPieceDungeonList = new List<int>();
        // Filters the whole dungeon dictionary on every call; an unknown group id gives an empty
        // list and a result of 0.
        foreach (var val in SingletonFactory<DataSheet>.Ins().GetHeroPieceDungeonDictionary().Where((val) => val.Value.HeroPieceDungeonGroupId == heroPieceGroupId))
        {
            lHeroPieceDungeonList.AddListVal(val.Key);
        }
        if (lHeroPieceDungeonList.Count < 1)
        {
            return 0;
        }

        int iCount = lHeroPieceDungeonList.Count;
        int iRandPivot = lHeroPieceDungeonList[UnityEngine.Random.Range(0, iCount)];

        return iRandPivot;
    }

    public static int GetRandHeroPieceDungonFromMapId(int heroPieceDungeonId)
    {
        DataSheet.HeroPieceDungeon heroPieceGroupData = SingletonFactory<DataSheet>.Ins().GetHeroPieceDungeon(heroPieceDungeonId);
        if (heroPieceGroupData == null)
        {
            // Unlike the gold dungeon lookup, an unknown id is returned unchanged rather than 0.
            return heroPieceDungeonId;
        }

        return GetRandHeroPieceDungeon(heroPieceGroupData.HeroPieceDungeonGroupId);
    }
}
