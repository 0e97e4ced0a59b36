using System.Linq;

/// <summary>
/// A hero the user owns, as the server sent it.
/// </summary>
public class UserHero
{
    public long heroUniqueId;
    public int heroTemplateId;
    public int heroLevel = 1;
    public int heroEnchant;
    public DataSheet.E_STARGRADE starGrade = DataSheet.E_STARGRADE.STAR_GRADE_1;
    public bool IsInBattlePartyDeck;

    public DataSheet.E_STARGRADE GetStarGrade()
    {
        return starGrade;
    }

    // The grade's max level, 30 when the sheet has no row for the grade.
    public bool IsMaxLevel()
    {
        DataSheet.HeroLevelEnachntConfigData config = SingletonFactory<DataSheet>.Ins().GetHeroLevelEnachntConfigDataOrNotNull(starGrade);
        return heroLevel >= config.MaxLevel;
    }

    // A hero in the battle party can't be sold. No message is shown for a false result.
    public bool IsCanSell(bool IsShowFailMessage)
    {
        return !IsInBattlePartyDeck;
    }

    // Merging takes two heroes of one grade out of the party and gives a hero one grade higher.
    public bool IsCanMerge(bool IsShowFailMessage)
    {
        if (starGrade >= DataSheet.E_STARGRADE.STAR_GRADE_6 || IsInBattlePartyDeck)
        {
            return false;
        }
        return SingletonFactory<PersistantFromLobby>.Ins().GetUserHeroList().Any(val => val != this && val.starGrade == starGrade && !val.IsInBattlePartyDeck);
    }

    // Evolving needs the hero level the sheet sets for the grade; a 6 star hero can't evolve.
    public bool IsCanEvolve(bool IsShowFailMessage)
    {
        if (starGrade >= DataSheet.E_STARGRADE.STAR_GRADE_6)
        {
            return false;
        }
        var start = SingletonFactory<DataSheet>.Ins().SystemConfig.EvolveStartHeroLevel;
        return heroLevel >= HeroHelper.PickEvolveFrom(starGrade, start.EvolveFrom1Star, start.EvolveFrom2Star, start.EvolveFrom3Star, start.EvolveFrom4Star, start.EvolveFrom5Star);
    }
}
