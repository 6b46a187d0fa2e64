// Stand-in for org.json.JSONObject: named values kept in order, written out as compact JSON.
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

namespace Org.Json
{
	public class JSONObject : Java.Lang.Object
	{
		readonly OrderedDictionary<string, object> values = new OrderedDictionary<string, object>();

		public JSONObject()
		{
		}

		public JSONObject(string json)
		{
			using var document = JsonDocument.Parse(json);
			foreach (var property in document.RootElement.EnumerateObject())
				values[property.Name] = From(property.Value);
		}

		public JSONObject Put(string name, bool value) => PutValue(name, value);

		public JSONObject Put(string name, int value) => PutValue(name, value);

		public JSONObject Put(string name, string value) => PutValue(name, value);

		public JSONObject Put(string name, Java.Lang.Object value) => PutValue(name, value);

		/// <summary>
		/// A null value is stored here and written out as null, whereas org.json's put removes the
		/// name when it is given null.
		/// </summary>
		JSONObject PutValue(string name, object value)
		{
			values[name] = value;
			return this;
		}

		public override string ToString()
		{
			var json = new StringBuilder("{");
			foreach (var (name, value) in values)
			{
				if (json.Length > 1)
					json.Append(',');
				json.Append(JsonSerializer.Serialize(name)).Append(':');
				Write(json, value);
			}
			return json.Append('}').ToString();
		}

		internal static void Write(StringBuilder json, object value)
		{
			json.Append(value switch
			{
				null => "null",
				bool b => b ? "true" : "false",
				string s => JsonSerializer.Serialize(s),
				System.IFormattable number => number.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
				_ => value.ToString(),
			});
		}

		internal static object From(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					return new JSONObject(element.GetRawText());
				case JsonValueKind.Array:
					return new JSONArray(element.GetRawText());
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					// Whole numbers beyond int range become double here, whereas org.json's parser
					// keeps them as long.
					return element.TryGetInt32(out var i) ? i : element.GetDouble();
				case JsonValueKind.True:
				case JsonValueKind.False:
					return element.GetBoolean();
				default:
					return null;
			}
		}
	}
}
