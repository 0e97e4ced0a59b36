using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The NPC's talk: shows the scripts of a picture-and-text page one after another; a touch shows
/// the next, and after the last the window closes and the event manager goes on.
/// </summary>
public class NpcUI : WindowBase
{
    public static bool IsNpcUIOpened = false;

    private ImageTextViewEventData mEventData;
    private List<DataSheet.ImageTextViewerScript> mScriptList = new List<DataSheet.ImageTextViewerScript>();
    private int mScriptIndex;
    private UILabel mScriptLabel;

    // False when the page or its window is missing; nothing opens then.
    public static bool ShowNpcUI(ImageTextViewEventData eventData)
    {
        DataSheet.ImageTextViewer data = SingletonFactory<DataSheet>.Ins().GetImageTextViewer(eventData.ImageTextViewId);
        GameObject targetGameObject = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(data.GetImageTextViewerWindowData());
        if (targetGameObject == null)
        {
            return false;
        }

        NpcUI component = Unity3dHelper.Component<NpcUI>(targetGameObject);
        component.mEventData = eventData;
        foreach (int scriptId in data.ImageTextViewScriptIdList)
        {
            DataSheet.ImageTextViewerScript script = SingletonFactory<DataSheet>.Ins().GetImageTextViewerScript(scriptId);
            if (script != null)
            {
                component.mScriptList.Add(script);
            }
        }
        IsNpcUIOpened = true;
        component.ShowScript(0);
        return true;
    }

    protected override void OnAwake()
    {
        mScriptLabel = Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Script_Label");
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "Next_btn", (sender) =>
        {
            ShowScript(mScriptIndex + 1);
        }, DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
    }

    void ShowScript(int index)
    {
        mScriptIndex = index;
        if (index >= mScriptList.Count)
        {
            CloseWindow();
            return;
        }
        mScriptLabel.SetText(mScriptList[index].DispScript);
    }

    protected override void OnAfterWindowClose()
    {
        IsNpcUIOpened = false;
        UnitySingletonPersistent<NpcEventManager>.Ins().FinishCallCurrentEventListener(mEventData);
    }
}
