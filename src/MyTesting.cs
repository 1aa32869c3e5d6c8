/*
 * The Test context-menu command passes the current ship data to UIShipUpgrade.Show.
 */
using UnityEngine;

public class MyTesting : MonoBehaviour
{
    public int level;

    [ContextMenu("Test")]
    void test()
    {
        UIShipUpgrade.Show(GameHelper.getDataCurrent(ShipManager.instance) as ShipConfig, -1, null);
    }
}
