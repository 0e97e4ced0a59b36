/*
 * Scans every GameObject that EditorHelper returns from resources, including inactive children,
 * and calls IsValidate on each BattleStartAni component found. Each failing component is logged
 * with its hierarchy path.
 */
using UnityEngine;


public static class DataVerifierBattleStartAni
{
    public static bool CheckBattleStartAniScript()
    {
        bool result = true;
        foreach (var iter in SingletonFactory<EditorHelper>.Ins().GetAllGameObjectInResource())
        {
            foreach (var battleStartAni in iter.GetComponentsInChildren<BattleStartAni>(true))
            {
                if (battleStartAni.IsValidate() == false)
                {
                    Debug.LogError(string.Format("{0} BattleStartAni Is Not Validate", NGUITools.GetHierarchy(battleStartAni.gameObject)));
                    result = false;
                }
            }
        }
        // An invalid component is logged and fails the check.
        return result;
    }
}
