/// <summary>
/// The windows of the game and how each opens.
/// </summary>
public class UIWindowConfig
{
    public static readonly UIWindowConfig Ins = new UIWindowConfig();

    public UIWindowData NpcUI = new UIWindowData("Art/UI/Npc/NpcUI");
    public UIWindowData StoryIllustUI = new UIWindowData("Art/UI/Npc/StoryIllustUI");
    public UIWindowData NoticeUI = new UIWindowData("Art/UI/Notice/NoticeUI");
    public UIWindowData InputNickNameUI = new UIWindowData("Art/UI/Lobby/InputNickNameUI");
    public UIWindowData SDKRegisterUI = new UIWindowData("Art/UI/Login/SDKRegisterUI");
    public UIWindowData PopupUI = new UIWindowData("Art/UI/Popup/PopupUI");
    public UIWindowData DeckUI = new UIWindowData("Art/UI/Deck/DeckUI");
    public UIWindowData OptionUI = new UIWindowData("Art/UI/Option/OptionUI");
    public UIWindowData ChannelUI = new UIWindowData("Art/UI/Option/ChannelUI");
    public UIWindowData TestOptionUI = new UIWindowData("Art/UI/Option/TestOptionUI");
    public UIWindowData GuideUI = new UIWindowData("Art/UI/Guide/GuideUI");
}
