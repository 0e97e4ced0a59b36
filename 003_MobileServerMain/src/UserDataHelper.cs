/// <summary>
/// How a user's names are shown.
/// </summary>
public static class UserDataHelper
{
    // "SNS name (game name)".
    public static string GetSnsNicknamePlusNickname(string snsNickname, string nickname)
    {
        return string.Format("{0} ({1})", snsNickname, nickname);
    }
}
