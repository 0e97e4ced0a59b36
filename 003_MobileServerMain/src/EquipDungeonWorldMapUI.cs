using UnityEngine;

/// <summary>
/// The equipment dungeon's map, opened from the world map; it closes with its close button or
/// the back key.
/// </summary>
public class EquipDungeonWorldMapUI : WindowBase
{
    public static void ShowEquipDungeonWorldMap()
    {
        GameObject window = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.EquipDungeonWorldMapUI);
        if (window != null)
        {
            window.Component<EquipDungeonWorldMapUI>();
        }
    }

    protected override void OnAwake()
    {
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "70_Close_btn", sender => CloseWindow(), DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
    }
}
