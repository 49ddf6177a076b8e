// Stand-in for the JSONObject Unity library: the members the game reads, parsing handed to System.Text.Json.
using System.Text.Json;

public class JSONObject
{
	JsonElement e;

	// Broken JSON throws (JsonException), as the game's callers expect.
	public JSONObject(string str)
	{
		using (JsonDocument d = JsonDocument.Parse(str)) { e = d.RootElement.Clone(); }
	}

	JSONObject(JsonElement e) { this.e = e; }

	// A missing key (or a non-object) gives null, as the library's GetField does.
	public JSONObject this[string key]
	{
		get { return e.ValueKind == JsonValueKind.Object && e.TryGetProperty(key, out JsonElement v) ? new JSONObject(v) : null; }
	}

	public bool IsNull { get { return e.ValueKind == JsonValueKind.Null; } }
	public float f { get { return e.ValueKind == JsonValueKind.Number ? (float)e.GetDouble() : 0f; } }
	public string str { get { return e.ValueKind == JsonValueKind.String ? e.GetString() : null; } }
	public bool b { get { return e.ValueKind == JsonValueKind.True; } }

	public override string ToString() { return e.GetRawText(); }
}
