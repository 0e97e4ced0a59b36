/*
 * Swaps the acting hero with the first hero found among the guide's target slots, both on screen
 * and in the battle hero manager's registry. The swap runs inside the first callback of a
 * black-layer fade, and finishCallback is invoked from the fade's second callback. It is also
 * invoked at once when either hero is missing. The static lookup helpers are also used by the
 * variant that keeps origin positions.
 */
using System;
using UnityEngine;
using static DataSheet;

/// <summary>
/// PlayGuideActionScriptData 의 ActionType 이 CHANGEHERO_POS 인 경우 실행 클래스
/// </summary>
public class ChangeHeroPosAction : ActionScriptBase
{
	public ChangeHeroPosAction()
	{
	}

	override public E_ACTION_TYPE_PLAY_GUIDE GetActionType()
	{
		return E_ACTION_TYPE_PLAY_GUIDE.EAT_CHANGE_HERO_POS;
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
		// targetHeroPos is filled through ref with the converted position of the slot whose hero
		// was returned.
		UnityEngine.GameObject targetObj = GetValidFristTargetGameObject(data, ref targetHeroPos);
		if (targetObj == null) 
		{
			Unity3dHelper.SafeInvoke (finishCallback);
			return;
		}

		BlackLayerUI.Ins().FadeOutAndInForPlayGuide (
			PlayGuideConfig.Ins.FadeInDurationForPlayGuideStart,
			delegate() {
				// World positions are exchanged first. Then each object is registered under the
				// other's position and given its new position, so manager lookups and each
				// character's own position agree after the swap. A hero at A and a target at B end
				// with the hero registered at B and the target at A.
				UnityEngine.Vector3 convPos = heroObject.transform.position;
				heroObject.transform.position = targetObj.transform.position;
				targetObj.transform.position = convPos;

				SingletonFactory<BattleHeroDataManager>.Ins().HeroSpawned(targetHeroPos, heroObject);
				SingletonFactory<BattleHeroDataManager>.Ins().HeroSpawned(heroPos, targetObj);

				BattleCharacter targetObjBattleCharacter = targetObj.GetComponent<BattleCharacter>();
				BattleCharacter heroObjBattleCharacter = heroObject.GetComponent<BattleCharacter>();
				if(targetObjBattleCharacter != null)
				{
					targetObjBattleCharacter.SetHeroPos(heroPos);
				}
				if(heroObjBattleCharacter != null)
				{
					heroObjBattleCharacter.SetHeroPos(targetHeroPos);
				}
			},
			delegate() {
				// 완료!
				Unity3dHelper.SafeInvoke (finishCallback);
			}
		);
	}

	/// <summary>
	/// 플레이가이드 데이터의 타겟 포지션값을 바탕으로 앞에서부터 다음으로 찾아지는 유효한 게임 오브젝트를 가져옵니다.
	/// </summary>
	static public UnityEngine.GameObject GetValidFristTargetGameObject(PlayGuideActionScriptData data, ref HERO_POS findHeroPos)
	{
		if (data == null) 
		{
			return null;
		}

		UnityEngine.GameObject gameObj = null;
		// Slots are tried in order TargetPos1 to TargetPos6, and the first with a hero wins; on a
		// null return, findHeroPos holds the conversion of TargetPos6.
		gameObj = GetHeroGameobjctInHeroPos (data.TargetPos1, ref findHeroPos);
		if (gameObj != null) 
		{
			return gameObj;
		}

		gameObj = GetHeroGameobjctInHeroPos (data.TargetPos2, ref findHeroPos);
		if (gameObj != null) 
		{
			return gameObj;
		}

		gameObj = GetHeroGameobjctInHeroPos (data.TargetPos3, ref findHeroPos);
		if (gameObj != null) 
		{
			return gameObj;
		}

		gameObj = GetHeroGameobjctInHeroPos (data.TargetPos4, ref findHeroPos);
		if (gameObj != null) 
		{
			return gameObj;
		}

		gameObj = GetHeroGameobjctInHeroPos (data.TargetPos5, ref findHeroPos);
		if (gameObj != null) 
		{
			return gameObj;
		}

		gameObj = GetHeroGameobjctInHeroPos (data.TargetPos6, ref findHeroPos);
		if (gameObj != null) 
		{
			return gameObj;
		}

		return null;
	}

	/// <summary>
	/// E_HERO_POS_IN_PLAY_GUIDE 에 해당하는 HERO_POS 에 있는 게임 오브젝트를 반환합니다.
	/// </summary>
	static public UnityEngine.GameObject GetHeroGameobjctInHeroPos(E_HERO_POS_IN_PLAY_GUIDE heroPos, ref HERO_POS convertedHeroPos)
	{
		// An invalid conversion returns null without asking the hero manager.
		convertedHeroPos = PlayGuideActionScriptDataHelper.ConverHeroPosInPlayGuide_To_HeroPos (heroPos);
		if (convertedHeroPos == HERO_POS.INVALID_HERO_POS) 
		{
			return null;
		}

		return SingletonFactory<BattleHeroDataManager>.Ins ().GetHero (convertedHeroPos);
	}
}
