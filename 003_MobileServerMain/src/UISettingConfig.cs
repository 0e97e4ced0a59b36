/// <summary>
/// Settings of the screens that ship with the game: sprite names and timings.
/// </summary>
public class UISettingConfig
{
    public static readonly UISettingConfig Ins = new UISettingConfig();

    // The PvP grade emblems, from the lowest grade to the highest.
    public string PVP_SliverGradeSpriteName = "pvp_grade_silver";
    public string PVP_GoldGradeSpriteName = "pvp_grade_gold";
    public string PVP_PlatinumGradeSpriteName = "pvp_grade_platinum";
    public string PVP_DiamoneGradeSpriteName = "pvp_grade_diamond";
    public string PVP_ChallengerGradeSpriteName = "pvp_grade_challenger";

    // The picture of a user with none of their own.
    public UnityEngine.Texture DefaultProfileIcon
    {
        get { return UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<UnityEngine.Texture>("Art/UI/Profile/DefaultProfileIcon"); }
    }

    // The attendance calendar's day marking: the colour fade in, the wait, then the stamp.
    public float AttendanceEnableDuration = 0.5f;
    public float AttendanceWaitTime = 0.3f;
    public float AttendanceCompleteAlphaDuration = 0.3f;
}
