/// <summary>
/// Hands the sign-in channel's result on to UserAccountHelper.
/// </summary>
public class UserListenerImpl : UserListener
{
    public void OnLoginSuccess(ChannelUser user)
    {
        UserAccountHelper helper = SingletonFactory<UserAccountHelper>.Ins();
        // ChannelType is matched as an exact, case-sensitive string. Any other value goes to
        // OnLoginFailed, which only logs a warning.
        switch (user.ChannelType)
        {
            case "Guest":
                // Guest passes only the channel user id, 360 and UC pass only the token, and the
                // remaining channels pass both.
                helper.GuestLoginResultArrived(user.ChannelUserId);
                break;
            case "360":
                helper._360LoginResultArrived(user.Token);
                break;
            case "UC":
                helper.UCLoginResultArrived(user.Token);
                break;
            case "Baidu":
                helper.BaiduLoginResultArrived(user.ChannelUserId, user.Token);
                break;
            case "Mi":
                helper.MiLoginResultArrived(user.ChannelUserId, user.Token);
                break;
            case "Wandou":
                helper.WandouLoginResultArrived(user.ChannelUserId, user.Token);
                break;
            default:
                OnLoginFailed("unknown channel " + user.ChannelType);
                break;
        }
    }

    public void OnLoginFailed(string reason)
    {
        DebugLogHelper.LogWarning("Login failed: " + reason);
    }

    public void OnLogout()
    {
        // Logging out clears the cached uid and session id on the shared UserAccountHelper
        // instance.
        SingletonFactory<UserAccountHelper>.Ins().CachedUid = null;
        SingletonFactory<UserAccountHelper>.Ins().CachedSessionId = null;
    }
}
