/*
 * A lazily created owner of the items: it reuses GameData's items list itself and restores counts
 * and levels from PlayerPrefs. Count changes here go through AddItem, which saves all game data
 * and then dispatches ItemCountChangeEvent.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemManager
{
    static ItemManager s_instance;
    public static ItemManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new ItemManager();
            return s_instance;
        }
    }

    public List<Item> items;

    ItemManager()
    {
        items = GameData.Load().items;
        foreach (Item it in items)
        {
            // Saved values win, and the JSON values are the defaults for a new game.
            it.Count = PlayerPrefs.GetInt("item_count_" + it.itemId, it.Count);
            it.Level = PlayerPrefs.GetInt("item_level_" + it.itemId, it.Level);
        }
    }

    public Item GetItem(int itemId)
    {
        return items.Find(it => it.itemId == itemId);
    }

    public Item GetItem(ItemID itemId)
    {
        return GetItem((int)itemId);
    }

    public Item GetItem(ItemIDCustom itemId)
    {
        return GetItem((int)itemId);
    }

    public void AddItem(ItemID itemId, int count)
    {
        Item it = GetItem((int)itemId);
        // An unknown id changes nothing, saves nothing and dispatches no event.
        if (it == null)
            return;
        it.Count += count;
        DataController.instance.SaveGameData();
        GameEventDispatcher.dispatchEvent("ItemCountChangeEvent", new ItemCountChangeEvent((ItemIDCustom)it.itemId));
    }

    public bool UseItem(ItemID itemId, int count)
    {
        HowinLog.Log("ItemManager.UseItem " + itemId + " x" + count);
        return UseItemWithoutLog((int)itemId, count);
    }

    public bool UseItemWithoutLog(int itemId, int count)
    {
        Item it = GetItem(itemId);
        // The check comes before spending, so the count never drops below zero here; e.g. with
        // Count 5, asking for 7 returns false and leaves it unchanged, while asking for 5 leaves
        // 0.
        if (it == null || it.Count < count)
            return false;
        AddItem((ItemID)itemId, -count);
        return true;
    }
}
