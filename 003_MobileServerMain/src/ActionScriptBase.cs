using static DataSheet;

/// <summary>
/// One step of a play guide's hero action script: the hero says the step's line over its head for
/// ScriptShowTime, while the subclass plays the step's action and calls back when it is done.
/// </summary>
public abstract class ActionScriptBase
{
    public abstract E_ACTION_TYPE_PLAY_GUIDE GetActionType();

    public void ProcessScript(PlayGuideActionScriptData data, System.Action finishCallback)
    {
        if (data != null)
        {
            ActionScriptHelper.ShowHeroTalkBaloon(PlayGuideActionScriptDataHelper.GetActionHeroPos(data), data.DispScript, data.ScriptShowTime);
        }
        ProcessActionsInScript(data, finishCallback);
    }

    protected abstract void ProcessActionsInScript(PlayGuideActionScriptData data, System.Action finishCallback);
}
