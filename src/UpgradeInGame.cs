/*
 * The upgrade panel. Show opens it at depth 0, then stores the IPayData row and the forced flag on
 * the instance that Awake set.
 */
using UnityEngine;

public class UpgradeInGame : MonoBehaviour
{
    public const string c_name = "UpgradeInGame";
    public static UpgradeInGame instance;
    public IPayData m_data;
    public bool m_isForced;

    void Awake()
    {
        instance = this;
    }

    public static void Show(IPayData data, bool isForced)
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
        instance.m_data = data;
        instance.m_isForced = isForced;
    }
}
