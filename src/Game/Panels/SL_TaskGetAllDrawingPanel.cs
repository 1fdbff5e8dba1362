using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Story-line reward screen shown when a story drawing completes a creature: reveals the whole
/// creature (SL_TaskValue.GetAllDrawingOriginBioID); OK appears when the reveal ends and closes it.
/// </summary>
public class SL_TaskGetAllDrawingPanel : BaseUI, UIMgr.ILoadUIListener
{
    public static SL_TaskGetAllDrawingPanel instance;

    private Button okButton;
    private GetDrawingController getDrawingController;

    protected override void OnInit()
    {
        base.OnInit();
        instance = this;
        okButton = transform.Find("GetAllDrawing/OkButton").GetComponent<Button>();
        okButton.onClick.AddListener(Ok);
        okButton.gameObject.SetActive(false);
        getDrawingController = transform.Find("GetAllDrawing/GetDrawing").gameObject.AddComponent<GetDrawingController>();
        getDrawingController.Init();
        getDrawingController.ShowInit_GetOneBio(SL_TaskValue.GetInstance().GetAllDrawingOriginBioID, true);
    }

    void Start()
    {
        MusicController.instance.PlayPointMusic(20013);
        StartCoroutine(IeReveal());
    }

    private IEnumerator IeReveal()
    {
        // Lets the open animation start before the reveal.
        yield return new WaitForSeconds(0.2f);
        getDrawingController.GetOriginBioAfterAnim();
    }

    /// <summary>Called by the reveal when it ends.</summary>
    public void ShowButton()
    {
        okButton.gameObject.SetActive(true);
    }

    private void Ok()
    {
        getDrawingController.DestoryBiology();
        instance = null;
        UIMgr.Instance.DestroyUI(name);
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
