// Stand-in for org.json.JSONArray: an ordered list of values, written out as compact JSON.
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

namespace Org.Json
{
	public class JSONArray : Java.Lang.Object
	{
		readonly List<object> values = new List<object>();

		public JSONArray()
		{
		}

		/// <summary>
		/// Parsing is strict JSON through JsonDocument, while org.json also accepts unquoted names,
		/// single quotes and comments.
		/// </summary>
		public JSONArray(string json)
		{
			using var document = JsonDocument.Parse(json);
			foreach (var element in document.RootElement.EnumerateArray())
				values.Add(JSONObject.From(element));
		}

		public JSONArray Put(string value) => PutValue(value);

		public JSONArray Put(Java.Lang.Object value) => PutValue(value);

		JSONArray PutValue(object value)
		{
			values.Add(value);
			return this;
		}

		public override string ToString()
		{
			var json = new StringBuilder("[");
			for (int i = 0; i < values.Count; i++)
			{
				if (i > 0)
					json.Append(',');
				JSONObject.Write(json, values[i]);
			}
			return json.Append(']').ToString();
		}
	}
}
