using UnityEngine;

/// <summary>
/// The lobby's daily quest button: its "New" marker shows until the quests are looked at today,
/// and a click opens them.
/// </summary>
public class LobbyDailQuestButtonComponent : MMBehavior
{
    const string LAST_OPEN_DAY_KEY = "DQLD";

    void Awake()
    {
        UIEventListenerHelper.OnClickEvent(gameObject, sender =>
        {
            PlayerPrefs.SetString(LAST_OPEN_DAY_KEY, System.DateTime.Now.ToString("yyyyMMdd"));
            CheckCompleteOrNewVisible();
            DailyQuestUI.ShowDailyQuestUI(SingletonFactory<PlayerData>.Ins().GetPeriodAchievementList(), null);
        }, DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
    }

    public void CheckCompleteOrNewVisible()
    {
        bool isNew = PlayerPrefs.GetString(LAST_OPEN_DAY_KEY, string.Empty) != System.DateTime.Now.ToString("yyyyMMdd");
        Unity3dHelper.SetSafeActive(gameObject.FindChild("New"), isNew);
    }
}
