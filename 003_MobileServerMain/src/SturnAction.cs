/*
 * Plays the stun animation on the acting hero and invokes finishCallback after EventTime. When the
 * hero or its HeroAnimation is missing, the callback runs immediately.
 */
using System;
using UnityEngine;
using static DataSheet;

/// <summary>
/// PlayGuideActionScriptData 의 ActionType 이 STURN 인 경우 실행 클래스
/// </summary>
public class SturnAction : ActionScriptBase 
{
	public SturnAction()
	{
	}

	override public E_ACTION_TYPE_PLAY_GUIDE GetActionType()
	{
		return E_ACTION_TYPE_PLAY_GUIDE.EAT_STURN;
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

		heroAnimation.PlayAnimation (AniHelper.STUN_STATE);

		// Completion depends only on EventTime, not on the length of the stun animation.
		UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterTimer(data.EventTime, delegate
		{
			finishCallback();
		});
	}
}
