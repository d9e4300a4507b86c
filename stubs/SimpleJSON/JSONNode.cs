// Stand-in for the SimpleJSON library's JSONNode (SimpleJSON); parsing is handed to System.Text.Json.
// Parse gives null for text that is not JSON (empty text included); the string indexer gives null for a missing
// key (or when the node is not an object); (string)node gives a string's value, other values' JSON text, and
// null for a null node or a JSON null.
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

        public static JSONNode Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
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

        public JSONNode this[string key]
        {
            get
            {
                if (_element.ValueKind != JsonValueKind.Object || key == null)
                {
                    return null;
                }
                JsonElement child;
                if (_element.TryGetProperty(key, out child))
                {
                    return new JSONNode(child);
                }
                return null;
            }
        }

        public static explicit operator string(JSONNode node)
        {
            if (node == null)
            {
                return null;
            }
            if (node._element.ValueKind == JsonValueKind.String)
            {
                return node._element.GetString();
            }
            if (node._element.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            return node._element.GetRawText();
        }

        public override string ToString()
        {
            return _element.GetRawText();
        }
    }
}
