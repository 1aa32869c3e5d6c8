/// <summary>
/// A pet row for PayDataManager that adds an index and an off flag.
/// </summary>
public class PetConfig : PayDataRow
{
    public int index;
    public bool off;
}
