using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What this device keeps for the player between sessions: the chosen server and the settings.
/// </summary>
public class PlayerData : SingletonFactory<PlayerData>
{
    // How the player signs in.
    public enum E_LOGIN_WHAT
    {
        LOGIN_GUEST,
        LOGIN_GOOGLE_PLUS,
        LOGIN_360,
        LOGIN_UC,
        LOGIN_BAIDU,
        LOGIN_QQ,
        LOGIN_MI,
        LOGIN_WANDOU,
    }

    public int SelectedServerIndex;

    private GameOption mPlayerGameOption;

    // The player's options, read from the preferences on first use.
    public GameOption PlayerGameOption
    {
        get
        {
            if (mPlayerGameOption == null)
            {
                mPlayerGameOption = new GameOption();
            }
            return mPlayerGameOption;
        }
    }

    // Writes the options' preferences out now.
    public void SaveIntoUserOptionPref()
    {
        PlayerPrefs.Save();
    }

    // The player's settings, kept in the device's preferences; a key never saved gives the default.
    public bool GetBoolValue(string key, bool defaultValue = false)
    {
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
    }

    public void SetBoolValuePrefs(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
        PlayerPrefs.Save();
    }

    public int GetIntValuePrefs(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    public void SetIntValuePrefs(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }

    public float GetFloatValuePrefs(string key, float defaultValue)
    {
        return PlayerPrefs.GetFloat(key, defaultValue);
    }

    public void SetFlotValuePrefs(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
        PlayerPrefs.Save();
    }

    // The daily and weekly quests and the PvP season's, in id order.
    public List<DataSheet.Achievement> GetPeriodAchievementList()
    {
        List<DataSheet.Achievement> list = new List<DataSheet.Achievement>();
        foreach (DataSheet.Achievement achieve in SingletonFactory<DataSheet>.Ins().GetAchievementDictionary().Values)
        {
            if (achieve.AchievementPeriod != DataSheet.E_ACHIEVEMENT_PERIOD.AP_NONE)
            {
                list.Add(achieve);
            }
        }
        list.Sort((a, b) => a.AchievementId.CompareTo(b.AchievementId));
        return list;
    }
}
