/// <summary>
/// Holds one static, writable integer setting that starts at 1.
/// </summary>
public static class PackageConfigUI
{
    public static int s_isShowDoubleWindow = 1;
}
