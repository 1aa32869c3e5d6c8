using System.Collections.Generic;

public interface IManager
{
    List<IPayData> getListData();
    /// <summary>
    /// One id per slot; 0 is an empty slot.
    /// </summary>
    List<int> getCurrentIDs();
}
