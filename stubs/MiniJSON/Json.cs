// Stand-in for MiniJSON (namespace MiniJSON): Json.Deserialize on top of System.Text.Json, giving
// MiniJSON's shapes (Dictionary<string, object>, List<object>, string, long, double, bool, null).
using System.Collections.Generic;
using System.Text.Json;

namespace MiniJSON
{
	public static class Json
	{
		public static object Deserialize(string json)
		{
			if (json == null)
				return null;
			try
			{
				using var document = JsonDocument.Parse(json);
				return Convert(document.RootElement);
			}
			catch (JsonException)
			{
				return null;
			}
		}

		static object Convert(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					var table = new Dictionary<string, object>();
					foreach (var property in element.EnumerateObject())
						table[property.Name] = Convert(property.Value);
					return table;
				case JsonValueKind.Array:
					var list = new List<object>();
					foreach (var item in element.EnumerateArray())
						list.Add(Convert(item));
					return list;
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					// Here 1e5 becomes the double 100000; MiniJSON reads any number without a dot
					// as a long and gives 0 for it.
					return element.TryGetInt64(out var whole) ? (object)whole : element.GetDouble();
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
