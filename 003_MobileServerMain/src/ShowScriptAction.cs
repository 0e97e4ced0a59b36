/*
 * Turns the acting hero by the guide's rotation offset and reports completion after EventTime,
 * whether or not the turn tween has ended.
 */
using System;
using UnityEngine;
using static DataSheet;

/// <summary>
/// PlayGuideActionScriptData 의 ActionType 이 SHOW_SCRIPT 인 경우 실행 클래스
/// </summary>
public class ShowScriptAction : ActionScriptBase
{
	public ShowScriptAction()
	{
	}
		
	override public E_ACTION_TYPE_PLAY_GUIDE GetActionType()
	{
		return E_ACTION_TYPE_PLAY_GUIDE.EAT_JUST_SHOW_SCRIPT;
	}

	protected override void ProcessActionsInScript (PlayGuideActionScriptData data, System.Action finishCallback)
	{
		if (data == null) 
		{
			Unity3dHelper.SafeInvoke(finishCallback);
			return;
		}

		HERO_POS heroPos = PlayGuideActionScriptDataHelper.GetActionHeroPos (data);
		GameObject heroObject = null;
		BattleCharacter battleCharacter = null;
		if (ActionScriptHelper.TryGetHeroObjectAndBattleCharacter (heroPos, out heroObject, out battleCharacter) == false) 
		{
			Unity3dHelper.SafeInvoke(finishCallback);
			return;
		}

		Transform heroTrans = heroObject.transform;
		// The parsed offset is added to the current local Euler angles. The tween starts only when
		// the resulting rotation differs, using the battle config's ease type and time.
		Quaternion rotation = Quaternion.Euler (heroTrans.localRotation.eulerAngles + Unity3dHelper.StringToVector3_DefaultZero (data.HeroRotationOffset));
		if(rotation != heroTrans.localRotation)
		{
			Vector3 euler = rotation.eulerAngles;
			iTween.RotateTo(heroObject, iTween.Hash("x", euler.x, "y", euler.y, "z", euler.z, "easetype", BattleConfig.Ins.OriginRotationEaseType, "time", BattleConfig.Ins.OriginRotationTime));
		}

		// The timer starts at once and runs alongside the rotation tween.
		UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterTimer(data.EventTime, delegate
		{
			Unity3dHelper.SafeInvoke(finishCallback);
		});
	}
}
