/*
 * Wraps this object's AudioSource as one reusable slot in SoundHelper's pool. PlayAudio sets up
 * and starts a clip. Stopping, a scene load, or the timer that runs after a non-looping clip all
 * end in Init, which waits until the end of the frame and then hands the component back to
 * SoundHelper for reuse.
 */
using UnityEngine;
using System.Collections;

// 게임내에서 발생하는 모든 소리의 Component 
[RequireComponent(typeof(AudioSource))]
public class AudioComponent : MonoBehaviour 
{
	bool IsUsePitchScaleInUpdate = false;
	
	// 한 게임 오브젝트 당 리소스를 하나씩만 넣는다는 가정하에 작성함
	// 이펙트를 한 프레임 내에 계속 쏟아붓는 게 목적일 경우 이 로직은 맞지 않음. 제어헬퍼클래스가 필요할 것.
	AudioSource mAudioSource;

    private bool canResume = false;
    private float pauseTime = 0.0f;
	
	// Use this for initialization
	void Awake () 
	{
		mAudioSource = GetComponent<AudioSource>();
		mAudioSource.playOnAwake = false;
	}
	
	public void SoundStop()
	{
		if( mAudioSource == null )
			return;

		mAudioSource.loop = false;
		mAudioSource.Stop( );
		
		// Cancels any pending FinishAudioClip timer so that the finished clip does not return the
		// component to the pool a second time.
		StopAllCoroutines();
		Init();
	}
	
	void OnLevelWasLoaded (int level)
	{
		SoundStop();
	}
	
	void Update()
	{
		if( mAudioSource == null )
			return;

		if(IsUsePitchScaleInUpdate == false)
		{
			return;
		}
		
		// Keeps the pitch matched to game speed; for example, a timeScale of 2 plays at pitch 2.
		mAudioSource.pitch = Time.timeScale;		
	}
	
	void Init()
	{
		IsUsePitchScaleInUpdate = false;
		StartCoroutine(SetReuse());
	}

	IEnumerator SetReuse()
	{
		yield return new WaitForEndOfFrame();
		SoundHelper.Ins().SetReuseAudioComponent(this);
	}

	public void PlayAudio(AudioClip clip, float volume, float pitch, bool isUsePitchScale, bool IsLoop)
	{
		if (clip == null || !SoundHelper.Ins().IsPlayableClip(clip))
		{
			SoundStop();
			return;
		}

		mAudioSource.volume = volume;
		mAudioSource.pitch = pitch;
		mAudioSource.loop = IsLoop;
		// The clip is assigned even for one-shot playback, so SoundHelper's per-clip counting can
		// find this component.
		mAudioSource.clip = clip;
		
		IsUsePitchScaleInUpdate = isUsePitchScale;
		
		if(IsLoop == true)
		{
			mAudioSource.Play();
		}
		else
		{
			mAudioSource.PlayOneShot(clip);
		}

		// For example, clip "hit" at volume 0.8, pitch 1, not looping, gives the name
		// "hit_0.8_1_False".
		gameObject.name = string.Format("{0}_{1}_{2}_{3}", clip.name, volume, pitch, IsLoop);
		
		if (IsLoop == false)
		{
			StopAllCoroutines();
			StartCoroutine(FinishAudioClip(clip.length));
		}
	}
	
	public void AudioPause()
	{
		if( mAudioSource == null )
			return;

		canResume = mAudioSource.isPlaying;
		if (canResume == false)
		{
			return;
		}
		
		mAudioSource.Pause();
		mAudioSource.mute = true;
		pauseTime = mAudioSource.time;
	}
	
	public void AudioResume()
	{
		if( mAudioSource == null )
			return;

		if (canResume == true)
		{
			mAudioSource.Play();
			mAudioSource.mute = false;
			mAudioSource.time = pauseTime;
		}
	}

	IEnumerator FinishAudioClip(float clipLength)
	{
		// WaitForSeconds counts scaled time, so the extra one-second margin stretches with game
		// speed and stalls while timeScale is 0.
		yield return new WaitForSeconds(clipLength + 1f);
		Init();
	}
}
