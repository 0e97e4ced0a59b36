/// <summary>
/// The lobby's event notice button: it shows the event notice.
/// </summary>
public class EventNoticeComponent : LobbyButtonComponent
{
    protected override void OnClickButton()
    {
        EventNoticeUI.ShowNoticeUI();
    }
}
