/// <summary>
/// The effect tool's settings and sounds: the side its hero stands on, whether a preview reads the
/// sheets (else the tool's hand-set effect and directing), the hero's skill by animation slot, and
/// the hero's voice, weapon and hit sounds.
/// </summary>
public class EffectEditorToolHelper : SingletonFactory<EffectEditorToolHelper>
{
    public bool IsHeroCreatedLeft = true;
    public bool IsUseDataSheet = true;

    // The skill animation slot of the same name; none for the states no skill plays.
    public DataSheet.E_SkillAnimSlot GetSkillAnimSlot(AniHelper.AniState aniState)
    {
        DataSheet.E_SkillAnimSlot skillAnimSlot;
        return System.Enum.TryParse(aniState.ToString().Replace("_", string.Empty), out skillAnimSlot) ? skillAnimSlot : DataSheet.E_SkillAnimSlot.None;
    }

    // The hero's skill that plays in the slot, 0 for none.
    public int GetSkillTemplateId(int heroTemplateId, DataSheet.E_SkillAnimSlot skillAnimSlot)
    {
        DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(heroTemplateId);
        if (heroData == null || skillAnimSlot == DataSheet.E_SkillAnimSlot.None)
        {
            return 0;
        }
        foreach (int skillTemplateId in new[] { heroData.SkillTemplateId1, heroData.SkillTemplateId2, heroData.SkillTemplateId3, heroData.UltimateSkillTemplateId })
        {
            DataSheet.SkillData skillData = SingletonFactory<DataSheet>.Ins().GetSkillData(skillTemplateId);
            if (skillData != null && skillData.SkillAnimation == skillAnimSlot)
            {
                return skillTemplateId;
            }
        }
        return 0;
    }

    public void PlayHeroVoice(int heroTemplateId, BattleSoundAction.E_Voice voice)
    {
        Action.Instance<BattleSoundAction>().PlayHeroVoice(HERO_POS.MY, heroTemplateId, voice);
    }

    // A normal attack's swing: the hero's weapon sound of the index (0 to 3).
    public void PlayAttackSound(bool isNormalAttack, int heroTemplateId, int weaponSoundIndex)
    {
        DataSheet.WeaponeSoundData weaponSound = GetWeaponSound(heroTemplateId);
        if (!isNormalAttack || weaponSound == null || weaponSoundIndex < 0 || weaponSoundIndex > 3)
        {
            return;
        }
        string[] sounds = { weaponSound.WeaponSound1, weaponSound.WeaponSound2, weaponSound.WeaponSound3, weaponSound.WeaponSound4 };
        int[] volumes = { weaponSound.Volume1, weaponSound.Volume2, weaponSound.Volume3, weaponSound.Volume4 };
        PlaySound(sounds[weaponSoundIndex], volumes[weaponSoundIndex]);
    }

    // A hit: the weapon's hit for a normal attack, else the sound of the skill's first hit effect.
    public void PlayHitSound(bool isNormalAttack, int heroTemplateId, int skillTemplateId)
    {
        if (isNormalAttack)
        {
            DataSheet.WeaponeSoundData weaponSound = GetWeaponSound(heroTemplateId);
            if (weaponSound != null)
            {
                PlaySound(weaponSound.HitSound1, weaponSound.HitVolume1);
            }
            return;
        }
        DataSheet.SkillData skillData = SingletonFactory<DataSheet>.Ins().GetSkillData(skillTemplateId);
        DataSheet.SkillSoundData skillSound = skillData == null || string.IsNullOrEmpty(skillData.SkillEffectId1HitPrefab) ? null : SingletonFactory<DataSheet>.Ins().GetSkillSoundData(skillData.SkillEffectId1HitPrefab);
        if (skillSound != null)
        {
            PlaySound(skillSound.HitSound, skillSound.HitSoundVolume);
        }
    }

    private static DataSheet.WeaponeSoundData GetWeaponSound(int heroTemplateId)
    {
        DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(heroTemplateId);
        return heroData == null || string.IsNullOrEmpty(heroData.WeaponSound) ? null : SingletonFactory<DataSheet>.Ins().GetWeaponeSoundData(heroData.WeaponSound);
    }

    private static void PlaySound(string sound, int volume)
    {
        if (!string.IsNullOrEmpty(sound))
        {
            SingletonFactory<SoundHelper>.Ins().PlaySound(sound, volume / 100f);
        }
    }
}
