public interface UIBigWheelInf
{
    /// <summary>
    /// Contract that lets a big-wheel UI open the shop at an item id.
    /// </summary>
    void OpenShop(int itemId);
}
