/*
 * Displays a stage's clear score as stars. Awake collects StarOnOff children named Star1 to Star3
 * in that order. SetBattleTypeAndMapId gets the score from the battle type's helper, lights the
 * stars, and then shows or hides the whole widget depending on whether that battle type uses clear
 * scores.
 */
using SA.common.Datas.BattleDefine;
using UnityEngine;
using System.Collections.Generic;

public class StageClearScore : MMBehavior
{
    /// <summary>
    /// Each star switches between its StarOn and StarOff child, so one of the two is shown for a
    /// given state.
    /// </summary>
    public class StarOnOff : MMBehavior
    {
        private GameObject onGameObj;
        private GameObject offGameObj;

        private void Awake()
        {
            onGameObj = Unity3dHelper.FindChild(gameObject, "StarOn");
            offGameObj = Unity3dHelper.FindChild(gameObject, "StarOff");
        }

        public void SetStartOn(bool isOn)
        {
            Unity3dHelper.SetSafeActive(onGameObj, isOn);
            Unity3dHelper.SetSafeActive(offGameObj, !isOn);
        }
    }

    private List<StarOnOff> starOnOffList = new List<StarOnOff>();

    private void Awake()
    {
        FindStarOnOff("Star1");
        FindStarOnOff("Star2");
        FindStarOnOff("Star3");
    }

    private void FindStarOnOff(string findName)
    {
        Unity3dHelper.FindChildAndComponentDoAction<StarOnOff>(gameObject, findName, (StarOnOff sender) =>
        {
            starOnOffList.AddListVal(sender);
        });
    }

    public void SetBattleTypeAndMapId(BATTLETYPE battleType, int mapId)
    {
        BattleTypeHelper battleTypeHelper = BattleTypeHelperHandler.GetBattleTypeHelper(battleType);
        int score = battleTypeHelper.GetStageClearScore(mapId);

        SetClearScore(score);

        Unity3dHelper.SetVisible(this, battleTypeHelper.GetUseStageClearScore());
    }

    private void SetClearScore(int score)
    {
        for (int i = 0, max = starOnOffList.Count; i < max; ++i)
        {
            StarOnOff starOnOff = starOnOffList.GetValue(i);
            if (starOnOff == null)
            {
                continue;
            }

            // Star i lights when i < score. With a score of 2, Star1 and Star2 turn on and Star3
            // turns off; a score above the star count lights them all, and zero or less lights
            // none.
            starOnOff.SetStartOn(i < score);
        }
    }
}
