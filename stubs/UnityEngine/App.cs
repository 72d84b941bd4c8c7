// Stand-in for UnityEngine.Application, PlayerPrefs (kept in a file under persistentDataPath) and Debug (one console line each).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// Fixed to true here, while Unity gives false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying => true;
        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');
        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");
        // GAME_DATA_PATH if set, else a folder under the system temp dir.
        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Path.GetTempPath(), "game_data");
                Directory.CreateDirectory(p);
                return p;
            }
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string loadedFrom;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                string f = FilePath;
                if (values != null && loadedFrom == f) return values;
                values = new Dictionary<string, object>();
                loadedFrom = f;
                if (File.Exists(f))
                    foreach (var line in File.ReadAllLines(f))
                    {
                        var p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string k = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
                        values[k] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : (object)v;
                    }
                return values;
            }
        }
        /// <summary>
        /// Every set rewrites the whole file at once, while Unity keeps changes in memory until
        /// Save or quit.
        /// </summary>
        static void Set(string key, object value) { Values[key] = value; Save(); }
        static T Get<T>(string key, T def) => Values.TryGetValue(key, out var v) && v is T t ? t : def;

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key) => Get(key, 0);
        public static string GetString(string key) => Get(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void Save()
        {
            var lines = new List<string>();
            foreach (var kv in Values)
            {
                string t = kv.Value is int ? "i" : "s";
                lines.Add(t + "\t" + Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
            }
            File.WriteAllLines(FilePath, lines);
        }
    }

    public static class Debug
    {
        static void Write(string prefix, object message)
        {
            string s = message == null ? "Null" : message.ToString();
            // Line breaks are flattened to spaces, while Unity keeps multi-line messages as they
            // are.
            Console.WriteLine(prefix + s.Replace("\r", "").Replace('\n', ' '));
        }
        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);
        public static void LogException(Exception exception)
        {
            var st = exception.StackTrace;
            // Only the first stack-trace line is kept, while Unity logs the whole trace.
            string at = st == null ? "" : " " + st.Split('\n')[0].Trim();
            Write("Exception: ", $"{exception.GetType().Name}: {exception.Message}{at}");
        }
    }
}
