/// <summary>
/// 链表的节点
/// </summary>
public class ListItemBase
{
    /// <summary>
    /// Neighbouring nodes in the list; null at either end or when unlinked.
    /// </summary>
    public ListItemBase Prev, Next;

    public ListItemBase ()
    {
        Prev = Next = null;
    }
}
