/// <summary>
/// The lobby's crafting button: it opens the crafting window on the hero tab.
/// </summary>
public class LobbyMakeItemComponent : LobbyButtonComponent
{
    protected override void OnClickButton()
    {
        ExchangeItemOrHeroUI.ShowExchangeItemOrHeroUI(ExchangeItemOrHeroUI.E_ITEM_OR_HERO_TAB.E_HERO_TAB);
    }
}
