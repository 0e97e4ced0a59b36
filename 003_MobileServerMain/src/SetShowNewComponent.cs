/// <summary>
/// The "New" marker of a lobby button: shown while the button's screen has a first-open event
/// that the player has not seen yet.
/// </summary>
public class SetShowNewComponent : MMBehavior
{
    public DataSheet.E_UI_NAME UIName;

    public void CheckSetVisibleNew()
    {
        bool hasFirstOpenEvent = SingletonFactory<DataSheet>.Ins().GetFirstOpenUIEventData(UIName) != null;
        // FirstOpenUIChecker keeps 2 (opened) under the screen's name once it was opened.
        bool isOpened = SingletonFactory<PlayerData>.Ins().GetIntValuePrefs(UIName.ToString(), 0) == 2;
        Unity3dHelper.SetSafeActive(gameObject.FindChild("New"), hasFirstOpenEvent && !isOpened);
    }
}
