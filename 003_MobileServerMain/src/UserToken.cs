using System.Collections.Generic;

/// <summary>
/// The stack items the user holds (crafting materials, hero pieces, tokens), by template id, as
/// the server last sent them.
/// </summary>
public class UserToken
{
    private Dictionary<int, long> mStackItems = new Dictionary<int, long>();

    public long GetStackItem(int templateId)
    {
        long amount;
        return mStackItems.TryGetValue(templateId, out amount) ? amount : 0L;
    }

    public void SetStackItem(int templateId, long amount)
    {
        mStackItems[templateId] = amount;
    }

    public void Clear()
    {
        mStackItems.Clear();
    }

    public bool IsCanUseStackItem(int templateId, long amount)
    {
        return GetStackItem(templateId) >= amount;
    }
}
