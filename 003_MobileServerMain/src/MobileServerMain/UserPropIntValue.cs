/// <summary>
/// A user property held as an int: here, the money a battle stole for its reward.
/// </summary>
public class UserPropIntValue
{
    // The stat's value now, with the battle's buffs.
    public int CurrentValue;
}
