/*
 * Plays the win animation on the acting hero; when it ends, the hero returns to idle and
 * finishCallback is invoked. A missing hero or HeroAnimation finishes at once.
 */
using System;
using UnityEngine;
using static DataSheet;

/// <summary>
/// PlayGuideActionScriptData 의 ActionType 이 WIN 인 경우 실행 클래스
/// </summary>
public class WinAction : ActionScriptBase
{
	public WinAction()
	{
	}

	override public E_ACTION_TYPE_PLAY_GUIDE GetActionType()
	{
		return E_ACTION_TYPE_PLAY_GUIDE.EAT_WIN;
	}

	protected override void ProcessActionsInScript (PlayGuideActionScriptData data, System.Action finishCallback)
	{
		HERO_POS heroPos = PlayGuideActionScriptDataHelper.GetActionHeroPos (data);

		UnityEngine.GameObject heroObject = null;
		HeroAnimation heroAnimation = null;
		if (ActionScriptHelper.TryGetHeroObjectAndHeroAnimation (heroPos, out heroObject, out heroAnimation) == false) 
		{
			Unity3dHelper.SafeInvoke (finishCallback);
			return;
		}

		// Completion is tied to the animation's end callback, so the guide waits for the full win
		// motion rather than for EventTime.
		heroAnimation.PlayAnimationCancelable (AniHelper.WIN_STATE, null , delegate() {
			// 모션 종료후 IDLE 로 바꾼다.
			heroAnimation.PlayAnimation (AniHelper.IDLE_STATE);
			Unity3dHelper.SafeInvoke(finishCallback);
		});
	}
}
