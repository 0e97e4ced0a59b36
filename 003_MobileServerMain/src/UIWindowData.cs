/// <summary>
/// How one window is opened: which view it loads and how it shows.
/// </summary>
public class UIWindowData
{
    // The window's view under Resources/.
    public string PrefabPath;

    // The window covers the screen behind it as a dialog.
    public bool IsDialog;

    public UIWindowData(string prefabPath)
    {
        PrefabPath = prefabPath;
    }
}
