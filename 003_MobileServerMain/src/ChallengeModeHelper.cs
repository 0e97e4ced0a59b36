/// <summary>
/// How the challenge modes (world boss, PvP) write a ranked user's row.
/// </summary>
public static class ChallengeModeHelper
{
    public static void SetUserNickName(UILabel label, string nickName)
    {
        label.SetText(nickName);
    }

    public static void SetUserRank(UILabel label, int userRank)
    {
        label.SetText(userRank.ToStringWithComma());
    }

    public static void SetUserWorldBossScore(UILabel label, int userScore)
    {
        label.SetText(userScore.ToStringWithComma());
    }

    // What the world boss battle counted for: nothing, the last blow, or the damage.
    public static void SetUserWorldBossResultText(UILabel label, bool isValidRecord, bool isLastAttacker)
    {
        E_DisplayString text = !isValidRecord ? E_DisplayString.WORLD_BOSS_RESULT_NOT_VALID_RECORD
            : isLastAttacker ? E_DisplayString.WORLD_BOSS_RESULT_LAST_ATTACKER : E_DisplayString.WORLD_BOSS_RESULT_VALID_RECORD;
        label.SetText(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(text));
    }

    // The top share the rank is in, e.g. "12.5%".
    public static void SetUserPercentageRank(UILabel label, float percentageRank)
    {
        label.SetText(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.#}%", percentageRank));
    }
}
