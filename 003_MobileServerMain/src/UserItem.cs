/// <summary>
/// An item the user owns, as the server sent it.
/// </summary>
public class UserItem
{
    public long ItemUniqueId;
    public int ItemTemplateId;
    // The hero wearing the item, 0 for none.
    public long EquippedHeroUniqueId;
}
