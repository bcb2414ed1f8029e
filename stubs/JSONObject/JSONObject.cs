// Stand-in for the JSONObject plug-in: it hands the reading on to System.Text.Json, with only the
// members that LoadMoreApps calls.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
	public List<JSONObject> list = new List<JSONObject> ();
	public List<string> keys = new List<string> ();
	readonly JsonElement element;

	public JSONObject (string str, int maxDepth, bool storeExcessLevels, bool strict) : this (JsonDocument.Parse (str).RootElement)
	{
	}

	/// <summary>
	/// An array's items, or an object's values under its keys, in list.
	/// </summary>
	JSONObject (JsonElement element)
	{
		this.element = element;
		if (element.ValueKind == JsonValueKind.Array) {
			foreach (JsonElement item in element.EnumerateArray ()) {
				list.Add (new JSONObject (item));
			}
		} else if (element.ValueKind == JsonValueKind.Object) {
			foreach (JsonProperty field in element.EnumerateObject ()) {
				keys.Add (field.Name);
				list.Add (new JSONObject (field.Value));
			}
		}
	}

	public JSONObject GetField (string name)
	{
		int index = keys.IndexOf (name);
		return index < 0 ? null : list[index];
	}

	/// <summary>
	/// The value's JSON text: a string keeps its quotes.
	/// </summary>
	public override string ToString ()
	{
		return element.GetRawText ();
	}
}
