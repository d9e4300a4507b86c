// Stand-in for the Unity engine's Resources (UnityEngine); not the real engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();

        // Reads Resources/PATH.prefab beside the program, whose line is the class name of the root
        // component: a prefab for Object.Instantiate, or null when there is no such file.
        public static Object Load(string path)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file))
            {
                return null;
            }
            var className = File.ReadAllText(file).Trim();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var type = assembly.GetType(className);
                if (type != null && typeof(Component).IsAssignableFrom(type))
                {
                    var prefab = new Prefab();
                    prefab.name = Path.GetFileName(path);
                    prefab.rootType = type;
                    return prefab;
                }
            }
            Debug.LogError("Resources.Load(" + path + "): no component class named '" + className + "'");
            return null;
        }

        // Sprite, Texture2D and AudioClip: a blank placeholder named after the path's last part,
        // the same one for the same path until Engine.Reset.
        public static T Load<T>(string path) where T : Object
        {
            var key = typeof(T).Name + ":" + path;
            if (!placeholders.ContainsKey(key))
            {
                placeholders[key] = Placeholder(typeof(T), Path.GetFileName(path));
            }
            return (T)placeholders[key];
        }

        internal static Object Placeholder(Type type, string name)
        {
            var blank = type == typeof(Texture2D) ? new Texture2D(8, 8) : (Object)Activator.CreateInstance(type);
            blank.name = name;
            return blank;
        }
    }
}
