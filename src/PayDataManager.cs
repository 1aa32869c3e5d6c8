/*
 * Base of the buyable-item managers. The constructor loads GameData, takes the subclass's rows
 * through the given selector and the current-id array from data.currents[key]. It then replaces
 * each slot with any PlayerPrefs value stored under current_<key>_<slot>, and keeps the GameData
 * value where none is stored. setCurrent changes one slot and at once writes every slot back under
 * the same keys.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The part shared by the item managers: their rows and their current item id(s), kept in PlayerPrefs
/// under "current_&lt;key&gt;_&lt;slot&gt;".
/// </summary>
public abstract class PayDataManager<T> : IManager where T : PayDataRow
{
    protected List<T> m_list;
    protected int[] m_currents;
    string m_key;

    protected PayDataManager(string key, Func<GameData, List<T>> rows)
    {
        GameData data = GameData.Load();
        m_key = key;
        m_list = rows(data);
        m_currents = data.currents[key];
        for (int i = 0; i < m_currents.Length; i++)
            m_currents[i] = PlayerPrefs.GetInt("current_" + key + "_" + i, m_currents[i]);
    }

    /// <summary>
    /// Returns a new list, so callers may reorder or trim it without changing the manager's rows.
    /// </summary>
    public List<IPayData> getListData()
    {
        return new List<IPayData>(m_list);
    }

    public List<int> getCurrentIDs()
    {
        return new List<int>(m_currents);
    }

    public T getRow(int itemId)
    {
        return m_list.Find(r => r.itemID == itemId);
    }

    protected void setCurrent(int slot, int itemId)
    {
        m_currents[slot] = itemId;
        saveCurrents();
    }

    public void saveCurrents()
    {
        for (int i = 0; i < m_currents.Length; i++)
            PlayerPrefs.SetInt("current_" + m_key + "_" + i, m_currents[i]);
    }
}
