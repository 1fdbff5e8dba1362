using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bulletin mail delete confirmation: warns when the mail's reward is still unclaimed; OK runs the
/// delete callback, Cancel just closes.
/// </summary>
public class GB_DestroyPanelCont : MonoBehaviour
{
    private Text hintText;
    private Action okAction;

    public void Init()
    {
        hintText = transform.Find("DestroyPanel/HintText").GetComponent<Text>();
        transform.Find("DestroyPanel/OKButton").GetComponent<Button>().onClick.AddListener(OK);
        transform.Find("DestroyPanel/CancelButton").GetComponent<Button>().onClick.AddListener(Close);
        transform.Find("GrayBackground").GetComponent<Button>().onClick.AddListener(Close);
    }

    /// <summary>receiveState is the mail's: 0 = reward not yet claimed.</summary>
    public void Show(int receiveState, Action action)
    {
        okAction = action;
        hintText.text = receiveState == 0 ? "奖励尚未领取，确定删除吗？" : "确定删除吗？";
        gameObject.SetActive(true);
    }

    private void OK()
    {
        gameObject.SetActive(false);
        okAction();
    }

    private void Close()
    {
        gameObject.SetActive(false);
    }
}
