using UnityEngine;

/// <summary>
/// The directing of a final skill: while it plays the game runs at base speed (the tick's
/// ultimate-skill direct) and the tool's background shows. The camera itself is the renderer's
/// and is not moved here. A direct lasts the rest of the hero's animation, or the tool's
/// directing time.
/// </summary>
public class BattleDirectAction
{
    private GameObject mBackground;

    // The boss's show clip times the boss's direct in the engine; here the animation does.
    public void StartDirect(GameObject hero, int heroTemplateId, bool isRight, System.Action finishCallback, string bossDirectClip = null)
    {
        Direct(AniHelper.GetCurrentRemainAnimationLength(Unity3dHelper.Component<Animator>(hero)), finishCallback);
    }

    public void StartDirectForTool(GameObject hero, CameraDirecting directing, bool isRight)
    {
        Direct(directing.DirectTime, null);
    }

    public void StartDirectForToolAndBoss(GameObject hero, CameraDirecting directing, string bossDirectClip, bool isRight)
    {
        Direct(directing.DirectTime, null);
    }

    public void SetBackgroundForTool(GameObject background)
    {
        mBackground = background;
        mBackground.SetSafeActive(true);
    }

    private void Direct(float directTime, System.Action finishCallback)
    {
        SingletonFactory<TickCountHelper>.Ins().StartDirectForUltimateSkill();
        UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterTimer(directTime, delegate()
        {
            SingletonFactory<TickCountHelper>.Ins().FinishDirectForUltimateSkill();
            mBackground.SetSafeActive(false);
            finishCallback.SafeInvoke();
        });
    }
}
