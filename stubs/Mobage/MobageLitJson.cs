// Stand-in for the Mobage SDK's bundled JSON reader (MobageLitJson) and PJson, handing on to the
// LitJson package: only the members that the game's scripts call.
namespace MobageLitJson
{
    public class JsonReader : LitJson.JsonReader
    {
        public JsonReader(string json_text) : base(json_text) { }
    }

    public class JsonData
    {
        readonly LitJson.JsonData data;

        internal JsonData(LitJson.JsonData data)
        {
            this.data = data;
        }

        /// <summary>The member of an object; throws where there is none.</summary>
        public JsonData this[string prop_name] => new JsonData(data[prop_name]);

        public override string ToString() => data.ToString();
    }

    public static class JsonMapper
    {
        public static JsonData ToObject(JsonReader reader) => new JsonData(LitJson.JsonMapper.ToObject(reader));
    }
}

public class PJson
{
    readonly LitJson.JsonData data = new LitJson.JsonData();

    public string this[string key]
    {
        set { data[key] = value; }
    }

    public string ToJString() => data.ToJson();
}
