/*
 * One shared instance, Ins, holds a UIWindowData for each window, built from the path of its view.
 * WindowManager.OpenWindowGetWindowGameObject loads that path and keeps this very object with the
 * opened window. IsOpenedWindow matches windows by object identity, so callers must pass the
 * fields of Ins; a new UIWindowData with the same path does not match. Windows set to
 * WT_USE_WITH_USER_INFO drive the lobby top bar and show their TitleDisplayString there. The
 * others keep WT_ALONE.
 */
using System.Collections.Generic;

/// <summary>
/// The windows of the game and how each opens.
/// </summary>
public class UIWindowConfig
{
    /// <summary>
    /// Every caller shares these objects, so changing a field here, such as windowType, changes how
    /// that window opens from then on.
    /// </summary>
    public static readonly UIWindowConfig Ins = new UIWindowConfig();

    // The top bar's parts hidden in the plain lobby.
    public List<UIWindowData.E_LOBBY_TOP_INFO_TYPE> NotShowBasicUserInfo = new List<UIWindowData.E_LOBBY_TOP_INFO_TYPE> { UIWindowData.E_LOBBY_TOP_INFO_TYPE.LTIT_BACK_BUTTON };

    public UIWindowData NpcUI = new UIWindowData("Art/UI/Npc/NpcUI");
    public UIWindowData StoryIllustUI = new UIWindowData("Art/UI/Npc/StoryIllustUI");
    public UIWindowData NoticeUI = new UIWindowData("Art/UI/Notice/NoticeUI");
    /// <summary>
    /// LobbyUI keeps WT_ALONE, but WindowManager.RefreshLobbyTopBar shows its title when no opened
    /// window uses the top bar.
    /// </summary>
    public UIWindowData LobbyUI = new UIWindowData("Art/UI/Lobby/LobbyUI") { TitleDisplayString = E_DisplayString.LOBBY_UI_WINDOW_TITLE };
    public UIWindowData InputNickNameUI = new UIWindowData("Art/UI/Lobby/InputNickNameUI");
    public UIWindowData SDKRegisterUI = new UIWindowData("Art/UI/Login/SDKRegisterUI");
    public UIWindowData PopupUI = new UIWindowData("Art/UI/Popup/PopupUI");
    public UIWindowData DeckUI = new UIWindowData("Art/UI/Deck/DeckUI");
    /// <summary>
    /// OptionUI shows with the top bar. While it is the last opened window of that type, the bar
    /// shows OPTION_UI_WINDOW_TITLE.
    /// </summary>
    public UIWindowData OptionUI = new UIWindowData("Art/UI/Option/OptionUI") { windowType = UIWindowData.E_WINDOW_TYPE.WT_USE_WITH_USER_INFO, TitleDisplayString = E_DisplayString.OPTION_UI_WINDOW_TITLE };
    public UIWindowData ChannelUI = new UIWindowData("Art/UI/Option/ChannelUI");
    public UIWindowData TestOptionUI = new UIWindowData("Art/UI/Option/TestOptionUI");
    public UIWindowData AttendanceUI = new UIWindowData("Art/UI/Attendance/AttendanceUI");
    public UIWindowData CharacterInfoUI = new UIWindowData("Art/UI/CharacterBook/CharacterInfoUI");
    public UIWindowData DailyQuestUI = new UIWindowData("Art/UI/Quest/DailyQuestUI");
    public UIWindowData CongratulationUI = new UIWindowData("Art/UI/Popup/CongratulationUI");
    public UIWindowData ExchangeItemOrHeroUI = new UIWindowData("Art/UI/Making/ExchangeItemOrHeroUI");
    public UIWindowData DropInfoUI = new UIWindowData("Art/UI/Making/DropInfoUI");
    public UIWindowData GachaRewardUI = new UIWindowData("Art/UI/Gacha/GachaRewardUI");
    public UIWindowData WorldBossInfoUI = new UIWindowData("Art/UI/WorldBoss/WorldBossInfoUI");
    /// <summary>
    /// WorldMapUI works the same way as OptionUI. When both are open, the bar follows whichever was
    /// opened later.
    /// </summary>
    public UIWindowData WorldMapUI = new UIWindowData("Art/UI/WorldMap/WorldMapUI") { windowType = UIWindowData.E_WINDOW_TYPE.WT_USE_WITH_USER_INFO, TitleDisplayString = E_DisplayString.WORLDMAP_UI_WINDOW_TITLE };
    public UIWindowData TowerUI = new UIWindowData("Art/UI/TowerUI/TowerUI");
    public UIWindowData PVPRankUI = new UIWindowData("Art/UI/PVP/PVPRankUI");
    public UIWindowData EquipDungeonWorldMapUI = new UIWindowData("Art/UI/WorldMap/EquipDungeonWorldMapUI");
    /// <summary>
    /// WorldBossRankUI.ShowWorldBossRankUI opens this entry and attaches its script to the loaded
    /// view.
    /// </summary>
    public UIWindowData WorldBossRankUI = new UIWindowData("Art/UI/WorldBoss/WorldBossRankUI");
    public UIWindowData GuideUI = new UIWindowData("Art/UI/Guide/GuideUI");
    public UIWindowData WorldBossBattleRewardUI = new UIWindowData("Art/UI/WorldBoss/WorldBossBattleRewardUI");
    public UIWindowData StarCollectingDirectUI = new UIWindowData("Art/UI/Popup/StarCollectingDirectUI");
}
