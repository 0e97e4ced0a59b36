/// <summary>
/// Plays the game's sounds: a system sound is the SystemSoundData row of its kind, its volume
/// in percent; a skill's sound the SkillSoundData row of its effect; a hero's voice one of its
/// CharacterVoice row's sounds of the kind, by the row's chance.
/// </summary>
public class BattleSoundAction
{
    public enum E_SkillSound
    {
        SKILL_CASTING_SOUND,
    }

    /// <summary>
    /// NONE has no case in PlayHeroVoice's switch, so it falls to the default and plays nothing.
    /// </summary>
    public enum E_Voice
    {
        NONE,
        HIT,
        DEATH,
        WIN,
        NEAR_ATTACK_SKILL,
        FAR_ATTACK_SKILL,
        CASTING_SKILL,
    }

    public void PlaySkillSound(string effectPrefabName, E_SkillSound skillSound)
    {
        // The sound row is keyed by the effect's prefab name; a null or empty name skips the
        // lookup and nothing plays.
        DataSheet.SkillSoundData data = string.IsNullOrEmpty(effectPrefabName) ? null : SingletonFactory<DataSheet>.Ins().GetSkillSoundData(effectPrefabName);
        if (data != null && !string.IsNullOrEmpty(data.CastingSound))
        {
            // The row keeps its volume in percent, so 80 becomes 0.8f here.
            SingletonFactory<SoundHelper>.Ins().PlaySound(data.CastingSound, data.CastingSoundVolume / 100f);
        }
    }

    public void PlayHeroVoice(HERO_POS heroPos, int heroTemplateId, E_Voice voice)
    {
        DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(heroTemplateId);
        // The hero's row names its CharacterVoice row; a missing hero row or a missing voice row
        // means no voice.
        DataSheet.CharacterVoice data = heroData == null ? null : SingletonFactory<DataSheet>.Ins().GetCharacterVoice(heroData.CharacterVoice);
        if (data == null)
        {
            return;
        }
        string[] sounds;
        int volume, prob;
        // Each kind takes its row's five sound slots, its volume and its chance; any kind without
        // a case returns before a roll.
        switch (voice)
        {
            case E_Voice.HIT: sounds = new[] { data.HitSound1, data.HitSound2, data.HitSound3, data.HitSound4, data.HitSound5 }; volume = data.HitSoundVolume; prob = data.HitSoundProb; break;
            case E_Voice.DEATH: sounds = new[] { data.DeathSound1, data.DeathSound2, data.DeathSound3, data.DeathSound4, data.DeathSound5 }; volume = data.DeathSoundVolume; prob = data.DeathSoundProb; break;
            case E_Voice.WIN: sounds = new[] { data.WinSound1, data.WinSound2, data.WinSound3, data.WinSound4, data.WinSound5 }; volume = data.WinSoundVolume; prob = data.WinSoundProb; break;
            case E_Voice.NEAR_ATTACK_SKILL: sounds = new[] { data.NearAttackSkillSound1, data.NearAttackSkillSound2, data.NearAttackSkillSound3, data.NearAttackSkillSound4, data.NearAttackSkillSound5 }; volume = data.NearAttackSkillSoundVolume; prob = data.NearAttackSkillSoundProb; break;
            case E_Voice.FAR_ATTACK_SKILL: sounds = new[] { data.FarAttackSkillSound1, data.FarAttackSkillSound2, data.FarAttackSkillSound3, data.FarAttackSkillSound4, data.FarAttackSkillSound5 }; volume = data.FarAttackSkillSoundVolume; prob = data.FarAttackSkillSoundProb; break;
            case E_Voice.CASTING_SKILL: sounds = new[] { data.CastingSkillSound1, data.CastingSkillSound2, data.CastingSkillSound3, data.CastingSkillSound4, data.CastingSkillSound5 }; volume = data.CastingSkillSoundVolume; prob = data.CastingSkillSoundProb; break;
            default: return;
        }
        // Empty slots are dropped so the pick below lands only on filled ones: with slots 1 and 3
        // set, the array has two sounds.
        sounds = System.Array.FindAll(sounds, sound => !string.IsNullOrEmpty(sound));
        // When no slot is filled, there is no roll and no sound; otherwise the roll uses the row's
        // chance for this kind.
        if (sounds.Length > 0 && SingletonFactory<MobileServerLib.RandomHelper>.Ins().RollDicePercent(prob))
        {
            // The int overload of Random.Range excludes its maximum, so with two sounds it gives 0
            // or 1; the volume is again percent over 100.
            SingletonFactory<SoundHelper>.Ins().PlayHeroVoiceSound(heroPos, sounds[UnityEngine.Random.Range(0, sounds.Length)], volume / 100f);
        }
    }

    public void PlaySystemSound(DataSheet.E_SYSTEM_SOUND systemSound)
    {
        DataSheet.SystemSoundData data = SingletonFactory<DataSheet>.Ins().GetSystemSoundData(systemSound);
        // A missing row or an empty path plays nothing.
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
        // Returns null before any load when the row is missing or has no path, so callers must
        // handle a null clip.
        if (data == null || string.IsNullOrEmpty(data.UiSoundPath))
        {
            return null;
        }
        // The clip is loaded by its path, and that same clip is the one played and returned.
        UnityEngine.AudioClip clip = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<UnityEngine.AudioClip>(data.UiSoundPath);
        SingletonFactory<SoundHelper>.Ins().PlaySoundFromClip(clip, data.UiVolume / 100f, isLoop, isOnlyOneSound);
        return clip;
    }
}
