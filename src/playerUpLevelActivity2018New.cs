/*
 * Shows the player level-up reward panel and grants the rewards for the player's current grade.
 * Awake registers the static instance, notifies the task managers, hides the panel at zero scale
 * and looks up its child objects. Start then shows the panel, and InitData saves the grade's gold,
 * diamonds, materials, tickets and drawing through SaveDB before adding the reward content. Button
 * presses go through down, up and exit handlers that play press animations and set a click flag.
 * Touch tracking each frame clears that flag on multi-touch or on a 50-unit drag, and the OK
 * button runs the public action only while the flag is still set.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.IO;
using System;

public class playerUpLevelActivity2018New : BaseUI, UIMgr.ILoadUIListener {

    /// <summary>
    /// Set in Awake to the most recently awoken panel.
    /// </summary>
    public static playerUpLevelActivity2018New instance;

    public string drawingName;//加的图纸  //非法检测用
    public bool isCollectAll;
    public int diamond;
    /// <summary>
    /// 玩家是否第一次解锁新的塔
    /// </summary>
    public bool isHaveUnLock;
    private int goodsID;


    /// <summary>
    /// 防止点击过快造成特殊bug
    /// </summary>
    public System.Action action;

    /// <summary>
    /// 是否第一次获得这张图纸
    /// </summary>
    public bool isNewBp;

    #region Transform

    /// <summary>
    /// 附上点
    /// </summary>
    public Transform trans_UpPoint;

    /// <summary>
    /// 附下点
    /// </summary>
    public Transform trans_DownPoint;

    /// <summary>
    /// 存放主要内容的
    /// </summary>
    public Transform trans_Content;

    /// <summary>
    /// 放置图纸的
    /// </summary>
    public Transform trans_Drawing;

    /// <summary>
    /// Looked up in FindGameObject and switched on in Start.
    /// </summary>
    private GameObject guangxiao;
    /// <summary>
    /// This and UpgradeTopAnim_2 are switched on together in AddUI.
    /// </summary>
    private GameObject UpgradeTopAnim_1;
    private GameObject UpgradeTopAnim_2;
    #endregion

    #region Button

    /// <summary>
    /// OK获得图纸按钮
    /// </summary>
    public Button btn_DrawingOK;

    #endregion

    /// <summary>
    /// Taken from the same child path as guangxiao.
    /// </summary>
    private Animator clawAnimator;

    /// <summary>
    /// The button from the last accepted press; stays null until ButtonDownEvent runs, which
    /// ButtonUpAnim allows for.
    /// </summary>
    private GameObject currentDownGo;

    /// <summary>
    /// Set on an accepted press and cleared by exit, multi-touch, a drag or a click, so one press
    /// can run the OK action at most once.
    /// </summary>
    private bool isCanExecuteClickEvent;

    /// <summary>
    /// Sum of single-touch deltas since the last reset; with its Y partner it decides whether a
    /// touch has become a drag.
    /// </summary>
    private float scrollView_X_MoveDiatance;

    private float scrollView_Y_MoveDiatance;

    private int downFingerNum;

    private bool isCanDO = true;

    #region Path

    private string path_trans_UpPoint = "UpgradeTopAnim_1";

    private string path_trans_DownPoint = "UpgradeTopAnim_2";

    private string path_trans_Content = "PlayerUpgrade";

    private string path_trans_Drawing = "PlayerUpgrade_Drawing/GetDrawing";

    /// <summary>
    /// Matched by index to obj_UpgradeTopAnim_2; FindGameObject reads exactly two entries.
    /// </summary>
    private string[] path_obj_UpgradeTopAnim_2 = new string[] {
        "UpgradeTopAnim_2/UnlockImage",
        "UpgradeTopAnim_2/UpRewardImage"
    };

    private string path_btn_DrawingOK = "PlayerUpgrade_Drawing/GetDrawing/OKButton";

    /// <summary>
    /// Same path as path_guangxiao, so the animator comes from the guangxiao object.
    /// </summary>
    private string path_clawAnimator = "guangxiao";

    private string path_guangxiao = "guangxiao";

    private string path_UpgradeTopAnim_1 = "UpgradeTopAnim_1";

    private string path_UpgradeTopAnim_2 = "UpgradeTopAnim_2";
    #endregion

    /// <summary>
    /// Filled by FindGameObject from path_obj_UpgradeTopAnim_2.
    /// </summary>
    public GameObject[] obj_UpgradeTopAnim_2 = new GameObject[2];

    //是否可以执行下一次升级动画
    private bool isCanPlayUpAnim = true;

    private float lastScrollViewDataX = -10f;

    private void Awake() {

        instance = this;
        // Both task managers are optional and are only told about the level-up when they exist.
        if (IndentTaskManager.instance != null) {
            IndentTaskManager.instance.PlayerUpEvent(MyData.player.Grade);
        }
        if (TargetTaskManager.instance != null) {
            TargetTaskManager.instance.PlayerUpEvent();
        }
        // Starts hidden at zero scale; Start sets it back to one after Init has found the
        // children.
        transform.localScale = Vector3.zero;
        Init();
    }
    // Use this for initialization
    void Start() {

        transform.localScale = Vector3.one;
        guangxiao.gameObject.SetActive(true);
        InitData();
    }
    private void OnEnable() {
        MyCameraCollerNew.Instance.IsCameraMove = false;
        MyCameraCollerNew.Instance.IsCameraMove = true;

        UpStarListen.instance.Fflush();
    }
    private void OnDisable() {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        UpStarListen.instance.Fflush();
        if (AchievementMgr2018.Instance != null) {

            AchievementMgr2018.Instance.PlayerUpEnd();
        }
    }
    // Update is called once per frame
    void Update() {

        // A second finger cancels any press that is in progress: the button plays its release once
        // and cannot fire a click.
        if (Input.touchCount > 1) {

            if (isCanPlayUpAnim) {

                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();
    }

    #region ILoadUIListener implementation

    /// <summary>
    /// Empty implementations required by UIMgr.ILoadUIListener.
    /// </summary>
    public void Failure() {

    }

    public void FiniSh( BaseUI ui ) {

    }

    #endregion
    /// <summary>
    /// The drag check only runs while a press is still active. For example, X deltas of 30 and then
    /// 25 sum to 55, which is at least 50, so the press is released and the sums reset. With no
    /// touch at all, the sums are cleared for the next press.
    /// </summary>
    public void MyFingerController() {

        if (Input.touchCount > 1) {

            if (isCanPlayUpAnim) {

                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        } else if (Input.touchCount == 1) {

            if (isCanPlayUpAnim) {

                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50) {

                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        } else {
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    #region 事件监听

    /// <summary>
    /// Presses that start with more than one finger down are ignored. A sound plays for every
    /// button except GrayBackground.
    /// </summary>
    private void ButtonDownEvent( GameObject go ) {

        if (Input.touchCount <= 1) {

            currentDownGo = go; // 设置当前 按下 的按钮


            if (!go.name.Equals("GrayBackground")) {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// Releases the button recorded at press time, not go, so the animation matches the earlier
    /// press.
    /// </summary>
    private void ButtonUpEvent( GameObject go ) {

        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// Leaving the button also cancels the click, so releasing outside it does not run the action.
    /// </summary>
    private void ButtonExitEvent( GameObject go ) {

        if (isCanPlayUpAnim) {

            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Adds the press-tracking handlers next to the normal onClick listener; the click is only
    /// acted on if these handlers left the flag set.
    /// </summary>
    private void AddDownUpAndExitEvent( Button button ) {

        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    #endregion

    #region 按钮改变位置
    /// <summary>
    /// ondown触发
    /// 除去解锁按钮，其他按钮播放按下动画
    /// </summary>
    /// <param name="go">Go.</param>
    private void ButtonDownAnim( GameObject go ) {

        if (go.name.Equals("解锁按钮") ||
            go.name.Equals("领奖按钮")) {

            return;
        }

        // OKButton takes part in click tracking but never plays the press animations.
        if (!go.name.Equals("OKButton")) {

            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// onup触发
    /// 除去解锁按钮，其他按钮播放抬起动画
    /// </summary>
    /// <param name="go">Go.</param>
    private void ButtonUpAnim( GameObject go ) {
        if (go == null) {
            return;
        }
        if (go.name.Equals("解锁按钮") ||
            go.name.Equals("领奖按钮")) {

            return;
        }

        if (!go.name.Equals("OKButton")) {

            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    #endregion

    #region Find
    /// <summary>
    /// 查找文本
    /// </summary>
    private void Init() {

        // Must run before Start, because InitData, AddUI and Start use the objects found here.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        FindAnimator();
    }

    private void FindText() {

    }
    /// <summary>
    /// 查找按钮
    /// </summary>
    private void FindButton() {

        // The OK button is the only button here that is wired to the press and click handlers.
        btn_DrawingOK = transform.Find(path_btn_DrawingOK).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_DrawingOK);

        btn_DrawingOK.onClick.AddListener(OnClickButtonDrawingOk);
    }

    /// <summary>
    /// 查找物体
    /// </summary>
    private void FindGameObject() {
        // Fixed at two to match the lengths of both the path array and the object array.
        for (int i = 0; i < 2; i++) {
            obj_UpgradeTopAnim_2[i] = transform.Find(path_obj_UpgradeTopAnim_2[i]).gameObject;
        }
        guangxiao = transform.Find(path_guangxiao).gameObject;
        UpgradeTopAnim_1 = transform.Find(path_UpgradeTopAnim_1).gameObject;
        UpgradeTopAnim_2 = transform.Find(path_UpgradeTopAnim_2).gameObject;
    }

    /// <summary>
    /// 查找变换
    /// </summary>
    private void FindTransform() {
        trans_UpPoint = transform.Find(path_trans_UpPoint);
        trans_DownPoint = transform.Find(path_trans_DownPoint);
        trans_Content = transform.Find(path_trans_Content);
        trans_Drawing = transform.Find(path_trans_Drawing);
    }
    private void FindImage() {

    }
    /// <summary>
    /// 寻找动画
    /// </summary>
    private void FindAnimator() {
        clawAnimator = transform.Find(path_clawAnimator).GetComponent<Animator>();
    }
    #endregion

    /// <summary>
    /// The rewards are written by SaveDB before the reward content is added by AddUI.
    /// </summary>
    private void InitData() {
        SystemTaskManager.instance.AddSystemTaskDB();
        MusicController.instance.PlayPointMusic(20003);
        SaveDB();
        //只添加一次UI
        AddUI();
    }

    /// <summary>
    /// 添加UI
    /// </summary>
    public void AddUI() {

        // The reward content is created under trans_Content and gets a PlayerUp_Award component.
        GameObject go = MyPoolManager.instance.GetGameObj("PlayerUpRewardContent", trans_Content);
        go.AddComponent<PlayerUp_Award>();
        UpgradeTopAnim_1.gameObject.SetActive(true);
        UpgradeTopAnim_2.gameObject.SetActive(true);
    }

    public void Close() {

        // The panel is destroyed through UIMgr by its GameObject name.
        UIMgr.Instance.DestroyUI(name);
    }

    /// <summary>
    /// 存储升级礼包中的数据
    /// </summary>
    private void SaveDB() {

        // Every reward is read from dicPlayerUpLevel under the current grade, so that grade must
        // have an entry. Zero amounts and empty collections are skipped.
        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].Gold != 0) {

            MyGDEController.ChangeGoldNotSynchronize(MyDictionary.dicPlayerUpLevel[MyData.player.Grade].Gold);
        }

        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].Diamond != 0) {

            MyGDEController.ChangeDiamondNotSynchronize(MyDictionary.dicPlayerUpLevel[MyData.player.Grade].Diamond);
        }

        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].MaterialDic.Count != 0) {

            foreach (int matID in MyDictionary.dicPlayerUpLevel[MyData.player.Grade].MaterialDic.Keys) {

                // Each new count is the stored amount plus the reward amount, written through
                // SqliteMethodImplementation.
                int myMatNum = Convert.ToInt32(MyData.dicMyMaterialsDB[matID]);

                int upMat = MyDictionary.dicPlayerUpLevel[MyData.player.Grade].MaterialDic[matID];
                //同步
                SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(matID, myMatNum + upMat);
            }
        }
        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].TicketDic.Count != 0) {

            // Ticket keys are used as indexes into these four names, so each key must be from 0 to
            // 3.
            string[] ticket = new string[] { "ticket_common", "ticket_good", "ticket_great", "ticket_legendary" };

            foreach (int dic in MyDictionary.dicPlayerUpLevel[MyData.player.Grade].TicketDic.Keys) {

                int upTicketNum = MyDictionary.dicPlayerUpLevel[MyData.player.Grade].TicketDic[dic];

                int myTicketNum = Convert.ToInt32(MyData.dicMySingleData[ticket[dic]]);

                //同步
                SqliteMethodImplementation.GetInstance().UpdateAssetsNum(ticket[dic], myTicketNum + upTicketNum);
            }
        }
        // An AwardDrawing of 0 means this grade gives no drawing.
        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].AwardDrawing != 0) {
            int drawingID = MyDictionary.dicPlayerUpLevel[MyData.player.Grade].AwardDrawing;

            drawingName = MyDictionary.dicDraw[drawingID].DrawingPic; //非法检测用

            // If the awarded ID is not owned but a drawing with the same picture is owned, the
            // owned drawing's ID is used, so the reward adds to that drawing.
            if ((!MyData.myHaveDrawingWithIageId.ContainsKey(drawingID))
               && (MyData.myHaveDrawingWithIageName.ContainsKey(drawingName))) {

                drawingID = MyData.myHaveDrawingWithIageName[drawingName].DrawingID;
            }

            if (MyData.myHaveDrawingWithIageId.ContainsKey(drawingID)) {

                isNewBp = false;

                // An owned drawing gets a chip instead: slot 2 is incremented in memory and the
                // new value is saved. For example, 3 becomes 4 and 4 is written.
                SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingID, MyData.myDrawingChipDB[drawingID][0], MyData.myDrawingChipDB[drawingID][2] += 1, 0);
            } else {

                isNewBp = true;

                // A new drawing is inserted as a record and sets isNewBp so that other code can
                // treat it as a first unlock.
                SqliteMethodImplementation.GetInstance().InsertDate(drawingID);

                MyTools.IsCollectAll(MyDictionary.dicDraw[drawingID].DrawingPic); //非法检测
            }
        }
    }

    #region Click

    /// <summary>
    /// 获得图纸后左下角的OK按钮
    /// </summary>
    private void OnClickButtonDrawingOk() {

        // Only runs when the press was not cancelled. The flag is cleared afterwards, so a second
        // click without a new press does nothing.
        if (isCanExecuteClickEvent) {

            action();
            isCanExecuteClickEvent = false;
        }
    }
    #endregion
}
