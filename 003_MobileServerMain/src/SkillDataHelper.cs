/// <summary>
/// Texts and art of the skills, from the SkillData sheet.
/// </summary>
public static class SkillDataHelper
{
    // How fast the skill's projectile flies: the skill's own speed, or the battle's for no skill.
    public static int GetProjectileMoveSpeed(DataSheet.SkillData skillData)
    {
        return skillData == null ? BattleConfig.Ins.ProjectileSpeed : skillData.ProjectileMoveSpeed;
    }

    // A skill is passive when some moment invokes it.
    public static bool IsPassiveSkill(this DataSheet.SkillData skillData)
    {
        return skillData.WhenInvoke != DataSheet.E_WHEN_PASSIVE_SKILL.NOT;
    }

    // The prefab a skill's effect shows on its target: the effect's own, else the skill's.
    public static string GetSkillHitPrefab(this DataSheet.SkillData skillData, int skillEffectId)
    {
        if (skillData == null)
        {
            return null;
        }
        string prefab = null;
        if (skillEffectId == skillData.SkillEffect1)
        {
            prefab = skillData.SkillEffectId1HitPrefab;
        }
        else if (skillEffectId == skillData.SkillEffect2)
        {
            prefab = skillData.SkillEffectId2HitPrefab;
        }
        else if (skillEffectId == skillData.SkillEffect3)
        {
            prefab = skillData.SkillEffectId3HitPrefab;
        }
        return string.IsNullOrEmpty(prefab) ? skillData.HitPrefab : prefab;
    }

    // The world boss's skill as its info shows it: the skill's name and what it does.
    public static string GetWorldBossSkillExplain(DataSheet.SkillData skillData)
    {
        if (skillData == null || string.IsNullOrEmpty(skillData.SkillDispName))
        {
            return string.Empty;
        }
        return string.IsNullOrEmpty(skillData.SkillDescription) ? skillData.SkillDispName : skillData.SkillDispName + " : " + skillData.SkillDescription;
    }

    // The skill as its popup in battle shows it: its name, what it does (the description's {0}
    // and {1} are the hero's attack and defence) and its cool time.
    public static string GetSkillExplain(DataSheet.SkillData skillData, int defence, int attack, int heroTemplateId, int heroLevel, int heroEnchantNo, int reduceSkillCoolPercent)
    {
        float coolSeconds = SharedFormula.CalculateSkillCoolMilliSeconds(skillData.CoolTime, reduceSkillCoolPercent) / 1000f;
        return string.Format("{0}\n{1}\n{2:0.#}s", skillData.SkillDispName, (skillData.SkillDescription ?? string.Empty).SetParams(attack, defence), coolSeconds);
    }
}
