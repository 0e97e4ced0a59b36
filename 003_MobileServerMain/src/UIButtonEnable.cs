/// <summary>
/// Makes a button clickable or not: its collider and its UIButton follow.
/// </summary>
public class UIButtonEnable : MMBehavior
{
    public void SetButtonEnable(bool isEnable)
    {
        UnityEngine.Collider touch = GetComponent<UnityEngine.Collider>();
        if (touch != null)
        {
            touch.enabled = isEnable;
        }
        UIButton button = GetComponent<UIButton>();
        if (button != null)
        {
            button.isEnabled = isEnable;
        }
    }
}
