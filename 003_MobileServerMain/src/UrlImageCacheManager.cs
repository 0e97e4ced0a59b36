/// <summary>
/// Pictures from URLs (the users' SNS pictures). The SNS's servers are not reached from here:
/// each picture is the default profile icon, a blank placeholder.
/// </summary>
public class UrlImageCacheManager : UnitySingletonPersistent<UrlImageCacheManager>
{
    public void DownloadTextureFromUrlAndSetUITexture(string url, UITexture uiTexture)
    {
        if (uiTexture != null)
        {
            uiTexture.mainTexture = UISettingConfig.Ins.DefaultProfileIcon;
        }
    }
}
