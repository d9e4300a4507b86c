// Stand-in for the Unity engine's JsonUtility (UnityEngine); not the real engine.
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    // Public fields (arrays included), as the engine's serializer sees an object; properties are left out.
    public static class JsonUtility
    {
        /// <summary>
        /// Fields are read and written through System.Text.Json, limited to public fields; unlike
        /// Unity, private [SerializeField] fields are left out.
        /// </summary>
        private static JsonSerializerOptions options;

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, Options());
        }

        public static string ToJson(object obj)
        {
            return obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), Options());
        }

        private static JsonSerializerOptions Options()
        {
            if (options == null)
            {
                var resolver = new DefaultJsonTypeInfoResolver();
                resolver.Modifiers.Add(LeaveOutProperties);
                options = new JsonSerializerOptions();
                options.IncludeFields = true;
                options.NumberHandling = JsonNumberHandling.AllowReadingFromString;
                options.TypeInfoResolver = resolver;
            }
            return options;
        }

        private static void LeaveOutProperties(JsonTypeInfo info)
        {
            for (var i = info.Properties.Count - 1; i >= 0; i--)
            {
                if (info.Properties[i].AttributeProvider is PropertyInfo)
                {
                    info.Properties.RemoveAt(i);
                }
            }
        }
    }
}
