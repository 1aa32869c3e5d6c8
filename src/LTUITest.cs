/*
 * Clones prefab models on request through a static instance, which is set only once Awake has run.
 */
using UnityEngine;

public class LTUITest : MonoBehaviour
{
    public GameObject[] Boats;
    public GameObject[] Pets;
    public GameObject[] Rides;
    public GameObject MaxLevelRole;

    public static LTUITest instance;
    private void Awake()
    {
        instance = this;
    }
    public GameObject GetMaxRoleModel()
    {
        return Instantiate(MaxLevelRole) as GameObject;
    }
    public GameObject GetBoatModelByLevel(int level)
    {
        // Level is one-based: level 3 clones Boats[2].
        return Instantiate(Boats[level - 1]) as GameObject;
    }
    public GameObject GetPetModelByID(int id)
    {
        // IDs from 31 upward are shifted down by 31, so id 33 clones Pets[2].
        if (id >= 31)
        {
            id -= 31;
        }
        return Instantiate(Pets[id]) as GameObject;
    }
}
