/// <summary>
/// An item the user owns, as the server sent it.
/// </summary>
public class UserItem
{
    public long ItemUniqueId;
    public int ItemTemplateId;
}
