/*
 * Drives the login screen: Awake picks a layout and canvas scaling from the screen aspect and
 * wires the buttons, and PianTou stays shown until the skip button or a 66-second timer calls
 * _Skip. _Skip shows the login buttons, places the title and hands an account and session request
 * to ResponseCode; a "0" reply starts Login, any other code quits. Button presses follow a down,
 * up or exit, then click handshake through shared flags. LoginSuccess builds the map grid into
 * MyData.dicMap, and once the progress slider reaches 0.8 Entry requests sprites and loads the
 * MySelfHome scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Velbeno_Tools;
using jaltavex.AssetBundlePacker;

public class LoginGame : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened LoginGame.
    /// </summary>
    public static LoginGame instance;
    public LoginGameUI loginGameUI;

    ResourceRequest request;

    public string regist = "444444";
    public string userName = "123456";
    public string password = "123456";

    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1; 

    bool isLogin = false;

    /// <summary>
    /// Counts up in Update until it reaches tiaoguoTotalTime; _Skip also sets it to the total,
    /// which stops the count, so the timer path cannot call _Skip after a skip.
    /// </summary>
    float tiaoguoTimer = 0f;
    float tiaoguoTotalTime = 66f;

    CanvasScaler canvasScaler1;
    CanvasScaler canvasScaler2;

    bool isOverLogin = false;

    /// <summary>
    /// Screen height over width, compared with judgeScreen (720/1280 = 0.5625) to choose the layout
    /// child, the scaler match and the title state.
    /// </summary>
    float currentScreen;
    float judgeScreen;
    
    /// <summary>
    /// Write-only; setting true runs OpenBeginner and then destroys this login object, while
    /// setting false only stores the flag.
    /// </summary>
    public bool IsOverLogin
    {
        set
        {
            isOverLogin = value;
            if (isOverLogin)
            {
                OpenBeginner();
                Destroy(gameObject);
            }
        }
    }
    public static Object bigMapRoot;
    bool openBigMap = false;
    Transform myTouch;
    AsyncOperation async;
    void Awake()
    {
        instance = this;

        Application.runInBackground = true;

        Transform tr_Canvas = GameObject.Find("Canvas").transform;
        // LoginGameUI is built from this transform and must exist before AddButtonEvent and the
        // visibility calls below use its members.
        loginGameUI = new LoginGameUI(transform);
        canvasScaler1 = tr_Canvas.Find("MainCanvas").GetComponent<CanvasScaler>();
        canvasScaler2 = tr_Canvas.Find("TipCanvas").GetComponent<CanvasScaler>();
        // Example: 2340x1080 gives 0.4615, below 0.5625, so child 1 is shown and both scalers
        // match height (1); exactly 1280x720 shows child 1 but keeps width matching (0); 2048x1536
        // gives 0.75 and shows child 2.
        currentScreen = Screen.height * 1f / Screen.width;
        judgeScreen = 720 * 1f / 1280;
        canvasScaler1.matchWidthOrHeight = 0;
        canvasScaler2.matchWidthOrHeight = 0;
        if (currentScreen <= judgeScreen)
        {
            transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
            transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
            if (currentScreen < judgeScreen)
            {
                canvasScaler1.matchWidthOrHeight = 1;
                canvasScaler2.matchWidthOrHeight = 1;
            }
        }
        else
        {
            transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
            transform.GetChild(0).GetChild(1).gameObject.SetActive(false);

            canvasScaler1.matchWidthOrHeight = 0;
            canvasScaler2.matchWidthOrHeight = 0;
        }

        AddButtonEvent();

        // Starting state: login buttons and the progress view hidden, PianTou shown until _Skip.
        loginGameUI.LoginButtons.gameObject.SetActive(false);
        loginGameUI.Login_ing.SetActive(false);
        loginGameUI.PianTou.gameObject.SetActive(true);

        isLogin = false;

        MyTools.AddListWalkPoint();

        MyTools.AddPlayerTable();
    }

    /// <summary>
    /// Shared press state: ButtonDownEvent stores the pressed object and arms both flags; up, exit
    /// or a second touch plays the release animation once, and each click handler runs only while
    /// isCanExecuteClickEvent is armed and then disarms it.
    /// </summary>
    bool isCanPlayUpAnim = true;
    GameObject currentDownGo;
    bool isCanExecuteClickEvent;
    /// <summary>
    /// Every button gets its click handler and the down, up and exit callbacks;
    /// isCanExecuteClickEvent is only ever set true by the down callback, so without it the click
    /// handlers do nothing.
    /// </summary>
    private void AddButtonEvent()
    {
        loginGameUI.SkipButton.onClick.AddListener(Skip);
        AddDownUpAndExitEvent(loginGameUI.SkipButton);

        loginGameUI.AccountLoginBtn.onClick.AddListener(AccountLogin);
        AddDownUpAndExitEvent(loginGameUI.AccountLoginBtn);

        loginGameUI.GuestLoginBtn.onClick.AddListener(GuestLogin);
        AddDownUpAndExitEvent(loginGameUI.GuestLoginBtn);

        loginGameUI.WeCharLoginBtn.onClick.AddListener(WeCharLogin);
        AddDownUpAndExitEvent(loginGameUI.WeCharLoginBtn);

        loginGameUI.QQLoginBtn.onClick.AddListener(QQLogin);
        AddDownUpAndExitEvent(loginGameUI.QQLoginBtn);

    }
    void Start()
    {
        // The slider listener drives the percentage label and the one-time Entry call; the slider
        // stays hidden until the server reply or LoginSuccess shows it.
        loginGameUI.Slider.onValueChanged.AddListener(OnValueChanged);
        loginGameUI.SliderTrans.gameObject.SetActive(false);
    }
    void Update()
    {
        // A second finger cancels the current press: the release animation plays once and the
        // pending click is dropped.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim == true)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }

        // Example: at 60 fps about 3960 frames pass before the automatic skip.
        if (tiaoguoTimer < tiaoguoTotalTime)
        {
            tiaoguoTimer += Time.deltaTime;
            if (tiaoguoTimer >= tiaoguoTotalTime)
            {
                 _Skip();
            }
        }
    }

    void Skip()
    {
        if (isCanExecuteClickEvent)
        {
            _Skip();
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// Shared by the skip button and the timer.
    /// </summary>
    void _Skip()
    {
        tiaoguoTimer = tiaoguoTotalTime;
        loginGameUI.SkipButton.gameObject.SetActive(false);
        loginGameUI.LoginButtons.gameObject.SetActive(true);
        // Ratios up to 0.5625 use the 1080 title state; taller ones use 1440 and, below 0.6770833,
        // move the title down by 1300 times the gap, so a ratio of 0.6 moves it by about 100.2
        // units.
        if (currentScreen <= judgeScreen)
        {
            loginGameUI.TitleAni.SetInteger("biaoti", 1080);
        }
        else
        {
            loginGameUI.TitleAni.SetInteger("biaoti", 1440);

            if (currentScreen < 0.6770833f)
            {
                float judgeValue = 0.6770833f - currentScreen;
                loginGameUI.TitleAni.transform.localPosition -= new Vector3(0, 1300 * judgeValue, 0);
            }
        }
        // The coroutine issues the server check at once and hides PianTou only after the short
        // wait.
        StartCoroutine(IePianTouTrans());
        MusicController.instance.ChangeBGM(10002);
    }
    IEnumerator IePianTouTrans()
    {
        YzServer();

        yield return new WaitForSeconds(0.04f);//等待协议改变
        loginGameUI.PianTou.gameObject.SetActive(false);
    }

    /// <summary>
    /// Fills a login request from MyData's account and session ids, passes it to ResponseCode and
    /// sets YzServerBack as its action, so the reply comes back to this object.
    /// </summary>
    private void YzServer()
    {
        proto.UserLogin.RequestLogin data = new proto.UserLogin.RequestLogin();
        data.accountid = MyData.accountID;
        data.sessionid = MyData.assessionID;
        Singleton_CSharp<ResponseCode>.Instance.UpdateData(data);
        Singleton_CSharp<ResponseCode>.Instance.action = YzServerBack;
    }
    private void YzServerBack(proto.ResponseSuccess.ResponseClient value)
    {
        // Only the string code "0" continues: the loading view and slider appear with the slider
        // reset to 0 and Login is called; any other code quits the application.
        if (value.code.Equals("0"))
        {
            Debug.Log(value.code);
            loginGameUI.Login_ing.SetActive(true);
            loginGameUI.SliderTrans.gameObject.SetActive(true);
            loginGameUI.Slider.value = 0;
            Login();
        }
        else
        {
            Debug.Log(value.code);
            Application.Quit();
        }

    }
    /// <summary>
    /// Does not log in directly; it takes the account panel from the pool under the
    /// BeginnerCont-tagged object and attaches Login_AccountLoginPanel to it.
    /// </summary>
    private void AccountLogin()
    {
        if (isCanExecuteClickEvent)
        {
            GameObject account = MyPoolManager.instance.GetGameObj("Login_AccountLoginPanel", GameObject.FindWithTag("BeginnerCont").transform);
            account.AddComponent<Login_AccountLoginPanel>();

            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// The guest, WeCharLogin and QQ handlers all go through the same Login call.
    /// </summary>
    private void GuestLogin()
    {
        if (isCanExecuteClickEvent)
        {
            Login();

            isCanExecuteClickEvent = false;
        }
    }
    private void WeCharLogin()
    {
        if (isCanExecuteClickEvent)
        {
            Login();

            isCanExecuteClickEvent = false;
        }
    }
    private void QQLogin()
    {
        if (isCanExecuteClickEvent)
        {
            Login();

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Login goes through OnConnect, which sends UserLoginInfo and points its myAction at AddScene.
    /// </summary>
    public void Login()
    {
        OnConnect();
    }

    /// <summary>
    /// Setting isLogin makes ButtonDownEvent ignore later presses, so no login button can fire
    /// again; InitDicPrefabs runs before InitPartData, whose grid setup takes MyTouch from the
    /// pool.
    /// </summary>
    public void LoginSuccess()
    {
        loginGameUI.LoginButtons.gameObject.SetActive(false);
        loginGameUI.Login_ing.SetActive(true);
        isLogin = true;

        MyPoolManager.instance.InitDicPrefabs();

        loginGameUI.SliderTrans.gameObject.SetActive(true);

        InitPartData();
    }
    void InitPartData()
    {
        CreateGrid();
    }

    /// <summary>
    /// Builds a 43 by 24 diamond grid of MyMap cells keyed i*24+j, 1032 keys in all; existing keys
    /// are overwritten, so running it again keeps the same count. The key stride 24 must stay equal
    /// to height or keys overlap.
    /// </summary>
    private void CreateGrid()
    {
        Vector2 vectorInitMapCalulate = new Vector2(-18.62f, -1.18f);
        float mapWidth = 1.52f;
        float mapHeight = 0.76f;
        int width = 43;
        int height = 24;
        Transform tr_Loading = GameObject.FindWithTag("Loading").transform;
        //初始化点击的预设
        Transform touchGo = MyPoolManager.instance.GetGameObj("MyTouch", tr_Loading).transform;
        MyTouchLinsten tLinsten = touchGo.gameObject.AddComponent<MyTouchLinsten>();
        myTouch = touchGo.GetChild(0);
        tLinsten.Hide();
        //创建地图
        for (int i = 0; i < width; i++)
        {
            // Each column start moves half a cell right and up: i=1 gives (-17.86, -0.80).
            Vector2 widthStartPoint = new Vector2(vectorInitMapCalulate.x + (i * mapWidth / 2), vectorInitMapCalulate.y + i * mapHeight / 2);//计算当前的起始填充点

            for (int j = 0; j < height; j++)
            {
                // Each row step moves half a cell right and down, and the third argument is a
                // tenth of the cell's y: i=1, j=2 gives (-16.34, -1.56), -0.156 and key 26.
                MyMap map = new MyMap(widthStartPoint.x + (j * mapWidth / 2), widthStartPoint.y - (j * mapHeight / 2), (widthStartPoint.y - j * mapHeight / 2) * 0.1f, GridType.Normal);
                if (MyData.dicMap.ContainsKey(i * 24 + j))
                {
                    MyData.dicMap[i * 24 + j] = map;
                }
                else
                {
                    MyData.dicMap.Add(i * 24 + j, map);
                }
            }
        }
    }

    #region 按钮动画
    private void ButtonDownEvent(GameObject go)
    {
        // Presses are ignored with more than one touch or after LoginSuccess; GrayBackground
        // presses skip the click sound.
        if (Input.touchCount <= 1 && !isLogin)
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
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// Leaving the button before release also cancels the click, unlike ButtonUpEvent, which keeps
    /// it armed for onClick.
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim == true)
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
    /// <summary>
    /// The four login buttons swap child 0 for child 1 while held; every pressed object needs an
    /// Animation component for ButtonOnclickDown.
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("AccountLoginBtn") || go.name.Equals("GuestLoginBtn") || go.name.Equals("WeCharLoginBtn") || go.name.Equals("QQLoginBtn"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and a second touch can reach this before
        // any press.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("AccountLoginBtn") || go.name.Equals("GuestLoginBtn") || go.name.Equals("WeCharLoginBtn") || go.name.Equals("QQLoginBtn"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    /// <summary>
    /// Runs the beginner guidance only if its manager instance exists.
    /// </summary>
    private void OpenBeginner()
    {
        if(BeginnerGuidanceManager2018.instance!=null)
        {
            BeginnerGuidanceManager2018.instance.OnAwakeBeginner();
        }
    }
    #endregion


    private void OnValueChanged(float value)
    {
        // Example: 0.456 shows "45%"; the first value at or above 0.8 runs Entry, and openBigMap
        // stops repeats.
        loginGameUI.Value.text = ((int)(value * 100)).ToString() + "%";
        if (value >= 0.8f && !openBigMap)
        {
            Entry();
            openBigMap = true;
        }
    }
    /// <summary>
    /// Requests from the pool the sprite of each base drawing and of every shop floor, wallpaper,
    /// wall decoration, ornament and material shelf, then starts loading MySelfHome and sends
    /// UserEmail.
    /// </summary>
    void Entry()
    {
        for (int i = 0; i < MyData.baseDrawingID.Count; i++)
        {
            MyPoolManager.instance.GetSprite(MyDictionary.dicDraw[MyData.baseDrawingID[i]].DrawingPic);
        }
        foreach (string id in MyDictionary.dicMyShopFloor.Keys)
        {
            MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopFloor[id].decoratePic);
        }
        foreach (string id in MyDictionary.dicMyShopWallPaper.Keys)
        {
            MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopWallPaper[id].decoratePic);
        }
        foreach (string id in MyDictionary.dicMyShopWallDecoration.Keys)
        {
            MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopWallDecoration[id].decoratePic);
        }
        foreach (string id in MyDictionary.dicMyShopOrnament.Keys)
        {
            MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopOrnament[id].decoratePic);
        }

        foreach (string id in MyDictionary.dicMaterialShelf.Keys)
        {
            MyPoolManager.instance.GetSprite(MyDictionary.dicMaterialShelf[id].Shelf_pic);
        }
        SceneManager.LoadSceneAsync("MySelfHome");

        Singleton_CSharp<UserEmail>.Instance.SendData();
    }
    public void OnConnect()
    {
        Singleton_CSharp<UserLoginInfo>.Instance.SendData();
        Singleton_CSharp<UserLoginInfo>.Instance.myAction = this.AddScene;
    }
    public void AddScene()
    {
    }
}
