using System.Collections.Generic;

public static class PayConfigManager
{
    static List<PayConfigItem> s_list;

    /// <summary>
    /// null for an unknown id.
    /// </summary>
    public static PayConfigItem getPayConfig(int payConfigId)
    {
        if (s_list == null || s_list.Count == 0)
            s_list = GameData.Load().payConfigs;
        return s_list.Find(p => p.payConfigId == payConfigId);
    }
}
