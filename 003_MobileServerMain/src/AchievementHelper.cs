/// <summary>
/// Texts of achievements and their rewards.
/// </summary>
public static class AchievementHelper
{
    public static string GetAchievementDispName(DataSheet.Achievement achieve)
    {
        // A missing display name comes back as an empty string, so callers never get null from
        // here.
        return achieve.AchievementDispName ?? string.Empty;
    }

    // "Daily", "Weekly" or "PvP season"; empty for an achievement with no period.
    public static string GetPeriodAchievementName(DataSheet.Achievement achieve)
    {
        // Any other period, including an achievement with no period, falls through to the empty
        // string below.
        switch (achieve.AchievementPeriod)
        {
            case DataSheet.E_ACHIEVEMENT_PERIOD.AP_DAILY:
                return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_ACHIEVEMENT_PERIOD_DAILY);
            case DataSheet.E_ACHIEVEMENT_PERIOD.AP_WEEKLY:
                return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_ACHIEVEMENT_PERIOD_WEEKLY);
            case DataSheet.E_ACHIEVEMENT_PERIOD.AP_PVPSEASON:
                return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_ACHIEVEMENT_PERIOD_PVPSEASON);
        }
        return string.Empty;
    }

    public static string GetRewardDispString(DataSheet.E_RES_TYPE rewardResType, int rewardTemplateId)
    {
        // The reward's text is the name ShopDataHelper gives a buy-what of that resource type and
        // template id, so rewards and shop items are named by one rule.
        return ShopDataHelper.GetBuyWhatName(rewardResType, rewardTemplateId);
    }
}
