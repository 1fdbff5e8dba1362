/*
 * Drives the popup that shows a target task's rewards and confirms the claim. Init must run first:
 * it builds the UI wrapper, sets the popup's fixed layout and wires the OK button to both its
 * click handler and the press, release and exit handlers. ShowInit takes the list item being
 * claimed, shows one slot per non-zero reward and plays the open animation. OkButton hides the
 * popup and passes the three reward image transforms back to that item's ReceiveReward. The press
 * flags are shared by every handler, so a click counts only if it follows a single-touch press
 * that was not cancelled.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetTaskGetRewardCont : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Overwritten by each Init call, so it points at the most recently initialised popup.
    /// </summary>
    public static TargetTaskGetRewardCont instance;

    public SystemTaskGetRewardUI ui;
    TargetTaskItemContent ttItemContent;

    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1;

    UnityEngine.GameObject currentDownGo;
    /// <summary>
    /// Set only by a single-touch press. It is cleared when the pointer exits, when a second finger
    /// lands or once OK has been handled. OkButton does nothing while it is false.
    /// </summary>
    bool isCanExecuteClickEvent;
    /// <summary>
    /// Makes the release animation play once per press, whichever of release, exit or a second
    /// touch comes first.
    /// </summary>
    bool isCanPlayUpAnim = true;

    public void Init()
    {
        instance = this;
        ui = new SystemTaskGetRewardUI(transform);

        ui.getDrawingGo.SetActive(false);

        ui.okButtonTrans.localPosition = new Vector3(0, -300, 0);

        ui.rewardShow.gameObject.SetActive(true);

        ui.okButton.onClick.AddListener(OkButton);
        AddDownUpAndExitEvent(ui.okButton);
    }

    public void ShowInit(TargetTaskItemContent _ttItemContent)
    {
        ttItemContent = _ttItemContent;

        // Hides the first three slots so a slot left visible by a previously shown task does not
        // carry over; rewardContent needs at least three children.
        for (int i = 0; i < 3; i++)
        {
            if (ui.rewardContent.GetChild(i).gameObject.activeSelf)
            {
                ui.rewardContent.GetChild(i).gameObject.SetActive(false);
            }
        }
        MyTargetTaskDB myDB = _ttItemContent.myTargetTaskDB;

        // Each slot index is tied to a currency id: slot 0 is exp (3), slot 1 gold (1), slot 2
        // diamond (2). With Exp 0, Gold 50 and Diamond 0, only slot 1 shows, with "50".
        if (myDB.ExpNumber != 0)
        {
            MyCurrency mc = MyDictionary.dicMyCurrency[3];
            ui.rewardContent.GetChild(0).gameObject.SetActive(true);
            ui.MaterialImage[0].sprite = MyPoolManager.instance.GetSprite(mc.PicID);
            ui.NumberText[0].text = myDB.ExpNumber.ToString();
        }
        if (myDB.GoldNumber != 0)
        {
            MyCurrency mc = MyDictionary.dicMyCurrency[1];
            ui.rewardContent.GetChild(1).gameObject.SetActive(true);
            ui.MaterialImage[1].sprite = MyPoolManager.instance.GetSprite(mc.PicID);
            ui.NumberText[1].text = myDB.GoldNumber.ToString();
        }
        if (myDB.DiamondNumber != 0)
        {
            MyCurrency mc = MyDictionary.dicMyCurrency[2];
            ui.rewardContent.GetChild(2).gameObject.SetActive(true);
            ui.MaterialImage[2].sprite = MyPoolManager.instance.GetSprite(mc.PicID);
            ui.NumberText[2].text = myDB.DiamondNumber.ToString();
        }
        transform.gameObject.SetActive(true);
        ui.rewardShowAnim.Play("UIOpenAnimation");
    }

    void Update()
    {
        // A second finger cancels the current press: the release visuals play once and the pending
        // click is dropped.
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

    #region 按钮事件
    void OkButton()
    {
        // Acts only after an uncancelled single-touch press on the button, and clears the flag
        // afterwards, so a repeated click without a new press is ignored.
        if (isCanExecuteClickEvent)
        {
            // The popup is hidden first. The item then grants the rewards and uses each image
            // transform as the origin of that currency's flight.
            transform.gameObject.SetActive(false);
            ttItemContent.ReceiveReward(ui.MaterialImage[0].transform, ui.MaterialImage[1].transform, ui.MaterialImage[2].transform);
            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    void ButtonDownEvent(GameObject go)
    {
        // A press while another finger is already down is ignored completely: no sound, no
        // animation and no armed click.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;

            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
            }

            ButtonDownAnim(go);

            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;

            isCanExecuteClickEvent = false;
        }
    }


    void AddDownUpAndExitEvent(Button button)
    {
        // The three delegates are assigned, not added, so they replace any handler already set on
        // that button's listener.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }


    void ButtonDownAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        // The background and close button get no press visuals.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        // OK swaps child 0 for child 1 as its pressed look; ButtonUpAnim swaps them back.
        if (go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (go.transform.GetComponent<Animation>() != null)
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        if (go.transform.GetComponent<Animation>() != null)
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
}
