// Stand-in for the SimpleJSON library, over System.Text.Json: a missing key reads as null and false.
using System.Text.Json;

namespace SimpleJSON {
	public static class JSON {
		public static JSONNode Parse (string text) => new (JsonDocument.Parse (text).RootElement);
	}
	public record JSONNode (JsonElement? value) {
		public JSONNode this [string key] => new (value?.ValueKind == JsonValueKind.Object && value.Value.TryGetProperty (key, out var v) ? v : null);
		public static explicit operator string (JSONNode n) => n.value?.ValueKind == JsonValueKind.String ? n.value.Value.GetString () : n.value?.GetRawText ();
		public static explicit operator bool (JSONNode n) => bool.TryParse ((string)n, out var b) && b;
		public override string ToString () => (string)this;
	}
}
