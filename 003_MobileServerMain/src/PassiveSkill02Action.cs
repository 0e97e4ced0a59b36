using System;
using UnityEngine;
using static DataSheet;

/// <summary>
/// PlayGuideActionScriptData 의 ActionType 이 PASSIVE_SKILL_02 인 경우 실행 클래스
/// </summary>
public class PassiveSkill02Action : ActionScriptBase {

	public PassiveSkill02Action()
	{
	}

	override public E_ACTION_TYPE_PLAY_GUIDE GetActionType()
	{
		return E_ACTION_TYPE_PLAY_GUIDE.EAT_PASSIVE_SKILL_2;
	}

	protected override void ProcessActionsInScript (PlayGuideActionScriptData data, System.Action finishCallback)
	{
		// The skill slot used is the one for this action type.
		ActionScriptHelper.PlayHeroUseSkillAction (GetActionType(), data, finishCallback);
	}
}
