// Stand-in for the Unity engine's PlayerPrefs (UnityEngine); not the real engine.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Saved settings. Kept in memory; Save writes them to playerprefs.txt under
    /// Application.persistentDataPath, and the first use reads that file. One line a key:
    /// type (s, i or f), key and value, tab-separated, with \\, \t, \n and \r escaped.
    /// A Get of a key stored with another type gives the default.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string FileName = "playerprefs.txt";

        private static readonly Dictionary<string, string> types = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private static readonly List<string> order = new List<string>();
        private static bool loaded;

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            string value;
            if (TryGet(key, "s", out value))
            {
                return value;
            }
            return defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Put(key, "s", value == null ? string.Empty : value);
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            int parsed;
            if (TryGet(key, "i", out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed))
            {
                return parsed;
            }
            return defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Put(key, "i", value.ToString(CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string value;
            float parsed;
            if (TryGet(key, "f", out value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                return parsed;
            }
            return defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Put(key, "f", value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static bool HasKey(string key)
        {
            Load();
            return values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Load();
            if (values.Remove(key))
            {
                types.Remove(key);
                order.Remove(key);
            }
        }

        public static void DeleteAll()
        {
            loaded = true;
            types.Clear();
            values.Clear();
            order.Clear();
        }

        public static void Save()
        {
            Load();
            var text = new StringBuilder();
            for (var i = 0; i < order.Count; i++)
            {
                var key = order[i];
                text.Append(types[key]).Append('\t').Append(Escape(key)).Append('\t').Append(Escape(values[key])).Append('\n');
            }
            File.WriteAllText(FilePath(), text.ToString());
        }

        /// <summary>
        /// For Engine.Reset: forgets every key and deletes the file.
        /// </summary>
        internal static void ResetAll()
        {
            types.Clear();
            values.Clear();
            order.Clear();
            var path = FilePath();
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            loaded = false;
        }

        private static string FilePath()
        {
            return Path.Combine(Application.persistentDataPath, FileName);
        }

        private static bool TryGet(string key, string type, out string value)
        {
            Load();
            value = null;
            string storedType;
            if (!types.TryGetValue(key, out storedType) || storedType != type)
            {
                return false;
            }
            value = values[key];
            return true;
        }

        private static void Put(string key, string type, string value)
        {
            Load();
            if (!values.ContainsKey(key))
            {
                order.Add(key);
            }
            types[key] = type;
            values[key] = value;
        }

        private static void Load()
        {
            if (loaded)
            {
                return;
            }
            loaded = true;
            var path = FilePath();
            if (!File.Exists(path))
            {
                return;
            }
            var lines = File.ReadAllLines(path);
            for (var i = 0; i < lines.Length; i++)
            {
                var parts = lines[i].Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                Put(Unescape(parts[1]), parts[0], Unescape(parts[2]));
            }
        }

        private static string Escape(string text)
        {
            var result = new StringBuilder();
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (c == '\\')
                {
                    result.Append("\\\\");
                }
                else if (c == '\t')
                {
                    result.Append("\\t");
                }
                else if (c == '\n')
                {
                    result.Append("\\n");
                }
                else if (c == '\r')
                {
                    result.Append("\\r");
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        private static string Unescape(string text)
        {
            var result = new StringBuilder();
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (c != '\\' || i + 1 >= text.Length)
                {
                    result.Append(c);
                    continue;
                }
                i++;
                var next = text[i];
                if (next == 't')
                {
                    result.Append('\t');
                }
                else if (next == 'n')
                {
                    result.Append('\n');
                }
                else if (next == 'r')
                {
                    result.Append('\r');
                }
                else
                {
                    result.Append(next);
                }
            }
            return result.ToString();
        }
    }
}
