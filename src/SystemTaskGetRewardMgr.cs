/*
 * Shows the reward popup for a completed system task and steps the player through it. Init builds
 * the UI wrapper, the drawing controller and the OK button handlers only on its first call, when
 * it also sets the static instance. It then loads the task's definition and player record and
 * calls ShowInit. ShowInit fills up to three currency slots and, for every other reward type,
 * updates the player's drawing-chip data and passes the drawing to the drawing controller. When a
 * drawing was granted, the OK button stays hidden and a coroutine hands control to the drawing
 * controller once the open animation ends; one OK press then switches to the currency view and the
 * next one closes. A press only counts if it began with a pointer-down that did not exit the
 * button.
 */
using System.Collections.Generic;
using System;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;
using System.Collections;

public class SystemTaskGetRewardMgr : MonoBehaviour
{
    /// <summary>
    /// Set by the first Init call, which is the only call that builds the UI, adds the component
    /// and registers the listeners.
    /// </summary>
    public static SystemTaskGetRewardMgr instance;

    public SystemTaskGetRewardUI systemTaskGetRewardUI;
    private SystemTaskDB systemTaskDB;
    private MySystemTask mySystemTask;

    private GetDrawingController getDrawingController;

    /// <summary>
    /// True when the current task's rewards include any entry that is not type -1 or 1; it adds a
    /// drawing stage before the currency stage.
    /// </summary>
    private bool isGetDrawing;
    /// <summary>
    /// Stage of the OK flow: 0 on open, 1 once the drawing view has been swapped for the currency
    /// view.
    /// </summary>
    private int currentSchedule;

    /// <summary>
    /// The object from the last accepted press; the up and exit handlers animate this object, not
    /// the one the event passes in.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Set on pointer-down and cleared on exit or after Ok runs, so a click counts only if its
    /// press stayed on the button.
    /// </summary>
    private bool isCanExecuteClickEvent;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    /// <summary>
    /// Lets the release animation play once per press, whichever of up or exit comes first.
    /// </summary>
    private bool isCanPlayUpAnim = true;

    void Awake()
    {
    }

    void Start()
    {

    }

