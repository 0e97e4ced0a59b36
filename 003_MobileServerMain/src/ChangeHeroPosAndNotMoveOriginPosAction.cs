/*
 * Performs the same hero swap as the plain position change, but first sets
 * IsNotChangePositionOriginPos on both characters before the fade starts. The components fetched
 * here are the ones updated inside the fade callback. finishCallback runs after the fade, or at
 * once when either hero is missing.
 */
using System;
using UnityEngine;
using static DataSheet;

/// <summary>
/// PlayGuideActionScriptData 의 ActionType 이 CHANGE_HEROPOS_NOT_MOVEORIGN_POS 인 경우 실행 클래스
/// </summary>
public class ChangeHeroPosAndNotMoveOriginPosAction : ActionScriptBase
{
	public ChangeHeroPosAndNotMoveOriginPosAction()
	{
	}

	override public E_ACTION_TYPE_PLAY_GUIDE GetActionType()
	{
		return E_ACTION_TYPE_PLAY_GUIDE.EAT_CHANGE_HERO_POS_AND_TARGET_NOT_MOVE_ORIGIN_POS;
	}
	protected override void ProcessActionsInScript (PlayGuideActionScriptData data, System.Action finishCallback)
	{
		HERO_POS heroPos = PlayGuideActionScriptDataHelper.GetActionHeroPos (data);
		UnityEngine.GameObject heroObject = null;
		BattleCharacter battleCharacter = null;
		if (ActionScriptHelper.TryGetHeroObjectAndBattleCharacter (heroPos, out heroObject, out battleCharacter) == false) 
		{
			Unity3dHelper.SafeInvoke (finishCallback);
			return;
		}

		HERO_POS targetHeroPos = HERO_POS.INVALID_HERO_POS;
		UnityEngine.GameObject targetObj = ChangeHeroPosAction.GetValidFristTargetGameObject(data, ref targetHeroPos);
		if (targetObj == null) 
		{
			Unity3dHelper.SafeInvoke (finishCallback);
			return;
		}

		// The flag is set on both characters before the fade, so it is already in place when their
		// positions are exchanged; a missing component is skipped rather than ending the action.
		BattleCharacter targetBattleCharacter = targetObj.GetComponent<BattleCharacter>();
		if (targetBattleCharacter != null) 
		{
			targetBattleCharacter.IsNotChangePositionOriginPos = true;
		}

		BattleCharacter heroBattleCharacter = heroObject.GetComponent<BattleCharacter>();
		if (heroBattleCharacter != null) 
		{
			heroBattleCharacter.IsNotChangePositionOriginPos = true;
		}

		BlackLayerUI.Ins().FadeOutAndInForPlayGuide (
			PlayGuideConfig.Ins.FadeInDurationForPlayGuideStart,
			delegate() {
				// This is the same exchange as the plain swap: positions first, then manager
				// registration, then each character's own position.
				UnityEngine.Vector3 convPos = heroObject.transform.position;
				heroObject.transform.position = targetObj.transform.position;
				targetObj.transform.position = convPos;

				SingletonFactory<BattleHeroDataManager>.Ins().HeroSpawned(targetHeroPos, heroObject);
				SingletonFactory<BattleHeroDataManager>.Ins().HeroSpawned(heroPos, targetObj);

				if(targetBattleCharacter != null)
				{
					targetBattleCharacter.SetHeroPos(heroPos);
				}
				if(heroBattleCharacter != null)
				{
					heroBattleCharacter.SetHeroPos(targetHeroPos);
				}
			},
			delegate() {
				// 완료!
				Unity3dHelper.SafeInvoke (finishCallback);
			}
		);
	}
}
