/*
 * Runs the pooled reward panel opened by AchievementMgr2018.Receive. Awake builds the UI wrapper,
 * wires the background, share and direct-receive buttons, and plays the open animation. Init then
 * sets the diamond count. Direct receive and ShareSuccess both call the window's ReceiveCallBack,
 * with false and true, and then destroy the panel, which lets the list scroll again. Each button
 * uses the same down/up/exit gate as the list, so onClick handlers act only on a clean tap.
 */
using UnityEngine;
using UnityEngine.UI;
public class AchievementReceivePanelCont : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it points at the most recently added panel.
    /// </summary>
    public static AchievementReceivePanelCont instance;
    public AchievementReceivePanelUI achievementReceivePanelUI;//全局引用UI界面
    
    private bool isOpen;//是否打开
    private int diamondNumber;//钻石数

    private GameObject currentDownGo;
    private bool isCanExecuteClickEvent = false;

    //切换按钮，播放抬起动画用
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private bool isCanPlayUpAnim = true;

    void Awake()
    {
        // AddComponent runs Awake at once on an active object, so the UI wrapper exists by the
        // time Receive calls Init.
        instance = this;

        achievementReceivePanelUI = new AchievementReceivePanelUI(transform);
        AddButtonEvent();
      
        achievementReceivePanelUI.AchievementReceiveAnim.Play("UIOpenAnimation");
    }

    //按钮事件
    private void AddButtonEvent()
    {
        //首先是关闭界面
        achievementReceivePanelUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(achievementReceivePanelUI.CloseButton_Big);

        achievementReceivePanelUI.DirectReceiveButton.onClick.AddListener(DirectReceiveButton);
        AddDownUpAndExitEvent(achievementReceivePanelUI.DirectReceiveButton);

        achievementReceivePanelUI.ShareButton.onClick.AddListener(ShareButton);
        AddDownUpAndExitEvent(achievementReceivePanelUI.ShareButton);
       
    }
    public void Init(int _diaNum)
    {
        // The same number is written to both text fields.
        diamondNumber = _diaNum;
        achievementReceivePanelUI.GiftNumberShader.text = diamondNumber.ToString();
        achievementReceivePanelUI.GiftNumber.text = diamondNumber.ToString();
    }
    private void Update()
    {
        //未激活时，停止监听点击事件
        if (!isOpen)
        {
            return;
        }

        //点击操作
        if (Input.touchCount > 1)
        {
            //多指操作时
            //播按钮抬起动画
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 关闭UI
    /// </summary>
    private void Close()
    {
        // The grey background is the close button, and a press outside the panel buttons closes
        // it.
        if (isCanExecuteClickEvent)
        {
            DestroyThis();
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 删除UI并归位标志
    /// </summary>
    public void DestroyThis()
    {
        // The flag is cleared before destruction so the list behind can take clicks again.
        AchievementMgr2018.Instance.IsShowOtherWindow = false;
        Destroy(gameObject);
    }
    #region 按钮事件
    /// <summary>
    /// 直接领取钻石
    /// </summary>
    public void DirectReceiveButton()
    {
        if (isCanExecuteClickEvent)
        {
            // False marks a reward taken without sharing; the claim is made before the panel is
            // destroyed.
            AchievementMgr2018.Instance.ReceiveCallBack(false);
            DestroyThis();
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 分享按钮
    /// </summary>
    public void ShareButton()
    {
        if (isCanExecuteClickEvent)
        {
            // The panel stays open; the claim happens only when ShareSuccess is called.
            MainInterfaceNew.Instance.OpenSharePanel();
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 调用分享（分享声明有回调处理）
    /// </summary>
    public void ShareSuccess()
    {
        // True tells the row that the reward came through sharing.
        AchievementMgr2018.Instance.ReceiveCallBack(true);//调用实际领取方法
        DestroyThis(); //删除自己Panel                                                 
    }  

    #endregion
    #region 点击事件刷新
    /// <summary>
	/// 按钮按下（该方法需由EventTriggerListener 注册）
	/// </summary>
	/// <param name="go">按下的按钮</param>
    private void ButtonDownEvent(GameObject go)
    {
        // As in the list window, a press with several fingers down does not arm a click.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 按钮抬起（该方法需由EventTriggerListener 注册）
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 按钮离开（该方法需由EventTriggerListener 注册）
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            // Leaving the button cancels the pending click.
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 添加按钮按下和抬起、离开事件
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 点击按钮动画(按钮按下)
    /// </summary>
    /// <param name="go">播放动画的按钮</param>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground"))
        {
            return;
        }
        
        // These buttons swap child 0 off and child 1 on to show their pressed state.
        if (go.name.Equals("ShareButton") || go.name.Equals("DirectReceiveButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }

        Animation an = go.transform.GetComponent<Animation>();
        // Buttons without an Animation still work and just play no clip.
        if (an!=null)
        {
            an.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// 点击按钮动画(按钮抬起)
    /// </summary>
    /// <param name="go">播放动画的按钮</param>
    private void ButtonUpAnim(GameObject go)
    {
        // Null when the panel has not received a single-finger press yet.
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground"))
        {
            return;
        }
        
        if (go.name.Equals("ShareButton") || go.name.Equals("DirectReceiveButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }

        Animation an = go.transform.GetComponent<Animation>();
        if (an!=null)
        {
            an.Play("ButtonOnclickUp");
        }
    }
    #endregion
}
