/// <summary>
/// The header over a shown hero: its name and class; a click opens the hero's info.
/// </summary>
public class CharacterInfoHeader : MMBehavior
{
    public System.Action ClickShowCharacterInfoCallBack;

    void Awake()
    {
        UIEventListenerHelper.OnClickEvent(gameObject, sender => Unity3dHelper.SafeInvoke(ClickShowCharacterInfoCallBack), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
    }

    public void SetUserHeroDataForAttendanceUI(UserHero userHero)
    {
        DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(userHero.heroTemplateId);
        if (heroData == null)
        {
            return;
        }
        gameObject.FindChildAndComponent<UILabel>("Name_Label").SetText(heroData.HeroDispName);
        gameObject.FindChildAndComponent<UILabel>("Class_Label").SetText(heroData.HeroClass.ToString());
    }
}
