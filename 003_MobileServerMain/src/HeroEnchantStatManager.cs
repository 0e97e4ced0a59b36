/// <summary>
/// How much each enchant raises a hero's stats, from the HeroEnchantStat sheet: one row per
/// enchant number, star grade and hero class. A combination the sheet lacks raises nothing.
/// </summary>
public class HeroEnchantStatManager : SingletonFactory<HeroEnchantStatManager>
{
    private DataSheet.HeroEnchantStat GetEnchantStat(int enchantNo, DataSheet.E_STARGRADE starGrade, DataSheet.E_HERO_CLASS heroClass)
    {
        return SingletonFactory<DataSheet>.Ins().GetHeroEnchantStat(enchantNo).Find(row => row.StarGrade == starGrade && row.HeroClass == heroClass);
    }

    public float GetHpEnchantIncreasePercent(int enchantNo, DataSheet.E_STARGRADE starGrade, DataSheet.E_HERO_CLASS heroClass)
    {
        DataSheet.HeroEnchantStat row = GetEnchantStat(enchantNo, starGrade, heroClass);
        return row != null ? row.EnchantNoHpIncreasePercent : 0f;
    }

    public float GetAttackEnchantIncreasePercent(int enchantNo, DataSheet.E_STARGRADE starGrade, DataSheet.E_HERO_CLASS heroClass)
    {
        DataSheet.HeroEnchantStat row = GetEnchantStat(enchantNo, starGrade, heroClass);
        return row != null ? row.EnchantNoAttckIncreasePercent : 0f;
    }

    public float GetDefenceEnchantIncreasePercent(int enchantNo, DataSheet.E_STARGRADE starGrade, DataSheet.E_HERO_CLASS heroClass)
    {
        DataSheet.HeroEnchantStat row = GetEnchantStat(enchantNo, starGrade, heroClass);
        return row != null ? row.EnchantNoDefenceIncreasePercent : 0f;
    }
}
