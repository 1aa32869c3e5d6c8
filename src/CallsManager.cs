/// <summary>
/// A lazily created singleton that reads the package item id from intParams key "zxjPackage", 123
/// when absent, and counts the package as held when that item's Count is above zero.
/// </summary>
public class CallsManager
{
    static CallsManager s_instance;
    public static CallsManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new CallsManager();
            return s_instance;
        }
    }

    public int getZXJPackage()
    {
        return GameHelper.GetIntParam("zxjPackage", 123);
    }

    public bool isZXJPackage()
    {
        return ItemManager.instance.GetItem(getZXJPackage()).Count > 0;
    }
}
