/// <summary>
/// The windows of the game and how each opens.
/// </summary>
public class UIWindowConfig
{
    public static readonly UIWindowConfig Ins = new UIWindowConfig();

    public UIWindowData NpcUI = new UIWindowData();
    public UIWindowData StoryIllustUI = new UIWindowData();
}
