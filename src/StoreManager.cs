/*
 * Looks up store offers in GameData.storeItems, which are read once, when the singleton is first
 * built.
 */
using System.Collections.Generic;

public class StoreManager
{
    static StoreManager s_instance;
    public static StoreManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new StoreManager();
            return s_instance;
        }
    }

    List<StoreItemModel> m_list = GameData.Load().storeItems;

    public StoreItemModel getStoreItemByItemIDCount(int itemId, int count)
    {
        // Both itemId and count must match exactly; the first match wins, and null comes back when
        // none matches.
        return m_list.Find(s => s.itemId == itemId && s.count == count);
    }
}
