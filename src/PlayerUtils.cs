/*
 * Passes integer reads and writes straight to PlayerPrefs, with the same key and default.
 */
using UnityEngine;

public static class PlayerUtils
{
    public static int GetInt(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    public static void Save(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }
}
