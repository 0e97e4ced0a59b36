/*
 * Drives a speech-bubble widget. Awake caches the bubble sprite and text label found as named
 * child objects. SetTalkLabel hands text and a completion callback to the label's typewriter
 * effect, and ForceFinish skips the remaining typing.
 */
using UnityEngine;
using System;

public class NpcTalkPad : MMBehavior
{
	private UILabel talkLabel;
	private UISprite talkPad;
	
	private Vector3 originLabelLocalPos = Vector3.zero;
	private Vector3 originPadLocalScale = Vector3.one;
	private int labelMaxWidth = System.Int32.MaxValue;
	public bool IsMove = false;

	Transform talkPadTrans;

	void Awake ()
	{
		this.gameObject.FindChildAndComponentDoAction<UISprite>("10_talk", sender => {
			talkPad = sender;
			talkPadTrans = sender.transform;
			originPadLocalScale = talkPadTrans.localScale;
		});


		this.gameObject.FindChildAndComponentDoAction<UILabel>("12_Label", sender => {
			talkLabel = sender;
			originLabelLocalPos = sender.transform.localPosition;
			labelMaxWidth = talkLabel.width;
		});
	}

	/// <summary>
	/// Does nothing if Awake did not find either child. Setting the pad's anchors to OnUpdate makes
	/// NGUI recalculate them every frame while the text types.
	/// </summary>
	public void SetTalkLabel(string text, System.Action FinishTypewriterEffectCallBack)
	{
		if(this.talkLabel == null || this.talkPad == null)
		{
			return;
		}

		TypewriterEffectNoTimeScale typeWriterEffect = this.talkLabel.Component<TypewriterEffectNoTimeScale>();
		typeWriterEffect.Text = text;
		typeWriterEffect.FinishTypewriterEffectCallBack= FinishTypewriterEffectCallBack;

		if(talkPad.updateAnchors != UIRect.AnchorUpdate.OnUpdate)
			talkPad.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
	}

	/// <summary>
	/// Returns true only when the label exists and has a typewriter effect to finish.
	/// </summary>
	public bool ForceFinish()
	{
		if(this.talkLabel == null)
		{
			return false;
		}

		TypewriterEffectNoTimeScale typeWriterEffect = this.talkLabel.GetComponent<TypewriterEffectNoTimeScale>();

		if(typeWriterEffect != null)
		{
			typeWriterEffect.ForceFinish();

			return true;
		}

		return false;
	}
}
