// Why a congratulation popup is shown; it travels in the packets as an Int32.
public enum E_CONGRATULATION
{
    NONE,
    TutorialEnd,
    PlayerRankUp,
    HeroMaxLevel,
    NormalAchievement,
    ScriptCongratulation,
    OpenCharacterDifficulty,
    QuestOneTimeClear,
}
