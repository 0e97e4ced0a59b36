using UnityEngine;

/// <summary>
/// The device's identity towards the game server: a guest is known by it, and which sign-in
/// service the player chose.
/// </summary>
public static class PhoneCID
{
    const string PHONE_CID_KEY = "PCID";

    public static E_LOGIN_SERVICE_TYPE LOGIN_SERVICE_TYPE = E_LOGIN_SERVICE_TYPE.NONE;

    // Made once on the device and kept in its preferences.
    public static string DevicePhoneNumber
    {
        get
        {
            string cid = PlayerPrefs.GetString(PHONE_CID_KEY, string.Empty);
            if (cid.Length == 0)
            {
                cid = System.Guid.NewGuid().ToString("N");
                PlayerPrefs.SetString(PHONE_CID_KEY, cid);
                PlayerPrefs.Save();
            }
            return cid;
        }
    }
}
