/*
 * Converts a LitJson JsonData tree into a typed object by reflection, recursing through toObject.
 * JSON objects fill the public fields of a new instance, JSON arrays fill an IList whose element
 * type is read from its int indexer, and scalars are cast, with ints and doubles converted for
 * float and double targets.
 */
using LitJson;
using System;
using System.Collections;
using System.Reflection;

public class JsonTool
{

    public static T toObject<T>(JsonData json)
    {
        return (T)toObject(json, typeof(T));
    }

    public static object toObject(JsonData json, Type type)
    {
        switch (json.GetJsonType())
        {
            // Objects always go through field mapping; there is no dictionary branch here.
            case JsonType.Object:
                return ParseObject(json, type);
            case JsonType.Array:
                return ParseArray(json, type);
            case JsonType.String:
                return (string)json;
            case JsonType.Int:
                // Widened for double and float targets: a field's SetValue widens a boxed int
                // itself, but a list of them rejects it.
                if (type == typeof(double))
                    return (double)(int)json;
                if (type == typeof(float))
                    return (float)(int)json;
                return (int)json;
            case JsonType.Long:
                // Long values stay long whatever the target type is.
                return (long)json;
            case JsonType.Double:
                if (type == typeof(float))
                    return (float)(double)json;
                else
                    return (double)json;
            case JsonType.Boolean:
                return (bool)json;
            default:
                // JSON null and any other unlisted kind become null.
                return null;
        }
    }

    static object ParseObject(JsonData json, Type type)
    {
        // The target needs a public parameterless constructor.
        object ret = Activator.CreateInstance(type);

        foreach (string key in json.Keys)
        {

            JsonData item = json[key];
            // Keys are matched to public instance fields by exact name.
            FieldInfo field = type.GetField(key);
            Type fieldType = field.FieldType;
            field.SetValue(ret, toObject(item, fieldType));
        }
        return ret;
    }

    static object ParseArray(JsonData json, Type type)
    {

        IList ret = (IList)Activator.CreateInstance(type);

        Type subType = null;
        // The element type comes from the int-indexed "Item" property; for List<float> that is
        // float.
        foreach (PropertyInfo p in type.GetProperties())
        {
            if (p.Name == "Item")
            {
                ParameterInfo[] ps = p.GetIndexParameters();
                if (ps[0].ParameterType == typeof(int))
                {
                    subType = p.PropertyType;
                }
            }
        }

        for (int i = 0; i < json.Count; i++)
        {
            JsonData subJson = json[i];
            // Each element is converted with the element type, so ints in a List<double> are
            // widened before Add.
            object obj = toObject(subJson, subType);
            ret.Add(obj);
        }
        return ret;
    }



}
