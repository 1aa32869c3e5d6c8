/*
 * Writes a fixed message to the Unity console each time the component is enabled.
 */
using UnityEngine;

public class TestOnEnabel : MonoBehaviour {

    public void OnEnable()
    {
        Debug.Log("TestOnEnabel");
    }
}
