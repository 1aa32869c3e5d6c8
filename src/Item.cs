/// <summary>
/// An item row from GameData; ItemManager overwrites Count and Level with the values saved in
/// PlayerPrefs.
/// </summary>
public class Item
{
    public int itemId;
    public string name;
    public string description;
    public string tag;
    public string spriteName;
    public int Count;
    public int Level;
}
