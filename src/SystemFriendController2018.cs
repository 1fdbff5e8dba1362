/*
 * Drives one friend entry whose record lives in the static myFriend field, so every instance of
 * this class reads the same record. Each time the entry is enabled, Fflush shows a heart when
 * isGiveHeart is set, otherwise a trash icon when isPickRubbish is set, and hides the icon
 * background when neither is. Touch handling follows the same scheme as SystemFriendController: a
 * single-finger press arms the click, and a second finger, a drag of 50 units or leaving the item
 * cancels it. ChangScene loads the FriendHome scene, and InitFriendHome copies wallpaper, floor
 * and ornament lists from SqliteMethodImplementation into MyData.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SystemFriendController2018 : MonoBehaviour
{

    /// <summary>
    /// Static, so assigning it changes what every instance shows on its next enable. It is read on
    /// every OnEnable.
    /// </summary>
    public static MyFriend2018 myFriend;

    private GameObject obj_InteractiveImageBg;
    private Button button_SystemFriendItem;
    private Text text_PlayerName;
    private Text text_PlayerLevel;
    private Image img_InteractiveImageBg_Content;
    private Image img_GenderImage;
    private Image img_PlayerPortraitBg;
    /// <summary>
    /// Resolved once in Init against this transform. A missing child makes Find return null, and
    /// the call after it throws.
    /// </summary>
    private string path_obj_InteractiveImageBg = "SystemFriendItem/InteractiveImageBg";
    private string path_text_PlayerName = "SystemFriendItem/PlayerName";
    private string path_text_PlayerLevel = "SystemFriendItem/PlayerLevel";
    private string path_button_SystemFriendItem = "SystemFriendItem";
    private string path_img_GenderImage = "SystemFriendItem/GenderImage";
    private string path_img_PlayerPortraitBg = "SystemFriendItem/PlayerPortraitBg";
    private string path_img_InteractiveImage = "SystemFriendItem/InteractiveImageBg/InteractiveImage";
    /// <summary>
    /// Object from the last accepted press. Up animations always target it.
    /// </summary>
    private GameObject currentDownGo;
    private bool isCanExecuteClickEvent = false;
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    private int downFingerNum;
    /// <summary>
    /// Lets the up animation play at most once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10;

    AsyncOperation async;

    void Awake()
    {
        // Lookups and callback registration happen here, so they are in place before the first
        // OnEnable calls Fflush.
        Init();

    }
    void Start()
    {
    }

    void OnEnable()
    {
        Fflush();
    }

    void OnDisable()
    {
    }

    void Update()
    {
        //屏幕滑动监听////////////////////////////////////////////////////////////////
        if (Input.touchCount > 1)
        {
            // Two or more fingers cancel the press: the up animation plays once and the click is
            // dropped.
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();
        //屏幕滑动监听////////////////////////////////////////////////////////////////
    }
    public void Failure()
    {

    }

    public void FiniSh(BaseUI ui)
    {
    }

    #region 按钮的点击动画,增加点击音效，屏幕滑动可以关闭点击动画机制
    public void MyFingerController()
    {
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
            if (isCanPlayUpAnim)
            {
                // Accumulates movement since the press. For example, sideways deltas of 20, 20 and
                // 15 reach 55 on the third frame, crossing 50: the click is cancelled, the up
                // animation plays and the totals reset.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            // With no finger down, the totals reset so the next press starts from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }
    void ButtonDownEvent(GameObject go)
    {
        // A press that starts while another finger is down is ignored and leaves both flags
        // unchanged.
        if (Input.touchCount > 1)
        {
            return;
        }
        else
        {
            currentDownGo = go;

            // Every pressed object except one named GrayBackground plays the click sound through
            // MusicController.
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
                ; }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            // Leaves isCanExecuteClickEvent set, so the onClick that follows the release still
            // sees it.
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
            // Leaving the item also cancels the pending click.
            isCanExecuteClickEvent = false;
        }
    }

    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }
        // Only an object named SystemFriendItem plays its Animation clip. Other names do nothing.
        if (go.name.Equals("SystemFriendItem") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    void ButtonUpAnim(GameObject go)
    {
        // The target is null when no press has been recorded yet.
        if (go == null || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("SystemFriendItem") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    void functionDemo()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    #region 寻找组件的方法
    void Init()
    {
        FindText();
        // Besides looking up the button, this wires the press, release and exit callbacks and
        // onClick.
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    void FindText()
    {
        text_PlayerName = this.transform.Find(path_text_PlayerName).GetComponent<Text>();
        text_PlayerLevel = this.transform.Find(path_text_PlayerLevel).GetComponent<Text>();
    }

    void FindButton()
    {
        Button temp = this.transform.Find(path_button_SystemFriendItem).GetComponent<Button>();
        AddDownUpAndExitEvent(temp);
        temp.onClick.AddListener(OnClickSystemFriendItem);
    }
    void FindGameObject()
    {
        obj_InteractiveImageBg = this.transform.Find(path_obj_InteractiveImageBg).gameObject;
    }
    void FindTransform()
    {
    }

    void FindImage()
    {
        img_GenderImage = this.transform.Find(path_img_GenderImage).GetComponent<Image>();
        img_PlayerPortraitBg = this.transform.Find(path_img_PlayerPortraitBg).GetComponent<Image>();
        img_InteractiveImageBg_Content = this.transform.Find(path_img_InteractiveImage).GetComponent<Image>();
    }
    #endregion

    /// <summary>
    /// 点击选择好友
    /// </summary>
    private void OnClickSystemFriendItem()
    {
        if (isCanExecuteClickEvent)
        {
        }
        // Cleared on every click, whether or not the press was cancelled, so each tap needs a
        // fresh press.
        isCanExecuteClickEvent = false;
    }

    //切换场景
    public void ChangScene()
    {
        // Starts loading the scene named FriendHome asynchronously, keeps its AsyncOperation in
        // async, then calls MyTools.ChangScene.
        async = SceneManager.LoadSceneAsync("FriendHome");
        MyTools.ChangScene();
    }
    //更新数据,准备进入好友家园
    private void InitFriendHome()
    {
        // Fills MyData's friend wallpaper, floor and ornament collections with the copies returned
        // by SqliteMethodImplementation. The three calls after these store nothing here.
        MyData.dicWallpaperFriend = SqliteMethodImplementation.GetInstance().GetWallPaperListCopy();
        MyData.dicFloorFriend = SqliteMethodImplementation.GetInstance().GetFloorListCopy();
        MyData.dicOrnamentFriend = SqliteMethodImplementation.GetInstance().GetOrnamentFromShopListCopy();
        SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfoCopy();
        SqliteMethodImplementation.GetInstance().GetMyAllSellMaterialInfoCopy();
        SqliteMethodImplementation.GetInstance().GetAllTreeCopy();
    }


    private void Fflush()
    {
        // The background is switched on first on each refresh, so an icon hidden for an earlier
        // record reappears once the shared record changes.
        obj_InteractiveImageBg.SetActive(true);
        // isGiveHeart takes priority over isPickRubbish. When both are false, the background is
        // hidden again.
        if (myFriend.isGiveHeart)
        {
            img_InteractiveImageBg_Content.sprite = MyPoolManager.instance.GetSprite("heart");

        }
        else if (myFriend.isPickRubbish)
        {
            img_InteractiveImageBg_Content.sprite = MyPoolManager.instance.GetSprite("trash");

        }
        else
        {
            obj_InteractiveImageBg.SetActive(false);
        }
    }
}
