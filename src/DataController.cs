/*
 * Writes each item's count and level to PlayerPrefs under "item_count_<id>" and "item_level_<id>",
 * the keys ItemManager's constructor reads back, and then has seven slot managers save their
 * currents. ItemManager.AddItem runs this after every count change.
 */
using UnityEngine;

public class DataController
{
    static DataController s_instance;
    public static DataController instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new DataController();
            return s_instance;
        }
    }

    public void SaveGameData()
    {
        foreach (Item it in ItemManager.instance.items)
        {
            PlayerPrefs.SetInt("item_count_" + it.itemId, it.Count);
            PlayerPrefs.SetInt("item_level_" + it.itemId, it.Level);
        }
        RoleManager.instance.saveCurrents();
        ShipManager.instance.saveCurrents();
        PetManager.instance.saveCurrents();
        HatManager.instance.saveCurrents();
        BackpackManager.instance.saveCurrents();
        EquipmentManage.instance.saveCurrents();
        CompanionManager.instance.saveCurrents();
    }
}
