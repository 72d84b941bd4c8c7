using UnityEngine;

namespace Utils
{
    /// <summary>
    /// The game's log calls, passed on to the engine's log.
    /// </summary>
    public class LogSys
    {
        public static void Log(string msg)
        {
            Debug.Log(msg);
        }

        public static void LogWarning(string msg)
        {
            Debug.LogWarning(msg);
        }

        public static void LogError(string msg)
        {
            Debug.LogError(msg);
        }
    }
}
