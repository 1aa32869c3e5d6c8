/// <summary>
/// Serializable record of a competition id, a pay id and two free-item strings that default to
/// empty.
/// </summary>
[System.Serializable]
public class CompetitionConfig {
    public int competition_id;
    public int buystar_payid;
    public string freeitem_ids = "";
    public string freeitem_needNums = "";
}
