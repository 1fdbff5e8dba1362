/*
 * Shows a beginner-guide panel in which a creature drawing is obtained. Init copies two drawing-ID
 * arrays from the guidance manager and wires the OK button with the same press gating as the
 * reward panel. It spawns a pooled "GetDrawing" object with a Beginner_GetDrawingController and
 * locks camera movement. It then builds the list of drawing IDs for the current guidance stage,
 * hands the list to ShowInit, and plays the open animation. A coroutine waits for that animation
 * before calling GetBpAfterAnim. A confirmed OK click notifies the guidance manager and destroys
 * the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

//随机获得一个生物的状态下的提示面板
public class BeginnerEvent_GetDrawingCont : MonoBehaviour
{
    public static BeginnerEvent_GetDrawingCont instance;
    public BeginnerEvent_GetDrawingContUI ui;
    private Beginner_GetDrawingController getDrawingController;

    /// <summary>
    /// Index k of each array is read only at stage k, and the last stage reads index 4, so each
    /// array needs at least five entries by then.
    /// </summary>
    public int[] bioID_1_DrawingID;
    public int[] bioID_2_DrawingID;

    /// <summary>
    /// ShowInit keeps this same List object rather than a copy, so clearing or refilling it here
    /// changes what the controller sees.
    /// </summary>
    public List<int> list = new List<int>();

    /// <summary>
    /// True only in the last guidance stage; passed to ShowInit as its collect-all flag.
    /// </summary>
    private bool isColl;

    private GameObject currentDownGo;
    private bool isCanExecuteClickEvent;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private bool isCanPlayUpAnim = true;//需要执行抬起动画

    public void Init(int drawingID)
    {
        instance = this;
        // Unlike InitListDrawingID, this read is not null-checked, so the guidance manager must
        // exist before Init is called.
        bioID_1_DrawingID = BeginnerGuidanceManager2018.instance.bioID_1_DrawingID;
        bioID_2_DrawingID = BeginnerGuidanceManager2018.instance.bioID_2_DrawingID;

        this.ui = new BeginnerEvent_GetDrawingContUI(transform);
        this.ui.OkButton.onClick.AddListener(OkOnClick);
        AddDownUpAndExitEvent(this.ui.OkButton);

        Transform trans = MyPoolManager.instance.GetGameObj("GetDrawing", ui.BiologyContent).transform;
        trans.localPosition = Vector3.zero;
        // A new controller is added on every Init; the base Init call must come before ShowInit.
        getDrawingController = trans.gameObject.AddComponent<Beginner_GetDrawingController>();
        getDrawingController.Init();

        // Camera movement stays locked here; the OK handler of this panel does not restore it.
        MyCameraCollerNew.Instance.IsCameraMove = false;

        InitListDrawingID();
        // The list must be built first because ShowInit turns each ID into a picture name.
        getDrawingController.ShowInit(drawingID, true, isColl, list);


        ui.BiologyContentAnim.Play("UIOpenAnimation");

        StartCoroutine(IeShow());
    }

    /// <summary>
    /// Index 0 of both arrays is always added; then only the first matching stage test adds more.
    /// For example, if event 9 is not done and event 11 is, the list becomes bio1[0], bio2[0],
    /// bio1[1], bio2[1]. If the manager is null, the list stays empty and isColl stays false.
    /// </summary>
    private void InitListDrawingID()
    {
        list.Clear();
        isColl = false;
        if (BeginnerGuidanceManager2018.instance != null)
        {
            list.Add(bioID_1_DrawingID[0]);
            list.Add(bioID_2_DrawingID[0]);

            // Each test pairs "event X not yet done" with "event Y done"; later tests are not
            // reached once one matches.
            if (!BeginnerGuidanceManager2018.instance.IsEventBeginner(9) && BeginnerGuidanceManager2018.instance.IsEventBeginner(11))
            {
                list.Add(bioID_1_DrawingID[1]);
                list.Add(bioID_2_DrawingID[1]);
            }

            else if (!BeginnerGuidanceManager2018.instance.IsEventBeginner(17) && BeginnerGuidanceManager2018.instance.IsEventBeginner(19))
            {
                list.Add(bioID_1_DrawingID[1]);
                list.Add(bioID_2_DrawingID[1]);
                list.Add(bioID_1_DrawingID[2]);
                list.Add(bioID_2_DrawingID[2]);
            }

            else if (!BeginnerGuidanceManager2018.instance.IsEventBeginner(28) && BeginnerGuidanceManager2018.instance.IsEventBeginner(30))
            {
                list.Add(bioID_1_DrawingID[1]);
                list.Add(bioID_2_DrawingID[1]);
                list.Add(bioID_1_DrawingID[2]);
                list.Add(bioID_2_DrawingID[2]);
                list.Add(bioID_1_DrawingID[3]);
                list.Add(bioID_2_DrawingID[3]);
            }

            else if (!BeginnerGuidanceManager2018.instance.IsEventBeginner(35) && BeginnerGuidanceManager2018.instance.IsEventBeginner(37))
            {
                list.Add(bioID_1_DrawingID[1]);
                list.Add(bioID_2_DrawingID[1]);
                list.Add(bioID_1_DrawingID[2]);
                list.Add(bioID_2_DrawingID[2]);
                list.Add(bioID_1_DrawingID[3]);
                list.Add(bioID_2_DrawingID[3]);
                list.Add(bioID_1_DrawingID[4]);
                list.Add(bioID_2_DrawingID[4]);
                // Only the last stage, with all five index pairs, counts as the full collection.
                isColl = true;
            }
        }
    }

    /// <summary>
    /// Waits 0.1 s, then checks the open animation once per frame and calls GetBpAfterAnim only
    /// after it stops; if it never stops, the call never happens.
    /// </summary>
    IEnumerator IeShow()
    {
        yield return new WaitForSeconds(.1f);
        while (ui.BiologyContentAnim.isPlaying)
        {
            yield return null;
        }
        getDrawingController.GetBpAfterAnim();
    }

    /// <summary>
    /// The OK button object is activated only through this method in the shown code.
    /// </summary>
    public void ShowButton()
    {
        ui.OkButtonGo.SetActive(true);
    }


    /// <summary>
    /// A second touch cancels the pending click and restores the pressed button once.
    /// </summary>
    void Update()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Runs only after a single-touch press that neither left the button nor was interrupted by a
    /// second touch.
    /// </summary>
    void OkOnClick()
    {
        if (isCanExecuteClickEvent)
        {
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton((int)BeginnerChoose.Choose_0);
            }
            // Destroy is deferred to the end of the frame, so the flag reset below still executes.
            Destroy(gameObject);
            isCanExecuteClickEvent = false;


        }
    }

    /// <summary>
    /// Presses are ignored while more than one finger is down; the pressed object is remembered for
    /// the release animation.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Dragging off the button cancels the click as well as restoring its look.
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") ||
            go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") ||
            go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }
        

    

}

/// <summary>
/// Expects BiologyContent to carry an Animation and to contain an OkButton child with a Button.
/// </summary>
public class BeginnerEvent_GetDrawingContUI
{
    public Transform BeginnerEvent_10;
    public Transform BiologyContent;
    public Animation BiologyContentAnim;
    public GameObject OkButtonGo;
    public Button OkButton;


    public BeginnerEvent_GetDrawingContUI(Transform trans)
    {
        BeginnerEvent_10 = trans;
        BiologyContent = BeginnerEvent_10.Find("BiologyContent");
        BiologyContentAnim = BiologyContent.GetComponent<Animation>();
        OkButtonGo = BiologyContent.Find("OkButton").gameObject;
        OkButton = OkButtonGo.transform.GetComponent<Button>();
    }
    
}
