/*
 * Show opens the panel by name, then stores index (0 by default) on instance, the object that
 * Awake registered.
 */
using UnityEngine;

public class UIPet : MonoBehaviour
{
    public const string c_name = "UIPet";
    public static UIPet instance;

    public int m_index;

    void Awake()
    {
        instance = this;
    }

    public static void Show(int index = 0)
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
        instance.m_index = index;
    }
}
