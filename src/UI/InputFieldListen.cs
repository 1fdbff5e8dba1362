using System;
using UnityEngine;

/// <summary>
/// Checks what is typed into an InputField: sensitive words (WordFilter) are masked and the text is
/// cut to the limit (0 = none). When that changes the text, GetContent gets the new text.
/// </summary>
public class InputFieldListen : MonoBehaviour
{
    public event Action<string> GetContent;

    public static InputFieldListen Get(GameObject go)
    {
        InputFieldListen listen = go.GetComponent<InputFieldListen>();
        if (listen == null)
            listen = go.AddComponent<InputFieldListen>();
        return listen;
    }

    public void StartListen(string content, int limit)
    {
        string result;
        WordFilter.filter(content, out result);
        if (limit > 0 && result.Length > limit)
            result = result.Substring(0, limit);
        if (result != content && GetContent != null)
            GetContent(result);
    }
}
