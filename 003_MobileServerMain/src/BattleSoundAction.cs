/// <summary>
/// Plays the game's sounds: a system sound is the SystemSoundData row of its kind, its volume
/// in percent.
/// </summary>
public class BattleSoundAction
{
    public void PlaySystemSound(DataSheet.E_SYSTEM_SOUND systemSound)
    {
        DataSheet.SystemSoundData data = SingletonFactory<DataSheet>.Ins().GetSystemSoundData(systemSound);
        if (data == null || string.IsNullOrEmpty(data.UiSoundPath))
        {
            return;
        }
        SingletonFactory<SoundHelper>.Ins().PlaySound(data.UiSoundPath, data.UiVolume / 100f);
    }

    // Plays only the UI sound of the kind and hands back its clip.
    public UnityEngine.AudioClip PlayOnlyUISystemSound(DataSheet.E_SYSTEM_SOUND systemSound, bool isLoop, bool isOnlyOneSound)
    {
        DataSheet.SystemSoundData data = SingletonFactory<DataSheet>.Ins().GetSystemSoundData(systemSound);
        if (data == null || string.IsNullOrEmpty(data.UiSoundPath))
        {
            return null;
        }
        UnityEngine.AudioClip clip = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<UnityEngine.AudioClip>(data.UiSoundPath);
        SingletonFactory<SoundHelper>.Ins().PlaySoundFromClip(clip, data.UiVolume / 100f, isLoop, isOnlyOneSound);
        return clip;
    }
}
