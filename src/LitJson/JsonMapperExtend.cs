/*
 * Maps LitJson JsonData onto typed objects by reflection, recursing through ToObject. It extends
 * field-by-field object mapping with dictionary support and skips unknown keys. JSON objects go
 * either to a dictionary, chosen by type name, or to the public fields of a new instance. Arrays
 * fill an IList typed by its int indexer, and scalars are cast, widened or narrowed to fit the
 * target.
 */
using System;
using System.Collections;
using System.Reflection;

namespace LitJson
{
    public class JsonMapperExtend
    {

        public static T ToObject<T>(JsonData json)
        {
            return (T)ToObject(json, typeof(T));
        }

        public static object ToObject(JsonData json, Type type)
        {
            switch (json.GetJsonType())
            {
                case JsonType.Object:
                    // The choice is made by type name, so any type whose name contains
                    // "Dictionary", such as Dictionary<string,int>, takes the dictionary path.
                    if (type.Name.Contains("Dictionary"))
                        return ParseDictionary(json, type);
                    return ParseObject(json, type);
                case JsonType.Array:
                    return ParseArray(json, type);
                case JsonType.String:
                    return (string)json;
                case JsonType.Int:
                    // Widened for long, double and float targets: a field's SetValue widens a
                    // boxed int itself, but a list or dictionary of them rejects it.
                    if (type == typeof(long))
                        return (long)(int)json;
                    if (type == typeof(double))
                        return (double)(int)json;
                    if (type == typeof(float))
                        return (float)(int)json;
                    return (int)json;
                case JsonType.Long:
                    // Long values stay long; only Int is adjusted to the target.
                    return (long)json;
                case JsonType.Double:
                    // Narrowed for float targets, as SetValue rejects a boxed double there.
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
            object ret = Activator.CreateInstance(type);

            foreach (string key in json.Keys)
            {
                JsonData item = json[key];
                FieldInfo field = type.GetField(key);
                // A JSON key with no matching public field is logged and skipped, so extra members
                // in a reply do not stop the mapping.
                if (field == null)
                {
                    GLog.Warning("[JsonMapperExtend]Error Cannot find field with name \"" + key + "\" in type :\"" + type.ToString() + "\"");
                    continue;
                }
                Type fieldType = field.FieldType;
                field.SetValue(ret, ToObject(item, fieldType));
            }
            return ret;
        }

        static object ParseDictionary(JsonData json, Type type)
        {
            // Keys stay strings; only the values are converted, and the target needs a
            // parameterless constructor.
            IDictionary ret = (IDictionary)Activator.CreateInstance(type);

            Type valueType = null;
            foreach (PropertyInfo p in type.GetProperties())
            {
                if (p.Name != "Item")
                    continue;
                ParameterInfo[] ps = p.GetIndexParameters();
                // For Dictionary<string,T> the string-indexed "Item" property has type T, which
                // becomes the value type.
                if (ps[0].ParameterType == typeof(string))
                {
                    valueType = p.PropertyType;
                }
            }

            foreach (string key in json.Keys)
            {
                ret.Add(key, ToObject(json[key], valueType));
            }
            return ret;
        }

        static object ParseArray(JsonData json, Type type)
        {
            IList ret = (IList)Activator.CreateInstance(type);

            Type subType = null;
            // The element type comes from the int-indexed "Item" property, as for dictionaries.
            foreach (PropertyInfo p in type.GetProperties())
            {
                if (p.Name != "Item")
                    continue;
                ParameterInfo[] ps = p.GetIndexParameters();
                if (ps[0].ParameterType == typeof(int))
                {
                    subType = p.PropertyType;
                }
            }

            for (int i = 0; i < json.Count; i++)
            {
                JsonData subJson = json[i];
                // For example, [1, 2.5] into a List<double> gives 1 read as Int and widened to
                // 1.0, while 2.5 stays a double.
                object obj = ToObject(subJson, subType);
                ret.Add(obj);
            }
            return ret;
        }
    }
}
