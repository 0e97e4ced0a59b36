using System;
using UnityEngine;
using static DataSheet;

/// <summary>
/// PlayGuideActionScriptData 의 ActionType 이 NORMAL_ATTACK 인 경우 실행 클래스
/// </summary>
public class NormalAttackAction : ActionScriptBase {

	public NormalAttackAction()
	{
	}

	override public E_ACTION_TYPE_PLAY_GUIDE GetActionType()
	{
		return E_ACTION_TYPE_PLAY_GUIDE.EAT_NORMAL_ATTAK;
	}

	protected override void ProcessActionsInScript (PlayGuideActionScriptData data, System.Action finishCallback)
	{
		// No skill id is passed, so each target gets one plain attack effect.
		ActionScriptHelper.PlayHeroNormalAttackAction (data, finishCallback);
	}
}
