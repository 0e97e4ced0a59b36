/*
 * Reveals the text set through Text one character at a time on a UILabel, paced by real time so it
 * keeps going when the time scale is zero. Each step waits 1/charsPerSecond seconds, or four times
 * that for a period, newline, exclamation mark or question mark. The component destroys itself
 * when the text is complete or on ForceFinish, and destruction stops the looping clip and invokes
 * the finish callback.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(UILabel))]
public class TypewriterEffectNoTimeScale : MMBehavior
{
	public System.Action FinishTypewriterEffectCallBack;
	//Label에 ExecuteInEditMode를 추가했기 때문에 Editor에서 변경했을 경우 Cache가 날아가는 현상 방지
	string mText;
	UILabel _Label;
	int mOffset = 0;
	float mNextChar = 0f;
	AudioClip mTypewriterClip;
	
	public int charsPerSecond = 40;
	
	UILabel CachedLabel
	{
		get
		{
			if( _Label == null )
			{
				_Label = GetComponent<UILabel>();
				_Label.text = string.Empty;
			}
				
			return _Label;
		}
	}
	
	public string Text
	{
		set
		{
			if( CachedLabel == null )
			{
				return;
			}
			
			CachedLabel.text = string.Empty;
			mText = value;
		}
	}

	
	void Start()
	{
		mTypewriterClip = Action.Instance<BattleSoundAction>().PlayOnlyUISystemSound(DataSheet.E_SYSTEM_SOUND.TEXT, true, true);
	}
	
	void OnDestroy()
	{
		SoundHelper.Ins().StopLoopClip();
		Unity3dHelper.SafeInvoke( FinishTypewriterEffectCallBack );
	}
	
	void Update ()
	{
		if(CachedLabel == null)
		{
			return;
		}
		
		if ( mOffset < mText.Length )
		{
			if (mNextChar <= Time.realtimeSinceStartup)
			{
				charsPerSecond = Mathf.Max(1, charsPerSecond);

				float delay = 1f / charsPerSecond;

				// If there is some punctuation, prolong the delay to make it appear more natural
				char c = mText[mOffset];
				// At 40 characters per second a normal character waits 0.025 s and a '.' waits 0.1
				// s; the delay depends on the character about to be shown.
				if (c == '.' || c == '\n' || c == '!' || c == '?') delay *= 4f;
				mNextChar = Time.realtimeSinceStartup + delay;
				string tempStr = mText.Substring( 0, ++mOffset );
				CachedLabel.text = tempStr;
			}
		}
		else
		{
			Destroy(this);
		}
	}

	public void ForceFinish()
	{
		CachedLabel.SetText(mText);
		Destroy(this);
	}
}
