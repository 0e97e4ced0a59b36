/*
 * Callbacks for a login success with a ChannelUser, a login failure with a reason, and a logout.
 */
using UnityEngine;

public interface UserListener
{
    void OnLoginSuccess(ChannelUser user);
    void OnLoginFailed(string reason);
    void OnLogout();
}
