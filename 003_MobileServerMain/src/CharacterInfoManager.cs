/// <summary>
/// The hero info screen's state: the hero it shows.
/// </summary>
public class CharacterInfoManager
{
    public long SelectedHeroUniqueId;

    UserHero SelectedHero
    {
        get { return SingletonFactory<PersistantFromLobby>.Ins().GetUserHeroFromHeroUniqueId(SelectedHeroUniqueId); }
    }

    // Enchanting stops at the grade's max enchant, 5 when the sheet has no row for the grade.
    public bool IsCanEnchant()
    {
        UserHero hero = SelectedHero;
        if (hero == null)
        {
            return false;
        }
        DataSheet.HeroLevelEnachntConfigData config = SingletonFactory<DataSheet>.Ins().GetHeroLevelEnachntConfigDataOrNotNull(hero.starGrade);
        return hero.heroEnchant < config.MaxEnchant;
    }

    public bool IsCanInParty()
    {
        UserHero hero = SelectedHero;
        return hero != null && !hero.IsInBattlePartyDeck;
    }
}
