// Stand-in for the Unity engine: PlayerPrefs, kept in ./PlayerPrefs.txt (one key=value a line).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Ints load lazily from the file on first use, and the whole file is rewritten on every change
    /// or DeleteAll, where Unity defers writing.
    /// </summary>
    public static class PlayerPrefs
    {
        const string c_file = "PlayerPrefs.txt";
        static Dictionary<string, int> s_values;

        static Dictionary<string, int> values
        {
            get
            {
                if (s_values == null)
                {
                    s_values = !File.Exists(c_file) ? new Dictionary<string, int>() : File.ReadAllLines(c_file).Where(l => l.Contains('='))
                        .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => int.Parse(l.Substring(l.IndexOf('=') + 1)));
                }
                return s_values;
            }
        }

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int value) ? value : defaultValue;
        public static int GetInt(string key) => GetInt(key, 0);

        // The file is written only when a value changes.
        public static void SetInt(string key, int value)
        {
            if (values.TryGetValue(key, out int old) && old == value)
                return;
            values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(c_file, s_values.Select(kv => kv.Key + "=" + kv.Value));
    }
}