    /// <summary>
    /// 初始化按钮
    /// </summary>
    private void AddButton()
    {
        systemTaskGetRewardUI.okButton.onClick.AddListener(Ok);
        // These handlers work alongside onClick; Ok reads the flag they set.
        AddDownUpAndExitEvent(systemTaskGetRewardUI.okButton);

    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="taskID"></param>
    public void Init(int taskID)
    {
        // Later calls skip this block, so listeners are not added a second time and the UI is not
        // rebuilt.
        if (instance == null)
        {
            instance = this;
            
            systemTaskGetRewardUI = new SystemTaskGetRewardUI(this.transform);
            getDrawingController = systemTaskGetRewardUI.getDrawingGo.AddComponent<GetDrawingController>();
            getDrawingController.Init();

            AddButton();
        }
        // Per-task state is reset on every call, so a previous popup's drawing flag or stage does
        // not carry over.
        isGetDrawing = false ;
        currentSchedule = 0;
        // Both lookups are keyed by taskID; a missing key throws before anything is shown.
        systemTaskDB = SystemTask_Value.GetInstance().dicSystemTaskDB[taskID];
        mySystemTask = MyDictionary.dicMySystemTask[taskID];


        ShowInit();
    }

    /// <summary>
    /// 显示初始化
    /// </summary>
    private void ShowInit()
    {
        // Index of the next free currency slot; only currency rewards advance it.
        int rewardNumberCount = 0;

        #region 视图初始化

        // All three slots are hidden first so that slots filled for a previous task do not stay
        // visible.
        for (int i = 0; i < 3; i++)
        {
            if (systemTaskGetRewardUI.rewardContent.GetChild(i).gameObject.activeSelf)
            {
                systemTaskGetRewardUI.rewardContent.GetChild(i).gameObject.SetActive(false);
            }
        }
        #endregion
        //获得奖励
        for (int i = 0; i < mySystemTask.sysT_ListReward.Count; i++)
        {
            MySysTReward mySysTReward = mySystemTask.sysT_ListReward[i];
            // Entries of type -1 produce nothing.
            if (mySysTReward.sysT_RewardType == -1)
            {
                continue;
            }
            //还有一种情况--卡牌碎片
            if (mySysTReward.sysT_RewardType == 1)
            {
                // Type 1 is a currency. The reward ID looks up the currency, whose PicID gives the
                // slot's icon. For example, the second currency reward fills slot 1 with its
                // amount.
                systemTaskGetRewardUI.rewardContent.GetChild(rewardNumberCount).gameObject.SetActive(true);

                MyCurrency myCurrency = MyDictionary.dicMyCurrency[mySysTReward.sysT_RewardID];
                
                systemTaskGetRewardUI.MaterialImage[rewardNumberCount].sprite = MyPoolManager.instance.GetSprite(myCurrency.PicID);
                systemTaskGetRewardUI.NumberText[rewardNumberCount].text = mySysTReward.sysT_RewardNumber.ToString();
                ++rewardNumberCount;
            }
            else
            {
                #region 卡牌碎片
                // Any other type is handled as a drawing piece whose reward ID is a drawing ID.
                isGetDrawing = true;
                bool isNewDrawing = false;
                
                int pieceID = mySysTReward.sysT_RewardID;
                string spriteName = MyDictionary.dicDraw[pieceID].DrawingPic;

                // If the player does not own this ID but does own a drawing with the same picture
                // name, the owned drawing's ID is credited instead.
                if (!MyData.myHaveDrawingWithIageId.ContainsKey(pieceID) && MyData.myHaveDrawingWithIageName.ContainsKey(spriteName))
                {
                    pieceID = MyData.myHaveDrawingWithIageName[spriteName].DrawingID;
                }

                if (MyData.myHaveDrawingWithIageId.ContainsKey(pieceID))
                {
                    isNewDrawing = false;
                    // For a drawing already owned, only the first of its three chip counters goes
                    // up.
                    MyData.myDrawingChipDB[pieceID][0]++;
                }
                else
                {
                    // For a new drawing, zeroed chip counters and a record keyed by picture name
                    // are added; Add throws if either key already exists.
                    isNewDrawing = true;
                    MyDrawingDB drawingItem = new MyDrawingDB();
                    drawingItem.DrawingID = pieceID;
                    int[] chip = new int[3] { 0, 0, 0 };
                    MyData.myDrawingChipDB.Add(pieceID, chip);
                    MyData.myHaveDrawingWithIageName.Add(MyDictionary.dicDraw[pieceID].DrawingPic, drawingItem);
                }
                // Called once for each drawing reward, each time with that reward's resolved ID
                // and new-drawing flag.
                getDrawingController.ShowInit(pieceID, isNewDrawing);
                #endregion
            }
        }

        // The panel is shown only after every slot and every drawing has been processed.
        systemTaskGetRewardUI.systemTaskGetRewardPanel.gameObject.SetActive(true);
        systemTaskGetRewardUI.rewardShow.gameObject.SetActive(true);

        #region 全部动画播放完之后，按钮弹出来
        // With a drawing, the drawing view opens first and the button is hidden at y -436. Without
        // one, the currency view and the button at y -300 appear at once.
        if (isGetDrawing)
        {
            systemTaskGetRewardUI.okButtonTrans.localPosition = new Vector3(0, -436, 0);
            systemTaskGetRewardUI.okButton.gameObject.SetActive(false);
            if (!systemTaskGetRewardUI.getDrawingGo.activeSelf)
            {
                systemTaskGetRewardUI.getDrawingGo.gameObject.SetActive(true);
            }
            if (systemTaskGetRewardUI.currencyRewardGo.activeSelf)
            {
                systemTaskGetRewardUI.currencyRewardGo.gameObject.SetActive(false);
            }
            StartCoroutine(IeGetBpAfterAnim());
        }
        else
        {
            systemTaskGetRewardUI.okButtonTrans.localPosition = new Vector3(0, -300, 0);
            systemTaskGetRewardUI.okButton.gameObject.SetActive(true);
            if (systemTaskGetRewardUI.getDrawingGo.activeSelf)
            {
                systemTaskGetRewardUI.getDrawingGo.gameObject.SetActive(false);
            }
            if (!systemTaskGetRewardUI.currencyRewardGo.activeSelf)
            {
                systemTaskGetRewardUI.currencyRewardGo.gameObject.SetActive(true);
            }
        }
        #endregion

        // The open animation plays on every Init; the coroutine started above polls this same
        // Animation.
        systemTaskGetRewardUI.rewardShowAnim.Play("UIOpenAnimation");
        MusicController.instance.PlayPointMusic(20013);
    }

    /// <summary>
    /// Waits 0.2 seconds, then checks every frame until rewardShowAnim stops playing, and only then
    /// calls the drawing controller's GetBpAfterAnim.
    /// </summary>
    IEnumerator IeGetBpAfterAnim()
    {
        yield return new WaitForSeconds(0.2f);
        while (systemTaskGetRewardUI.rewardShowAnim.isPlaying)
        {
            yield return null;
        }
        getDrawingController.GetBpAfterAnim();
    }

    /// <summary>
    /// 动画播放完之后显示按钮
    /// </summary>
    public void ShowButton()
    {
        // Only re-enables the button; its position and scale stay as ShowInit set them.
        systemTaskGetRewardUI.okButton.gameObject.SetActive(true);
    }

    /// <summary>
    /// 点击图鉴界面的"确定"按钮
    /// </summary>
    private void Ok()
    {
        // Runs only after a pointer-down that was not followed by an exit.
        if (isCanExecuteClickEvent)
        {
            // In stage 0 with a drawing, the first press swaps to the currency view and moves to
            // stage 1, so the next press closes. In stage 0 without a drawing, or in stage 1, the
            // press closes.
            if (currentSchedule == 0)
            {
                if (isGetDrawing)
                {
                    systemTaskGetRewardUI.okButtonTrans.gameObject.SetActive(false);
                    systemTaskGetRewardUI.getDrawingGo.SetActive(false);
                    systemTaskGetRewardUI.currencyRewardGo.gameObject.SetActive(true);
                    systemTaskGetRewardUI.okButtonTrans.localPosition = new Vector3(0, -300, 0);
                    systemTaskGetRewardUI.okButtonTrans.gameObject.SetActive(true);
                    // The scale is reset to 1 each time the button is moved to its currency-view
                    // position.
                    systemTaskGetRewardUI.okButtonTrans.localScale = Vector3.one;
                    currentSchedule = 1;
                }
                else
                {
                    _Close();
                }
            }
            else
            {
                _Close();
            }
            // Cleared after every handled press, so another click needs a fresh pointer-down.
            isCanExecuteClickEvent = false;
        }
    }

    private void _Close()
    {
        try
        {
            // Passes the task ID and this UI to SystemTaskMgr; any exception is only logged, and
            // the panel is still hidden below.
            SystemTaskMgr.instance.GetSystemTaskReward(systemTaskDB.taskID, systemTaskGetRewardUI);
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }

        systemTaskGetRewardUI.rewardShow.gameObject.SetActive(false);
        systemTaskGetRewardUI.systemTaskGetRewardPanel.gameObject.SetActive(false);
    }

    #region 用于Button的切换
    private void ButtonDownEvent(GameObject go)
    {
        // Ignores the press while two or more touches are on screen; mouse input with no touches
        // passes.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // No press sound for an object named GrayBackground.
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
            // Restores the object stored on press; the flag below keeps a later exit from playing
            // the animation again.
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false; ;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            // Exit also cancels the click, so dragging off the button and releasing does not run
            // Ok.
            isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    #endregion

    #region Button动画播放
    /// <summary>
    /// CloseButton gets no animation. OkButton and ShareButton swap child 0 for child 1, and any
    /// Animation on the object plays its down clip.
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("OkButton")|| go.name.Equals("ShareButton"))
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
        // currentDownGo is null until the first accepted press.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("OkButton") || go.name.Equals("ShareButton"))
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
    #endregion

}

/// <summary>
/// Finds the popup's parts under the given panel by fixed child names and builds three pooled
/// reward slots. If a name is missing, Find returns null and the GetComponent call that follows
/// throws.
/// </summary>
public class SystemTaskGetRewardUI
{
    public Transform systemTaskGetRewardPanel;
    public Transform rewardShow;
    public Animation rewardShowAnim;

