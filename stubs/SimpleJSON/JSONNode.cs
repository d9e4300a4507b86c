// Stand-in for the SimpleJSON library's JSONNode (SimpleJSON); parsing is handed to System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode
    {
        private JsonElement _element;

        private JSONNode(JsonElement element)
        {
            _element = element;
        }

        // null for text that is not JSON
        public static JSONNode Parse(string text)
        {
            try
            {
                using (var document = JsonDocument.Parse(text))
                {
                    return new JSONNode(document.RootElement.Clone());
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        // null for a missing key or a node that is not an object
        public JSONNode this[string key]
        {
            get
            {
                JsonElement child;
                if (_element.ValueKind == JsonValueKind.Object && _element.TryGetProperty(key, out child))
                {
                    return new JSONNode(child);
                }
                return null;
            }
        }

        // a string's value, other values' JSON text, null for a JSON null
        public static explicit operator string(JSONNode node)
        {
            if (node == null || node._element.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            if (node._element.ValueKind == JsonValueKind.String)
            {
                return node._element.GetString();
            }
            return node._element.GetRawText();
        }
    }
}
