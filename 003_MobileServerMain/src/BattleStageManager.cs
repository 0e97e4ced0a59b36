/// <summary>
/// The battle scene's stage: it shows the battle and its screens.
/// </summary>
public class BattleStageManager : MMBehavior
{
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
