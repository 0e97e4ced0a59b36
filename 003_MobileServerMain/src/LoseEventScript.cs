/*
 * When the lose animation finishes, this waits until the end of the frame, opens the battle-lose
 * guide window and destroys this object's root.
 */
using UnityEngine;
using System.Collections;

public class LoseEventScript : MMBehavior
{
	void ShowVictoryLabel()
	{
	}

	void ShowMaskSprite()
	{
	}

	void FinishAnimation()
	{
		StartCoroutine(ShowGuideWindow());
	}

    IEnumerator ShowGuideWindow()
    {
        yield return new WaitForEndOfFrame();
        GuideWindow.ShowWhenBattleLose();
        Destroy(gameObject.Root());
    }
}
