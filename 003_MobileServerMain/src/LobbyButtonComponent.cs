using UnityEngine;

/// <summary>
/// The base of the lobby's buttons: a click marks the button's screen as opened (its "New"
/// marker goes) and opens what the button opens.
/// </summary>
public class LobbyButtonComponent : MMBehavior
{
    // The lobby screen the button stands for; none for the plain buttons.
    protected virtual DataSheet.E_UI_NAME UIName
    {
        get { return DataSheet.E_UI_NAME.E_BUTTON_NONE; }
    }

    protected virtual void OnClickButton()
    {
    }

    void Awake()
    {
        UIEventListenerHelper.OnClickEvent(gameObject, sender =>
        {
            if (UIName != DataSheet.E_UI_NAME.E_BUTTON_NONE)
            {
                SingletonFactory<FirstOpenUIChecker>.Ins().SetOpenedUI(UIName);
            }
            OnClickButton();
        }, DataSheet.E_SYSTEM_SOUND.BUTTON_LARGE);
    }
}
