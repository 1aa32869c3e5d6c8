/*
 * Sets an Image's sprite to a newly built Sprite carrying only the requested name; no asset is
 * loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public static class ImageUtil
{
    public static void SetSprite(Image image, string spriteName)
    {
        image.sprite = GetSprite(spriteName);
    }

    public static Sprite GetSprite(string spriteName)
    {
        return new Sprite { name = spriteName };
    }
}
