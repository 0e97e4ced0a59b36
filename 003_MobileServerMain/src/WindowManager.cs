using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens the windows from their views, each a root of its own as the game's code expects
/// (NGUITools.GetRoot of a window's button is the window), and keeps them in the order opened;
/// the last one is the top window.
/// </summary>
public class WindowManager : SingletonFactory<WindowManager>
{
    class OpenedWindow
    {
        public UIWindowData Data;
        public GameObject Window;
    }

    private List<OpenedWindow> mOpenedWindows = new List<OpenedWindow>();

    // The lobby's top bar while the lobby is open; it shows the title of the top window that
    // uses it.
    public LobbyTopBarManager CurrentLobbyTopBarManager;

    public GameObject CurrentTopWindow
    {
        get
        {
            RemoveClosed();
            return mOpenedWindows.Count > 0 ? mOpenedWindows[mOpenedWindows.Count - 1].Window : null;
        }
    }

    void RemoveClosed()
    {
        mOpenedWindows.RemoveAll(opened => opened.Window == null);
    }

    public GameObject OpenWindowGetWindowGameObject(UIWindowData windowData)
    {
        if (windowData == null)
        {
            return null;
        }
        GameObject prefab = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>(windowData.PrefabPath);
        if (prefab == null)
        {
            return null;
        }
        GameObject window = (GameObject)Object.Instantiate(prefab);
        window.name = prefab.name;
        mOpenedWindows.Add(new OpenedWindow { Data = windowData, Window = window });
        RefreshLobbyTopBar();
        return window;
    }

    // The top opened window that shows with the lobby's top bar.
    OpenedWindow GetFirstUseLobbyTopBarWindow()
    {
        RemoveClosed();
        return mOpenedWindows.FindLast(opened => opened.Data.windowType == UIWindowData.E_WINDOW_TYPE.WT_USE_WITH_USER_INFO);
    }

    public GameObject GetFirstUseLobbyTopBarWindowGameObj()
    {
        OpenedWindow opened = GetFirstUseLobbyTopBarWindow();
        return opened == null ? null : opened.Window;
    }

    // The top bar follows the top window that uses it, or shows the lobby's own title.
    public void RefreshLobbyTopBar()
    {
        if (CurrentLobbyTopBarManager == null)
        {
            return;
        }
        OpenedWindow opened = GetFirstUseLobbyTopBarWindow();
        if (opened == null)
        {
            CurrentLobbyTopBarManager.SetBasicShowUI();
            CurrentLobbyTopBarManager.SetWindowTitleFromFirstUseLobbyTopBarWindowData(UIWindowConfig.Ins.LobbyUI);
            return;
        }
        CurrentLobbyTopBarManager.SetCurrentTopWindowData(opened.Data, opened.Window);
        CurrentLobbyTopBarManager.SetWindowTitleFromFirstUseLobbyTopBarWindowData(opened.Data);
    }

    public bool IsOpenedWindow(UIWindowData windowData)
    {
        RemoveClosed();
        return mOpenedWindows.Exists(opened => opened.Data == windowData);
    }

    // Closes the top window.
    public void CloseAndPopWindow()
    {
        RemoveClosed();
        if (mOpenedWindows.Count > 0)
        {
            CloseWindow(mOpenedWindows[mOpenedWindows.Count - 1].Window);
        }
    }

    // Closes the window that holds the object.
    public void CloseWindow(GameObject window)
    {
        if (window != null)
        {
            window = window.transform.root.gameObject;
        }
        mOpenedWindows.RemoveAll(opened => opened.Window == window || opened.Window == null);
        if (window != null)
        {
            Object.Destroy(window);
        }
        RefreshLobbyTopBar();
    }

    // Congratulations and the NPC's talk wait until no window is open; in the lobby the talk
    // also waits for the congratulations, which come first.
    public bool IsCanShowCongratulationUI()
    {
        return CurrentTopWindow == null;
    }

    public bool IsCanShowNpcUI()
    {
        return CurrentTopWindow == null && (UnitySingletonPersistent<NetworkConnectChecker>.Ins().CurrentSceneNo != SCENE_NO.SCENE_LOBBY
            || SingletonFactory<PersistantFromLobby>.Ins().CongratulationList.Count == 0);
    }

    // Drops the touches under way, so a press begun before a guide step does not click after it.
    public void SetAllToucnDisable()
    {
        if (UICamera.currentTouch != null)
        {
            UICamera.currentTouch.pressed = null;
            UICamera.currentTouch.dragged = null;
        }
        UICamera.hoveredObject = null;
        UICamera.selectedObject = null;
    }

    // Puts the object's cameras above every opened window's cameras.
    public void SetCameraDepthMaxInOpendWindows(GameObject gameObject)
    {
        float maxDepth = 0f;
        RemoveClosed();
        foreach (OpenedWindow opened in mOpenedWindows)
        {
            foreach (Camera camera in opened.Window.GetComponentsInChildren<Camera>())
            {
                maxDepth = Mathf.Max(maxDepth, camera.depth);
            }
        }
        foreach (Camera camera in gameObject.GetComponentsInChildren<Camera>())
        {
            camera.depth = maxDepth + 1f;
        }
    }
}
