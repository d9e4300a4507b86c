/*
 * Passes a message straight to Unity's Debug.Log.
 */
using UnityEngine;

public static class LogUtils
{
    public static void Log(string message)
    {
        Debug.Log(message);
    }
}
