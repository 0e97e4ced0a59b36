/*
 * Drives an NPC face sprite found under the child "01_face" in one of two ways. It can play a
 * sprite-frame animation that replays after random pauses of 1.5 to 4 seconds, or a loaded
 * AnimationClip, and it can also tint every widget beneath the NPC. Starting a clip stops the
 * replay coroutines so the two modes do not run together. Both face calls do nothing if Awake
 * found no face sprite.
 */
using UnityEngine;

public class NpcCharacter : MMBehavior
{
	private const string NPC_FACE_SPRITE = "01_face";

	private UISprite faceSprite;

	private void Awake()
	{
		faceSprite = Unity3dHelper.FindChildAndComponent<UISprite>(base.gameObject, "01_face");
	}

	public void SetAnimationSpritePrefix(string prefix)
	{
		if (!(faceSprite == null) && !string.IsNullOrEmpty(prefix))
		{
			UISpriteAnimation uISpriteAnimation = Unity3dHelper.Component<UISpriteAnimation>(faceSprite);
			uISpriteAnimation.namePrefix = prefix;
			uISpriteAnimation.loop = false;
			uISpriteAnimation.framesPerSecond = 5;
			// With more than one frame the animation plays once and the coroutine repeats it;
			// otherwise the prefix is used as a plain sprite name.
			if (uISpriteAnimation.frames > 1)
			{
				uISpriteAnimation.ResetToBeginning();
				StartCoroutine(LoopSpriteAnimation(uISpriteAnimation));
			}
			else
			{
				faceSprite.spriteName = prefix;
			}
		}
	}

	public void PlayAnimationClip(string clipPath)
	{
		if (!(faceSprite == null))
		{
			Animation animation = Unity3dHelper.Component<Animation>(faceSprite);
			animation.Stop();
			AnimationClip animationClip = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<AnimationClip>(clipPath);
			if (!(animationClip == null))
			{
				animation.AddClip(animationClip, animationClip.name);
				animation.clip = animationClip;
				animation.Play(animationClip.name);
				// Ends any running LoopSpriteAnimation chain so the sprite replay cannot restart
				// on top of the clip.
				StopAllCoroutines();
			}
		}
	}

	public void SetColor(Color color)
	{
		// Passing true includes inactive children, so hidden widgets are tinted too.
		UIWidget[] componentsInChildren = base.gameObject.GetComponentsInChildren<UIWidget>(true);
		foreach (UIWidget uIWidget in componentsInChildren)
		{
			uIWidget.color = color;
		}
	}

	private System.Collections.IEnumerator LoopSpriteAnimation(UISpriteAnimation spriteAnimation)
	{
		if (!(spriteAnimation == null))
		{
			while (spriteAnimation.isPlaying)
			{
				yield return new WaitForFixedUpdate();
			}
			yield return new WaitForSeconds(UnityEngine.Random.Range(1.5f, 4f));
			spriteAnimation.ResetToBeginning();
			// Each pass starts a new coroutine instead of looping, so the replay continues until
			// StopAllCoroutines runs or the behaviour is destroyed.
			StartCoroutine(LoopSpriteAnimation(spriteAnimation));
		}
	}
}
