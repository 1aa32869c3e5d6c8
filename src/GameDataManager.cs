using System;
using UnityEngine;

/// <summary>
/// Values kept in PlayerPrefs under "G_DataType_&lt;name&gt;"; Coins is the coin item's count.
/// </summary>
public static class GameDataManager
{
    public static int getVali(G_DataType key, bool flag)
    {
        if (key == G_DataType.Coins)
            return ItemManager.instance.GetItem(ItemID.coin).Count;
        return PlayerPrefs.GetInt("G_DataType_" + key, key == G_DataType.CurMissionGroupId ? -1 : 0);
    }

    public static void setVal(G_DataType key, int value)
    {
        if (key == G_DataType.Coins)
            ItemManager.instance.AddItem(ItemID.coin, value - getVali(key, false));
        else
            PlayerPrefs.SetInt("G_DataType_" + key, value);
    }

    public static void addVal(G_DataType key, int delta)
    {
        setVal(key, getVali(key, false) + delta);
    }

    /// <summary>
    /// The channel the game was built for, named by the GAME_CHANNEL environment variable; official when unset.
    /// </summary>
    public static GameChannel getCurrentChannel()
    {
        GameChannel channel;
        if (Enum.TryParse(Environment.GetEnvironmentVariable("GAME_CHANNEL"), out channel) && Enum.IsDefined(channel))
            return channel;
        return GameChannel.official;
    }
}
