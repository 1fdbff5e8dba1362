/*
 * Deserializes JSON into a reference-type object with SimpleJson, from either a file path or a
 * string. ReadFromFile reads the file when it exists and passes the text to ReadFromString. Both
 * methods log errors and return false instead of throwing.
 */
using System;
using System.IO;
using UnityEngine;

namespace jaltavex
{
    public static class SimpleJsonReader
    {
        public static bool ReadFromFile<T>(ref T data, string file_name) where T : class
        {
            try
            {
                if (!string.IsNullOrEmpty(file_name))
                {
                    string str = null;
                    // A missing or empty file leaves str null or empty, so ReadFromString returns
                    // false and data is left untouched.
                    if (File.Exists(file_name))
                    {
                        str = File.ReadAllText(file_name);
                    }
                    return ReadFromString(ref data, str);
                }

            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
            }
            return false;
        }

        public static bool ReadFromString<T>(ref T data, string str) where T : class
        {
            try
            {
                if (string.IsNullOrEmpty(str))
                {
                    return false;
                }

                // data is assigned only when deserialization succeeds; on false, the caller's
                // previous value remains.
                data = SimpleJson.SimpleJson.DeserializeObject<T>(str);
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
            }

            return false;
        }
    }
}
