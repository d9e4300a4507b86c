// Stand-in for the Unity engine's PlayerPrefs (UnityEngine); not the real engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    // Kept in memory; Save writes playerprefs.txt under Application.persistentDataPath and the first use
    // reads it. One line a key: type (s, i or f), key and value, URI-escaped and space-separated.
    // A Get of a key stored with another type gives the default.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private static bool loaded;

        public static string GetString(string key, string defaultValue = "")
        {
            var value = Get(key) as string;
            return value == null ? defaultValue : value;
        }

        public static int GetInt(string key, int defaultValue)
        {
            var value = Get(key);
            return value is int ? (int)value : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            var value = Get(key);
            return value is float ? (float)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, value == null ? "" : value);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static bool HasKey(string key)
        {
            return Get(key) != null;
        }

        public static void Save()
        {
            Load();
            var text = new StringBuilder();
            foreach (var pair in values)
            {
                var type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                var value = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                text.Append(type + " " + Uri.EscapeDataString(pair.Key) + " " + Uri.EscapeDataString(value) + "\n");
            }
            File.WriteAllText(FilePath(), text.ToString());
        }

        // For Engine.Reset: forgets every key and deletes the file.
        internal static void ResetAll()
        {
            values.Clear();
            File.Delete(FilePath());
            loaded = false;
        }

        private static string FilePath()
        {
            return Path.Combine(Application.persistentDataPath, "playerprefs.txt");
        }

        private static void Set(string key, object value)
        {
            Load();
            values[key] = value;
        }

        private static object Get(string key)
        {
            object found;
            Load();
            values.TryGetValue(key, out found);
            return found;
        }

        private static void Load()
        {
            if (!loaded && File.Exists(FilePath()))
            {
                foreach (var line in File.ReadAllLines(FilePath()))
                {
                    // Lines of another format (an older file) are skipped.
                    var parts = line.Split(' ');
                    if (parts.Length != 3)
                    {
                        continue;
                    }
                    var value = Uri.UnescapeDataString(parts[2]);
                    var c = CultureInfo.InvariantCulture;
                    values[Uri.UnescapeDataString(parts[1])] = parts[0] == "i" ? int.Parse(value, c) : parts[0] == "f" ? (object)float.Parse(value, c) : value;
                }
            }
            loaded = true;
        }
    }
}
