/// <summary>
/// The sprite names and atlases of the screens that ship with the game.
/// </summary>
public class AtlasConfig
{
    public static readonly AtlasConfig Ins = new AtlasConfig();

    // The attendance calendar's day pad before and after the day is attended.
    public string BeforeAttendanceSpriteName = "attendance_pad_off";
    public string AfterAttendanceSpriteName = "attendance_pad_on";

    // The star sprites of the hero info, the windows and the card frames.
    public string Star_On_SpriteName_In_CharcterInfo_With_Window0 = "star_on_info";
    public string Star_Off_SpriteName_In_CharcterInfo_With_Window0 = "star_off_info";
    public string Star_On_SpriteName_In_Window0 = "star_on";
    public string Star_Off_SpriteName_In_Window0 = "star_off";
    public string Star_On_SpriteName_In_FrameCollection = "frame_star_on";
    public string Star_Off_SpriteName_In_FrameCollection = "frame_star_off";

    // The atlases, from their views under Art/Atlas/.
    public UIAtlas window0Atlas { get { return LoadAtlas("Window0Atlas"); } }
    public UIAtlas rewardAtlas { get { return LoadAtlas("RewardAtlas"); } }
    public UIAtlas frameCollectionAtlas { get { return LoadAtlas("FrameCollectionAtlas"); } }
    public UIAtlas shopAtlas { get { return LoadAtlas("ShopAtlas"); } }
    public UIAtlas inGameAtlas { get { return LoadAtlas("InGameAtlas"); } }

    static UIAtlas LoadAtlas(string atlasName)
    {
        return UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<UIAtlas>("Art/Atlas/" + atlasName);
    }
}
