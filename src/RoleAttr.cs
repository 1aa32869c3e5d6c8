/// <summary>
/// A role row for PayDataManager; getRoleAttrsByItemIDByIndex matches it by showIndex.
/// </summary>
public class RoleAttr : PayDataRow
{
    public int showIndex;
    public string gradeSpriteName;
    public bool hasModel;
}
