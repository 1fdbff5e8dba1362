/*
 * Shows a popup offering two ways to go on when hearts run short: pay diamonds to refill to five
 * hearts, or continue with the hearts still left. Awake finds the child widgets by path and wires
 * press, release and exit handlers plus click listeners. Start then fills in the localized text,
 * shows one icon per remaining heart and computes the diamond price. The press handlers and
 * Update's touch tracking share flags that decide whether the next click listener may act; a
 * second finger or a drag of 50 units cancels it. A completed choice reports a heart count to
 * MyFriendHome2018Activity.instance.GiveNotEnoughtBack and destroys the panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using proto;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class LoveInsufficientController : MonoBehaviour {

    /// <summary>
    /// Computed once in InitDate and compared against the player's balance in OnClickBuyHeart.
    /// </summary>
    private int costDiamond;
    /// <summary>
    /// Static, so a caller must set it before this panel's Start runs. It decides how many heart
    /// icons are shown and is the count reported when continuing without paying.
    /// </summary>
    public static int remainingNumber = 0;


    //爱心
    private GameObject[] obj_Heart = new GameObject[5];
    private Button[] btn_Heart = new Button[5];

    #region 多点触蒲控制
    //记录当前按下的物体
    private GameObject currentDownGo = null;
    //本次按下是否可以执行点击事件
    private bool isCanExecuteClickEvent = false;
    //这次拖动的距离
    private float scrollView_X_MoveDiatance = 0f;
    private float scrollView_Y_MoveDiatance = 0f;

    //是否可以播放向上的动画
    private bool isCanPlayUpAnim = true;
    //实际按下的手指数
    private int downFingerNum = 0;

    #endregion
    //exist ScrollView 上一次检测的X 值
    private float lastScrollViewDataX = -10;

    #region 找到的东东
     Button btn_DiamondExpendButton;
     Button btn_TypeFriendButton;
     Button btn_CloseButton_2;
     Button btn_GrayBackground;

     Text txt_Friend_LoveNotEnoughTitle;
     Text txt_Friend_LoveNotEnoughHint_1;
     Text txt_Friend_AddFriendFailHint_2;
     Text txt_DiamondExpendNumber_Sel;
     Text txt_DiamondExpendNumber_UnSel;
     Text txt_Friend_Type_Sel;
     Text txt_Friend_Type_UnSel;

    #endregion
    #region 待找的路径
    string path_txt_Friend_LoveNotEnoughTitle = "LoveNotEnough/Friend_LoveNotEnoughTitle";
    string path_txt_Friend_LoveNotEnoughHint_1 = "LoveNotEnough/Friend_LoveNotEnoughHint_1";
    string path_txt_Friend_AddFriendFailHint_2 = "LoveNotEnough/Friend_AddFriendFailHint_2";
    string path_txt_DiamondExpendNumber_Sel = "LoveNotEnough/DiamondExpendButton/selectedImg/DiamondExpendNumber";
    string path_txt_DiamondExpendNumber_UnSel = "LoveNotEnough/DiamondExpendButton/UnselectedImg/DiamondExpendNumber";
    string path_txt_Friend_Type_Sel = "LoveNotEnough/TypeFriendButton/selectedImg/Friend_Type";
    string path_txt_Friend_Type_UnSel = "LoveNotEnough/TypeFriendButton/UnselectedImg/Friend_Type";


    string path_btn_DiamondExpendButton = "LoveNotEnough/DiamondExpendButton";
    string path_btn_TypeFriendButton = "LoveNotEnough/TypeFriendButton";
    string path_btn_CloseButton_2 = "LoveNotEnough/CloseButton_2";
    string path_btn_GrayBackground = "GrayBackground";




    #endregion

    void Awake()
    {
        Init();
    }

    void Start()
    {
        InitDate();
    }

    void OnEnable()
    {
        // Camera movement stays off while the panel is enabled. OnDisable restores it, and
        // OnDisable also runs when Close destroys the object.
        MyCameraCollerNew.Instance.IsCameraMove = false;

    }
    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    #region 由Activity调用过来的函数
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
    #endregion

 

    /// <summary>
    /// A second finger ends the current press. The pressed button gets its released look once, and
    /// the click flag is cleared so the click listener that fires afterwards does nothing.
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
    #region 触屏控制

    /// <summary>
    /// With one finger down and a press still active, the per-frame touch deltas add up. Once
    /// either axis reaches 50 in absolute value, the press counts as a drag. Example: x deltas of
    /// 20, 20 and 15 sum to 55, so on the third frame the click is cancelled and the button is
    /// restored.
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
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }

            }
        }
        else
        {
            // Lifting every finger zeroes the totals, so the next press measures its drag from
            // zero.
            scrollView_X_MoveDiatance = 0f;
            scrollView_Y_MoveDiatance = 0f;
        }
    }

    /// <summary>
    /// 关于动作类 按下事件
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        // Presses are ignored while more than one finger is down. Otherwise the pressed object is
        // recorded for later release handling and both flags are armed; the click listeners then
        // check isCanExecuteClickEvent.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (go.name.Equals("GrayBackground") == false)
            {
                MusicController.instance.PlayPointMusic(20001);//播放点击音乐
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 关于动作类 抬起事件
    /// </summary>
    void ButtonUpEvent(GameObject go)
    {
        // This restores currentDownGo rather than go, at most once per press. It leaves the click
        // flag armed so the click listener may still act.
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 关于动作类.离开事件
    /// </summary>
    void ButtonExitEvent(GameObject go)
    {
        // Sliding off a pressed button both restores its look and cancels the click.
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;

        }
    }
    /// <summary>
    /// 为按钮类添加按下抬起离开三个事件
    /// </summary>
    /// <param name="button">Button.</param>
    void AddDownUpAndExitEvent(Button button)
    {
        // Each assignment replaces any handler already set for that event on the button rather
        // than adding to it.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮类缩放效果
    /// </summary>
    /// <param name="go">Go.</param>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }

        // Only the two option buttons change look: child 0 is hidden and child 1 shown, and
        // ButtonUpAnim swaps them back. The close button and the gray background get no visual
        // change.
        if (go.name.Equals("DiamondExpendButton") || go.name.Equals("TypeFriendButton"))
        {

            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);

        }


    }

    /// <summary>
    /// 按钮类抬起效果
    /// </summary>
    /// <param name="go">Go.</param>
    void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, so release, exit or multi-touch before any
        // press does nothing here.
        if (go == null || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("DiamondExpendButton") || go.name.Equals("TypeFriendButton"))
        {

            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);


        }
    }
    /// <summary>
    /// Shows the guard the click handlers follow: act only when a press armed the flag, then disarm
    /// it so one press triggers at most one action.
    /// </summary>
    private void functionDemo()
    {
        //判断什么时候可以执行点击函数
        if (isCanExecuteClickEvent == false)
        {
            return;
        }
        else
        {
            isCanExecuteClickEvent = false;
        }
    }
    #endregion  //触屏控制结束

    #region 控件初始化
    /// <summary>
    /// Runs from Awake so every reference exists before Start's InitDate writes to them. A path
    /// that does not match the hierarchy makes transform.Find return null, and the GetComponent
    /// call then throws.
    /// </summary>
    void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
	}



	void FindText(){
		txt_Friend_LoveNotEnoughTitle = transform.Find (path_txt_Friend_LoveNotEnoughTitle).GetComponent<Text> ();
		txt_Friend_LoveNotEnoughHint_1 = transform.Find (path_txt_Friend_LoveNotEnoughHint_1).GetComponent<Text> ();
		txt_Friend_AddFriendFailHint_2 = transform.Find (path_txt_Friend_AddFriendFailHint_2).GetComponent<Text> ();
		txt_DiamondExpendNumber_Sel = transform.Find (path_txt_DiamondExpendNumber_Sel).GetComponent<Text> ();
		txt_DiamondExpendNumber_UnSel = transform.Find (path_txt_DiamondExpendNumber_UnSel).GetComponent<Text> ();
		txt_Friend_Type_Sel = transform.Find (path_txt_Friend_Type_Sel).GetComponent<Text> ();
        txt_Friend_Type_UnSel = transform.Find(path_txt_Friend_Type_UnSel).GetComponent<Text>();

    }
	void FindButton(){

		btn_DiamondExpendButton = transform.Find (path_btn_DiamondExpendButton).GetComponent<Button> ();
		btn_TypeFriendButton = transform.Find (path_btn_TypeFriendButton).GetComponent<Button> ();
		btn_CloseButton_2 = transform.Find (path_btn_CloseButton_2).GetComponent<Button> ();
		btn_GrayBackground = transform.Find (path_btn_GrayBackground).GetComponent<Button> ();

		// Gives the press, release and exit behaviour to all four buttons.
		AddDownUpAndExitEvent (btn_DiamondExpendButton);
		AddDownUpAndExitEvent (btn_TypeFriendButton);
		AddDownUpAndExitEvent (btn_CloseButton_2);
		AddDownUpAndExitEvent (btn_GrayBackground);

		btn_DiamondExpendButton.onClick.AddListener (OnClickBuyHeart);
		btn_TypeFriendButton.onClick.AddListener (OnClickTypeFriend);
		// The close button and the gray background call Close directly, without the click-flag
		// check.
		btn_CloseButton_2.onClick.AddListener (Close);
        btn_GrayBackground.onClick.AddListener(Close);


    }
    void FindImage()
    {
    }

    void FindTransform()
    {
    }

    void FindGameObject()
    {
		for (int i = 0; i < 5; i++) {
			// For each of the first five children of LoveButtonsCont, the second child is taken as
			// that slot's heart icon. The container needs at least five children, each with at
			// least two children of its own.
			obj_Heart[i] = transform.Find ("LoveNotEnough/LoveButtonsCont").GetChild (i).GetChild(1).gameObject;
		}
    }

    #endregion

    #region 初始化数据

    void InitDate()
    {

		// Text is looked up in the language table by key and then by the current LanguageID.
		txt_Friend_LoveNotEnoughTitle.text = MyDictionary.dicLanguageTable ["Friend_LoveNotEnoughTitle"] [MyData.LanguageID];
        txt_Friend_AddFriendFailHint_2.text = MyDictionary.dicLanguageTable["Friend_LoveNotEnoughHint_2"][MyData.LanguageID];
        txt_Friend_Type_Sel.text = MyDictionary.dicLanguageTable["Friend_Type"][MyData.LanguageID];
        txt_Friend_Type_UnSel.text = MyDictionary.dicLanguageTable["Friend_Type"][MyData.LanguageID];

		// Icons whose index is below remainingNumber are shown. With 3, icons 0 to 2 show and 3
		// and 4 are hidden; a value of zero or less shows none.
		for (int i = 0; i < 5; i++) {
			if (i < remainingNumber) {
				obj_Heart [i].gameObject.SetActive (true);
			} else {
				obj_Heart[i].gameObject.SetActive (false);
			}
		}
		// A negative count becomes 0 before the price and hint use it, so at most five hearts are
		// charged and the hint never shows a negative number.
		remainingNumber = remainingNumber < 0 ? 0 : remainingNumber;

		// The price is the configured value under MyValue.Key_106 times the hearts missing from
		// five. A value of 10 with 2 hearts left gives 10 × 3 = 30.
		costDiamond = Convert.ToInt32(MyDictionary.dicMyValue [MyValue.Key_106]) * (5 - remainingNumber);
		txt_DiamondExpendNumber_Sel.text = costDiamond.ToString ();
		txt_DiamondExpendNumber_UnSel.text = costDiamond.ToString ();

		// The remaining count fills the format placeholder of the localized hint.
		txt_Friend_LoveNotEnoughHint_1.text = String.Format (MyDictionary.dicLanguageTable ["Friend_LoveNotEnoughHint_1"] [MyData.LanguageID], remainingNumber);

    }
    #endregion


    #region 按钮点击事件

    void OnClickBuyHeart()
    {
        // Acts only on a press that is still armed; a drag, a multi-touch or a slide-off leaves
        // this false.
        if (isCanExecuteClickEvent)
        {
			// The balance must be at least the price. With a balance below the
			// price, the not-enough-diamonds hint is shown instead.
			if(MyData.player.Diamond >= costDiamond)
			{
				MyData.player.Diamond -= costDiamond;
				// The balance is reduced in memory first, then MyGDEController.ChangeDiamond is
				// called, and then five hearts are reported.
				MyGDEController.ChangeDiamond ();

				GiveHeart(5);
			}
			else{
				WaitOpenHint.Instance.TextHint ("钻石不足");
			}
        }
        // The flag is cleared whatever happened, so further click events from the same press do
        // nothing.
        isCanExecuteClickEvent = false;
    }


    void OnClickTypeFriend()
    {
		if (isCanExecuteClickEvent) {
			
			// With hearts left, that count is reported and the panel closes; with none, the panel
			// closes without reporting anything.
			if (remainingNumber > 0) {
				GiveHeart (remainingNumber);
			}else{
				Close ();
			}
		}
        isCanExecuteClickEvent = false;
    }

    void OnClickClose()
    {
        if (isCanExecuteClickEvent)
        {
            // Reports zero hearts before closing, again only for an armed press.
            MyFriendHome2018Activity.instance.GiveNotEnoughtBack(0);
            Close();
        }
        isCanExecuteClickEvent = false;
    }
    #region 关闭自身
    /// <summary>
    /// 关闭自身
    /// </summary>
    void Close()
    {
        // Destroy completes at the end of the frame, and OnDisable then turns camera movement back
        // on.
        Destroy(this.gameObject);
    }
    #endregion

	void GiveHeart(int number)
	{
		// The activity receives the count before the panel is destroyed.
		MyFriendHome2018Activity.instance.GiveNotEnoughtBack (number);
		Close ();
	}

    #endregion
}
