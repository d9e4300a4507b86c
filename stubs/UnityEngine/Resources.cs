// Stand-in for the Unity engine's Resources (UnityEngine); not the real engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();

        /// <summary>
        /// Reads Resources/PATH.prefab beside the program: its first line is the class name of
        /// the root component. Gives a prefab for Object.Instantiate, or null when there is no
        /// such file.
        /// </summary>
        public static Object Load(string path)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file))
            {
                return null;
            }
            var className = string.Empty;
            var lines = File.ReadAllLines(file);
            for (var i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0)
                {
                    className = lines[i].Trim();
                    break;
                }
            }
            var type = FindComponentType(className);
            if (type == null)
            {
                Debug.LogError("Resources.Load(" + path + "): no component class named '" + className + "'");
                return null;
            }
            return new Prefab(Path.GetFileName(path), type);
        }

        /// <summary>
        /// For Sprite, Texture2D and AudioClip: a blank placeholder named after the path's last
        /// part (the same object for the same path until Engine.Reset). Other types: Load(path)
        /// as T.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            var type = typeof(T);
            if (type != typeof(Sprite) && type != typeof(Texture2D) && type != typeof(AudioClip))
            {
                return Load(path) as T;
            }
            var key = type.Name + ":" + path;
            Object found;
            if (!placeholders.TryGetValue(key, out found))
            {
                var name = Path.GetFileName(path);
                if (type == typeof(Sprite))
                {
                    found = Sprite.Blank(name);
                }
                else if (type == typeof(Texture2D))
                {
                    found = Texture2D.Blank(name);
                }
                else
                {
                    found = AudioClip.Blank(name);
                }
                placeholders[key] = found;
            }
            return (T)found;
        }

        internal static void ClearCache()
        {
            placeholders.Clear();
        }

        private static Type FindComponentType(string className)
        {
            if (className.Length == 0)
            {
                return null;
            }
            Type byShortName = null;
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            for (var i = 0; i < assemblies.Length; i++)
            {
                Type[] types;
                try
                {
                    types = assemblies[i].GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                for (var j = 0; j < types.Length; j++)
                {
                    var t = types[j];
                    if (t == null || t.IsAbstract || !typeof(Component).IsAssignableFrom(t))
                    {
                        continue;
                    }
                    if (t.FullName == className)
                    {
                        return t;
                    }
                    if (t.Name == className && byShortName == null)
                    {
                        byShortName = t;
                    }
                }
            }
            return byShortName;
        }
    }
}
