using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Floating text hint ("not open yet", "warehouse full"): a Text under Canvas/TipCanvas (or at the
/// root when there is no such canvas) that TextHintDestroy removes after two seconds. LastText and
/// LastTime keep the latest hint of this kind and of TaskFinishHint.
/// </summary>
public class WaitOpenHint
{
    public static readonly WaitOpenHint Instance = new WaitOpenHint();

    public static string LastText;
    public static float LastTime;

    public void TextHint(string text)
    {
        Show(text);
    }

    internal static void Show(string text)
    {
        LastText = text;
        LastTime = Time.time;
        GameObject go = new GameObject("TextHint");
        GameObject canvas = GameObject.Find(UIDef.tipCanvas);
        if (canvas != null)
            go.transform.SetParent(canvas.transform, false);
        go.AddComponent<Text>().text = text;
        go.AddComponent<TextHintDestroy>().Invoke("Des", 2f);
    }
}
