/*
 * Shows the result panel for a finished creature design. Awake takes the design name from
 * DIYMgr2018, loads its manual record, fills six attribute numbers and two production percentages,
 * spawns the rigged creature under one of two anchors and starts a looping animation coroutine.
 * ShowInit reads DIYSuccess2018UI, which OnInit creates, so OnInit has to have run before Awake.
 * Each button gets a click handler plus down, up and exit listeners: a press sets
 * isCanExecuteClickEvent, and each click handler acts only while it is set and then clears it. The
 * close, redesign, make and quit paths each remove the creature before destroying this UI through
 * UIMgr.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DIYSuccess2018 : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in Awake; other scripts reach ShowFace and HideFace through it.
    /// </summary>
    public static DIYSuccess2018 Instance;

    public DIYSuccess2018UI DIYSuccess2018UI;
    private string manualBioName;
    /// <summary>
    /// Six attribute values computed from the design's parts, in the same order as the six
    /// AttributeNums text fields.
    /// </summary>
    private int[] biologySixAttribute = new int[6];

    private MyManual myManual;

    private Transform bioTrans;

    private Animator biologyAnimController;
    /// <summary>
    /// The parts list as stored, kept before DrawingStrToInt overwrites myManual.PartsID; it is
    /// later split on commas to find the face part.
    /// </summary>
    private string bioParts;

    private Transform bioFace;
    private Transform face_cute;

    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;

    /// <summary>
    /// The button last pressed; Update and the up and exit handlers pass it to ButtonUpAnim to
    /// restore that button.
    /// </summary>
    private GameObject currentDownGo;

    private string str_Sign_1 = "+";
    private string str_Sign_2 = "-";
    private string str_Sign_3 = "%";
    private string str_Sign_4 = "0";

    /// <summary>
    /// True from a press until the first of release, exit or a second finger, so the release
    /// animation plays once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// Set only by ButtonDownEvent; exit or a second finger clears it so that press never counts as
    /// a click.
    /// </summary>
    private bool isCanExecuteClickEvent;

    protected override void OnInit()
    {
        base.OnInit();

        DIYSuccess2018UI = new DIYSuccess2018UI(transform);
        transform.localPosition = new Vector3(0, 0, -200f);
        AddButtonEvent();
    }

    void Awake()
    {
        Instance = this;
        manualBioName = DIYMgr2018.Instance.BiologyName;
        ShowInit();
    }
    /// <summary>
    /// 按钮事件
    /// </summary>
    private void AddButtonEvent()
    {
        DIYSuccess2018UI.AttributeButton.onClick.AddListener(ChooseAttribute);
        AddDownUpAndExitEvent(DIYSuccess2018UI.AttributeButton);
        DIYSuccess2018UI.GameButton.onClick.AddListener(ChooseGame);
        AddDownUpAndExitEvent(DIYSuccess2018UI.GameButton);
        DIYSuccess2018UI.CloseButton.onClick.AddListener(Close);
        AddDownUpAndExitEvent(DIYSuccess2018UI.CloseButton);
        DIYSuccess2018UI.RedesignOneBtn.onClick.AddListener(RedesignOne);
        AddDownUpAndExitEvent(DIYSuccess2018UI.RedesignOneBtn);
        DIYSuccess2018UI.GoMakeBtn.onClick.AddListener(GoMake);
        AddDownUpAndExitEvent(DIYSuccess2018UI.GoMakeBtn);
        DIYSuccess2018UI.QuitBtn.onClick.AddListener(OK);
        AddDownUpAndExitEvent(DIYSuccess2018UI.QuitBtn);
        DIYSuccess2018UI.DIYSussShareBtn.onClick.AddListener(DIYSussShare);
        AddDownUpAndExitEvent(DIYSuccess2018UI.DIYSussShareBtn);
    }
    /// <summary>
    /// 初始化UI显示
    /// </summary>
    private void ShowInit()
    {
        DIYSuccess2018UI.BiologyName.text = manualBioName;
        myManual = SqliteMethodImplementation.GetInstance().GetOneDrawingNumInManual(manualBioName);
        bioParts = myManual.PartsID;
        // From here on myManual.PartsID holds the converted form, which the attribute and dressing
        // helpers receive.
        myManual.PartsID = MyTools.DrawingStrToInt(myManual.PartsID, ',');
        biologySixAttribute = MyTools.GetOneBioSixAttributeNew(myManual.PartsID);

        for (int i = 0; i < 6; i++)
        {
            DIYSuccess2018UI.AttributeNums[i].text = biologySixAttribute[i].ToString();
        }
        float[] bioProductAndCollectAttribute = new float[] { 0f, 0f };
        // The starting array is replaced by the helper's result; index 0 is shown as production
        // time with a plus sign, index 1 as collect interval with a minus sign, each times 100
        // with a percent sign, so 0.25 is shown as "+25%".
        bioProductAndCollectAttribute = MyTools.GetProductionAttributeNew(biologySixAttribute, false);

        DIYSuccess2018UI.ProductTimeNumber.text = str_Sign_1 + (bioProductAndCollectAttribute[0] * 100f) + str_Sign_3;
        DIYSuccess2018UI.CollectIntervalNumber.text = str_Sign_2 + (bioProductAndCollectAttribute[1] * 100f) + str_Sign_3;

        AddBiology_Bone();
        // The coroutine uses biologyAnimController, which AddBiology_Bone sets only for BoneID 0
        // or 1.
        StartCoroutine(PlayBiologyAnim());
    }
    /// <summary>
    /// 添加生物的骨骼
    /// </summary>
    private void AddBiology_Bone()
    {
        // BoneID 0 spawns the humanoid rig at sort order 110 and BoneID 1 the four-footed rig at
        // 120; any other value returns before creating anything, leaving bioTrans, bioFace and the
        // animator unset.
        if (myManual.BoneID.Equals(0))
        {
            bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[myManual.BoneID], DIYSuccess2018UI.Humanoid_Point);
            DIYSuccess2018UI.Humanoid_Point.gameObject.SetActive(true);
            DIYSuccess2018UI.FourFoot_Point.gameObject.SetActive(false);

            MyTools.ChangCloth_Bone(bioTrans, myManual.PartsID, 110);
        }
        else if (myManual.BoneID.Equals(1))
        {
            bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[myManual.BoneID], DIYSuccess2018UI.FourFoot_Point);
            DIYSuccess2018UI.Humanoid_Point.gameObject.SetActive(false);
            DIYSuccess2018UI.FourFoot_Point.gameObject.SetActive(true);
            MyTools.ChangCloth_Bone(bioTrans, myManual.PartsID, 120);
        }
        else
        {
            return;
        }

        // The rig's first child holds the face and the body meshes; the animator sits on the child
        // named zhongxin.
        bioFace = bioTrans.GetChild(0).Find("face");
        bioTrans.localPosition = new Vector3(0f, 0f, -2f); 
        biologyAnimController = bioTrans.Find("zhongxin").GetComponent<Animator>();
        Transform boneBioTrans = bioTrans.GetChild(0);
        // Every mesh under the first child is drawn at order 110 whichever branch was taken above.
        for (int i = 0; i < boneBioTrans.childCount; i++)
        {
            boneBioTrans.GetChild(i).GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 110;
        }
        //爱心眼睛
        face_cute = bioTrans.Find("zhongxin/animal.1.face_Lovely");
        // The first raw part whose name contains "face" gives the sprite name with "_Lovely"
        // appended, so "animal.3.face" gives "animal.3.face_Lovely"; with no face part the default
        // name stays.
        string[] _parts = bioParts.Split(',');
        string faceLoveName = "animal.1.face_Lovely";
        for (int i = 0; i < _parts.Length; i++)
        {
            if (_parts[i].Contains("face"))
            {
                faceLoveName = _parts[i] + "_Lovely";
                break;
            }
        }
        face_cute.GetComponent<Anima2D.SpriteMeshInstance>().spriteMesh = MyPoolManager.instance.GetSpriteMesh(faceLoveName);

        // Hides the first child of the rig's second child and draws the heart-eye face and three
        // more of its meshes at order 110.
        bioTrans.GetChild(1).GetChild(0).gameObject.SetActive(false);
        face_cute.GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 110;
        bioTrans.GetChild(1).GetChild(2).GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 110;
        bioTrans.GetChild(1).GetChild(3).GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 110;
        bioTrans.GetChild(1).GetChild(4).GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 110;
    }
    /// <summary>
    /// 添加生物图片
    /// </summary>
    private void AddBiology_Image()
    {
        // Sprite version of the creature: BoneID 0 or 1 picks the pooled object and a dress scale
        // of 1.1 or 1.2; any other value leaves bioTrans null and logs an error.
        if (myManual.BoneID == 0)
        {
            bioTrans = MyPoolManager.instance.GetGameObj(MyData.imageBio[myManual.BoneID], DIYSuccess2018UI.Humanoid_Point).transform;
            MyTools.ChangCloth_Image(bioTrans, myManual.PartsID, 1.1f);
            DIYSuccess2018UI.Humanoid_Point.gameObject.SetActive(true);
            DIYSuccess2018UI.FourFoot_Point.gameObject.SetActive(false);
        }
        else if (myManual.BoneID == 1)
        {
            bioTrans = MyPoolManager.instance.GetGameObj(MyData.imageBio[myManual.BoneID], DIYSuccess2018UI.FourFoot_Point).transform;
            MyTools.ChangCloth_Image(bioTrans, myManual.PartsID, 1.2f);
            DIYSuccess2018UI.Humanoid_Point.gameObject.SetActive(false);
            DIYSuccess2018UI.FourFoot_Point.gameObject.SetActive(true);
        }
        else
        {
            bioTrans = null;
            Debug.LogError("宠物图鉴宠物格子骨骼错误，BoneID = " + myManual.BoneID);
        }
    }

    private void DestoryBiology()
    {
        // Clears both anchor points, so it works whichever rig was spawned.
        MyTools.DestoryBiology(DIYSuccess2018UI.Humanoid_Point, DIYSuccess2018UI.FourFoot_Point);
    }


    /// <summary>
    /// Starts the rig in AnimState 101, waits, then plays the cute trigger and face sound and
    /// repeats the trigger every 5 seconds until the coroutine is stopped.
    /// </summary>
    private IEnumerator PlayBiologyAnim()
    {
        biologyAnimController.SetInteger("AnimState", 101);
        yield return new WaitForSeconds(0.05f);

        // While the panel's Animation is playing this adds one frame of delay before the fixed
        // half-second wait.
        if (DIYSuccess2018UI.DIYSuccessAnim.isPlaying)
        {
            yield return null;
        }
        yield return new WaitForSeconds(0.5f);

        // With id fixed at 1 the switch below picks "Cute_1".
        int id = 1;
        string trigger = "Cute_1";
        string[] _parts = bioParts.Split(',');
        int musicID = 20001;
        for (int i = 0; i < _parts.Length; i++)
        {
            if (_parts[i].Contains("face"))
            {
                // Sound id is the number after the first dot of the face part plus 5000, so
                // "animal.3.face" gives 5003; without a face part it stays 20001, and a
                // non-numeric segment makes Convert.ToInt32 throw.
                musicID = Convert.ToInt32(_parts[i].Split('.')[1]) + 5000;
                break;
            }
        }
        switch (id)
        {
            case 1:
                trigger = "Cute_1";
                break;
            case 2:
                trigger = "Cute_2";
                break;
            case 3:
                trigger = "Cute_3";
                break;
            case 4:
                trigger = "Cute_4";
                break;
            case 5:
                trigger = "Cute_5";
                break;
            case 6:
                trigger = "Cute_6";
                break;
        }
        biologyAnimController.SetTrigger(trigger);
        MusicController.instance.PlayPointMusic(musicID);
        while (true)
        {
            yield return new WaitForSeconds(5f);
            biologyAnimController.SetTrigger(trigger);
        }
    }
    /// <summary>
    /// 播放表情
    /// </summary>
    public void ShowFace()
    {
        // bioFace is set only when AddBiology_Bone created a rig.
        bioFace.gameObject.SetActive(true);
    }
    /// <summary>
    /// 隐藏表情
    /// </summary>
    public void HideFace()
    {
        bioFace.gameObject.SetActive(false);
    }

    void Update()
    {
        // Two or more touches restore the pressed button once and cancel the pending click, so a
        // pinch never triggers a button.
        if (Input.touchCount > 1)
        {
            //缩放时恢复到上个递状态
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }

    #region Button

    /// <summary>
    /// 属性
    /// </summary>
    private void ChooseAttribute()
    {
        // Only consumes the click; no action follows.
        if (isCanExecuteClickEvent)
        {

            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 游戏
    /// </summary>
    private void ChooseGame()
    {
        if (isCanExecuteClickEvent)
        {
            WaitOpenHint.Instance.TextHint("该功能暂未开放");
            isCanExecuteClickEvent = false;
        }
    }

    private void Close()
    {
        if (isCanExecuteClickEvent)
        {
            // Same teardown as RedesignOne but without calling
            // DIYMgr2018.CloseDesignManualCallBack.
            StartCoroutine(IeRedesignOne());
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 重新设计1个
    /// </summary>
    private void RedesignOne()
    {
        if (isCanExecuteClickEvent)
        {
            DIYMgr2018.Instance.CloseDesignManualCallBack();
            StartCoroutine(IeRedesignOne());

            isCanExecuteClickEvent = false;
        }
    }

    private IEnumerator IeRedesignOne()
    {
        // Waits 0.04 seconds, then removes the creature, clears the manager's other-window flag
        // when the manager exists, and destroys this UI by its transform name.
        yield return new WaitForSeconds(0.04f);
        DestoryBiology();
        if (DIYMgr2018.Instance!=null)
        {
            DIYMgr2018.Instance.IsShowOtherWindow = false;
        }
        UIMgr.Instance.DestroyUI(transform.name);
    }

    /// <summary>
    /// 立即前往制作
    /// </summary>
    private void GoMake()
    {
        if (isCanExecuteClickEvent)
        {
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton(51);
            }
            // Records in static MyData fields that production is entered from here, with this
            // design's name, before opening ProductionBiology2018 under the prompt canvas with
            // this object as load listener.
            MyData.isDIYToProductionBiology = true;
            MyData.isDIYToProductionBiologyBioID = manualBioName;
            // When invoked, GoMakeClose notifies DIYMgr2018 and tears this panel down.
            ProductionBiologyMgr2018.closeIDY = new Action(GoMakeClose);
            UIMgr.Instance.ShowUI("ProductionBiology2018", typeof(ProductionBiologyMgr2018), "Canvas/MainCanvas/Prompt", this, null, false);

            isCanExecuteClickEvent = false;
        }
    }

    private void GoMakeClose()
    {
        DIYMgr2018.Instance.GoMakeCallBack();
        StartCoroutine(IeGoMakeCallBack());
    }

    private IEnumerator IeGoMakeCallBack()
    {
        // The creature is removed first and the UI destroyed one frame later.
        DestoryBiology();
        yield return null;
        UIMgr.Instance.DestroyUI(transform.name);
    }


    private void OK()
    {
        if (isCanExecuteClickEvent)
        {
            // Quit path: notifies the manager and tears down at once, with no delay.
            DIYMgr2018.Instance.CloseDIYCallBack();
            DestoryBiology();
            UIMgr.Instance.DestroyUI(transform.name);
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 分享
    /// </summary>
    private void DIYSussShare()
    {
        if (isCanExecuteClickEvent)
        {
            MainInterfaceNew.Instance.OpenSharePanel();
            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    #region 优化显示
    /// <summary>
    /// A press registers only with at most one touch; GrayBackground gets no click sound.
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

    /// <summary>
    /// Restores the button but leaves isCanExecuteClickEvent set, so a click handler can still act
    /// on this press.
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// Leaving the button both restores it and cancels the click.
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

    /// <summary>
    /// Assigns rather than adds, so each button keeps exactly these three handlers.
    /// </summary>
    private void AddDownUpAndExitEvent(UnityEngine.UI.Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// AttributeButton, GameButton and CloseButton get no press visuals; RedesignOne, GoMake and OK
    /// swap their first two children, DIYSussShare swaps the two children of its ShareButton, and
    /// every other name plays ButtonOnclickDown.
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("AttributeButton") ||
            go.name.Equals("GameButton") ||
            go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("RedesignOne") ||
            go.name.Equals("GoMake") ||
            go.name.Equals("OK"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (go.name.Equals("DIYSussShare"))
        {
            DIYSuccess2018UI.DIYSussShareBtnTrans.GetChild(0).gameObject.SetActive(false);
            DIYSuccess2018UI.DIYSussShareBtnTrans.GetChild(1).gameObject.SetActive(true);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, for example when two fingers touch before
        // any button.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("AttributeButton") ||
            go.name.Equals("GameButton") ||
            go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("RedesignOne") ||
            go.name.Equals("GoMake") ||
            go.name.Equals("OK"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        if (go.name.Equals("DIYSussShare"))
        {
            DIYSuccess2018UI.DIYSussShareBtnTrans.GetChild(0).gameObject.SetActive(true);
            DIYSuccess2018UI.DIYSussShareBtnTrans.GetChild(1).gameObject.SetActive(false);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }
    #endregion

    #region 加载UI监听回调
    /// <summary>
    /// Load-listener callbacks for UIs opened with this object as listener; both do nothing.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
    #endregion

}
