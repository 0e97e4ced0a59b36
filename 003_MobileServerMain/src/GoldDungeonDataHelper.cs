/*
 * Picks random gold dungeon content from the static data sheet: a random background map prefab for
 * one dungeon, its last stage through MapHelper, and a random dungeon id among all dungeons of one
 * type. The id-based overload looks up the dungeon, then hands its type to the type-based pick, so
 * both return 0 when nothing matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SA.common.Datas.BattleDefine;

public static class GoldDungeonDataHelper
{
    public static string GetRandomBackPrefabName(this DataSheet.GoldDungeon data)
    {
        if (data == null || data.MapPrefabList.Empty())
        {
            return null;
        }

        // Random.Range with int bounds excludes the upper bound, so the index stays within
        // 0..Count-1.
        return data.MapPrefabList.GetValue(UnityEngine.Random.Range(0, data.MapPrefabList.Count));
    }

    public static DataSheet.E_STAGE GetGoldDungeonLastStage(this DataSheet.GoldDungeon data)
    {
        if (data == null)
        {
            return DataSheet.E_STAGE.E_STAGE1;
        }

        return SingletonFactory<MapHelper>.Ins().GetBattleLastStage(BATTLETYPE.GOLD_DUNGEON, data.GoldDungeonId);
    }

    public static int GetRandGoldDungeon(DataSheet.E_GOLD_DUNGEON goldDungeonType)
    {
        List<int> lGoldDugonList = new List<int>();

        foreach (var val in SingletonFactory<DataSheet>.Ins().GetGoldDungeonDictionary())
        {
            if (val.Value.GoldDungeonType == goldDungeonType)
            {
                lGoldDugonList.AddListVal(val.Key);
            }
        }

        if (lGoldDugonList.Count < 1)
        {
            return 0;
        }

        int iCount = lGoldDugonList.Count;
        // With three matching ids, Range(0, 3) yields 0, 1 or 2 with equal chance.
        int iRandPivot = lGoldDugonList[UnityEngine.Random.Range(0, iCount)];

        return iRandPivot;
    }

    public static int GetRandGoldDungeon(int goldDungeonId)
    {
        DataSheet.GoldDungeon golddungeonData = SingletonFactory<DataSheet>.Ins().GetGoldDungeon(goldDungeonId);
        if (golddungeonData == null)
        {
            return 0;
        }

        return GetRandGoldDungeon(golddungeonData.GoldDungeonType);
    }
}
