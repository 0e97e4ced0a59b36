/*
 * Turns animator state names into the full-path hashes the animator reports, and keeps each hash's
 * name so that a hash read back can be turned into a world boss clip name. The hash fields are
 * made while the type initializes, and each one fills the reverse table through State. The boss
 * clip builders read that table and the sheet's world boss data, and the remaining helpers read
 * layer 0 of a given animator.
 */
using UnityEngine;

/// <summary>
/// The heroes' animator states: each state's name hash, and what the animator plays now.
/// </summary>
public static class AniHelper
{
    // The states a hero's animation can be picked by (the effect tool's list).
    public enum AniState
    {
        /// <summary>
        /// GetBossDirectClip uses a member's name, not its number, so renaming one changes the clip
        /// name built from it.
        /// </summary>
        Idle,
        Attack,
        Stun,
        Win,
        NearAttack1,
        NearAttack2,
        NearWideAttack1,
        NearWideAttack2,
        FarAttack1,
        FarAttack2,
        FarWideAttack1,
        FarWideAttack2,
        Casting1,
        Casting2,
        FinalFarSkill,
        FinalNearSkill,
        FinalCastingSkill,
        Hit,
        Death,
        Boss_Rise,
        Boss_Skill_01,
        Boss_Skill_02,
        Boss_Skill_03,
        Boss_Skill_04,
        Boss_Phase,
    }

    // Each state's name by its hash (filled as the hashes below are made).
    private static readonly System.Collections.Generic.Dictionary<int, string> sStateNames = new System.Collections.Generic.Dictionary<int, string>();

    /// <summary>
    /// Static fields initialize in text order, so sStateNames must stay declared above these
    /// fields; declared below them, State would write into a null dictionary while the type
    /// initializes.
    /// </summary>
    public static readonly int IDLE_STATE = State("Idle");
    public static readonly int ATTACK_STATE = State("Attack");
    public static readonly int RUN_STATE = State("Run");
    public static readonly int STUN_STATE = State("Stun");
    public static readonly int WIN_STATE = State("Win");
    public static readonly int HIT_STATE = State("Hit");
    public static readonly int DEATH_STATE = State("Death");
    public static readonly int EXTRA_HIT01_STATE = State("ExtraHit01");
    public static readonly int EXTRA_HIT02_STATE = State("ExtraHit02");
    public static readonly int EXTRA_HIT03_STATE = State("ExtraHit03");
    public static readonly int EXTRA_HIT04_STATE = State("ExtraHit04");
    public static readonly int EXTRA_HIT05_STATE = State("ExtraHit05");
    public static readonly int NEAR_ATTACK1_READY_STATE = State("NearAttack1_Ready");
    public static readonly int NEAR_ATTACK1_MOVE_STATE = State("NearAttack1_Move");
    public static readonly int NEAR_ATTACK1_ACTION_STATE = State("NearAttack1_Action");
    public static readonly int NEAR_ATTACK2_READY_STATE = State("NearAttack2_Ready");
    public static readonly int NEAR_ATTACK2_MOVE_STATE = State("NearAttack2_Move");
    public static readonly int NEAR_ATTACK2_ACTION_STATE = State("NearAttack2_Action");
    public static readonly int NEAR_WIDE_ATTACK1_READY_STATE = State("NearWideAttack1_Ready");
    public static readonly int NEAR_WIDE_ATTACK1_MOVE_STATE = State("NearWideAttack1_Move");
    public static readonly int NEAR_WIDE_ATTACK1_ACTION_STATE = State("NearWideAttack1_Action");
    public static readonly int NEAR_WIDE_ATTACK2_READY_STATE = State("NearWideAttack2_Ready");
    public static readonly int NEAR_WIDE_ATTACK2_MOVE_STATE = State("NearWideAttack2_Move");
    public static readonly int NEAR_WIDE_ATTACK2_ACTION_STATE = State("NearWideAttack2_Action");
    public static readonly int FAR_ATTACK1_READY_STATE = State("FarAttack1_Ready");
    public static readonly int FAR_ATTACK1_ACTION_STATE = State("FarAttack1_Action");
    public static readonly int FAR_ATTACK2_READY_STATE = State("FarAttack2_Ready");
    public static readonly int FAR_ATTACK2_ACTION_STATE = State("FarAttack2_Action");
    public static readonly int FAR_WIDE_ATTACK1_READY_STATE = State("FarWideAttack1_Ready");
    public static readonly int FAR_WIDE_ATTACK1_ACTION_STATE = State("FarWideAttack1_Action");
    public static readonly int FAR_WIDE_ATTACK2_READY_STATE = State("FarWideAttack2_Ready");
    public static readonly int FAR_WIDE_ATTACK2_ACTION_STATE = State("FarWideAttack2_Action");
    public static readonly int CASTING1_STATE = State("Casting1");
    public static readonly int CASTING2_STATE = State("Casting2");
    public static readonly int FINAL_FAR_SKILL_STATE = State("FinalFarSkill");
    public static readonly int FINAL_NEAR_SKILL_STATE = State("FinalNearSkill");
    public static readonly int FINAL_CASTING_SKILL_STATE = State("FinalCastingSkill");
    public static readonly int BOSS_RISE_STATE = State("Boss_Rise");
    public static readonly int BOSS_SKILL_01_STATE = State("Boss_Skill_01");
    public static readonly int BOSS_SKILL_02_STATE = State("Boss_Skill_02");
    public static readonly int BOSS_SKILL_03_STATE = State("Boss_Skill_03");
    public static readonly int BOSS_SKILL_04_STATE = State("Boss_Skill_04");
    public static readonly int BOSS_PHASE_STATE = State("Boss_Phase");

