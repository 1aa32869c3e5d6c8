/// <summary>
/// An equipment row: a PayDataRow plus an index, read from GameData.equipments.
/// </summary>
public class EquipmentConfig : PayDataRow
{
    public int index;
}
