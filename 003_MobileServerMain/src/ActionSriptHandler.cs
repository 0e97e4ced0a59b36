/*
 * Maps each play-guide action type to one shared script object. The static constructor fills the
 * table once before first use, and GetAction hands out the object for a step's type.
 */
using System.Collections.Generic;
using static DataSheet;

/// <summary>
/// The hero action scripts by the action type they play.
/// </summary>
public static class ActionSriptHandler
{
    private static readonly Dictionary<E_ACTION_TYPE_PLAY_GUIDE, ActionScriptBase> sActions = new Dictionary<E_ACTION_TYPE_PLAY_GUIDE, ActionScriptBase>();

    static ActionSriptHandler()
    {
        ActionScriptBase[] actions =
        {
            new ShowScriptAction(), new RunAction(), new NormalAttackAction(), new PassiveSkill01Action(), new PassiveSkill02Action(),
            new ActiveSkill01Action(), new ActiveSkill02(), new ActiveSkill03Action(), new UltimateSkillAction(), new WinAction(),
            new SturnAction(), new ChangeHeroPosAction(), new ChangeHeroPosAndNotMoveOriginPosAction(),
        };
        foreach (ActionScriptBase action in actions)
        {
            // Add throws on a duplicate key, so two scripts reporting one action type would make
            // the type's static initialization fail.
            sActions.Add(action.GetActionType(), action);
        }
    }

    // Null for a type no script plays.
    public static ActionScriptBase GetAction(E_ACTION_TYPE_PLAY_GUIDE actionType)
    {
        return sActions.GetVal(actionType);
    }
}
