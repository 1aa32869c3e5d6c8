/*
 * Writes messages through Unity's Debug.Log; errors use the same call with an "Error: " prefix.
 */
using UnityEngine;

public static class HowinLog
{
    public static void Log(string message)
    {
        Debug.Log(message);
    }

    public static void Error(string message)
    {
        Debug.Log("Error: " + message);
    }
}
