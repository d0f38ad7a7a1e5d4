// Stand-in for MiniJSON (global static class MiniJSON): JSON text to Hashtable (objects), ArrayList
// (arrays), double (numbers), string, bool and null, and back; System.Text.Json does the parsing and
// writing. Malformed text decodes to null.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

/// <summary>
/// Decoding walks the parsed document recursively; encoding checks dictionaries before other
/// enumerables, so a map becomes an object, and writes whole numbers as Int64, unknown values as
/// invariant-culture strings and non-ASCII characters unescaped.
/// </summary>
public static class MiniJSON
{
	public static object jsonDecode(string json)
	{
		if (json == null) return null;
		try
		{
			using (var doc = JsonDocument.Parse(json)) return Decode(doc.RootElement);
		}
		catch (JsonException) { return null; }
	}
	static object Decode(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				var table = new Hashtable();
				foreach (var p in e.EnumerateObject()) table[p.Name] = Decode(p.Value);
				return table;
			case JsonValueKind.Array:
				var list = new ArrayList();
				foreach (var x in e.EnumerateArray()) list.Add(Decode(x));
				return list;
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number: return e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
		}
	}

	public static string jsonEncode(object json)
	{
		using (var stream = new MemoryStream())
		{
			using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping })) Encode(writer, json);
			return Encoding.UTF8.GetString(stream.ToArray());
		}
	}
	static void Encode(Utf8JsonWriter w, object value)
	{
		switch (value)
		{
			case null: w.WriteNullValue(); break;
			case string s: w.WriteStringValue(s); break;
			case char c: w.WriteStringValue(c.ToString()); break;
			case bool b: w.WriteBooleanValue(b); break;
			case IDictionary d:
				w.WriteStartObject();
				foreach (DictionaryEntry kv in d) { w.WritePropertyName(Convert.ToString(kv.Key, CultureInfo.InvariantCulture)); Encode(w, kv.Value); }
				w.WriteEndObject();
				break;
			case IEnumerable list:
				w.WriteStartArray();
				foreach (var x in list) Encode(w, x);
				w.WriteEndArray();
				break;
			case float f: w.WriteNumberValue(f); break;
			case double d: w.WriteNumberValue(d); break;
			case decimal m: w.WriteNumberValue(m); break;
			case IConvertible n when n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.UInt64: w.WriteNumberValue(n.ToInt64(CultureInfo.InvariantCulture)); break;
			default: w.WriteStringValue(Convert.ToString(value, CultureInfo.InvariantCulture)); break;
		}
	}
}
