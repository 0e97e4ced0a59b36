/*
 * Plays sounds through a pool of AudioComponent objects. CreateAudioComponent fills a queue up to
 * SoundConfig's preload count. Each play dequeues one component into the playing list, and the
 * component hands itself back through SetReuseAudioComponent when it stops or its clip ends. The
 * path-based overloads load the clip from an asset bundle and, in the callback, go through the
 * clip overload, which applies the mute flag, the play-once rule and the pool. Hero voices also
 * record their component by HERO_POS, so each position speaks only one line at a time. Pause,
 * resume and stop act on the playing list.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class SoundHelper : SingletonFactory<SoundHelper>
{
	const float BASE_VOLUME = 0.8f;
	const float BASE_PITCH = 1f;
	
	public bool IsMute;
	
	public void PlaySound(AudioClip clip)
	{
		PlaySound(clip, BASE_VOLUME, BASE_PITCH, false, false, false);
	}
	
	public void PlaySound(AudioClip clip, float volume)
	{
		PlaySound(clip, volume, BASE_PITCH, false, false, false);
	}
	
	// UI 의 TweenSound 에서 호출하는 걸 제외하고는, 호출하지 말 것. Resource Handling 로직을 안탐.
	public void PlaySoundFromClip(AudioClip clip, float volume, bool IsLoop, bool IsOnlyOneSound)
	{
		PlaySound(clip, volume, BASE_PITCH, false, IsLoop, IsOnlyOneSound);
	}
	
	public void PlayLoopSound(string resourcePath)
	{
		PlaySound(resourcePath, BASE_VOLUME, BASE_PITCH, false, true, false);
	}
	
	public void PlayLoopSound(string resourcePath, float volume)
	{
		PlaySound(resourcePath, volume, BASE_PITCH, false, true, false);
	}
	
	public void PlayHeroVoiceSound(HERO_POS heroPos, string resourcePath, float volume)
	{
		if(IsMute == true)
		{
			return;
		}

		// GetHeroVoiceAudioComponent returns null when this position already has a voice mapped or
		// the pool is empty, and in that case the voice is dropped.
		AudioComponent audio = GetHeroVoiceAudioComponent(heroPos);
		if(audio == null)
		{
			return;
		}
		AssetBundleManager.Ins().LoadResourceFromAssetBundle<AudioClip>(resourcePath, delegate(AudioClip clip)
		{
			if (clip == null)
			{
				DebugLogHelper.Log(string.Format("AudioClip is Null {0}", resourcePath));
				SetReuseAudioComponent(audio);
				return;
			}
			// The mapping is made only after the clip loads, so the slot is taken from the pool
			// first; if the clip is null the component goes back to the pool.
			mHeroVoicePlayAudioComponentMap.AddVal(heroPos, audio);
			
			// Voices never loop and do not follow timeScale pitch; the position's entry is cleared
			// when the component returns to the pool.
			audio.PlayAudio(clip, volume, BASE_PITCH, false, false);
		});
	}
	
	public void PlayOnceLoopSound(string resourcePath)
	{
		PlaySound(resourcePath, BASE_VOLUME, BASE_PITCH, false, true, true);
	}
	
	public void PlayOnceLoopSound(string resourcePath, float volume)
	{
		PlaySound(resourcePath, volume, BASE_PITCH, false, true, true);
	}
	
	public void PlaySound(string resourcePath)
	{
		PlaySoundWithPitch(resourcePath, BASE_VOLUME, BASE_PITCH, false);
	}
	
	public void PlaySound(string resourcePath, float volume)
	{
		PlaySoundWithPitch(resourcePath, volume, BASE_PITCH, false);		
	}
	
	public void PlaySoundWithPitch(string resourcePath, float volume, float pitch, bool IsUseScalePitch)
	{
		PlaySound(resourcePath, volume, pitch, IsUseScalePitch, false, false);
	}
	
	/// <summary>
	/// Loads the clip by path and forwards it to the clip overload; a failed load is only logged.
	/// </summary>
	void PlaySound(string resourcePath, float volume, float pitch, bool IsUseScalePitch, bool IsLoop, bool IsOnlyOneSound)
	{
		AssetBundleManager.Ins().LoadResourceFromAssetBundle<AudioClip>(resourcePath, delegate(AudioClip clip)
		{
			if (clip == null)
			{
				DebugLogHelper.Log(string.Format("AudioClip is Null {0}", resourcePath));
				return;
			}
			
			// 지금은 볼 때 불러오도록 해놨는데, 만약 미리 캐쉬하지 않았는데 빠르게 CLip 이 계속 호출될 경우 
			// 비는 타이밍이 존재하긴함. 그래도 Play Count 계산에 우선순위를 두었음.
			PlaySound (clip, volume, pitch, IsUseScalePitch, IsLoop, IsOnlyOneSound);
		});		
	}
	
	void PlaySound(
		AudioClip clip,
		float volume, float pitch, bool IsUseScalePitch, 
		bool IsLoop, bool IsOnlyOneSound)
	{
		// The checks run in order: mute or null clip, then the play-once rule, then pool
		// availability, and each failure drops the sound silently. With IsOnlyOneSound, a clip
		// already held by any playing component is not started again, so a looping sound requested
		// twice plays once.
		if(IsMute == true || clip == null)
		{
			return;
		}
		
		if(IsOnlyOneSound == true && PlayClipCount(clip) > 0)
		{
			return;
		}
		
		AudioComponent audio = GetPlayableAudioComponent();
		if(audio == null)
		{
			return;
		}
		audio.PlayAudio(clip, volume, pitch, IsUseScalePitch, IsLoop);
	}
	
	public void Vibrate(int vibrateCount = 1)
	{
		// Does nothing in the editor; on a device it calls Handheld.Vibrate once per count, so a
		// count of zero or less does nothing.
		if(Application.isEditor == true)
		{
			return;
		}
		for (int i = 0; i < vibrateCount; i++)
		{
			Handheld.Vibrate();
		}
	}
	
	public void StopLoopClip()
	{
		// Stops only the components whose AudioSource, read through the audio property, is set to
		// loop; null entries and null sources are skipped.
		foreach(AudioComponent val in mCurrentPlayAudioComponent.Where(val=>{
			if(val == null || val.audio == null)
			{
				return false;
			}
			return val.audio.loop;
		}))
		{
			val.SoundStop();
		}		
	}
	
	public void AllSoundPause()
	{
		AllAudioCompoenetSetPause(true);
	}
	
	public void AllSoundResume()
	{
		AllAudioCompoenetSetPause(false);
	}
	
	public void AllSoundStop()
	{
		// SoundStop puts off the return to the pool until the end of the frame, so this list is
		// not changed while it is being enumerated.
		foreach(AudioComponent val in mCurrentPlayAudioComponent)
		{
			val.SoundStop();
		}		
	}
	
	void AllAudioCompoenetSetPause(bool IsPause)
	{
		foreach(AudioComponent val in mCurrentPlayAudioComponent)
		{
			if(IsPause == true)
			{
				val.AudioPause();
			}
			else
			{
				val.AudioResume();
			}
		}
	}

	/// <summary>
	/// A component moves from this idle queue to the playing list when it is dequeued, and back
	/// again when SetReuseAudioComponent reuses it.
	/// </summary>
	Queue<AudioComponent> mAudioComponentQueue = new Queue<AudioComponent>();
	List<AudioComponent> mCurrentPlayAudioComponent = new List<AudioComponent>();
	/// <summary>
	/// Holds at most one voice component for each hero position; an entry is removed when its
	/// component goes back to the pool.
	/// </summary>
	Dictionary<HERO_POS, AudioComponent> mHeroVoicePlayAudioComponentMap = new Dictionary<HERO_POS, AudioComponent>();

	public void CreateAudioComponent()
	{
		// Only idle components are counted. With a preload count of 8 and 3 idle, five new objects
		// are created even if others are playing. All of them survive scene loads.
		if(mAudioComponentQueue.Count >= SoundConfig.Ins.PreLoadSoundComponentCount)
		{
			return;
		}
		
		while(mAudioComponentQueue.Count < SoundConfig.Ins.PreLoadSoundComponentCount)
		{
			GameObject instance = new GameObject("AudioCompoent");
	        GameObject.DontDestroyOnLoad(instance);
			AudioComponent audio = instance.Component<AudioComponent>();
			mAudioComponentQueue.Enqueue(audio);
		}
	}
	
	// AudioComponent => 풀링
	public void SetReuseAudioComponent(AudioComponent audioComponent)
	{
		// This check turns a second return of the same component into a no-op.
		if (mAudioComponentQueue.Contains(audioComponent) == true)
		{
			return;
		}
		
		mCurrentPlayAudioComponent.Remove(audioComponent);
		mAudioComponentQueue.Enqueue(audioComponent);

		foreach(var element in mHeroVoicePlayAudioComponentMap)
		{
			if(element.Value != audioComponent)
			{
				continue;
			}
			
			// Returning right after Remove means the dictionary is not enumerated again after it
			// has changed.
			mHeroVoicePlayAudioComponentMap.Remove(element.Key);
			return;
		}
	}
	
	// AudioComponent <= 풀링
	AudioComponent GetPlayableAudioComponent()
	{
		// An empty pool yields null, which callers treat as a reason to drop the sound.
		if(mAudioComponentQueue.Count <= 0)
		{
			return null;
		}
		
		AudioComponent recentDequeueAudioComponent = mAudioComponentQueue.DequeueVal();
		mCurrentPlayAudioComponent.AddListVal(recentDequeueAudioComponent);
		return recentDequeueAudioComponent;
	}
	
	AudioComponent GetHeroVoiceAudioComponent(HERO_POS heroPos)
	{
		// A non-null entry means this position is already speaking, so null is returned and
		// nothing is dequeued.
		var val = mHeroVoicePlayAudioComponentMap.GetVal(heroPos);
		if(val != null)
		{
			return null;	// 이미 플레이 되고 있으면 스킵
		}
		
		return GetPlayableAudioComponent();
	}
	
	public bool IsPlayableClip(AudioClip clip)
	{
		// A limit of zero or less turns off the per-clip cap; with a limit of 3, a request is
		// refused while three playing components hold that clip.
		if(SoundConfig.Ins.NumberPlayableSameSound <= 0)
		{
			return true;
		}
		
		return PlayClipCount(clip) < SoundConfig.Ins.NumberPlayableSameSound;
	}
	
	/// <summary>
	/// Counts the playing-list components whose AudioSource currently holds this clip; a null clip
	/// counts as 0.
	/// </summary>
	int PlayClipCount(AudioClip clip)
	{
		if(clip == null)
		{
			return 0;
		}
		
		int count = mCurrentPlayAudioComponent.Where(val=>{
			if(val == null || val.audio == null)
			{
				return false;
			}
			return val.audio.clip == clip;
		}).Count();
		return count;
	}
}
