using UnityEngine;

/// <summary>
/// The base of the game's windows. WindowManager opens a window's view and the window's script
/// runs OnAwake on it; CloseWindow asks OnBeforeWindowClose, closes through WindowManager, then
/// runs OnAfterWindowClose. The back key closes the top window when IsUseBackKey allows it.
/// </summary>
public class WindowBase : MMBehavior, IKeyListener
{
    protected virtual bool IsUseBackKey
    {
        get { return true; }
    }

    protected virtual void OnAwake()
    {
    }

    // False keeps the window open.
    protected virtual bool OnBeforeWindowClose()
    {
        return true;
    }

    protected virtual void OnAfterWindowClose()
    {
    }

    void Awake()
    {
        OnAwake();
    }

    public void Keyup(KeyCode keyCode)
    {
        if (keyCode == KeyCode.Escape && IsUseBackKey)
        {
            CloseWindow();
        }
    }

    public void CloseWindow()
    {
        if (!OnBeforeWindowClose())
        {
            return;
        }
        SingletonFactory<WindowManager>.Ins().CloseWindow(gameObject);
        OnAfterWindowClose();
    }
}
