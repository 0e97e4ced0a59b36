using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The back key: from the device (unless stopped, as during a tutorial step) or from the lobby's
/// back button. Each press goes to the key listeners of the top window.
/// </summary>
public class BackKeyListenerManager : UnitySingletonPersistent<BackKeyListenerManager>
{
    private Queue<KeyCode> mKeyCodes = new Queue<KeyCode>();

    public bool IsStopAddKeyCodeFromDevice;

    public void AddKeyCode(KeyCode keyCode)
    {
        mKeyCodes.Enqueue(keyCode);
    }

    void Update()
    {
        if (!IsStopAddKeyCodeFromDevice && Input.GetKeyDown(KeyCode.Escape))
        {
            AddKeyCode(KeyCode.Escape);
        }
        while (mKeyCodes.Count > 0)
        {
            KeyCode keyCode = mKeyCodes.Dequeue();
            GameObject topWindow = SingletonFactory<WindowManager>.Ins().CurrentTopWindow;
            if (topWindow == null)
            {
                continue;
            }
            foreach (IKeyListener listener in topWindow.GetComponents<IKeyListener>())
            {
                listener.Keyup(keyCode);
            }
        }
    }
}
