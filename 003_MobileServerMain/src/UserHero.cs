/// <summary>
/// A hero the user owns, as the server sent it.
/// </summary>
public class UserHero
{
    public long HeroUniqueId;
    public int HeroTemplateId;
}
