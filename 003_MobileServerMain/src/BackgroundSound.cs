using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scene's background music: each one plays its clip in a loop on its object's AudioSource;
/// the static members act on every background music playing.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class BackgroundSound : MMBehavior
{
    static readonly List<BackgroundSound> sAll = new List<BackgroundSound>();
    static bool sMute;

    // The music under Resources/.
    public string BgmPath;

    void Awake()
    {
        sAll.Add(this);
        AudioSource source = GetComponent<AudioSource>();
        source.loop = true;
        source.mute = sMute;
        source.clip = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<AudioClip>(BgmPath);
    }

    void Start()
    {
        GetComponent<AudioSource>().Play();
    }

    void OnDestroy()
    {
        sAll.Remove(this);
    }

    public static void SetAllBackgroundMute(bool isMute)
    {
        sMute = isMute;
        foreach (BackgroundSound sound in sAll)
        {
            sound.GetComponent<AudioSource>().mute = isMute;
        }
    }

    public static void SetAllBackgroundStop()
    {
        foreach (BackgroundSound sound in sAll)
        {
            sound.GetComponent<AudioSource>().Stop();
        }
    }

    public static void PlayBackSound()
    {
        foreach (BackgroundSound sound in sAll)
        {
            sound.GetComponent<AudioSource>().Play();
        }
    }
}
