/// <summary>
/// An item id enum with roleStart at 100; ItemManager events carry their ids as this type.
/// </summary>
public enum ItemIDCustom
{
    roleStart = 100,
}
