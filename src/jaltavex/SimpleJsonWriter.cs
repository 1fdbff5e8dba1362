/*
 * Serializes an object to JSON with SimpleJson, either to a string or to a UTF-8 file. Errors are
 * logged and reported as false rather than thrown.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

namespace jaltavex
{
    public static class SimpleJsonWriter
    {
        public static bool WriteToFile(object json, string file_name)
        {
            try
            {
                string str;
                if (WriteToString(json, out str))
                {
                    string dir = Path.GetDirectoryName(file_name);
                    // Creates any missing parent folders; a bare file name has an empty directory
                    // part and skips this step.
                    if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                    // Encoding.UTF8 writes a byte-order mark at the start of the file.
                    File.WriteAllText(file_name, str, Encoding.UTF8);
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
            }

            return false;
        }

        public static bool WriteToString(object json, out string str)
        {
            // Set before the try so that str is null whenever false is returned.
            str = null;
            try
            {
                str = SimpleJson.SimpleJson.SerializeObject(json);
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