    static int State(string name)
    {
        // The hash is of the full path under the layer named Base Layer. It matches the
        // fullPathHash that GetCurrentAniNameHash reads, so the two can be compared directly.
        int hash = Animator.StringToHash("Base Layer." + name);
        // The indexer, not Add, lets a name made twice overwrite its entry instead of throwing.
        sStateNames[hash] = name;
        return hash;
    }

    // The world boss's show clip for a state: "WorldBoss<its clip prefix>_<state>" (the boss's
    // final and boss states are directed with it).
    public static string GetBossDirectClip(AniState aniState, int worldBossTemplateId)
    {
        // A boss whose prefix is X gets WorldBossX_Boss_Skill_01 for AniState.Boss_Skill_01.
        return GetBossDirectClip(aniState.ToString(), worldBossTemplateId);
    }

    public static string GetBossDirectClipFrom(int stateNameHash, int worldBossTemplateId)
    {
        string stateName;
        // A hash that State never made, such as a state outside the listed names, gives null, as
        // does a template id with no world boss data.
        return sStateNames.TryGetValue(stateNameHash, out stateName) ? GetBossDirectClip(stateName, worldBossTemplateId) : null;
    }

    static string GetBossDirectClip(string stateName, int worldBossTemplateId)
    {
        DataSheet.WorldBossData worldBossData = SingletonFactory<DataSheet>.Ins().GetWorldBossData(worldBossTemplateId);
        // The prefix comes from the boss's sheet row; with no row the result is null, not a
        // partial name.
        return worldBossData == null ? null : string.Format("WorldBoss{0}_{1}", worldBossData.WorldBossDirectClipPrefix, stateName);
    }

    public static int GetCurrentAniNameHash(Animator animator)
    {
        // Only layer 0 is read, so a state playing on another layer is not seen.
        return animator.GetCurrentAnimatorStateInfo(0).fullPathHash;
    }

    // Seconds left of the state playing now (0 once it has played through).
    public static float GetCurrentRemainAnimationLength(Animator animator)
    {
        AnimatorStateInfo info = animator.GetCurrentAnimatorStateInfo(0);
        // normalizedTime counts plays, so once a state is past one play, 1 - t goes negative and
        // the clamp gives 0. A 2 second state at 0.25 has 2 × 0.75 = 1.5 seconds left.
        return Mathf.Max(0f, info.length * (1f - info.normalizedTime));
    }

    // The ultimate skills' states.
    public static bool IsFinalAttack(int stateNameHash)
    {
        // Only the three final skill hashes count; the boss skill states do not.
        return stateNameHash == FINAL_FAR_SKILL_STATE || stateNameHash == FINAL_NEAR_SKILL_STATE || stateNameHash == FINAL_CASTING_SKILL_STATE;
    }
}
