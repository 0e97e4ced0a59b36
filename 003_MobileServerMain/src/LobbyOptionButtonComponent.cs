/// <summary>
/// The top bar's option button: it opens the option menu.
/// </summary>
public class LobbyOptionButtonComponent : LobbyButtonComponent
{
    protected override void OnClickButton()
    {
        OptionUI.ShowOptionUI();
    }
}
