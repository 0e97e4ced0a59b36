/// <summary>
/// Texts of rewards: what is given and how many.
/// </summary>
public static class MessageHelper
{
    // "Gem x 50", after the prefix.
    public static string GetRewardMessage(DataSheet.E_RES_TYPE resType, int templateId, int amount, string prefix = "")
    {
        return string.Format("{0}{1} x {2}", prefix, ShopDataHelper.GetBuyWhatName(resType, templateId), amount.ToStringWithComma());
    }
}
