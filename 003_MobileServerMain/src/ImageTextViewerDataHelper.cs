/// <summary>
/// Reads image-text viewer rows to choose the UI window to open and to decide whether playback may
/// continue or an event may fire. NPCTalk and StoryIllust map to configured windows, and other
/// types give null.
/// </summary>
public static class ImageTextViewerDataHelper
{
    public static UIWindowData GetImageTextViewerWindowData(this DataSheet.ImageTextViewer imageTextViewerData)
    {
        if (imageTextViewerData == null)
        {
            return null;
        }

        UIWindowData uiWindowData = null;

        switch (imageTextViewerData.ImageTextViewerType)
        {
            case DataSheet.E_VIEW_IMAGETEXT_TYPE.NPCTalk:
                uiWindowData = UIWindowConfig.Ins.NpcUI;
                // The NpcUI window data returned gets IsDialog set from IsDrawBackUI on every
                // call.
                uiWindowData.IsDialog = imageTextViewerData.IsDrawBackUI; 
                break;

            case DataSheet.E_VIEW_IMAGETEXT_TYPE.StoryIllust:
                uiWindowData = UIWindowConfig.Ins.StoryIllustUI;
                break;
        }

        return uiWindowData;
    }

    /// <summary>
    /// 이 데이터를 계속 선형으로 진행 할 수 있는지 조사
    /// </summary>
    public static bool IsPossibleContinueNextImageTextView(this DataSheet.ImageTextViewer data)
    {
        if (data == null)
        {
            return false;
        }

        // Scripts missing from the sheet are skipped, so an empty or wholly unresolved list yields
        // true. Any resolved script whose NextAction is not NextStepLoadTrigger ends the scan with
        // false.
        foreach (int imageTextViewScriptId in data.ImageTextViewScriptIdList)
        {
            DataSheet.ImageTextViewerScript imageScriptData = SingletonFactory<DataSheet>.Ins().GetImageTextViewerScript(imageTextViewScriptId);
            if (imageScriptData == null)
            {
                continue;
            }
            if (imageScriptData.NextAction != DataSheet.E_VIEW_IMAGETEXT_NEXT_ACTION.NextStepLoadTrigger)
            {
                return false;
            }
        }
        return true;
    }

    public static bool IsPossibleInvokeEvent(this DataSheet.ImageTextViewer data)
    {
        if (data == null)
        {
            return false;
        }

        // A zero parameter means there is no condition to check, so the event is allowed at once.
        if (data.ActionConditionParam == 0)
        {
            return true;
        }

        switch(data.ActionCondition)
        {
            case DataSheet.E_WHEN_WILL_DO.ClearedDungeon:
                // Example: with ActionConditionParam 1005, the event fires only when
                // NextLastCleardMapId is exactly 1005.
                if (SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.NextLastCleardMapId == data.ActionConditionParam)
                {
                    return true;
                }
                return false;
        }

        return true; // 처리하지 못했을 땐 서버에 던져 봄
    }
}
