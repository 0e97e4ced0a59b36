/*
 * Runs the acting hero to the first valid target position plus its offset over MoveTime, then
 * returns it to idle and its original facing. Completion waits for whichever comes later, the
 * arrival or EventTime.
 */
using System;
using UnityEngine;
using static DataSheet;

/// <summary>
/// PlayGuideActionScriptData 의 ActionType 이 RUN 인 경우 실행 클래스
/// </summary>
public class RunAction : ActionScriptBase 
{
	public RunAction()
	{
	}

	override public E_ACTION_TYPE_PLAY_GUIDE GetActionType()
	{
		return E_ACTION_TYPE_PLAY_GUIDE.EAT_RUN;
	}

	protected override void ProcessActionsInScript (PlayGuideActionScriptData data, System.Action finishCallback)
	{
		if (data == null) 
		{
			Unity3dHelper.SafeInvoke(finishCallback);
			return;
		}

		HERO_POS heroPos = PlayGuideActionScriptDataHelper.GetActionHeroPos (data);
		UnityEngine.GameObject heroObject = null;
		BattleCharacter battleCharacter = null;
		if (ActionScriptHelper.TryGetHeroObjectAndBattleCharacter (heroPos, out heroObject, out battleCharacter) == false) 
		{
			Unity3dHelper.SafeInvoke(finishCallback);
			return;
		}

		Vector3 validTargetPos = GetValidTargetPos (data);
		Transform trans = heroObject.transform;
		// If no position data exists, the target is Vector3.zero, so the hero faces and runs
		// toward the world origin.
		trans.LookAt (validTargetPos);

		HeroAnimation heroAnimation;
		heroAnimation = Unity3dHelper.Component<HeroAnimation>(battleCharacter);
		heroAnimation.PlayAnimation(AniHelper.RUN_STATE);
		heroAnimation.SetItweenMoveTo(validTargetPos, data.MoveTime, HeroAnimation.HeroMoveType.EHMT_NONE,
			delegate() {
				heroAnimation.PlayAnimation(AniHelper.IDLE_STATE);
				battleCharacter.SetOriginLookAt();
				// With MoveTime 1 and EventTime 2.5, the callback fires 1.5 seconds after arrival;
				// with EventTime at or below MoveTime, it fires on arrival.
				if(data.MoveTime >= data.EventTime)
				{
					Unity3dHelper.SafeInvoke(finishCallback);
				}
				else
				{
					UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterTimer(data.EventTime - data.MoveTime, finishCallback);
				}
			}
		);
	}

	/// <summary>
	/// 플레이 가이드 데이터를 참조하여 이동 포지션을 가져옵니다.
	/// </summary>
	private Vector3 GetValidTargetPos(PlayGuideActionScriptData data)
	{
		HERO_POS heroPos;
		Vector3 offsetValue;
		PlayGuideActionScriptDataHelper.GetFirstValidTargetHeroPos (data, out heroPos, out offsetValue);
		// heroPos and offsetValue come from the first valid target in the guide data.
		HeroPosData heroPosData = HeroPosDirHelper.GetHeroPosData (heroPos);
		if (heroPosData == null) 
		{
			return Vector3.zero;
		}

		return heroPosData.WorldPos + offsetValue;
	}
}
