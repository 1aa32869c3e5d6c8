public static class PayConfigManager
{
    /// <summary>
    /// null for an unknown id.
    /// </summary>
    public static PayConfigItem getPayConfig(int payConfigId)
    {
        return GameData.Load().payConfigs.Find(p => p.payConfigId == payConfigId);
    }
}
