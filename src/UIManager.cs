/*
 * Keeps one object per UI panel name. On the first show it loads the prefab from Resources; on
 * later shows it reactivates the same object. Each show records a depth and uses it as the panel's
 * local z. GetTopPanelZ returns the highest depth among active panels, so a new dialog can be
 * placed above them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIManager
{
    static UIManager s_instance;
    public static UIManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new UIManager();
            return s_instance;
        }
    }

    Dictionary<string, GameObject> m_panels = new Dictionary<string, GameObject>();
    Dictionary<string, int> m_depths = new Dictionary<string, int>();

    public void ShowPanel(string name, int depth)
    {
        GameObject panel;
        if (!m_panels.TryGetValue(name, out panel))
        {
            GameObject prefab = Resources.Load<GameObject>(name);
            // An unknown name only logs. Nothing is stored, so a later show tries the load again.
            if (prefab == null)
            {
                HowinLog.Log("UIManager: no panel " + name);
                return;
            }
            panel = Object.Instantiate(prefab);
            panel.name = name;
            m_panels[name] = panel;
        }
        else
            panel.SetActive(true);
        // The depth is applied again on every show, so a reused panel moves to its new z.
        m_depths[name] = depth;
        panel.transform.localPosition = new Vector3(0, 0, depth);
    }

    public void HidePanel(string name)
    {
        GameObject panel;
        if (m_panels.TryGetValue(name, out panel))
            panel.SetActive(false);
    }

    public GameObject GetPanel(string name)
    {
        GameObject panel;
        m_panels.TryGetValue(name, out panel);
        return panel;
    }

    public int GetTopPanelZ()
    {
        // Hidden panels are skipped, and with none active the result is 0; active panels at depths
        // 0 and 3 give 3.
        return m_depths.Where(d => m_panels[d.Key].activeSelf).Select(d => d.Value).DefaultIfEmpty(0).Max();
    }

    public void showAlertTip(string message)
    {
        NoticeUI.Show(message, null, 2f);
    }
}
