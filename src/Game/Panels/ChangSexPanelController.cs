using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gender change confirmation (follows RenamePanelController): shows the chosen gender and, on OK,
/// hands it to myAction, which saves it.
/// </summary>
public class ChangSexPanelController : MonoBehaviour
{
    /// <summary>The gender chosen ("男性" or "女性"); set before the component is added.</summary>
    public static string str;
    public static Action<string> myAction;

    void Awake()
    {
        transform.Find("RenameGender/GenderName").GetComponent<Text>().text = str;
        transform.Find("RenameGender/OKButton").GetComponent<Button>().onClick.AddListener(OnClickOK);
        transform.Find("RenameGender/ThinkAgainButton").GetComponent<Button>().onClick.AddListener(Close);
        transform.Find("RenameGender/CloseButton_2").GetComponent<Button>().onClick.AddListener(Close);
        transform.Find("GrayBackground").GetComponent<Button>().onClick.AddListener(Close);
    }

    private void OnClickOK()
    {
        myAction(str);
        myAction = null;
        Close();
    }

    private void Close()
    {
        Destroy(gameObject);
    }
}
