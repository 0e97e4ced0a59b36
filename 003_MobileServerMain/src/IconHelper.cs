using UnityEngine;

/// <summary>
/// Icons drawn as textures.
/// </summary>
public static class IconHelper
{
    // False, and the texture left as it was, when there is no such icon.
    public static bool SetUITextureMainTexture(UITexture uiTexture, string texturePath)
    {
        if (uiTexture == null || string.IsNullOrEmpty(texturePath))
        {
            return false;
        }
        Texture texture = Resources.Load<Texture>(texturePath);
        if (texture == null)
        {
            return false;
        }
        uiTexture.mainTexture = texture;
        return true;
    }
}
