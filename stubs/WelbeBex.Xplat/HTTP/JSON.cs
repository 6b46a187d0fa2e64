// Stand-in for WelbeBex.Xplat.HTTP's JSON reply bodies, over System.Text.Json.
using System.Text.Json;

namespace WelbeBex.Xplat.HTTP
{
	public class JSONObject : IHTTPResponseBodyType
	{
		JsonElement element;

		public JSONObject()
		{
		}

		internal JSONObject(JsonElement element)
		{
			this.element = element;
		}

		public void Deserialize(byte[] bytes)
		{
			element = JsonSerializer.Deserialize<JsonElement>(bytes);
		}

		public string GetString(string name)
		{
			if (!element.TryGetProperty(name, out JsonElement value))
			{
				return null;
			}
			return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
		}
	}

	public class JSONArray : IHTTPResponseBodyType
	{
		JsonElement element;

		public void Deserialize(byte[] bytes)
		{
			element = JsonSerializer.Deserialize<JsonElement>(bytes);
		}

		public int Count => element.GetArrayLength();

		public JSONObject this[int index] => new JSONObject(element[index]);
	}
}
