/// <summary>
/// Texts and art of the skills, from the SkillData sheet.
/// </summary>
public static class SkillDataHelper
{
    // The world boss's skill as its info shows it: the skill's name and what it does.
    public static string GetWorldBossSkillExplain(DataSheet.SkillData skillData)
    {
        if (skillData == null || string.IsNullOrEmpty(skillData.SkillDispName))
        {
            return string.Empty;
        }
        return string.IsNullOrEmpty(skillData.SkillDescription) ? skillData.SkillDispName : skillData.SkillDispName + " : " + skillData.SkillDescription;
    }
}
