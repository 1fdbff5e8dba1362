/*
 * Drives the personal information pop-up with the same press and click scheme as the account login
 * panel. Awake builds the cached UI references, wires handlers and plays the open animation. A
 * press arms isCanExecuteClickEvent and records the pressed object, while exit or a second finger
 * disarms it. Each click handler acts only while the flag is set and then clears it. Clicks close
 * the panel or pick one of two mutually exclusive gender ticks.
 */
using UnityEngine;
using UnityEngine.UI;

public class Login_PersonalInformationPanel : MonoBehaviour
{
    public static Login_PersonalInformationPanel instance;

    private Login_PersonalInformationPanelUI login_PersonalInformationPanelUI;
    private int genderState;

    private bool isOpen;                            //标记面板是否已经打开
    private GameObject currentDownGo;               //当前正在按到哪个按钮
    private bool isCanExecuteClickEvent;            //标记按键的点击事件是否可以执行
    private int lastChooseItemIndex = -1;           //最后一次选择的物品栏的索引
    private int currentChooseItemIndex = -1;        //当前选择的物品栏的索引
    private bool isCanPlayUpAnim = true;            //标记按钮是否能够播放用手指离开按钮的动画

    private void Awake()
    {
        instance = this;
        // The UI wrapper must exist before AddButtonEvent reads its buttons.
        login_PersonalInformationPanelUI = new Login_PersonalInformationPanelUI(this.transform);
        AddButtonEvent();
        login_PersonalInformationPanelUI.PersonalInformationAnim.Play("UIOpenAnimation");
    }
    /// <summary>
    /// 给按钮添加点击，按下，抬起，离开事件函数
    /// </summary>
    private void AddButtonEvent()
    {
        // The big close button is the full-screen GrayBackground, so tapping outside the dialog
        // closes the panel.
        login_PersonalInformationPanelUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(login_PersonalInformationPanelUI.CloseButton_Big);
        login_PersonalInformationPanelUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(login_PersonalInformationPanelUI.CloseButton_Small);
        login_PersonalInformationPanelUI.OkButton.onClick.AddListener(OkButton);
        AddDownUpAndExitEvent(login_PersonalInformationPanelUI.OkButton);
        login_PersonalInformationPanelUI.IAmManButton.onClick.AddListener(IAmManButton);
        AddDownUpAndExitEvent(login_PersonalInformationPanelUI.IAmManButton);
        login_PersonalInformationPanelUI.IAmWomanButton.onClick.AddListener(IAmWomanButton);
        AddDownUpAndExitEvent(login_PersonalInformationPanelUI.IAmWomanButton);
    }
    private void Update()
    {
        // Runs only while isOpen. A second finger then restores the pressed button once and
        // discards the pending click.
        if (!isOpen)        //如果游戏面板没有打开
            return;
        //当检测出有超过1只手指按着屏幕，则取消按钮的点击
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;    //设置为不能播放抬起动画，防止在同一次移动过程中，多次播放按钮抬起动画
            }
            isCanExecuteClickEvent = false; //设置为不能执行点击事件
        }
    }
    /// <summary>
    /// 关闭面板
    /// </summary>
    private void Close()
    {
        if (isCanExecuteClickEvent)
        {
            Destroy(this.gameObject);
            isCanExecuteClickEvent = false; //设置不能响应点击事件
        }
    }

    /// <summary>
    /// Destroys the panel exactly as Close does, without reading which gender tick is shown.
    /// </summary>
    private void OkButton()
    {
        if (isCanExecuteClickEvent)
        {
            Destroy(this.gameObject);
            isCanExecuteClickEvent = false; //设置不能响应点击事件
        }
    }
    private void IAmManButton()
    {
        if (isCanExecuteClickEvent)
        {
            // The two ticks are exclusive: choosing one shows its YesImage and hides the other,
            // and repeating the same choice changes nothing.
            login_PersonalInformationPanelUI.ManButton_YesImage.SetActive(true);
            login_PersonalInformationPanelUI.WomanButton_YesImage.SetActive(false);
            isCanExecuteClickEvent = false; //设置不能响应点击事件
        }
    }
    private void IAmWomanButton()
    {
        if (isCanExecuteClickEvent)
        {
            login_PersonalInformationPanelUI.ManButton_YesImage.SetActive(false);
            login_PersonalInformationPanelUI.WomanButton_YesImage.SetActive(true);
            isCanExecuteClickEvent = false; //设置不能响应点击事件
        }
    }
    /// <summary>
    /// 按钮按下事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        // A press that starts with two or more fingers down is ignored and grants no click
        // permission.
        if (Input.touchCount <= 1)          //如果当前触屏的手指数目小于等于1
        {
            currentDownGo = go;             //将按下的按钮作为当前按下的按钮
            // GrayBackground stays silent but still arms its click, which lets a tap outside close
            // the panel.
            if (!go.name.Equals("GrayBackground"))  //如果不是背景图
            {
                MusicController.instance.PlayPointMusic(20001);     //播放按键音效
            }
            ButtonDownAnim(go);             //执行按键的按下动画
            isCanExecuteClickEvent = true;  //设置能响应点击事件
            isCanPlayUpAnim = true;         //设置可以执行按键的抬起动画
        }

    }
    /// <summary>
    /// 按钮抬起事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        // Restores currentDownGo and keeps the click flag, so a normal release still lets onClick
        // act.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;    //设置为不能播放抬起动画
        }
    }
    /// <summary>
    /// 按钮的手指离开按钮事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        // Leaving the button both restores its look and cancels the click. After up or multi-touch
        // has cleared isCanPlayUpAnim, this does nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;    //设置为不能播放抬起动画
            isCanExecuteClickEvent = false; //设置为不能执行点击事件
        }
    }
    /// <summary>
    /// 为按钮添加点击，按下，抬起，离开事件函数
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        // Assigning with = replaces any earlier handler in each slot.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 按钮按下动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        // The background and both gender buttons get no press animation; the gender buttons show
        // their choice through YesImage.
        if (go.name.Equals("GrayBackground") || go.name.Equals("IAmManButton") || go.name.Equals("IAmWomanButton"))
            return;
        // OkButton hides child 0 and shows child 1 while pressed, and ButtonUpAnim reverses this,
        // so it needs at least two children.
        if(go.name.Equals("OkButton")) 
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        Animation ani = go.transform.GetComponent<Animation>();
        if (ani != null)
        {
            ani.Play("ButtonOnclickDown");
        }
    }
    /// <summary>
    /// 按钮抬起动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first accepted press.
        if (go == null)
            return;
        if (go.name.Equals("GrayBackground") || go.name.Equals("IAmManButton") || go.name.Equals("IAmWomanButton"))
            return;
        if(go.name.Equals("OkButton")) 
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        Animation ani = go.transform.GetComponent<Animation>();
        if (ani != null)
        {
            ani.Play("ButtonOnclickUp");
        }
    }
}
