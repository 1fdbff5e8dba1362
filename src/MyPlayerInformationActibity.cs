/*
 * Shows a profile popup for either the local player or another player, chosen by the static
 * playerID, which must be set before the panel is enabled. Awake finds the texts, portrait and
 * buttons by fixed child paths and wires them; OnEnable refreshes the heart and trash flags from
 * MyData.myFriendInteraction for other players, and Start fills the texts once. Presses use down,
 * up or exit, then click flags, with a 50-unit drag or a second finger cancelling the click.
 * Visiting loads MySelfHome or, after copying friend data, FriendHome; adding a friend updates the
 * database, friendDic and the friend list.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using jaltavex.AssetBundlePacker;
using UnityEngine.Networking;

public class MyPlayerInformationActibity : MonoBehaviour
{

    /// <summary>
    /// Must be non-null whenever OnEnable, Start or a click handler runs, since each calls Equals
    /// on it; comparing it with MyData.player.PlayerID as a string decides self or other.
    /// </summary>
    public static string playerID;

    /// <summary>
    /// Both start true and are only ever set to false here, so once cleared they stay false for
    /// this instance.
    /// </summary>
    bool isCanMakeMakeTrash = true;
    bool isCanGiveHeart = true;

    /// <summary>
    /// Paths are relative to this object and must match the prefab hierarchy; a missing one makes
    /// Find return null and the GetComponent call throw.
    /// </summary>
    string path_txt_PlayerName = "PlayerInformation/AllText/PlayerName";
    string path_txt_PlayerID = "PlayerInformation/AllText/PlayerID";
    string path_txt_PlayerLevel = "PlayerInformation/AllText/PlayerLevel";
    string path_txt_Friend_HisAutograph = "PlayerInformation/AllText/Friend_HisAutograph";
    string path_txt_FriendAutograph = "PlayerInformation/AllText/FriendAutograph";
    string path_txt_PlayerLikeNum = "PlayerInformation/AllText/PlayerLikeNum";

    string path_img_PlayerPortrait = "PlayerInformation/PlayerPortrait";

    string path_btn_VisitThisFriendHomeButton = "PlayerInformation/VisitThisFriendHomeButton";
    string path_btn_AddThisFriendButton = "PlayerInformation/AddThisFriendButton";
    string path_btn_Close = "PlayerInformation/CloseButton";
    string path_btn_GrayBackground = "GrayBackground";

    Button btn_VisitThisFriendHomeButton;
    Button btn_AddThisFriendButton;
    Button btn_Close;
    Button btn_GrayBackground;

    Text txt_PlayerName;
    Text txt_PlayerID;
    Text txt_PlayerLevel;
    Text txt_Friend_HisAutograph;
    Text txt_FriendAutograph;
    Text txt_PlayerLikeNum;

    Image img_PlayerPortrait;


    bool isCanPlayUpAnim = true;
    GameObject currentDownGo;
    bool isCanExecuteClickEvent;

    /// <summary>
    /// Drag distance of the current single touch, summed from per-frame deltas and reset on cancel
    /// or when no finger is down.
    /// </summary>
    float scrollView_X_MoveDiatance;
    float scrollView_Y_MoveDiatance;
    int downFingerNum;

    AsyncOperation async;

    void Awake()
    {
        Init();
    }
    void Start()
    {
        InitData();
    }

    /// <summary>
    /// Unity calls OnEnable after Awake and before Start, and again on every re-enable, so the
    /// flags refresh each time while the texts are set only once in Start; the local player is
    /// skipped.
    /// </summary>
    private void OnEnable()
    {
        if (playerID.Equals(MyData.player.PlayerID.ToString()))
        {
            return;
        }
        FFlushHertShow();
        FFlushTrashShow();
    }
    void OnDisable()
    {
        
    }


    float lastScrollViewDataX = -10f;
    /// <summary>
    /// Cancels on a second finger, then lets MyFingerController track drags.
    /// </summary>
    void Update()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim == true)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();
    }

    public void Failure()
    {
        
    }

    public void FiniSh(BaseUI ui)
    {

    }
    /// <summary>
    /// Example: x deltas of 20, 20 and 15 sum to 55, at least 50, so the click is dropped and the
    /// release animation plays; only a press still waiting for release (isCanPlayUpAnim) is
    /// tracked.
    /// </summary>
    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim == true)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim == true)
            {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0f;
                    scrollView_Y_MoveDiatance = 0f;
                }
            }
        }
        else
        {
            // No finger down: the drag sums restart so the next press starts at zero.
            scrollView_X_MoveDiatance = 0f;
            scrollView_Y_MoveDiatance = 0f;
        }
    }

    /// <summary>
    /// Arms the click and release flags; a press on the gray background plays no sound.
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
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// Exiting the button clears the pending click; a plain release keeps it so onClick can use it.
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
    /// Only AddThisFriendButton and VisitThisFriendHomeButton animate; Close and the gray
    /// background still arm the click without animation.
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }

        if (go.name.Equals("AddThisFriendButton") || go.name.Equals("VisitThisFriendHomeButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    private void ButtonUpAnim(GameObject go)
    {
        if (go == null || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("AddThisFriendButton") || go.name.Equals("VisitThisFriendHomeButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    /// <summary>
    /// All lookups run in Awake, before Start fills the texts.
    /// </summary>
    private void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }
    private void FindText()
    {
        txt_PlayerName = transform.Find(path_txt_PlayerName).GetComponent<Text>();
        txt_PlayerID = transform.Find(path_txt_PlayerID).GetComponent<Text>();
        txt_PlayerLevel = transform.Find(path_txt_PlayerLevel).GetComponent<Text>();
        txt_Friend_HisAutograph = transform.Find(path_txt_Friend_HisAutograph).GetComponent<Text>();
        txt_FriendAutograph = transform.Find(path_txt_FriendAutograph).GetComponent<Text>();
        txt_PlayerLikeNum = transform.Find(path_txt_PlayerLikeNum).GetComponent<Text>();
    }
    /// <summary>
    /// Close and the gray background share OnClickClose; all four buttons also get the press
    /// callbacks, which arm isCanExecuteClickEvent for the handlers that check it.
    /// </summary>
    private void FindButton()
    {
        btn_VisitThisFriendHomeButton = transform.Find(path_btn_VisitThisFriendHomeButton).GetComponent<Button>();
        btn_AddThisFriendButton = transform.Find(path_btn_AddThisFriendButton).GetComponent<Button>();
        btn_Close = transform.Find(path_btn_Close).GetComponent<Button>();
        btn_GrayBackground = transform.Find(path_btn_GrayBackground).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_VisitThisFriendHomeButton);
        AddDownUpAndExitEvent(btn_AddThisFriendButton);
        AddDownUpAndExitEvent(btn_Close);
        AddDownUpAndExitEvent(btn_GrayBackground);

        btn_VisitThisFriendHomeButton.onClick.AddListener(OnClickVisitor);
        btn_AddThisFriendButton.onClick.AddListener(OnClickAddFriend);
        btn_Close.onClick.AddListener(OnClickClose);
        btn_GrayBackground.onClick.AddListener(OnClickClose);
    }
    private void FindGameObject()
    {

    }
    private void FindTransform()
    {

    }
    private void FindImage()
    {
        img_PlayerPortrait = transform.Find(path_img_PlayerPortrait).GetComponent<Image>();
    }
    /// <summary>
    /// The local player's name, id and level come from playerID and MyData.player, another player's
    /// from TestData.friendAttribute[playerID]; both branches read that entry for the like-count
    /// text, so it must hold the id even for the local player.
    /// </summary>
    private void InitData()
    {
        if (playerID.Equals(MyData.player.PlayerID.ToString()))
        {
            txt_PlayerName.text = "昵称：" + playerID;
            txt_PlayerID.text = "ID：" + playerID;
            txt_PlayerLevel.text = "等级:" + MyData.player.Grade.ToString();
            txt_FriendAutograph.text = "暂无签名";
            txt_PlayerLikeNum.text = TestData.friendAttribute[playerID].PlayerLevel.ToString();
           
        }
        else
        {
            txt_PlayerName.text = "昵称：" + TestData.friendAttribute[playerID].NickName;
            txt_PlayerID.text = "ID：" + playerID;
            txt_PlayerLevel.text = "等级:" +TestData.friendAttribute[playerID].PlayerLevel.ToString();
            txt_FriendAutograph.text = "暂无签名";
            txt_PlayerLikeNum.text = TestData.friendAttribute[playerID].PlayerLevel.ToString();
           
        }
    }

    /// <summary>
    /// Self marks inMyHome and loads MySelfHome; another player has their data copied first and
    /// loads FriendHome. Both activate the first child of the prompt-tagged object, call
    /// ChangeScene and delay the load one second through Invoke, which finds the method by name, so
    /// renaming ChangSceneMyHome or ChangSceneFriend breaks it.
    /// </summary>
    private void OnClickVisitor()
    {
        if(isCanExecuteClickEvent)
        {
            if(playerID.Equals(MyData.player.PlayerID.ToString()))
            {
                GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(true);
                MyData.inMyHome = true;
                SceneAnimationController.instance.ChangeScene();
                Invoke("ChangSceneMyHome",1f);
            }
            else
            {
                InitFriendHome();
                MyData.inMyHome = false;
                GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(true);
                SceneAnimationController.instance.ChangeScene();
                Invoke("ChangSceneFriend",1f);
            }
        }
        // Cleared whether or not the click ran, so one press yields at most one visit.
        isCanExecuteClickEvent = false;

    }
    /// <summary>
    /// Own id or an existing friend only shows a hint. Otherwise the friend count must be below
    /// MyData.friendLimt: with a limit of 50, 49 friends succeeds and 50 fails. On success
    /// TestData.seachFriendDic[playerID] supplies the head image and nickname for the database row,
    /// friendDic and the new list item.
    /// </summary>
    private void OnClickAddFriend()
    {
        if (playerID.Equals(MyData.player.PlayerID.ToString()) || MyFriendPrefab2018Activity.instance.friendDic.ContainsKey(playerID))
        {
            WaitOpenHint.Instance.TextHint("已有该好友");
        }
        else
        {
            if (MyFriendPrefab2018Activity.instance.friendDic.Count < MyData.friendLimt)
            {
                OpenAddFriendSuccess();
                SqliteMethodImplementation.GetInstance().Friend_Insert(playerID, TestData.seachFriendDic[playerID].PlayerHeadImg, TestData.seachFriendDic[playerID].PlayerNickname);
                MyFriendPrefab2018Activity.instance.friendDic.Add(playerID, new MyFriend(playerID, TestData.seachFriendDic[playerID].PlayerHeadImg, TestData.seachFriendDic[playerID].PlayerNickname));
                MyFriendPrefab2018Activity.instance.AddGoodFriendItem(playerID);
            }
            else
            {
                OpenAddFriendFail();
            }
        }
    }
    private void OnClickClose()
    {
        if (isCanExecuteClickEvent)
        {
            Close();
        }
        isCanExecuteClickEvent = false;
    }

    void Close()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// 切换场景到好友家
    /// </summary>
    public void ChangSceneFriend()
    {
        // The load handle is kept in async; MyTools.ChangScene runs only on the friend path.
        async = SceneManager.LoadSceneAsync("FriendHome");
        MyTools.ChangScene();
        CloseLY();
    }

    /// <summary>
    /// 切换场景到自己的家
    /// </summary>
    public void ChangSceneMyHome()
    {
        async = SceneManager.LoadSceneAsync("MySelfHome");
        CloseLY();
    }

    /// <summary>
    /// Destroys any open friend reply, message and friend-home panels, then this one; Unity's bool
    /// conversion treats destroyed instances as absent.
    /// </summary>
    void CloseLY()
    {
        if (MyFriendMessageReplay2018Activity.instance)
        {
            Destroy(MyFriendMessageReplay2018Activity.instance.gameObject);
        }
        if (MyFriendMessage2018Activity.instance)
        {
            Destroy(MyFriendMessage2018Activity.instance.gameObject);
        }
        if (MyFriendHome2018Activity.instance)
        {
            Destroy(MyFriendHome2018Activity.instance.gameObject);
        }
        Close();
    }

    /// <summary>
    /// 刷新点赞是否可以由交互数据获取
    /// </summary>
    void FFlushHertShow()
    {
        // A positive giveHeart count in playerID's interaction record clears isCanGiveHeart; a
        // missing record leaves it unchanged.
        if (MyData.myFriendInteraction.ContainsKey(playerID))
        {
            if (MyData.myFriendInteraction[playerID].giveHeart > 0)
            {
                isCanGiveHeart = false;
            }
        }
    }

    /// <summary>
    /// Same rule with pickTrash and isCanMakeMakeTrash.
    /// </summary>
    void FFlushTrashShow()
    {
        if (MyData.myFriendInteraction.ContainsKey(playerID))
        {
            if (MyData.myFriendInteraction[playerID].pickTrash > 0)
            {
                isCanMakeMakeTrash = false;
            }
        }
    }

    /// <summary>
    /// Sets MyData.friendID and fills the friend dictionaries from the database's copy methods
    /// before FriendHome loads; the last three copy calls keep no result here.
    /// </summary>
    void InitFriendHome()
    {
        MyData.friendID= playerID;

        //好友的数据
        MyData.dicWallDecorationFriend = SqliteMethodImplementation.GetInstance().GetWallDecorationListCopy();
        MyData.dicWallpaperFriend = SqliteMethodImplementation.GetInstance().GetWallPaperListCopy();
        MyData.dicFloorFriend = SqliteMethodImplementation.GetInstance().GetFloorListCopy();
        MyData.dicOrnamentFriend = SqliteMethodImplementation.GetInstance().GetOrnamentFromShopListCopy();

        SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfoCopy();
        SqliteMethodImplementation.GetInstance().GetMyAllSellMaterialInfoCopy();

        SqliteMethodImplementation.GetInstance().GetAllTreeCopy();
    }

    /// <summary>
    /// alreadyOpenObject caches the panel by name: the first call takes it from the pool under
    /// objController, caches it and adds AddFriendSuccessController once, and later calls only
    /// reactivate it.
    /// </summary>
    void OpenAddFriendSuccess()
    {
        if (MyFriendPrefab2018Activity.instance.alreadyOpenObject.ContainsKey("AddFriendSuccessPanel"))
        {
            MyFriendPrefab2018Activity.instance.alreadyOpenObject["AddFriendSuccessPanel"].gameObject.SetActive(true);
        }
        else
        {
            GameObject addFriendSuccess = MyPoolManager.instance.GetGameObj("AddFriendSuccessPanel", MyFriendPrefab2018Activity.instance.objController.transform);
            addFriendSuccess.SetActive(true);
            MyFriendPrefab2018Activity.instance.alreadyOpenObject.Add("AddFriendSuccessPanel", addFriendSuccess);
            addFriendSuccess.AddComponent<AddFriendSuccessController>();
        }

    }
    /// <summary>
    /// Same caching for the fail panel, with AddFriendFailController added on first use.
    /// </summary>
    void OpenAddFriendFail()
    {
        if (MyFriendPrefab2018Activity.instance.alreadyOpenObject.ContainsKey("AddFriendFailPanel"))
        {
            MyFriendPrefab2018Activity.instance.alreadyOpenObject["AddFriendFailPanel"].gameObject.SetActive(true);
        }
        else
        {
            GameObject addFriendSuccess = MyPoolManager.instance.GetGameObj("AddFriendFailPanel", MyFriendPrefab2018Activity.instance.objController.transform);
            addFriendSuccess.SetActive(true);
            MyFriendPrefab2018Activity.instance.alreadyOpenObject.Add("AddFriendFailPanel", addFriendSuccess);
            addFriendSuccess.AddComponent<AddFriendFailController>();
        }
    }
}
