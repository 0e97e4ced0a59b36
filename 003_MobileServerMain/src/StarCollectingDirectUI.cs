/*
 * Opens the star window, keeps the finish callback on its component and starts a coroutine on it.
 * If the window does not open, the callback runs at once. The coroutine sets each star of the grid
 * by its place counted from 1, lights the added stars one by one at a fixed interval, waits once
 * more and closes the window. The close hook then runs the callback and clears it.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// A play guide's star collecting: the stars already unlocked show lit, then the stars it adds
/// light up one by one, and the window closes and calls back.
/// </summary>
public class StarCollectingDirectUI : WindowBase
{
    private const float ADD_STAR_INTERVAL = 0.5f;
    private System.Action mFinishCallback;

    public static void ShowStarCollectingDirectUI(int starCollectingDirectId, System.Action finishCallback)
    {
        GameObject targetGameObject = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.StarCollectingDirectUI);
        if (targetGameObject == null)
        {
            // With no window there is nothing to wait for, so the caller goes on at once.
            finishCallback.SafeInvoke();
            return;
        }
        StarCollectingDirectUI component = Unity3dHelper.Component<StarCollectingDirectUI>(targetGameObject);
        component.mFinishCallback = finishCallback;
        component.StartCoroutine(component.DirectStars(SingletonFactory<DataSheet>.Ins().GetStarCollectingDirectOrNotNull(starCollectingDirectId)));
    }

    private IEnumerator DirectStars(DataSheet.StarCollectingDirect direct)
    {
        Transform grid = gameObject.FindChild("Star_Grid").transform;
        // Stars are counted from 1: with five children in the grid, stars 1 to 5 are set, star 1
        // being child 0.
        for (int star = 1; star <= grid.childCount; star++)
        {
            bool isUnlocked = direct.UnlockedStarList != null && direct.UnlockedStarList.Contains(star);
            SetStar(grid, star, isUnlocked);
        }
        if (direct.AddStarList != null)
        {
            foreach (int star in direct.AddStarList)
            {
                // The wait comes before each star, so three added stars light at 0.5, 1.0 and 1.5
                // seconds, and the window closes at 2.0.
                yield return new WaitForSeconds(ADD_STAR_INTERVAL);
                SetStar(grid, star, true);
            }
        }
        yield return new WaitForSeconds(ADD_STAR_INTERVAL);
        CloseWindow();
    }

    private static void SetStar(Transform grid, int star, bool isOn)
    {
        // Star numbers outside the grid are skipped, not thrown on.
        if (star >= 1 && star <= grid.childCount)
        {
            grid.GetChild(star - 1).GetComponent<UISprite>().spriteName = isOn ? AtlasConfig.Ins.Star_On_SpriteName_In_Window0 : AtlasConfig.Ins.Star_Off_SpriteName_In_Window0;
        }
    }

    protected override void OnAfterWindowClose()
    {
        // The field is cleared before the call, so a later close does not run the callback a
        // second time.
        System.Action finishCallback = mFinishCallback;
        mFinishCallback = null;
        finishCallback.SafeInvoke();
    }
}
