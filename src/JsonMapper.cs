/*
 * Wraps LitJson's mapper after registering conversions. Floats are written as doubles, JSON
 * doubles are read into float members, and JSON ints are read into long members; the static
 * constructor registers these before any mapping.
 */
using System;
using LitJson;

public class JsonMapper {
    static JsonMapper () {
        LitJson.JsonMapper.RegisterExporter<float>((obj, writer) => writer.Write (Convert.ToDouble (obj)));		
        LitJson.JsonMapper.RegisterImporter<double, float> ((input) => Convert.ToSingle (input));
        LitJson.JsonMapper.RegisterImporter<int, long> ((input) => Convert.ToInt64 (input));
    }

    public static T ToObject<T> (string json) {
        return LitJson.JsonMapper.ToObject<T> (json);
    }

    public static string ToJson (object obj) {
        return LitJson.JsonMapper.ToJson (obj);
    }
}
