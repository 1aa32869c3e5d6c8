/// <summary>
/// Show only writes the given TypePos to HowinLog; it opens no panel.
/// </summary>
public static class PackagePushManage
{
    public static void Show(TypePos pos)
    {
        HowinLog.Log("PackagePushManage: push " + pos);
    }
}
