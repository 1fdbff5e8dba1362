/*
 * Drives one friend entry in a friend list. On enable it takes the friend record from
 * MyData.userFriendsList and shows a heart or trash icon based on that record's loveState and
 * pickState. Outside the player's own home, it marks the entry as selected when the record matches
 * MyData.friendID. Pointer callbacks registered in Init and a per-frame finger check share two
 * flags: a press sets them, and a second finger, a drag of 50 units or an exit clears them. The
 * Button's onClick therefore only travels to a friend's home after an uncancelled tap, updating
 * MyData, starting a transition and loading the "Current" scene one second later.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SystemFriendController : MonoBehaviour
{
    /// <summary>
    /// Record shown by this entry. OnEnable runs before Start and may replace it with the matching
    /// list entry, so Start reads whichever record OnEnable settled on.
    /// </summary>
    public proto.RequestUser.UserFriends myFriend;
    private GameObject obj_InteractiveImageBg;
    private GameObject obj_SelectedImage;
    private Button button_SystemFriendItem;
    private Text text_PlayerName;
    private Text text_PlayerLevel;
    private Image img_InteractiveImageBg_Content;
    private Image img_GenderImage;
    private Image img_PlayerPortrait;
    /// <summary>
    /// These paths are resolved once in Init against this transform. If a child is renamed,
    /// Transform.Find returns null and the GetComponent or gameObject call after it throws.
    /// </summary>
    private string path_obj_InteractiveImageBg = "SystemFriendItem/InteractiveImageBg";
    private string path_obj_SelectedImage = "SystemFriendItem/SelectedImage";
    private string path_text_PlayerName = "SystemFriendItem/PlayerName";
    private string path_text_PlayerLevel = "SystemFriendItem/PlayerLevel";
    private string path_button_SystemFriendItem = "SystemFriendItem";
    private string path_img_GenderImage = "SystemFriendItem/GenderImage";
    private string path_img_PlayerPortrait = "SystemFriendItem/PlayerPortrait";
    private string path_img_InteractiveImage = "SystemFriendItem/InteractiveImageBg/InteractiveImage";
    /// <summary>
    /// Object from the last accepted press. Up animations always target it, not the object passed
    /// to the up or exit callback.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Set by a single-finger press and cleared by any cancelling event. OnClickSystemFriendItem
    /// acts only while it is true and then clears it.
    /// </summary>
    private bool isCanExecuteClickEvent = false;
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    private int downFingerNum;
    /// <summary>
    /// Lets the up animation play at most once per press, whichever comes first: release, exit, a
    /// second finger or a drag.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10;
    /// <summary>
    /// ID compared with each friendID in OnEnable to choose the record.
    /// </summary>
    private string _playerID = "63203280";

    AsyncOperation async;

    void Awake()
    {
        Init();
    }
    void Start()
    {
        img_PlayerPortrait.sprite = MyPoolManager.instance.GetSprite(myFriend.friendHead);
        text_PlayerName.text = myFriend.friendName;
        // Appending an empty string turns the grade into text for the label.
        text_PlayerLevel.text = myFriend.friendGrade+"";
        
    }

    void OnEnable()
    {
        transform.localScale = Vector3.one;
        // The loop does not stop at a match, so if several entries share the ID the last one wins.
        // With no match, myFriend keeps its previous value.
        for (int i = 0; i < MyData.userFriendsList.Count; i++)
        {
            if (MyData.userFriendsList[i].friendID.Equals(_playerID))
            {
                myFriend = MyData.userFriendsList[i];
            }
        }
        // loveState is checked first: 0 shows the heart. Otherwise pickState 0 shows the trash
        // icon, and if neither is 0 the whole icon background is hidden. Nothing in this class
        // turns it back on, so it stays hidden on later enables.
        if (myFriend.loveState == 0)
        {
            img_InteractiveImageBg_Content.sprite = MyPoolManager.instance.GetSprite("heart");
            
        }
        else if (myFriend.pickState == 0)
        {
            img_InteractiveImageBg_Content.sprite = MyPoolManager.instance.GetSprite("trash");

        }
        else
        {
            obj_InteractiveImageBg.SetActive(false);
        }
        // The selection marker is hidden in the player's own home. Elsewhere it shows only on the
        // entry whose ID equals MyData.friendID.
        if (MyData.inMyHome)
        {
            obj_SelectedImage.SetActive(false);
        }
        else if (MyData.friendID.Equals(myFriend.friendID))
        {
            obj_SelectedImage.SetActive(true);
        }
        else
        {
            obj_SelectedImage.SetActive(false);
        }
    }

    void OnDisable()
    {
    }

    void Update()
    {
        //屏幕滑动监听////////////////////////////////////////////////////////////////
        if (Input.touchCount > 1)
        {
            // With two or more fingers down, the press is cancelled: the up animation plays once
            // and the pending click is dropped. MyFingerController repeats the same check in the
            // same frame.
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
                // Accumulates movement since the press. For example, five frames with
                // deltaPosition.y = 12 sum to 60, which crosses 50 and turns the press into a
                // scroll.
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
        // A press that starts while another finger is already down is ignored and leaves both
        // flags unchanged.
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
;            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            // Leaves isCanExecuteClickEvent set, so the Button's onClick that follows the release
            // can still act.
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
            // Dragging off the item cancels the click as well as the press animation.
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
        // Only an object named SystemFriendItem is animated, using the Animation component on that
        // object. Any other name does nothing.
        if (go.name.Equals("SystemFriendItem") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    void ButtonUpAnim(GameObject go)
    {
        // The target is null when no press has been recorded yet, for example when a second finger
        // lands before any press.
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
        // Runs from Awake, so every reference is filled before OnEnable and Start use them.
        // FindButton also registers the press callbacks and onClick.
        FindText();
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
        obj_SelectedImage = this.transform.Find(path_obj_SelectedImage).gameObject;
    }
    void FindTransform()
    {
    }

    void FindImage()
    {
        img_GenderImage = this.transform.Find(path_img_GenderImage).GetComponent<Image>();
        img_PlayerPortrait = this.transform.Find(path_img_PlayerPortrait).GetComponent<Image>();
        img_InteractiveImageBg_Content = this.transform.Find(path_img_InteractiveImage).GetComponent<Image>();
    }
    #endregion

    /// <summary>
    /// 点击选择好友
    /// </summary>
    private void OnClickSystemFriendItem()
    {
        // Only a press that no drag, exit or second finger cancelled gets through. The flag is
        // cleared afterwards in every case, so one press triggers at most one travel.
        if (isCanExecuteClickEvent)
        {
            // Tapping the friend whose home is already shown only displays a hint.
            if (MyData.friendID.Equals(myFriend.friendID))
            {
                WaitOpenHint.Instance.TextHint("当前在好友家");
                return;
            }
            // InitFriendHome records the friend's ID in MyData.friendID. The three lines after it
            // repeat its other steps.
            InitFriendHome();
            MyData.inMyHome = false;
            // Activates the first child of the object tagged prompt. If no object has that tag,
            // FindWithTag returns null and this line throws.
            GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(true);
            SceneAnimationController.instance.ChangeScene();
            // Invoke finds ChangScene by name and calls it after one second, while the transition
            // plays. Renaming the method would stop the call without a compile error.
            Invoke("ChangScene",1);
        }
        isCanExecuteClickEvent = false;
    }

    //切换场景
    public void ChangScene()
    {
        // Sets the static MyChangScene.isGoFriend flag, then starts loading the scene named
        // Current asynchronously and keeps its AsyncOperation in async.
        MyChangScene.isGoFriend = true;
        async = SceneManager.LoadSceneAsync("Current");
        MyTools.ChangScene();
    }
    //更新数据,准备进入好友家园
    private void InitFriendHome()
    {
        MyData.inMyHome = false;
        MyData.friendID = myFriend.friendID;
        GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(true);
        SceneAnimationController.instance.ChangeScene();
    }


}
