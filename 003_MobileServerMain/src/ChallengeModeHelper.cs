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

    // The top share the rank is in, e.g. "12.5%".
    public static void SetUserPercentageRank(UILabel label, float percentageRank)
    {
        label.SetText(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.#}%", percentageRank));
    }
}
