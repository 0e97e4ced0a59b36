using System.Collections.Generic;

/// <summary>
/// How one window is opened: which view it loads and how it shows.
/// </summary>
public class UIWindowData
{
    // The lobby top bar's parts, in the order of the bar's children by name (1 upward).
    public enum E_LOBBY_TOP_INFO_TYPE
    {
        LTIT_BACK_BUTTON = 1,
        LTIT_OPTION_BUTTON,
        LTIT_CHAT_BUTTON,
    }

    // Whether the window shows with the lobby's top bar.
    public enum E_WINDOW_TYPE
    {
        WT_ALONE,
        WT_USE_WITH_USER_INFO,
    }

    public E_WINDOW_TYPE windowType = E_WINDOW_TYPE.WT_ALONE;

    // The top bar's parts this window hides, and its title.
    public List<E_LOBBY_TOP_INFO_TYPE> NotShowUserInfo = new List<E_LOBBY_TOP_INFO_TYPE>();
    public E_DisplayString TitleDisplayString;

    public E_DisplayString GetDisplayEnum()
    {
        return TitleDisplayString;
    }

    // The window's view under Resources/.
    public string PrefabPath;

    // The window covers the screen behind it as a dialog.
    public bool IsDialog;

    public UIWindowData(string prefabPath)
    {
        PrefabPath = prefabPath;
    }
}
