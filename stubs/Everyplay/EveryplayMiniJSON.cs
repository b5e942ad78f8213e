// Stand-in for the Everyplay SDK's EveryplayMiniJSON: JSON text to the plain objects the SDK hands the game
// (Dictionary<string, object>, List<object>, string, long, double, bool, null).
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace EveryplayMiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json)
        {
            if (json == null)
                return null;
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json))
                    return Plain(document.RootElement);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object Plain(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    return element.EnumerateObject().ToDictionary(p => p.Name, p => Plain(p.Value));
                case JsonValueKind.Array:
                    return element.EnumerateArray().Select(Plain).ToList();
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    // The number 1e5 gives the double 100000 in this stub, unlike MiniJSON, which
                    // reads any number without a dot as a long and so gives 0.
                    return element.TryGetInt64(out long whole) ? (object)whole : element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
