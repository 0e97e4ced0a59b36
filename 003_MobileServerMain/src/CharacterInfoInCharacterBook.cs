/*
 * Opens the character book's hero window through a static call that fills the name and description
 * labels from the hero sheet and shows or hides the drop info button. The window's own OnAwake
 * wires its close button.
 */
using UnityEngine;

/// <summary>
/// The hero info window of the character book.
/// </summary>
public class CharacterInfoInCharacterBook : WindowBase
{
    public int HeroTemplateId { get; private set; }

    public static void ShowCharacterInfo(int heroTemplateId, bool isShowDropInfo)
    {
        GameObject window = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.CharacterInfoUI);
        if (window == null)
        {
            return;
        }
        CharacterInfoInCharacterBook info = Unity3dHelper.Component<CharacterInfoInCharacterBook>(window);
        // Stored before the labels are filled; a template id with no sheet row still opens the
        // window, with both labels set empty.
        info.HeroTemplateId = heroTemplateId;
        DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(heroTemplateId);
        window.FindChildAndComponent<UILabel>("Name_Label").SetText(heroData != null ? heroData.HeroDispName : string.Empty);
        window.FindChildAndComponent<UILabel>("Description_Label").SetText(heroData != null ? heroData.HeroDescription : string.Empty);
        Unity3dHelper.SetSafeActive(window.FindChild("DropInfo_Button"), isShowDropInfo);
    }

    protected override void OnAwake()
    {
        gameObject.FindChildAndAddClickEvent("Close_btn", sender => CloseWindow(), DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
    }
}