    public GameObject currencyRewardGo;
    public Transform currencyRewardTrans;
    public Transform rewardContent;
    public GameObject getDrawingGo;
    public Transform getDrawing;
    public Image[] MaterialImage;
    public Text[] NumberText;

    public Transform okButtonTrans;
    public Button okButton;

    public SystemTaskGetRewardUI(Transform _trans)
    {
        systemTaskGetRewardPanel = _trans;

        rewardShow = systemTaskGetRewardPanel.Find("RewardShow");
        rewardShowAnim = rewardShow.GetComponent<Animation>();

        currencyRewardTrans = rewardShow.Find("CurrencyReward");
        rewardContent = currencyRewardTrans.Find("RewardContent");
        currencyRewardGo = currencyRewardTrans.gameObject;
        getDrawing = rewardShow.Find("GetDrawing");
        getDrawingGo = getDrawing.gameObject;
        
        MaterialImage = new Image[3];
        NumberText = new Text[3];
        // Builds exactly three slots, named "0" to "2", to match ShowInit's three-slot loop.
        for (int i = 0; i < 3; i++)
        {
            Transform itemTrans = MyPoolManager.instance.GetGameObj("PlayerUpRewardItem", rewardContent).transform;
            itemTrans.name = i.ToString();
            MaterialImage[i] = itemTrans.Find("RewardImage").GetComponent<Image>();
            NumberText[i] = itemTrans.Find("Number").GetComponent<Text>();
        }

        okButtonTrans = rewardShow.Find("OkButton");
        okButton = okButtonTrans.GetComponent<Button>();

        LanguageInit();
    }

    /// <summary>
    /// 多语言初始化
    /// </summary>
    private void LanguageInit()
    {

        for (int i = 0; i < 2; i++)
        {
            // Both of the OK button's first two children, the ones ButtonDownAnim toggles, get the
            // same localized OK text for the current language.
            okButton.transform.GetChild(i).Find("Button_Text_OK01").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
        }


    }
}
