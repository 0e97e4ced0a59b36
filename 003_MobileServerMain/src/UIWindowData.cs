/// <summary>
/// How one window is opened: which view it loads and how it shows.
/// </summary>
public class UIWindowData
{
    // The window covers the screen behind it as a dialog.
    public bool IsDialog;
}
