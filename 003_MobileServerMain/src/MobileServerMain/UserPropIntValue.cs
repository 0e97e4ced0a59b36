/// <summary>
/// A user property held as an int: here, the money a battle stole for its reward.
/// </summary>
public class UserPropIntValue
{
}
