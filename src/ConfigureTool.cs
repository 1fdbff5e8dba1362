/*
 * Reads key=value lines from a text resource into a static dictionary and returns values by key.
 * GetData loads the map the first time it finds it null. A direct call to LoadData rebuilds the
 * map from scratch.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class ConfigureTool
{
    private static Dictionary<string, string> dataMap = null;

    public static void LoadData()
    {
        dataMap = new Dictionary<string, string>();

        TextAsset asset = Resources.Load<TextAsset>("configure");
        using (StreamReader reader = new StreamReader(new MemoryStream(asset.bytes)))
        {
            string content;
            int rowCount = 0;

            while ((content = reader.ReadLine()) != null)
            {
                // Text from the first "///" onward is dropped, so "speed = 5 /// fast" becomes
                // "speed = 5".
                int commentIndex = content.IndexOf("///");
                if (commentIndex != -1)
                {
                    content = content.Substring(0, commentIndex).Trim();
                }

                if (!string.IsNullOrEmpty(content))
                {
                    string[] rowContent = content.Split('=');
                    // Lines with no '=' or more than one are skipped, and a repeated key keeps its
                    // last value.
                    if (rowContent.Length == 2)
                    {
                        dataMap[rowContent[0].Trim()] = rowContent[1].Trim();
                    }
                }

                ++rowCount;
            }
        }
    }

    public static string GetData(string key)
    {
        if (dataMap == null)
        {
            LoadData();
        }

        if (dataMap.ContainsKey(key))
        {
            return dataMap[key];
        }
        else
        {
            // A missing key logs an error and returns an empty string instead of throwing.
            Debug.LogError("Configure don't have the key of " + key);
            return string.Empty;
        }
    }

    public static void LogConfigure()
    {
        foreach (var item in dataMap)
        {
            
        }
    }
}
