using System;
using UnityEngine;
using static DataSheet;

/// <summary>
/// PlayGuideActionScriptData 의 ActionType 이 ACTIVE_SKILL_01 인 경우 실행 클래스
/// </summary>
public class ActiveSkill01Action : ActionScriptBase {

	public ActiveSkill01Action()
	{
	}

	override public E_ACTION_TYPE_PLAY_GUIDE GetActionType()
	{
		return E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_1;
	}

	protected override void ProcessActionsInScript (PlayGuideActionScriptData data, System.Action finishCallback)
	{
		// The skill slot used is the one for this action type.
		ActionScriptHelper.PlayHeroUseSkillAction (GetActionType(), data, finishCallback);
	}
}
