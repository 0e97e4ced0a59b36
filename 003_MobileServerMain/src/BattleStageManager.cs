using UnityEngine;

/// <summary>
/// The battle scene's stage: it shows the battle and its screens.
/// </summary>
public class BattleStageManager : MMBehavior
{
    // The root of the battle's main screen.
    public GameObject BattleMainUI;

    void Awake()
    {
        StaticClassDataHelper<BattleStageManager>.SetStaticClass(this);
    }

    void OnDestroy()
    {
        StaticClassDataHelper<BattleStageManager>.Clear();
    }

    // Hides the battle and its screens behind the black layer.
    public void SetBattleAndUIVisibleBlack()
    {
        foreach (UnityEngine.Transform child in transform)
        {
            child.gameObject.SetActive(false);
        }
    }
}
