/*
 * Shared helpers that the play-guide action classes call to drive a hero's scripted battle moves.
 * Heroes and their components are looked up by position through the battle hero manager, and skill
 * ids come from the hero's data sheet entry by action type. The attack and skill players build a
 * list of guide effects for the valid targets and wrap it in an AnimCategoryData. They then
 * register the category with the battle order manager and start the hero's attack. Each player
 * reports through finishCallback, including on every early exit, so the caller always gets its
 * completion signal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static DataSheet;

/// <summary>
/// 액션 연출에 필요한 헬퍼 함수들의 모음입니다.
/// </summary>
public static class ActionScriptHelper
{
	/// <summary>
	/// 스크립트 타입에 따른 스킬 템플릿 아이디를 반환합니다.
	/// </summary>
	public static int GetSkillTemplateId_FromActionType(HERO_POS heroPos, E_ACTION_TYPE_PLAY_GUIDE actionType)
	{
		// The hero data comes from whichever hero holds the position; 0 is returned when none is
		// found, and also for any action type not listed below, such as a normal attack.
		int heroTemplateId = BattleStageManager.GetHeroTemplateId(heroPos);
		HeroData data = SingletonFactory<DataSheet>.Ins ().GetHeroData(heroTemplateId);
		if (data == null) 
		{
			return 0;
		}

		switch (actionType) {
		case E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_1:
			return data.SkillTemplateId1;
		case E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_2:
			return data.SkillTemplateId2;
		case E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_3:
			return data.SkillTemplateId3;
		case E_ACTION_TYPE_PLAY_GUIDE.EAT_PASSIVE_SKILL_1:
			return data.PassiveSkillTemplateId1;
		case E_ACTION_TYPE_PLAY_GUIDE.EAT_PASSIVE_SKILL_2:
			return data.PassiveSkillTemplateId2;
		case E_ACTION_TYPE_PLAY_GUIDE.EAT_ULTIMATE_SKILL:
			return data.UltimateSkillTemplateId;

		default:
			return 0;
		}
	}
		
	/// <summary>
	/// 영웅의 머리위에 말풍선이 뜨게 합니다.
	/// </summary>
	public static bool ShowHeroTalkBaloon(HERO_POS heroPos, string talkText, float duration)
	{
		bool ret = false;

		// Empty text or a non-positive duration returns false at once, without touching the hero
		// or the balloon.
		if (string.IsNullOrEmpty (talkText) == true || duration <= 0f) 
		{
			return ret;
		}

		UnityEngine.GameObject heroObj = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(heroPos);
		if (heroObj == null) 
		{
			return ret;
		}

		// ret becomes true only inside this delegate, so the returned value tells whether DoAction
		// ran it before this method returned.
		StaticClassDataHelper<BattleStageManager>.DoAction (delegate(BattleStageManager bsManager) {
			ret = true;

			E_BALOON_LOC loc = E_BALOON_LOC.LEFT_BALOON;
			// The balloon side follows the hero's facing: a yaw of 90 gives the left balloon and
			// 270 the right one.
			float yaw = heroObj.transform.rotation.eulerAngles.y % 360f;
			if(0f <= yaw && yaw <= 180f)
			{
				loc = E_BALOON_LOC.LEFT_BALOON;
			}
			else
			{
				loc = E_BALOON_LOC.RIGHT_BALOON;
			}

			bsManager.ShowHeroTalkBaloon(heroPos, talkText, loc);
			// The balloon is hidden after duration seconds through the persistent coroutine timer.
			UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterTimer(duration, delegate() {
				bsManager.HideTalkBaloon();
			});
		});

		return ret;
	}

	/// <summary>
	/// 인자로 받은 영웅포지션에 맞는 게임 오브젝트와 영웅 애니메션 컴포넌트를 얻어옵니다.
	/// </summary>
	public static bool TryGetHeroObjectAndHeroAnimation(HERO_POS heroPos, out GameObject gameObject, out HeroAnimation heroAnimation)
	{
		heroAnimation = null;
		gameObject = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(heroPos);
		if (gameObject == null) 
		{
			return false;
		}

		// When the object exists but lacks the component, false is returned while gameObject still
		// holds the object, so callers should rely on the return value alone.
		heroAnimation = gameObject.GetComponent<HeroAnimation>();
		if (heroAnimation == null) 
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// 인자로 받은 영웅포지션에 맞는 게임 오브젝트와 배틀 캐릭터 컴포넌트를 얻어옵니다.
	/// </summary>
	public static bool TryGetHeroObjectAndBattleCharacter(HERO_POS heroPos, out GameObject gameObject, out BattleCharacter battleCharacter)
	{
		battleCharacter = null;
		gameObject = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(heroPos);
        if (gameObject == null)
        {
            return false;
        }

        battleCharacter = gameObject.GetComponent<BattleCharacter>();
        if (battleCharacter == null)
        {
            return false;
        }

        return true;
	}

	/// <summary>
	/// 영웅의 기본 공격 액션을 플레이 합니다.
	/// </summary>
	public static void PlayHeroNormalAttackAction(PlayGuideActionScriptData data, System.Action finishCallback)
	{
		if (data == null) 
		{
			Unity3dHelper.SafeInvoke (finishCallback);
			return;
		}

		HERO_POS heroPos = PlayGuideActionScriptDataHelper.GetActionHeroPos (data);
		UnityEngine.GameObject heroObject = null;
		BattleCharacter battleCharacter = null;
		if (TryGetHeroObjectAndBattleCharacter (heroPos, out heroObject, out battleCharacter) == false) 
		{
			Unity3dHelper.SafeInvoke (finishCallback);
			return;
		}

		// No skill id is passed, so each valid target gets a plain attack effect unless skill data
		// exists for id 0.
		List<BehavioralEffectsBase> effectList = MakePlayGuideBehavioralList (data);
		// The animation end does not report completion directly. It waits until the battle camera
		// is no longer panning, using the 0.1 argument of CoroutineConditionCheck, and only then
		// invokes finishCallback.
		AnimCategoryData animData = new AnimCategoryData (heroPos, BattleCharacter.E_PLAY_ANIM_CATEGORY.EPAC_NORMAL_ATTACK, 0, false, 0, effectList, null, delegate() {
			UnitySingletonPersistent<CoroutineTimer>.Ins().CoroutineConditionCheck(delegate() {
				if(false == Action.Instance<BattleCameraAction>().IsPlayingCameraPanAction)
				{
					return true;
				}
				else
				{
					return false;
				}
			}, 0.1f, delegate() {
				Unity3dHelper.SafeInvoke(finishCallback);
			});
		});
		SingletonFactory<BattleOrderManager>.Ins().BeginPlayAnimCategory (heroPos, animData.GetPlayAnimCategory ());
		battleCharacter.GoHeroAttack (animData);
	}

	/// <summary>
	/// 영웅 스킬을 통한 가이드 진행을 재생합니다.
	/// </summary>
	public static void PlayHeroUseSkillAction(E_ACTION_TYPE_PLAY_GUIDE actionType, PlayGuideActionScriptData data, System.Action finishCallback)
	{
		if (data == null) 
		{
			Unity3dHelper.SafeInvoke (finishCallback);
			return;
		}

		HERO_POS heroPos = PlayGuideActionScriptDataHelper.GetActionHeroPos (data);
		UnityEngine.GameObject heroObject = null;
		BattleCharacter battleCharacter = null;
		if (TryGetHeroObjectAndBattleCharacter (heroPos, out heroObject, out battleCharacter) == false) 
		{
			Unity3dHelper.SafeInvoke (finishCallback);
			return;
		}

		// The skill id depends on the slot the action type names; for example, EAT_ACTIVIE_SKILL_2
		// reads SkillTemplateId2 of the hero at the action's position.
		int skillTemplateId = GetSkillTemplateId_FromActionType (heroPos, actionType);
		List<BehavioralEffectsBase> effectList = MakePlayGuideBehavioralList (data, skillTemplateId);
		// Completion can come from two paths: this animation end after the camera pan, or the
		// EventTime timer below. Both share the captured finishCallback and null it after
		// invoking, so only the first path to run passes the real callback.
		AnimCategoryData animData = new AnimCategoryData (heroPos, BattleCharacter.E_PLAY_ANIM_CATEGORY.EPAC_CAST_SKILL, skillTemplateId, false, 0, effectList, null,delegate() {
			UnitySingletonPersistent<CoroutineTimer>.Ins().CoroutineConditionCheck(delegate() {
				if(false == Action.Instance<BattleCameraAction>().IsPlayingCameraPanAction)
				{
					return true;
				}
				else
				{
					return false;
				}
			}, 0.1f, delegate() {
				Unity3dHelper.SafeInvoke(finishCallback);
				finishCallback = null;
			});
		});


		SingletonFactory<BattleOrderManager>.Ins().BeginPlayAnimCategory (heroPos, animData.GetPlayAnimCategory ());
		battleCharacter.GoHeroAttack (animData);

		// With EventTime 1.5 the guide moves on after 1.5 seconds even if the skill animation is
		// still playing, and clearing AnimCategoryFinishCallBack stops the animation end from
		// running its path later. With EventTime 0 or less, only the animation path finishes the
		// action.
		if (data.EventTime > 0f) 
		{
			UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterTimer(data.EventTime, delegate() {
				animData.AnimCategoryFinishCallBack = null;
				Unity3dHelper.SafeInvoke(finishCallback);
				finishCallback = null;
			});
		}
	}

	/// <summary>
	/// 가이드 연출을 위한 공격 + 거동 리스트를 구성합니다.
	/// </summary>
	private static List<BehavioralEffectsBase> MakePlayGuideBehavioralList(PlayGuideActionScriptData data, int skillTemplateId = 0)
	{
		// Effects are added target by target in slot order TargetPos1 to TargetPos5, and for each
		// target in skill effect order 1 to 3. Slots that convert to an invalid position add
		// nothing.
		List<BehavioralEffectsBase> ret = new List<BehavioralEffectsBase>();
		HERO_POS casterPos = PlayGuideActionScriptDataHelper.GetActionHeroPos (data);

		AddBehavioralEffectBase (ref ret, casterPos, PlayGuideActionScriptDataHelper.ConverHeroPosInPlayGuide_To_HeroPos (data.TargetPos1), skillTemplateId);
		AddBehavioralEffectBase (ref ret, casterPos, PlayGuideActionScriptDataHelper.ConverHeroPosInPlayGuide_To_HeroPos (data.TargetPos2), skillTemplateId);
		AddBehavioralEffectBase (ref ret, casterPos, PlayGuideActionScriptDataHelper.ConverHeroPosInPlayGuide_To_HeroPos (data.TargetPos3), skillTemplateId);
		AddBehavioralEffectBase (ref ret, casterPos, PlayGuideActionScriptDataHelper.ConverHeroPosInPlayGuide_To_HeroPos (data.TargetPos4), skillTemplateId);
		AddBehavioralEffectBase (ref ret, casterPos, PlayGuideActionScriptDataHelper.ConverHeroPosInPlayGuide_To_HeroPos (data.TargetPos5), skillTemplateId);

		return ret;
	}

	/// <summary>
	/// 인자로 받은 효과 리스트 겸 거동 리스트에 BehavioralEffectsBase 상속 클래스를 추가합니다.
	/// </summary>
	private static void AddBehavioralEffectBase(ref List<BehavioralEffectsBase> list, HERO_POS casterPos, HERO_POS targetPos, int skillTemplateId = 0)
	{
		if (list == null) 
		{
			return;
		}

		if (casterPos == HERO_POS.INVALID_HERO_POS || targetPos == HERO_POS.INVALID_HERO_POS) 
		{
			return;
		}
		
		// Without skill data, one attack effect with effect id 0 is added for the pair. With skill
		// data, each of the three effect slots is tried, and effects that are not found are
		// skipped by the other overload; two valid targets and a skill with two found effects give
		// four entries.
		SkillData skillData = SingletonFactory<DataSheet>.Ins ().GetSkillData (skillTemplateId);
		if (skillData == null) 
		{
			list.AddListVal(new PlayGuideAttackEffects(casterPos, targetPos, skillTemplateId, 0));
			return;
		}

		AddBehavioralEffectBase (ref list, casterPos, targetPos, skillTemplateId, SingletonFactory<DataSheet>.Ins ().GetSkillEffect (skillData.SkillEffect1));
		AddBehavioralEffectBase (ref list, casterPos, targetPos, skillTemplateId, SingletonFactory<DataSheet>.Ins ().GetSkillEffect (skillData.SkillEffect2));
		AddBehavioralEffectBase (ref list, casterPos, targetPos, skillTemplateId, SingletonFactory<DataSheet>.Ins ().GetSkillEffect (skillData.SkillEffect3));
	}

	/// <summary>
	/// 인자로 받은 효과 리스트 겸 거동 리스트에 BehavioralEffectsBase 상속 클래스를 추가합니다.
	/// </summary>
	private static void AddBehavioralEffectBase(ref List<BehavioralEffectsBase> list, HERO_POS casterPos, HERO_POS targetPos, int skillTemplateId, SkillEffect skillEffectData)
	{
		if (list == null) 
		{
			return;
		}

		if (skillEffectData == null) 
		{
			return;
		}

		if (casterPos == HERO_POS.INVALID_HERO_POS || targetPos == HERO_POS.INVALID_HERO_POS) 
		{
			return;
		}

		BehavioralEffectsBase effect = null;
		// Damage types become attack effects, DEATH becomes a death effect, and every other type,
		// listed or not, becomes a common effect.
		switch (skillEffectData.EffectType) {
		case E_EFFECT_TYPE.DAMAGE:
		case E_EFFECT_TYPE.DAMAGE_ABSOLUTE:
		case E_EFFECT_TYPE.DAMAGE_FROMCAUSED:
		case E_EFFECT_TYPE.DAMAGE_SPLASH:
			effect = new PlayGuideAttackEffects(casterPos, targetPos, skillTemplateId, skillEffectData.SkillEffectId);
			break;

		case E_EFFECT_TYPE.DEATH:
			effect = new PlayGuideDeathEffects(casterPos, targetPos, skillTemplateId, skillEffectData.SkillEffectId);
			break;

		case E_EFFECT_TYPE.BUFF:
		case E_EFFECT_TYPE.BUFF_ABSOLUTE:
		case E_EFFECT_TYPE.DEBUFF:
		case E_EFFECT_TYPE.HEAL:
		case E_EFFECT_TYPE.HEAL_PERCENT:
		default :
			effect = new PlayGuideCommonEffects(casterPos, targetPos, skillTemplateId, skillEffectData.SkillEffectId);
			break;
		}

		if (effect != null) 
		{
			list.AddListVal (effect);
		}
	}
}
