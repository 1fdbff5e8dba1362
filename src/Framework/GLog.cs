/*
 * Wraps Unity's Debug logging with a global on/off switch and optional rich-text colour tags;
 * MyDLog logs without any switch.
 */
using UnityEngine;

/// <summary>Game log: Log, Info and Warning print only while print is on; errors always print.</summary>
public static class GLog
{
    public static bool print;

    static string Paint(string msg, LogColor color)
    {
        // The lower-cased enum name becomes the tag, e.g. LogColor.RED gives
        // "<color=red>msg</color>"; none has the same value as None, so it stays plain.
        return color == LogColor.None ? msg : "<color=" + color.ToString().ToLower() + ">" + msg + "</color>";
    }

    public static void Log(string msg, LogColor color = LogColor.None)
    {
        if (print) Debug.Log(Paint(msg, color));
    }

    public static void Info(object msg)
    {
        // Takes any object and adds no colour tags.
        if (print) Debug.Log(msg);
    }

    public static void Warning(string msg, LogColor color = LogColor.None)
    {
        if (print) Debug.LogWarning(Paint(msg, color));
    }

    public static void Error(string msg)
    {
        Debug.LogError(msg);
    }
}

public static class MyDLog
{
    public static void Log(string msg)
    {
        Debug.Log(msg);
    }
}
