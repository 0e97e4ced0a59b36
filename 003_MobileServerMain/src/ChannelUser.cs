/// <summary>
/// A signed-in user as the sign-in channel (guest or an SDK) reports it.
/// </summary>
public class ChannelUser
{
    public string ChannelType;
    public string ChannelUserId;
    public string Token;
}
