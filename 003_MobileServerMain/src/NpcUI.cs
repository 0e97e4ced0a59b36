/*
 * Runs one NPC talk as a window. ShowNpcUI opens the page's window, fills mScriptList with the
 * page's scripts in sheet order and shows the first one. Each Next_btn touch moves mScriptIndex on
 * by one until it passes the end, and that closes the window. OnAfterWindowClose then clears
 * IsNpcUIOpened, tells NpcEventManager the event is done, and runs DoNextAction on the last script
 * only, so the next actions of earlier scripts never run. The static IsNpcUIOpened flag is shared
 * by every caller: it is true from just before the first script shows until the window has closed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The NPC's talk: shows the scripts of a picture-and-text page one after another; a touch shows
/// the next, and after the last the window closes, the event manager goes on and the last
/// script's next action is carried out.
/// </summary>
public class NpcUI : WindowBase
{
    public static bool IsNpcUIOpened = false;

    /// <summary>
    /// Kept so that the close handler can hand this same event back to NpcEventManager.
    /// </summary>
    private ImageTextViewEventData mEventData;
    private List<DataSheet.ImageTextViewerScript> mScriptList = new List<DataSheet.ImageTextViewerScript>();
    /// <summary>
    /// Index of the script on screen. It can end one past the last script, and that value is the
    /// one that closes the window.
    /// </summary>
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
        // Script ids missing from the sheet are skipped. A page of three ids with one unknown
        // shows two scripts, and a page whose ids are all unknown closes at once.
        foreach (int scriptId in data.ImageTextViewScriptIdList)
        {
            DataSheet.ImageTextViewerScript script = SingletonFactory<DataSheet>.Ins().GetImageTextViewerScript(scriptId);
            if (script != null)
            {
                component.mScriptList.Add(script);
            }
        }
        IsNpcUIOpened = true;
        // ShowScript writes into mScriptLabel, which OnAwake looks up, so the label must exist by
        // this call. With an empty list this call closes the window straight away; the close
        // handler still finishes the event but runs no next action.
        component.ShowScript(0);
        return true;
    }

    protected override void OnAwake()
    {
        mScriptLabel = Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Script_Label");
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "Next_btn", (sender) =>
        {
            // The click only asks for the next index; ShowScript decides whether that index means
            // closing.
            ShowScript(mScriptIndex + 1);
        }, DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
    }

    void ShowScript(int index)
    {
        // Stored before the range check, so after the last script it holds mScriptList.Count.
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
        // This runs on every close, even one with no scripts, so the event manager is told the
        // event ended whatever the page held.
        UnitySingletonPersistent<NpcEventManager>.Ins().FinishCallCurrentEventListener(mEventData);
        if (mScriptList.Count > 0)
        {
            DoNextAction(mScriptList[mScriptList.Count - 1]);
        }
    }

    // Where the talk leads: a play guide's stage, an indication, the lobby or a congratulation;
    // the windows not in this tree (shop, deck, evolve) are not opened.
    static void DoNextAction(DataSheet.ImageTextViewerScript script)
    {
        PlayGuideHelper guide = UnitySingletonPersistent<PlayGuideHelper>.Ins();
        switch (script.NextAction)
        {
            case DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.GO_PLAY_GUIDE_STAGE:
                guide.GoPlayGuideStage(script.Argument);
                break;
            case DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_BUTTON:
                guide.StartIndicateButtons(script.IndicateId, null);
                break;
            case DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_AUTO_BUTTON_ON_EXECUTE:
            case DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_AUTO_BUTTON_OFF_EXECUTE:
                // The ON and OFF actions share one call; the flag passed is true only for the ON
                // action.
                guide.IndicateButton(DataSheet.E_INDICATE_UI.E_INDICATE_AUTO_BUTTON_IN_BATTLE, script.NextAction == DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_AUTO_BUTTON_ON_EXECUTE, null);
                break;
            case DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_ULTIMATE_SKILL_BUTTON_ON_EXECUTE:
            case DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_ULTIMATE_SKILL_BUTTON_OFF_EXECUTE:
                // Same pairing as the auto button: true for ON, false for OFF.
                guide.IndicateButton(DataSheet.E_INDICATE_UI.E_INDICATE_ULTIMATE_SKILL_BUTTON_IN_BATTLE, script.NextAction == DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_ULTIMATE_SKILL_BUTTON_ON_EXECUTE, null);
                break;
            case DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.GO_LOBBY_SCENE_AND_PROLOGUE_END:
            case DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.GO_LOBBY_SCENE:
                // Both lobby actions take the same path here; the prologue-end variant does
                // nothing more.
                SingletonFactory<PersistantFromLobby>.Ins().GoLobbySceneAndShowLobbyUI(LobbyUI.E_SHOW_LOBBY_UI.NONE);
                break;
            case DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.SHOW_CONGRATULATION_POPUP:
                // This only queues the congratulation with the script's argument; this method
                // shows no popup.
                SingletonFactory<PersistantFromLobby>.Ins().CongratulationList.Enqueue(new CongratulationValue { CongratulationType = E_CONGRATULATION.ScriptCongratulation, CongratulationArgument = script.Argument });
                break;
        }
    }
}
