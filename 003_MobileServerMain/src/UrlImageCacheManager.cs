using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pictures from URLs (the users' SNS pictures): each is downloaded once and kept by its URL; the
/// default profile icon shows until it arrives, and stays where the download fails.
/// </summary>
public class UrlImageCacheManager : UnitySingletonPersistent<UrlImageCacheManager>
{
    readonly Dictionary<string, Texture> mTextures = new Dictionary<string, Texture>();

    public void DownloadTextureFromUrlAndSetUITexture(string url, UITexture uiTexture)
    {
        if (uiTexture == null)
        {
            return;
        }
        Texture texture;
        if (!string.IsNullOrEmpty(url) && mTextures.TryGetValue(url, out texture))
        {
            uiTexture.mainTexture = texture;
            return;
        }
        uiTexture.mainTexture = UISettingConfig.Ins.DefaultProfileIcon;
        if (!string.IsNullOrEmpty(url))
        {
            StartCoroutine(DownloadTexture(url, uiTexture));
        }
    }

    IEnumerator DownloadTexture(string url, UITexture uiTexture)
    {
        WWW www = new WWW(url);
        yield return www;
        Texture2D texture = new Texture2D(2, 2);
        if (!string.IsNullOrEmpty(www.error) || !texture.LoadImage(www.bytes))
        {
            DebugLogHelper.LogWarning("UrlImageCacheManager: no picture from " + url + " " + www.error);
            yield break;
        }
        texture.name = url;
        mTextures[url] = texture;
        if (uiTexture != null)
        {
            uiTexture.mainTexture = texture;
        }
    }
}
