public class AdditionItem
{
    public int id;
    public AdditionType type;
    public int value;
    /// <summary>
    /// "name_text"; GetAddition splits it into descList.
    /// </summary>
    public string description;
    public string[] descList;
}
