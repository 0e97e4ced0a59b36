/*
 * On Awake, this behaviour finds the pelvis dummy, turns off root motion, and gives the dummy its
 * own CharacterController sized from LobbyConfig. Clicking the dummy plays one of five hit
 * animations chosen at random. One callback passed to PlayAnimationCancelable disables that
 * controller; the other re-enables it and returns the character to idle.
 */
using UnityEngine;

public class ExtraCharacter
	: MMBehavior
{
	HeroAnimation heroAnimation;
	CharacterController characterController;

	void Awake()
	{
		// The click target and the new controller both sit on this pelvis dummy, not on the root
		// object.
		var dummy = DataHelper.Instance<DummyHelper>().GetDummy(gameObject, "Bip01 Pelvis");
		
		Unity3dHelper.Component<Animator>(gameObject).applyRootMotion = false;

		heroAnimation = Unity3dHelper.Component<HeroAnimation>(gameObject);
		UIEventListener.Get(dummy.gameObject).onClick = ClickExtra;

		// 엑스트라 캐릭터의 CharacterController의 콜라이더가 다른 캐릭터에 부딪히는 현상이 일어나는 것을 방지하기 위해서
		// 기존의 CharacterController를 그대로 사용하지 않고 새로운 CharacterController를 생성
		characterController = Unity3dHelper.Component<CharacterController>(dummy);

		float characterControllerHeight = LobbyConfig.Ins.ExtraCharacterHeight;

		characterController.height = characterControllerHeight;
		// A zero center puts the capsule's middle at the dummy's position, so the configured
		// height extends equally above and below the pelvis.
		characterController.center = Vector3.zero;
		characterController.radius = LobbyConfig.Ins.ExtraCharacterRadus;
		characterController.slopeLimit = LobbyConfig.Ins.ExtraCharacterSlopeLimit;
		characterController.stepOffset = LobbyConfig.Ins.ExtraCharacterStepOffset;
	}

	void ClickExtra(GameObject sender)
	{
		int[] animationIdArray =
		{
			AniHelper.EXTRA_HIT01_STATE,
			AniHelper.EXTRA_HIT02_STATE,
			AniHelper.EXTRA_HIT03_STATE,
			AniHelper.EXTRA_HIT04_STATE,
			AniHelper.EXTRA_HIT05_STATE
		};

		// The integer Random.Range excludes its upper bound, so the index is always 0 to 4 for
		// these five states.
		var animationId = animationIdArray[UnityEngine.Random.Range(0, animationIdArray.Length)];

		heroAnimation.PlayAnimationCancelable(animationId,
				() =>
				{
					characterController.enabled = false;
				},
				() =>
				{
					characterController.enabled = true;
					heroAnimation.PlayAnimation(AniHelper.IDLE_STATE);
				});
	}
}
