/*
 * Swaps background art by area difficulty. Awake maps named child objects to difficulty values,
 * and SetAreaDifficulty activates the object mapped to the given difficulty and deactivates the
 * rest.
 */
using UnityEngine;
using System.Collections.Generic;

public class StageDifficultyBG : MMBehavior
{
    private Dictionary<E_AREA_DIFFICULTY, GameObject> AreaDifficultyGameObjectMap = new Dictionary<E_AREA_DIFFICULTY, GameObject>();

    private void Awake()
    {
        FindGameObjectAndAddAreaDifficultyMap("BG_easy", E_AREA_DIFFICULTY.EAD_NORMAL);
        FindGameObjectAndAddAreaDifficultyMap("BG_normal", E_AREA_DIFFICULTY.EAD_HARD);
        // BG_noraml also maps to EAD_HARD. If EAD_HARD already holds the BG_normal entry, the
        // ContainsKey check below returns without a lookup.
        FindGameObjectAndAddAreaDifficultyMap("BG_noraml", E_AREA_DIFFICULTY.EAD_HARD);
    }

    private void FindGameObjectAndAddAreaDifficultyMap(string findName, E_AREA_DIFFICULTY areaDifficulty)
    {
        if (AreaDifficultyGameObjectMap.ContainsKey(areaDifficulty))
        {
            return;
        }

        Unity3dHelper.FindChildAndDoAction(gameObject, findName, (GameObject sender) =>
        {
            AreaDifficultyGameObjectMap.AddVal(areaDifficulty, sender);
        });
    }

    public void SetAreaDifficulty(E_AREA_DIFFICULTY difficulty)
    {
        foreach (KeyValuePair<E_AREA_DIFFICULTY, GameObject> kvp in AreaDifficultyGameObjectMap)
        {
            if (kvp.Value == null)
            {
                continue;
            }

            // A difficulty with no mapped object leaves every background hidden. For example,
            // EAD_HARD hides the BG_easy object and shows the hard one.
            kvp.Value.SetActive(kvp.Key == difficulty);
        }
    }
}
