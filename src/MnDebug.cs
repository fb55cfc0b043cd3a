using UnityEngine;

public class MnDebug : Singleton<MnDebug>
{
    public bool debugMode;

    /// <summary>
    /// Writes to the log only while a debug-mode MnDebug is in the scene.
    /// </summary>
    public static void Log(string value)
    {
        if (Singleton<MnDebug>.ins != null && Singleton<MnDebug>.ins.debugMode) {
            Debug.Log(value);
        }
    }
}
