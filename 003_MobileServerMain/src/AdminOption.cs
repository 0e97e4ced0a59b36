/// <summary>
/// The admin's battle switches: whether battle texts float over the heroes.
/// </summary>
public class AdminOption : SingletonFactory<AdminOption>
{
    public bool IsShowFont = true;
}
