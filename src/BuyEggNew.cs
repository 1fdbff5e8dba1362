/*
 * Runs the egg-buying panel. Awake reads per-pool unlock grades and free-draw intervals from
 * config, finds its texts, buttons and transforms by fixed paths, wires press, drag and click
 * handling, and adds a countdown component to each of the four pool buttons. Those components
 * reach their labels and intervals through the static instance, so instance must be set, and
 * FindText must run, before FindTransform adds them. Clicking an unlocked pool stores its index in
 * MyFindEggAllEggPoolControler.poolID and swaps the chooser view for the pool view. Closing steps
 * back to the chooser first, then destroys this panel and the ten-draw UI.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


/// <summary>
/// Implements UIMgr.ILoadUIListener so it can pass itself to UIMgr.ShowUI in OpenTenEggUI.
/// </summary>
public class BuyEggNew : BaseUI , UIMgr.ILoadUIListener {

    /// <summary>
    /// Set in Awake before Init runs, because the nested pool components read it in their own
    /// Awake, which can fire during the AddComponent calls inside Init.
    /// </summary>
    public static BuyEggNew instance;

    #region 物体的路径
    string path_obj_OpenEgg = "OpenEgg";

    string path_pool_1 = "ChooseEggPool/EggPoolButton/FirstEggPoolButton";
    string path_pool_2 = "ChooseEggPool/EggPoolButton/SecondEggPoolButton";
    string path_pool_3 = "ChooseEggPool/EggPoolButton/ThirdEggPoolButton";
    string path_pool_4 = "ChooseEggPool/EggPoolButton/FourthEggPoolButton";
    string path_EggPoolIcon = "AllEggPool/EggDecorate/EggPoolIcon";                             //关于 AllEggPool 的 本界面看起来效果 

    string path_ChooseEggPool = "ChooseEggPool";
    string path_AllEggPool = "AllEggPool";
    #endregion

    #region 按鈕物体的路径
    string path_txt_GoldNumber = "ChooseEggPool/AllText/GoldNumber";
    string path_txt_DiamondNumber = "ChooseEggPool/AllText/DiamondNumber";

    string path_txt_BuyEgg_OrdinaryEggPoolName01 = "ChooseEggPool/EggPoolButton/FirstEggPoolButton/FirstEggPoolButton/BuyEgg_OrdinaryEggPoolName01";
    string path_txt_BuyEgg_OrdinaryEggPoolDescribe01 = "ChooseEggPool/EggPoolButton/FirstEggPoolButton/FirstEggPoolButton/BuyEgg_OrdinaryEggPoolDescribe01";
    string path_txt_Num1 = "ChooseEggPool/EggPoolButton/FirstEggPoolButton/FirstEggPoolButton/BuyEgg_Number";
    /// <summary>
    /// All four countdown paths point at the same FreeTime node. FindText picks child 0 to 3 of it
    /// for pools one to four, so FreeTime needs at least four children that carry a Text.
    /// </summary>
    string path_coutDown1 = "ChooseEggPool/AllText/FreeTime";

    string path_txt_BuyEgg_OrdinaryEggPoolName02 = "ChooseEggPool/EggPoolButton/SecondEggPoolButton/SecondEggPoolButton/BuyEgg_OrdinaryEggPoolName02";
    string path_txt_BuyEgg_OrdinaryEggPoolDescribe02 = "ChooseEggPool/EggPoolButton/SecondEggPoolButton/SecondEggPoolButton/BuyEgg_OrdinaryEggPoolDescribe02";
    string path_txt_Num2 = "ChooseEggPool/EggPoolButton/SecondEggPoolButton/SecondEggPoolButton/BuyEgg_Number";
    string path_coutDown2 = "ChooseEggPool/AllText/FreeTime";

    string path_txt_BuyEgg_OrdinaryEggPoolName03 = "ChooseEggPool/EggPoolButton/ThirdEggPoolButton/ThirdEggPoolButton/BuyEgg_OrdinaryEggPoolName03";
    string path_txt_BuyEgg_OrdinaryEggPoolDescribe03 = "ChooseEggPool/EggPoolButton/ThirdEggPoolButton/ThirdEggPoolButton/BuyEgg_OrdinaryEggPoolDescribe03";
    string path_txt_Num3 = "ChooseEggPool/EggPoolButton/ThirdEggPoolButton/ThirdEggPoolButton/BuyEgg_Number";
    string path_coutDown3 = "ChooseEggPool/AllText/FreeTime";

    string path_txt_BuyEgg_OrdinaryEggPoolName04 = "ChooseEggPool/EggPoolButton/FourthEggPoolButton/FourthEggPoolButton/BuyEgg_OrdinaryEggPoolName04";
    string path_txt_BuyEgg_OrdinaryEggPoolDescribe04 = "ChooseEggPool/EggPoolButton/FourthEggPoolButton/FourthEggPoolButton/BuyEgg_OrdinaryEggPoolDescribe04";
    string path_txt_Num4 = "ChooseEggPool/EggPoolButton/FourthEggPoolButton/FourthEggPoolButton/BuyEgg_Number";
    string path_coutDown4 = "ChooseEggPool/AllText/FreeTime";

    string path_btn_AddGold = "ChooseEggPool/GoldAndDiamond/Gold";
    string path_btn_AddDiamond = "ChooseEggPool/GoldAndDiamond/Diamond";
    string path_btn_Close = "DIYCloseBtn";
    string path_FirstEggPoolButton = "ChooseEggPool/EggPoolButton/FirstEggPoolButton";
    string path_SecondEggPoolButton = "ChooseEggPool/EggPoolButton/SecondEggPoolButton";
    string path_ThirdEggPoolButton = "ChooseEggPool/EggPoolButton/ThirdEggPoolButton";
    string path_FourthEggPoolButton = "ChooseEggPool/EggPoolButton/FourthEggPoolButton";
    #endregion


    GameObject obj_OpenEgg;                                                                    //把蛋放上去，调用里面的蛋的动作，看看这个物体的名字，就知道 名字是啥

    Button closeBtn;

    Button  btn_AddGold,
            btn_AddDiamond;
    public Button btn_Close;

    #region Pool 切换的 button
    public Button   FirstEggPoolButton;                             
    public Button   SecondEggPoolButton,
                    ThirdEggPoolButton,
                    FourthEggPoolButton    ; 
    #endregion

    Text    txt_GoldNumber,
            txt_DiamondNumber;

    #region Pool 类型 Name 和 Describe 的text
    public Text txt_BuyEgg_OrdinaryEggPoolName01,
                txt_BuyEgg_OrdinaryEggPoolDescribe01;
    Text txt_Num1;
    public Text coutDown1;

    public Text txt_BuyEgg_OrdinaryEggPoolName02,
                txt_BuyEgg_OrdinaryEggPoolDescribe02;
    Text txt_Num2;
    public Text coutDown2;

    public Text txt_BuyEgg_OrdinaryEggPoolName03,
                txt_BuyEgg_OrdinaryEggPoolDescribe03;
    Text txt_Num3;
    public Text coutDown3;

    public Text txt_BuyEgg_OrdinaryEggPoolName04,
                txt_BuyEgg_OrdinaryEggPoolDescribe04;
    Text txt_Num4;
    public Text coutDown4;

    /// <summary>
    /// Unlock grade per pool, parsed from Key_37 in Init. It is static, so values persist across
    /// panel instances, and any slot not overwritten stays 0. It has only four slots, so the config
    /// list must not hold more than four entries.
    /// </summary>
    static int[] unLockLevel = new int[4];
    #endregion


    #region Transform
    Transform ChooseEggPool;
    Transform AllEggPool;

    /// <summary>
    /// Each of the four pool button transforms gets its matching countdown component in
    /// FindTransform.
    /// </summary>
    public Transform pool_1;                                                                    //点击蛋池子类型后的 血滴效果，特效
    Transform pool_2;
    Transform pool_3;
    public Transform pool_4;

    Transform EggPoolIcon;                                        //当前选中的蛋池的类型，和Icon
    public Transform fourBtnParents;
    public Transform Beginner;                                          //新手
    #endregion

    public static Transform myTransform;                //此物体的 Transform；

    /// <summary>
    /// Keyed by pool index 0 to 3. Each pool component subtracts element 1 of its entry from the
    /// current timestamp, so all four keys must exist before those components are enabled.
    /// </summary>
    public static Dictionary<int, int[]> dicEggPoolInfo;
    /// <summary>
    /// Raw unlock grades split from Key_37. OnClickPoolEvent parses entries 0 to 3 again on every
    /// click, so the string must hold at least four integers.
    /// </summary>
    public static string[] openLevel;
    /// <summary>
    /// Free-draw interval per pool, split from Key_38. Each interval is compared directly with
    /// timestamp differences and then counted down by one per second. Index 0 to 3 is read by the
    /// matching pool component's Awake.
    /// </summary>
    string[] showNumer;
    #region 按鈕点击事件
    // 蛋池的4個 button，点击事件
    public class FirstEggPool : MonoBehaviour
    {
        /// <summary>
        /// Seconds left until the next free draw; negative when the interval has already passed.
        /// </summary>
        int time;
        /// <summary>
        /// Accumulates frame time; a tick fires once it exceeds one second, then it resets to zero.
        /// </summary>
        float timer;

        int flushTime;

        bool isUpdate;

        Text coutDown;
        Text txt_Num;

        /// <summary>
        /// Runs when the component first becomes active, which is right away during AddComponent if
        /// the pool button is active. It relies on instance, txt_Num1, coutDown1 and showNumer
        /// already being set.
        /// </summary>
        private void Awake()
        {
            txt_Num = instance.txt_Num1;
            coutDown = instance.coutDown1;

            // Convert.ToInt32 throws on a non-numeric entry, which would abort this component's
            // setup.
            flushTime = System.Convert.ToInt32(instance.showNumer[0]);
        }

        private void OnEnable()
        {
            // Uses the dictionary indexer, so a missing ticket_common key throws.
            int commonNum = MyData.dicMySingleData["ticket_common"];

            txt_Num.text =   "x" + commonNum;

            // Refreshes the shared gold and diamond labels whenever this pool button becomes
            // active, for example on returning to the chooser view.
            instance.FflushText();

            // Remaining = interval minus the time elapsed since the pool's stored timestamp.
            // Example: interval 3600 and elapsed 1000 give 2600, so the countdown runs. Elapsed
            // 4000 gives -400, which takes the free branch.
            time = flushTime - (int)(MyTools.GetCurrentTimeStamp() - dicEggPoolInfo[0][1]);

            // Once the interval has elapsed, the label shows the free text only if the player's
            // grade has reached this pool's unlock level; otherwise it is blanked.
            if (time <= 0)
            {
                if (MyData.player.Grade < unLockLevel[0]) {
                    coutDown.text = string.Empty;
                }
                else {

                    coutDown.text = "本次免费";


                }
                isUpdate = false;

            }
            else {
                // Reactivates the label, since the tick in Update that reaches zero hides it.
                coutDown.gameObject.SetActive(true);
                isUpdate = true;
                coutDown.text = MyTools.CountDown_NoneBlank(time) + "后免费";
            }

        }

        private void Update()
        {
            // Only counts while a countdown is pending; OnEnable decides this from the elapsed
            // time.
            if (!isUpdate)
                return;

            timer += Time.deltaTime;

            // Any remainder above one second is discarded on reset. Example: timer 1.02 resets to
            // 0 while time drops from 2600 to 2599.
            if (timer > 1)
            {
                timer = 0f;
                time--;
                coutDown.text = MyTools.CountDown_NoneBlank(time) + "后免费";

                // Reaching exactly zero ends the countdown. The label stays hidden until the next
                // OnEnable rebuilds it.
                if (time == 0) {
                    coutDown.gameObject.SetActive(false);
                    isUpdate = false;
                }

            }

        }

    }

    /// <summary>
    /// Same countdown logic as FirstEggPool, bound to txt_Num2, coutDown2, showNumer[1],
    /// ticket_good and dicEggPoolInfo[1]. Awake overwrites the 2000 initializer.
    /// </summary>
    public class SecondEggPool : MonoBehaviour {

        Text coutDown;
        Text txt_Num;

        int time;
        float timer;

        bool isUpdate;

        int flushTime = 2000;

        private void Awake()
        {
            txt_Num = instance.txt_Num2;
            coutDown = instance.coutDown2;

            flushTime = System.Convert.ToInt32(instance.showNumer[1]);
        }

        private void OnEnable()
        {
            instance.FflushText();

            int goodNum = MyData.dicMySingleData["ticket_good"];
            txt_Num.text = "x" + goodNum;

            time = flushTime - (int)(MyTools.GetCurrentTimeStamp() - dicEggPoolInfo[1][1]);
            if (time <= 0)
            {

                if (MyData.player.Grade < unLockLevel[1])
                {
                    coutDown.text = string.Empty;
                }
                else
                {

                    coutDown.text = "本次免费";

                }

                isUpdate = false;
            }
            else
            {
                coutDown.gameObject.SetActive(true);
                isUpdate = true;
                coutDown.text = MyTools.CountDown_NoneBlank(time) + "后免费";
            }
        }

        private void Update()
        {
            if (!isUpdate)
                return;

            timer += Time.deltaTime;

            if (timer > 1)
            {
                timer = 0f;
                time--;
                coutDown.text = MyTools.CountDown_NoneBlank(time) + "后免费";

                if (time == 0)
                {
                    coutDown.gameObject.SetActive(false);
                    isUpdate = false;
                }

            }
        }

    }

    /// <summary>
    /// Same countdown logic as FirstEggPool, bound to txt_Num3, coutDown3, showNumer[2],
    /// ticket_great and dicEggPoolInfo[2]. Awake overwrites the 3000 initializer.
    /// </summary>
    public class ThirdEggPool : MonoBehaviour {

        Text coutDown;
        Text txt_Num;

        int time;
        float timer;

        bool isUpdate;

        int flushTime = 3000;

        private void Awake()
        {
            txt_Num = instance.txt_Num3;
            coutDown = instance.coutDown3;

            flushTime = System.Convert.ToInt32(instance.showNumer[2]);
        }

        private void OnEnable()
        {
            instance.FflushText();

            int greatNum = MyData.dicMySingleData["ticket_great"];
            txt_Num.text = "x" + greatNum;

            time = flushTime - (int)(MyTools.GetCurrentTimeStamp() - dicEggPoolInfo[2][1]);
            if (time <= 0)
            {

                if (MyData.player.Grade < unLockLevel[2])
                {
                    coutDown.text = string.Empty;
                }
                else
                {

                    coutDown.text = "本次免费";

                }

                isUpdate = false;
            }
            else
            {
                coutDown.gameObject.SetActive(true);
                isUpdate = true;
                coutDown.text = MyTools.CountDown_NoneBlank(time) + "后免费";
            }
        }

        private void Update()
        {
            if (!isUpdate)
                return;

            timer += Time.deltaTime;

            if (timer > 1)
            {
                timer = 0f;
                time--;
                coutDown.text = MyTools.CountDown_NoneBlank(time) + "后免费";

                if (time == 0)
                {
                    coutDown.gameObject.SetActive(false);
                    isUpdate = false;
                }

            }
        }

    }

    /// <summary>
    /// Bound to pool index 3 and ticket_legendary. OnEnable always clears the label and leaves
    /// isUpdate false, so this pool shows neither a countdown nor the free text.
    /// </summary>
    public class FourthEggPool : MonoBehaviour {

        Text coutDown;
        Text txt_Num;

        int time;
        float timer;

        int flushTime;

        bool isUpdate;

        private void Awake()
        {
            txt_Num = instance.txt_Num4;
            coutDown = instance.coutDown4;

            flushTime = System.Convert.ToInt32(instance.showNumer[3]);
        }

        private void OnEnable()
        {
            instance.FflushText();

            int legendNum = MyData.dicMySingleData["ticket_legendary"];
            txt_Num.text = "x" + legendNum;

            // time is computed here, but with isUpdate false, Update returns before reading it.
            time = flushTime - (int)(MyTools.GetCurrentTimeStamp() - dicEggPoolInfo[3][1]);
            coutDown.text = string.Empty;
            isUpdate = false;
        }

        private void Update()
        {
            if (!isUpdate)
                return;

            timer += Time.deltaTime;

            if (timer > 1)
            {
                timer = 0f;
                time--;
                coutDown.text = MyTools.CountDown_NoneBlank(time) + "后免费";

                if (time == 0)
                {
                    coutDown.gameObject.SetActive(false);
                    isUpdate = false;
                }

            }
        }

    }

    GameObject currentDownGo = null;                        //当前按下的button的物体
    /// <summary>
    /// Armed by a press. Cleared by exit, by a drag of 50 units, by multi-touch or by a completed
    /// pool click. OnClickPoolEvent ignores clicks while it is false.
    /// </summary>
    bool isCanExecuteClickEvent;

    /// <summary>
    /// 给每一个按鈕添加事件
    /// </summary>
    /// <param name="button"></param>
    void AddDownUpAndExitEvent(Button button) {

        // Plain assignment, so each call replaces any earlier down, up or exit handler on that
        // object's listener.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    bool isCanPlayUpAnim = true;                            //播放或者不播放 onUp 动画滴
    /// <summary>
    /// Drag accumulated since the last reset, in Touch.deltaPosition units. MyFingerController
    /// cancels the press once either axis reaches 50.
    /// </summary>
    float scrollView_X_MoveDiatance;
    float scrollView_Y_MoveDiatance;
    int downFingerNum;

    /// <summary>
    /// Ignored while two or more fingers are down. Stores the pressed object so the up and exit
    /// handlers animate it even if the release lands elsewhere.
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;

            // Presses on GrayBackground play no sound; every other press plays sound 20001.
            if (go.name.Equals("GrayBackground")) {
            }
            else {
                MusicController.instance.PlayPointMusic(20001);
            }

            // Re-arms both flags, so each press starts a fresh click that a drag or multi-touch
            // can still cancel.
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }

    }
    /// <summary>
    /// Animates currentDownGo rather than go. Because the flag is cleared here, this runs at most
    /// once per press.
    /// </summary>
    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }

    }

    /// <summary>
    /// Leaving the button before release cancels the click and plays the release animation. If the
    /// release animation already ran, nothing changes.
    /// </summary>
    void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }

    }

    float lastScrollViewDataX = -10f;
    /// <summary>
    /// 作用： 如果玩家 按下后 滑动抬起，就算 按鈕也能执行 OnDown，但是是滑动手势一气呵成，所以让抬起的动画不执行
    /// </summary>
    public void MyFingerController()
    {
        // Two or more touches end the current press without a click.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)
        {
            // Drag only accumulates while a press is live. Example: x deltas of 20, 20 and 15 sum
            // to 55, which passes 50 and cancels the click.
            if (isCanPlayUpAnim)
            {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50f)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);

                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else {

            // With no touch the totals reset, so the next press starts from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// The close, gold and diamond buttons get no press animation. Every other button, including
    /// the four pool buttons, must carry an Animation with a ButtonOnclickDown clip, because the
    /// component is used without a check.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("DIYCloseBtn") || go.name.Equals("Gold") || go.name.Equals("Diamond")) { return; }

        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况")) {

            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("特殊情况")) { }
        else {

            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }

    }

    /// <summary>
    /// Mirror of ButtonDownAnim that plays ButtonOnclickUp. The null check covers an up or exit
    /// arriving before any press has set currentDownGo.
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {

        if (go == null)
            return;

        if (go.name.Equals("DIYCloseBtn") || go.name.Equals("Gold") || go.name.Equals("Diamond")) { return; }

        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况")) {

            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);

        }
        else if (go.name.Equals("特殊情况")) { }
        else
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }

    }
    #endregion

    /// <summary>
    /// instance and myTransform are assigned before Init because the pool components added inside
    /// Init read instance in their own Awake.
    /// </summary>
    private void Awake()
    {
        instance = this;
        myTransform = transform;
        Init();
        // The main buttons hidden here are shown again in OnDisable.
        MainInterfaceNew.Instance.AllButtonHide();
    }

    /// <summary>
    /// The ten-draw UI opened here is later destroyed by CloseALL through OpenTenActivity.instance.
    /// </summary>
    private void Start()
    {
        OpenTenEggUI();                                         //打开 购买十连抽 的 UI

    }
   
    private void OnEnable()
    {
        // Locks and moves the camera while the panel is visible; OnDisable reverses both and
        // refreshes the up-star listener.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        MyCameraCollerNew.Instance.moveTo1000();
    }

    private void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        MyCameraCollerNew.Instance.moveTo0();
        MainInterfaceNew.Instance.AllButtonShow();
        ListenUpStar();
    }

    private void Update()
    {
        // Camera movement is forced off every frame, overriding anything that re-enables it while
        // the panel is open.
        MyCameraCollerNew.Instance.IsCameraMove = false;

        // Unlike MyFingerController, this clears the click flag on multi-touch even when the
        // release animation has already played.
        if (Input.touchCount > 1)                               
        {

            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }

        // The drag check runs after the multi-touch check on every frame.
        MyFingerController();
     
    }

    /// <summary>
    /// Load-listener callbacks for the ShowUI call in OpenTenEggUI; neither reacts to the result.
    /// </summary>
    public void Failure() { }
    public void FiniSh(BaseUI ui) {
    }


    #region 每一个按鈕的点击事件
    void Init()
    {
        SqliteMethodImplementation.GetInstance().GetEggPoolInfo();      //将数据库的新一条的数据存储起来

        #region 等级开启蛋池
        // Key_37 holds unlock grades split on '|', one per pool in button order. Each entry must
        // be an integer, and there must be exactly four.
        openLevel = MyDictionary.dicMyValue[MyValue.Key_37].Split('|');

        for (int i = 0; i < openLevel.Length; i++)
        {
            unLockLevel[i] = System.Convert.ToInt32(openLevel[i]);
        }
        #endregion

        #region 不同的蛋池的免费 显示时长
        // Stored unparsed; each pool component converts its own entry once it is added in
        // FindTransform.
        showNumer = MyDictionary.dicMyValue[MyValue.Key_38].Split('|');
        #endregion

        // Order matters: FindText fills the txt_Num and coutDown fields that the pool components
        // read in Awake, and FindTransform adds those components, so FindText must come first.
        FindText();
        FindButton();
        FindGameObject();
        FindImage();
        FindTransform();

        // Fills pool names and descriptions once the Text fields exist.
        InitDate();
    }

    void FindText()
    {
        txt_GoldNumber = transform.Find(path_txt_GoldNumber).GetComponent<Text>();
        txt_DiamondNumber = transform.Find(path_txt_DiamondNumber).GetComponent<Text>();
        txt_BuyEgg_OrdinaryEggPoolName01 = transform.Find(path_txt_BuyEgg_OrdinaryEggPoolName01).GetComponent<Text>();
        txt_BuyEgg_OrdinaryEggPoolDescribe01 = transform.Find(path_txt_BuyEgg_OrdinaryEggPoolDescribe01).GetComponent<Text>();
        txt_Num1 = transform.Find(path_txt_Num1).GetComponent<Text>();

        txt_BuyEgg_OrdinaryEggPoolName02 = transform.Find(path_txt_BuyEgg_OrdinaryEggPoolName02).GetComponent<Text>();
        txt_BuyEgg_OrdinaryEggPoolDescribe02 = transform.Find(path_txt_BuyEgg_OrdinaryEggPoolDescribe02).GetComponent<Text>();
        txt_Num2 = transform.Find(path_txt_Num2).GetComponent<Text>();

        txt_BuyEgg_OrdinaryEggPoolName03 = transform.Find(path_txt_BuyEgg_OrdinaryEggPoolName03).GetComponent<Text>();
        txt_BuyEgg_OrdinaryEggPoolDescribe03 = transform.Find(path_txt_BuyEgg_OrdinaryEggPoolDescribe03).GetComponent<Text>();
        txt_Num3 = transform.Find(path_txt_Num3).GetComponent<Text>();

        txt_BuyEgg_OrdinaryEggPoolName04 = transform.Find(path_txt_BuyEgg_OrdinaryEggPoolName04).GetComponent<Text>();
        txt_BuyEgg_OrdinaryEggPoolDescribe04 = transform.Find(path_txt_BuyEgg_OrdinaryEggPoolDescribe04).GetComponent<Text>();
        txt_Num4 = transform.Find(path_txt_Num4).GetComponent<Text>();

        #region 这个时间显示不一样
        // Each pool takes a different child index under the one shared FreeTime node.
        coutDown1 = transform.Find(path_coutDown1).GetChild(0).GetComponent<Text>();
        coutDown2 = transform.Find(path_coutDown2).GetChild(1).GetComponent<Text>();
        coutDown3 = transform.Find(path_coutDown3).GetChild(2).GetComponent<Text>();
        coutDown4 = transform.Find(path_coutDown4).GetChild(3).GetComponent<Text>();
        #endregion
    }

    void FindButton()
    {
        btn_AddGold = transform.Find(path_btn_AddGold).GetComponent<Button>();
        btn_AddDiamond = transform.Find(path_btn_AddDiamond).GetComponent<Button>();
        btn_Close = transform.Find(path_btn_Close).GetComponent<Button>();

        FirstEggPoolButton = transform.Find(path_FirstEggPoolButton).GetComponent<Button>();
        SecondEggPoolButton = transform.Find(path_SecondEggPoolButton).GetComponent<Button>();
        ThirdEggPoolButton = transform.Find(path_ThirdEggPoolButton).GetComponent<Button>();
        FourthEggPoolButton = transform.Find(path_FourthEggPoolButton).GetComponent<Button>();

        // 按鈕添加 UP  Down Exit 动画事件
        AddDownUpAndExitEvent(FirstEggPoolButton);
        AddDownUpAndExitEvent(SecondEggPoolButton);
        AddDownUpAndExitEvent(ThirdEggPoolButton);
        AddDownUpAndExitEvent(FourthEggPoolButton);
        AddDownUpAndExitEvent(btn_Close);
        AddDownUpAndExitEvent(btn_AddGold);
        AddDownUpAndExitEvent(btn_AddDiamond);

        // 动画 和 点击事件 一样的 按鈕， 右下角的 钻石和金币
        btn_AddGold.onClick.AddListener(()=> { MyShoppingActivity2018.instance.Gold();});
        btn_AddDiamond.onClick.AddListener(()=> { MyShoppingActivity2018.instance.Diamond();});

        // Each pool button passes itself so OnClickPoolEvent can switch on its GameObject name;
        // renaming a pool button in the hierarchy stops its case from matching.
        FirstEggPoolButton.onClick.AddListener(() => { OnClickPoolEvent(FirstEggPoolButton); });
        SecondEggPoolButton.onClick.AddListener(() => { OnClickPoolEvent(SecondEggPoolButton); });
        ThirdEggPoolButton.onClick.AddListener(() => { OnClickPoolEvent(ThirdEggPoolButton); });
        FourthEggPoolButton.onClick.AddListener(() => { OnClickPoolEvent(FourthEggPoolButton); });

        btn_Close.onClick.AddListener(CloseBtn);

    }

    void FindGameObject()
    {
        // Transform.Find returns null for a missing path, and reading gameObject from that throws,
        // so the OpenEgg child must exist.
        obj_OpenEgg = transform.Find(path_obj_OpenEgg).gameObject;
        obj_OpenEgg.AddComponent<MyOpenEgg2018>();
    }

    void FindTransform()
    {
        pool_1 = transform.Find(path_pool_1);
        pool_2 = transform.Find(path_pool_2);
        pool_3 = transform.Find(path_pool_3);
        pool_4 = transform.Find(path_pool_4);
        EggPoolIcon = transform.Find(path_EggPoolIcon);

        ChooseEggPool = transform.Find(path_ChooseEggPool);
        AllEggPool = transform.Find(path_AllEggPool);

        fourBtnParents = transform.Find("ChooseEggPool/EggPoolButton");                    //关于 ChooseEggPool 的 本界面看起来效果 

        // OnClickPoolEvent hands the chosen pool to this controller through the static poolID.
        AllEggPool.gameObject.AddComponent<MyFindEggAllEggPoolControler>();
        #region 血滴开始的位置，四个物体上面都挂上脚本，负责监听
        pool_1.gameObject.AddComponent<FirstEggPool>();
        pool_2.gameObject.AddComponent<SecondEggPool>();
        pool_3.gameObject.AddComponent<ThirdEggPool>();
        pool_4.gameObject.AddComponent<FourthEggPool>();
        #endregion
        
    }

    void FindImage()
    {

    }

    void InitDate()
    {
        #region 蛋池 类型 的 名称 和 描述
        // Each label is dicLanguageTable[key][LanguageID]; a missing key or language index throws.
        txt_BuyEgg_OrdinaryEggPoolName01.text = MyDictionary.dicLanguageTable["BuyEgg_OrdinaryEggPoolName"][MyData.LanguageID];
        txt_BuyEgg_OrdinaryEggPoolDescribe01.text = MyDictionary.dicLanguageTable["BuyEgg_OrdinaryEggPoolDescribe"][MyData.LanguageID];

        txt_BuyEgg_OrdinaryEggPoolName02.text = MyDictionary.dicLanguageTable["BuyEgg_GoodEggPoolName"][MyData.LanguageID];
        txt_BuyEgg_OrdinaryEggPoolDescribe02.text = MyDictionary.dicLanguageTable["BuyEgg_GoodEggPoolDescribe"][MyData.LanguageID];

        txt_BuyEgg_OrdinaryEggPoolName03.text = MyDictionary.dicLanguageTable["BuyEgg_ExcellentEggPoolName"][MyData.LanguageID];
        txt_BuyEgg_OrdinaryEggPoolDescribe03.text = MyDictionary.dicLanguageTable["BuyEgg_ExcellentEggPoolDescribe"][MyData.LanguageID];

        txt_BuyEgg_OrdinaryEggPoolName04.text = MyDictionary.dicLanguageTable["BuyEgg_LegendEggPoolName"][MyData.LanguageID];
        txt_BuyEgg_OrdinaryEggPoolDescribe04.text = MyDictionary.dicLanguageTable["BuyEgg_LegendEggPoolDescribe"][MyData.LanguageID];
        #endregion

    }

    /// <summary>
    /// 更新钻石金币
    /// </summary>
    public void FflushText()
    {

        // Both labels are reset to white on every refresh.
        txt_GoldNumber.color = Color.white;
        txt_GoldNumber.text = MyData.player.Gold.ToString();

        txt_DiamondNumber.color = Color.white;
        txt_DiamondNumber.text = MyData.player.Diamond.ToString();

    }

    void ListenUpStar()
    {
        UpStarListen.instance.Fflush();
    }

    void ListenBuyEggRed()
    {
        #region 监听蛋红点点
        // Refreshes the red-dot state only when that listener exists.
        if (BuyEggRedListen.Instance != null)
        {
            BuyEggRedListen.Instance.DataInit();
        }
        #endregion
    }

    /// <summary>
    /// 点击关闭按钮 关闭UI   返回主界面 或者 返回上一界一
    /// </summary>
    public void CloseBtn()
    {
        // Two-step close: from the pool view it only returns to the chooser; from the chooser it
        // closes everything.
        if (AllEggPool.gameObject.activeSelf)
        {
            AllEggPool.gameObject.SetActive(false);
            ChooseEggPool.gameObject.SetActive(true);

            // Resets all four pool buttons to unit scale before the chooser shows again.
            if (FirstEggPoolButton != null) {
                FirstEggPoolButton.transform.localScale = Vector3.one;
            }
            SecondEggPoolButton.transform.localScale = Vector3.one;
            ThirdEggPoolButton.transform.localScale = Vector3.one;
            FourthEggPoolButton.transform.localScale = Vector3.one;

            StopAllCoroutines();                                            // 关闭 所有 协程
        }
        else 
        {
            CloseALL();
        }
    }

    /// <summary>
    /// 新手引导关闭界面
    /// </summary>
    public void BeginnerClose()
    {
        // From the pool view, two CloseBtn calls are needed: the first returns to the chooser and
        // the second reaches CloseALL. From the chooser, one call closes everything.
        if (AllEggPool.gameObject.activeSelf)
        {
            CloseBtn();
            CloseBtn();
        }
        else {
            CloseBtn();
        }
    }

    public void CloseALL()
    {
        // Puts the view back into the chooser state, refreshes the red dot, then destroys the
        // ten-draw UI and this panel.
        ListenBuyEggRed();

        AllEggPool.gameObject.SetActive(false);
        ChooseEggPool.gameObject.SetActive(true);

        if (FirstEggPoolButton != null)
        {
            FirstEggPoolButton.transform.localScale = Vector3.one;
        }
        SecondEggPoolButton.transform.localScale = Vector3.one;
        ThirdEggPoolButton.transform.localScale = Vector3.one;
        FourthEggPoolButton.transform.localScale = Vector3.one;

        StopAllCoroutines();                                            // 关闭 所有 协程

        // Assumes OpenTenActivity.instance exists, that is, the ShowUI call from Start produced
        // it.
        Destroy(OpenTenActivity.instance.gameObject);

        // UIMgr is asked to destroy the panel by its GameObject name.
        UIMgr.Instance.DestroyUI(transform.name);
    }

    /// <summary>
    /// Closes only this panel; unlike CloseALL it leaves the ten-draw UI and the view state
    /// untouched.
    /// </summary>
    public void CloseUI()
    {
        ListenBuyEggRed();
        UIMgr.Instance.DestroyUI(name);
    }

    public void OnClickPoolEvent(Button btn) {

        // Blocked after a drag, multi-touch or exit, and after an earlier pool click until the
        // next press.
        if (!isCanExecuteClickEvent)
            return;

        string ButtonName = btn.name;

        // Guidance steps 44 and 120 are reported on every accepted click before the lock check, so
        // a click on a locked pool still reports them.
        if (BeginnerGuidanceManager2018.instance != null) {
            BeginnerGuidanceManager2018.instance.OnClickButton(44);
            BeginnerGuidanceManager2018.instance.OnClickButton(120);
        }

        switch (ButtonName)
        {
            case "FirstEggPoolButton":
                // Locked pool: a hint naming the required grade appears and the chooser stays,
                // with the click flag still armed.
                if (MyData.player.Grade < System.Convert.ToInt32(openLevel[0]))
                {
                    WaitOpenHint.Instance.TextHint(openLevel[0] + "级开启");
                    return;
                }
                else
                    MyFindEggAllEggPoolControler.poolID = 0;

                // Shows icon child 0 and hides children 1 to 3, so EggPoolIcon needs at least four
                // children.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        EggPoolIcon.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        EggPoolIcon.GetChild(i).gameObject.SetActive(false);
                    }
                }

                break;
            // Same pattern as the first pool, with index 1.
            case "SecondEggPoolButton":
                if (MyData.player.Grade < System.Convert.ToInt32(openLevel[1]))
                {
                    WaitOpenHint.Instance.TextHint(openLevel[1] + "级开启");
                    return;
                }
                else
                    MyFindEggAllEggPoolControler.poolID = 1;

                for (int i = 0; i < 4; i++)
                {
                    if (i == 1)
                    {
                        EggPoolIcon.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        EggPoolIcon.GetChild(i).gameObject.SetActive(false);
                    }
                }
                break;
            // Same pattern as the first pool, with index 2.
            case "ThirdEggPoolButton":
                if (MyData.player.Grade < System.Convert.ToInt32(openLevel[2]))
                {
                    WaitOpenHint.Instance.TextHint(openLevel[2] + "级开启");
                    return;
                }
                else
                    MyFindEggAllEggPoolControler.poolID = 2;

                for (int i = 0; i < 4; i++)
                {
                    if (i == 2)
                    {
                        EggPoolIcon.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        EggPoolIcon.GetChild(i).gameObject.SetActive(false);
                    }
                }
                break;
            // Same pattern as the first pool, with index 3.
            case "FourthEggPoolButton":
                if (MyData.player.Grade < System.Convert.ToInt32(openLevel[3]))
                {
                    WaitOpenHint.Instance.TextHint(openLevel[3] + "级开启");
                    return;
                }
                else
                    MyFindEggAllEggPoolControler.poolID = 3;

                for (int i = 0; i < 4; i++)
                {
                    if (i == 3)
                    {
                        EggPoolIcon.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        EggPoolIcon.GetChild(i).gameObject.SetActive(false);
                    }
                }
                break;
        }

        // Reached only for an unlocked pool or an unmatched name; an unmatched name switches the
        // view without setting poolID.
        ChooseEggPool.gameObject.SetActive(false);
        AllEggPool.gameObject.SetActive(true);
        // Disarms the click, so a repeat click before the next press is ignored.
        isCanExecuteClickEvent = false;
    }

    public void OpenTenEggUI()
    {
        // Opens OpenTenActivity under Canvas/MainCanvas/Prompt, passing this panel as the load
        // listener.
        UIMgr.Instance.ShowUI("OpenTenEgg", typeof(OpenTenActivity) , "Canvas/MainCanvas/Prompt", this, null, false);

    }
    #endregion

}
