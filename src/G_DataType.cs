/// <summary>
/// Keys for GameDataManager: Coins maps to the coin item's count, and the others map to
/// PlayerPrefs.
/// </summary>
public enum G_DataType
{
    solo,
    currEndlessType,
    CurCoinNum,
    CurMissionGroupId,
    targetPoint,
    Coins,
}
