/// <summary>
/// The equipment dungeon's tokens, the materials of the crafting window.
/// </summary>
public static class EquipDungeonDataHelper
{
    public static string GetTokenName(int tokenTemplateId)
    {
        return ShopDataHelper.GetBuyWhatName(DataSheet.E_RES_TYPE.ERT_STACKITEM, tokenTemplateId);
    }
}
