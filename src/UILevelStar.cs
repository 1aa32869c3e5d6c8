/*
 * Shows the first level stars and hides the rest: level 3 shows stars 0 to 2, and level 0 or less
 * hides them all.
 */
using System.Collections.Generic;
using UnityEngine;

public class UILevelStar : MonoBehaviour
{
    public List<GameObject> stars;

    public void init(int level)
    {
        for (int i = 0; i < stars.Count; i++)
            stars[i].SetActive(i < level);
    }
}
