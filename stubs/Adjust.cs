// Stand-in for the Adjust SDK for Unity (com.adjust.sdk): trackEvent is recorded for tests; the
// AdjustUtils helpers and the small SimpleJSON types that the game's AdjustSessionSuccess/Failure
// files call, with the parsing handed to System.Text.Json. The game defines those two classes.
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine;

namespace com.adjust.sdk
{
	public enum AdjustEnvironment { Sandbox }

	public class Adjust : MonoBehaviour
	{
		public AdjustEnvironment environment = AdjustEnvironment.Sandbox;
		/// <summary>Every event tracked, oldest first.</summary>
		public static readonly List<AdjustEvent> TrackedEvents = new List<AdjustEvent>();
		public static void trackEvent(AdjustEvent adjustEvent)
		{
			TrackedEvents.Add(adjustEvent);
			Debug.Log("Adjust event: " + adjustEvent.eventToken + (adjustEvent.revenue.HasValue ? " " + adjustEvent.revenue + " " + adjustEvent.currency : ""));
		}
	}

	public class AdjustEvent
	{
		public string eventToken { get; }
		public double? revenue { get; private set; }
		public string currency { get; private set; }
		public AdjustEvent(string eventToken) => this.eventToken = eventToken;
		public void setRevenue(double amount, string currency) { revenue = amount; this.currency = currency; }
	}

	public static class AdjustUtils
	{
		public const string KeyAdid = "adid";
		public const string KeyMessage = "message";
		public const string KeyTimestamp = "timestamp";
		public const string KeyWillRetry = "willRetry";
		public const string KeyJsonResponse = "jsonResponse";

		/// <summary>The value under key, or null.</summary>
		public static string TryGetValue(Dictionary<string, string> dictionary, string key) =>
			dictionary != null && key != null && dictionary.TryGetValue(key, out var v) ? v : null;
		/// <summary>The text of node[key] (a string as is, anything else as its JSON), or null if missing.</summary>
		public static string GetJsonString(JSONNode node, string key) => node?[key]?.Value;
		/// <summary>Copies an object's members: objects become dictionaries, arrays lists, the rest their text.</summary>
		public static void WriteJsonResponseDictionary(JSONClass jsonObject, Dictionary<string, object> dictionary)
		{
			if (jsonObject == null || dictionary == null) return;
			foreach (var p in jsonObject.element.EnumerateObject()) dictionary[p.Name] = ToObject(p.Value);
		}
		static object ToObject(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					var d = new Dictionary<string, object>();
					foreach (var p in e.EnumerateObject()) d[p.Name] = ToObject(p.Value);
					return d;
				case JsonValueKind.Array: return e.EnumerateArray().Select(ToObject).ToList();
				default: return JSONNode.Text(e);
			}
		}
		/// <summary>The dictionary as compact JSON ("" for none).</summary>
		public static string GetJsonResponseCompact(Dictionary<string, object> dictionary) =>
			dictionary == null ? "" : JsonSerializer.Serialize(dictionary, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
	}

	// ---- SimpleJSON, as far as the Adjust files use it ----
	public static class JSON
	{
		/// <summary>The parsed node, or null for null or malformed text.</summary>
		public static JSONNode Parse(string aJSON)
		{
			if (aJSON == null) return null;
			try
			{
				using (var doc = JsonDocument.Parse(aJSON)) return JSONNode.Wrap(doc.RootElement.Clone());
			}
			catch (JsonException) { return null; }
		}
	}
	/// <summary>A JSON value; a missing member and JSON null read as null, and AsObject is null unless it is an object.</summary>
	public class JSONNode
	{
		internal readonly JsonElement element;
		internal JSONNode(JsonElement element) => this.element = element;
		internal static JSONNode Wrap(JsonElement e) => e.ValueKind == JsonValueKind.Object ? new JSONClass(e) : e.ValueKind == JsonValueKind.Null ? null : new JSONNode(e);
		internal static string Text(JsonElement e) => e.ValueKind == JsonValueKind.String ? e.GetString() : e.ValueKind == JsonValueKind.Null ? null : e.GetRawText();

		public virtual JSONNode this[string aKey] => null;
		public JSONClass AsObject => this as JSONClass;
		/// <summary>A string as is, anything else as its JSON text.</summary>
		public string Value => Text(element);
		public override string ToString() => element.GetRawText();
	}
	public class JSONClass : JSONNode
	{
		internal JSONClass(JsonElement element) : base(element) { }
		public override JSONNode this[string aKey] => aKey != null && element.TryGetProperty(aKey, out var v) ? Wrap(v) : null;
	}
}
