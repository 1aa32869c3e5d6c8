/*
 * Shows the first count entries of points and only entry index of pointsOn; index 1 with count 3
 * shows three points with the second one on. An index outside pointsOn turns all of them off.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPositionPoint : MonoBehaviour
{
    public List<GameObject> points;
    public List<GameObject> pointsOn;

    public void init(int index, int count)
    {
        for (int i = 0; i < points.Count; i++)
            points[i].SetActive(i < count);
        for (int i = 0; i < pointsOn.Count; i++)
            pointsOn[i].SetActive(i == index);
    }
}
