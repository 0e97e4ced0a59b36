/*
 * Reads tower rows against the holding user's progress: the enemy hero templates on a tower, the
 * single reward it grants now, the reward label and the stamina cost. A tower id above
 * UserClearedMaxTowerId counts as a first clear, which selects FirstClearDropBox and
 * NeedStaminaTryFirst; otherwise the repeat fields apply.
 */
using System.Collections.Generic;
using UnityEngine;

public static class TowerDataHelper
{
    public static List<int> GetTowerEnemyTemplateIds(this DataSheet.TowerData data)
    {
        List<int> templateIds = new List<int>();
        if (data == null)
        {
            return templateIds;
        }

        // Scans every tower enemy row, so the order follows the dictionary's enumeration, and an
        // unknown tower gives an empty list.
        foreach (KeyValuePair<int, DataSheet.TowerEnemy> towerenemy in SingletonFactory<DataSheet>.Ins().GetTowerEnemyDictionary())
        {
            DataSheet.TowerEnemy ith_towerEnemy = towerenemy.Value;
            if (ith_towerEnemy.TowerId == data.TowerId)
            {
                templateIds.AddListVal(ith_towerEnemy.HeroTemplateId);
            }
        }

        return templateIds;
    }

    public static void GetCanReciveRewardData(this DataSheet.TowerData data, out DataSheet.E_RES_TYPE resType, out int templateId, out int amount)
    {
        resType = DataSheet.E_RES_TYPE.ERT_NONE;
        templateId = 0;
        amount = 0;

        if (data == null)
        {
            return;
        }

        int canReciveDropBoxId = data.RepeatClearDropBox;
        // Example: with UserClearedMaxTowerId 5, tower 6 uses the first-clear drop box, and tower
        // 5 or lower uses the repeat one.
        if (SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserClearedMaxTowerId < data.TowerId)
        {
            canReciveDropBoxId = data.FirstClearDropBox;
        }

        GetCanReciveRewardData(canReciveDropBoxId, out resType, out templateId, out amount);
    }

    private static void GetCanReciveRewardData(int dropBoxId, out DataSheet.E_RES_TYPE resType, out int templateId, out int amount)
    {
        resType = DataSheet.E_RES_TYPE.ERT_NONE;
        templateId = 0;
        // These defaults remain when the drop box id is unknown or its list is empty.
        amount = 0;

        List<DataSheet.DropBox> dropBoxList = SingletonFactory<DataSheet>.Ins().GetDropBox(dropBoxId);
        if (dropBoxList == null)
        {
            return;
        }

        // 현재 드롭박스의 단일 리스트만을 지원 합니다.
        foreach(DataSheet.DropBox dropBox in dropBoxList)
        {
            resType = dropBox.RewardResType;
            templateId = dropBox.TemplateId;
            amount = dropBox.Amount;
            break;
        }
    }

    public static string GetRewardDispName(this DataSheet.TowerData data, bool isRepeatReward)
    {
        if (data == null)
        {
            return string.Empty;
        }

        DataSheet.E_RES_TYPE resType = DataSheet.E_RES_TYPE.ERT_NONE;
        int templateId = 0;
        int amount = 0;
        // The amount follows the user's clear state, while isRepeatReward only picks which label
        // template gets the "{amount}" value.
        data.GetCanReciveRewardData(out resType, out templateId, out amount);
        List<string> replaceParams, replaceValues;
        replaceParams = new List<string> { "{amount}" };
        replaceValues = new List<string> { amount.ToStringWithComma() };

        if (isRepeatReward)
        {
            return StringHelper.ReplaceString(data.RepeatRewardDispName, replaceParams, replaceValues);
        }
        else
        {
            return StringHelper.ReplaceString(data.FirstRewardDispName, replaceParams, replaceValues);
        }
    }

    public static int NeedStamina(this DataSheet.TowerData data)
    {
        if (data == null)
        {
            return 0;
        }
        // Uses the same first-clear test as the reward lookup.
        return SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserClearedMaxTowerId < data.TowerId ? data.NeedStaminaTryFirst : data.NeedStaminaTryRepeat;
    }
}
