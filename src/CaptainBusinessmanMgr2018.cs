/*
 * Runs a merchant shop panel. On init it builds six pooled commodity items, spawns the NPC Spine
 * model and fills the items from CaptainBusinessmanManager's data. Every button goes through down,
 * up and exit handlers: a single-finger press arms isCanExecuteClickEvent, and the close, refresh,
 * buy and NPC-talk click handlers act only while it is armed, then disarm it. A second finger or
 * dragging off the button also disarms it. Closing shrinks the panel to zero scale and deactivates
 * it half a second later unless it was reopened meanwhile, and CommRefSurplusTimeShow keeps the
 * countdown text and the diamond cost used by Refresh up to date.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CaptainBusinessmanMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
    public static CaptainBusinessmanMgr2018 Instance;
    public Businessman2018UI businessman2018UI;

    private bool isOpen = false;    // 是否打开
    protected Spine.Unity.SkeletonAnimation mySkeletonAnimation;
    /// <summary>
    /// Stays -1 until CommRefSurplusTimeShow first runs; Refresh passes this value to
    /// MyTools.ExpendDiamond as the cost.
    /// </summary>
    private int diamondNumber = -1; // 刷新钻石数量
    /// <summary>
    /// -1 means no line has been picked yet; GetOneNpcTalk then chooses a start index once and
    /// steps forward from it on later calls.
    /// </summary>
    private int talkIndex = -1;     // NPC说话计数
    private int npcID = 100067;      // NPCID

    private int lastChooseItemIndex = -1;    // 上一次你选择的Item下标
    private int currentChooseItemIndex = -1; // 当前你选择的Item下标
    private GameObject currentDownGo = null; // 当前按下的物体
    private bool isCanPlayUpAnim = true;     // 是否可以播放松开动画

    /// <summary>
    /// Armed by ButtonDownEvent on a single-finger press; cleared by each click handler, by
    /// ButtonExitEvent, by a multi-touch in Update and by Close_1.
    /// </summary>
    private bool isCanExecuteClickEvent = false; // 是否能拖出点击事件

    protected override void OnInit()
    {
        base.OnInit();
        Instance = this;
        businessman2018UI = new Businessman2018UI(this.transform);
        this.AddButtonEvent();
        businessman2018UI.BusinessmanTitle.text = MyDictionary.dicLanguageTable["CaptainBusinessman"][MyData.LanguageID];
        str_NextRefreshTime = MyDictionary.dicLanguageTable["NextRefreshTime"][MyData.LanguageID] + "  ";
        this.AddCommodityItem();
        Transform npcModel = MyPoolManager.instance.GetOnePrefab(CaptainBusinessmanManager.Instance.myNpc.npcPrefabID, businessman2018UI.NpcPoint);
        npcModel.localPosition = new Vector3(0, 0, -1);
        // The negative x scale mirrors the pooled NPC model horizontally.
        npcModel.localScale = new Vector3(-200, 200, 200);
        npcModel.GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 100;
        mySkeletonAnimation = npcModel.GetChild(0).GetComponent<Spine.Unity.SkeletonAnimation>();
        mySkeletonAnimation.loop = true;
        CaptainBusinessmanManager.Instance.isOpenedBusiPanel = true;
        // RefreshShow reads children 0 to 5 of CommodityItemContent, so the six items from
        // AddCommodityItem must exist before this call.
        RefreshShow();
    }

    private void Awake()
    {
        // The key check keeps Dictionary.Add from throwing when this panel was registered before.
        if (!MyDictionary.dicOpenedUI.ContainsKey("CaptainBusinessmanMgr2018"))
        {
            MyDictionary.dicOpenedUI.Add("CaptainBusinessmanMgr2018", this.transform);
        }

        this.OpenAgain();
    }

    // 监听事件
    private void AddButtonEvent()
    {
        businessman2018UI.CloseButton_Big.onClick.AddListener(this.Close);
        this.AddDownUpAndExitEvent(businessman2018UI.CloseButton_Big);
        businessman2018UI.CloseButton_Small.onClick.AddListener(this.Close);
        this.AddDownUpAndExitEvent(businessman2018UI.CloseButton_Small);
        // A lambda is used so Refresh receives the refresh button as its argument.
        businessman2018UI.RefreshButton.onClick.AddListener(() => { this.Refresh(businessman2018UI.RefreshButton); });
        this.AddDownUpAndExitEvent(businessman2018UI.RefreshButton);
        businessman2018UI.NpcButton.onClick.AddListener(this.RefreshNpcTalk);
        this.AddDownUpAndExitEvent(businessman2018UI.NpcButton);
    }

    // 添加商品Item
    private void AddCommodityItem()
    {
        // Six slots, numbered 1 to 6 in itemCont.Init; RefreshShow relies on the same count.
        for (int i = 0; i < 6; i++)
        {
            Transform itemTrans = MyPoolManager.instance.GetGameObj("BusinessCommItem2018", businessman2018UI.CommodityItemContent).transform;
            BusinessCommItemUI itemUI = new BusinessCommItemUI(itemTrans);
            BusinessCommItemCont itemCont = itemTrans.gameObject.AddComponent<BusinessCommItemCont>();
            itemCont.Init(itemUI, BusinessmanType.CaptainBusinessman, i + 1);

            // The lambda captures this iteration's itemUI, so each buy button acts on its own
            // item.
            itemUI.BuyButton.onClick.AddListener(() => { this.BuyCommodity(itemUI.BuyButton); });
            this.AddDownUpAndExitEvent(itemUI.BuyButton);
            this.AddDownUpAndExitEvent(itemUI.CommodityImageButton);
        }
    }

    /// <summary>
    /// 打开尊者商人界面了(之前就打开过界面了)
    /// </summary>
    public void OpenAgain()
    {
        this.isOpen = true;
        // IeClose_SetActive hides the panel only if isOpen is false after its wait, so setting
        // isOpen to true above keeps a reopen within 0.5 s from being hidden.
        StopCoroutine(IeClose_SetActive());
        MyCameraCollerNew.Instance.IsCameraMove = false;
        this.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        this.businessman2018UI.Businessman.gameObject.SetActive(true);
        this.businessman2018UI.NpcTalk.text = this.GetOneNpcTalk();
        this.businessman2018UI.BusinessmanAnim.Play("UIOpenAnimation");
        this.mySkeletonAnimation.AnimationName = "stand";
        Businessman_ValueShow.GetInstance().IsOpenCaptainBusinessmanPanel = true;
    }

    void Update()
    {
        // 如果界面打开了
        if (this.isOpen)
        {
            // 如果按下了两根或更多手指
            if (Input.touchCount > 1)
            {
                // 如果可以播放松开动画
                if (isCanPlayUpAnim)
                {
                    this.ButtonUpAnim(this.currentDownGo);
                    isCanPlayUpAnim = false;
                }
                // 不能执行所有按钮的点击事件
                this.isCanExecuteClickEvent = false;
            }
        }
    }

    /// <summary>
    /// 在界面上点击关闭按钮
    /// </summary>
    private void Close()
    {
        // Only a click whose press was armed by ButtonDownEvent closes the panel; Close_1 itself
        // is public and skips this check.
        if (this.isCanExecuteClickEvent)
        {
            this.Close_1();
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void Close_1()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        // Zero scale hides the panel at once; deactivation is deferred to the coroutine.
        this.transform.localScale = Vector3.zero;
        StartCoroutine(IeClose_SetActive());
        this.mySkeletonAnimation.AnimationName = "idle";
        this.isOpen = false;
        Businessman_ValueShow.GetInstance().IsOpenCaptainBusinessmanPanel = false;
        this.isCanExecuteClickEvent = false;
    }

    private IEnumerator IeClose_SetActive()
    {
        yield return new WaitForSeconds(0.5f);
        // If OpenAgain ran during the wait, isOpen is true and the panel stays active.
        if (!isOpen)
        {
            this.businessman2018UI.Businessman.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 刷新商人界面的商品
    /// </summary>
    /// <param name="btn">刷新按钮</param>
    private void Refresh(Button btn)
    {
        if (this.isCanExecuteClickEvent)
        {
            // 如果消耗钻石成功
            if (MyTools.ExpendDiamond(this.diamondNumber))
            {
                CaptainBusinessmanManager.Instance.RefreshCommodityShow();
            }
            this.isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 在界面上购买这个物品
    /// </summary>
    /// <param name="btn">购买按钮</param>
    private void BuyCommodity(Button btn)
    {
        if (this.isCanExecuteClickEvent)
        {
            // 调用BusinessCommonCont的购买东西方法
            BusinessCommItemCont itemCont = btn.transform.parent.parent.GetComponent<BusinessCommItemCont>();
            itemCont.BuyCommodity_Currency();
            this.isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 刷新npc的对白
    /// </summary>
    private void RefreshNpcTalk()
    {
        if (this.isCanExecuteClickEvent)
        {
            this.businessman2018UI.NpcTalk.text = this.GetOneNpcTalk();
            this.isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// ugui按钮按下事件
    /// </summary>
    /// <param name="go">按下的按钮</param>
    private void ButtonDownEvent(GameObject go)
    {
        // Presses made while another finger is down are ignored, so they arm nothing.
        // GrayBackground is the only control that plays no sound.
        if (Input.touchCount <= 1)
        {
            this.currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            this.ButtonDownAnim(go);
            this.isCanExecuteClickEvent = true;
            this.isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// ugui按钮松开事件
    /// </summary>
    /// <param name="go">松开的按钮</param>
    private void ButtonUpEvent(GameObject go)
    {
        if (this.isCanPlayUpAnim)
        {
            // Animates currentDownGo rather than go, so the button that was pressed is restored;
            // isCanPlayUpAnim limits this to once per press. A release does not disarm the click,
            // so onClick can still fire afterwards.
            this.ButtonUpAnim(this.currentDownGo);
            this.isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// ugui按钮移出事件
    /// </summary>
    /// <param name="go">移除的按钮</param>
    private void ButtonExitEvent(GameObject go)
    {
        if (this.isCanPlayUpAnim)
        {
            // Leaving the button before release also disarms the click, cancelling it; after a
            // release this branch is skipped.
            this.ButtonUpAnim(this.currentDownGo);
            this.isCanPlayUpAnim = false;
            this.isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 给ugui物体增加鼠标按下，松开，移出事件
    /// </summary>
    /// <param name="button">需要增加的按钮</param>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// ugui按钮按下动画
    /// </summary>
    /// <param name="go">哪个按钮</param>
    private void ButtonDownAnim(GameObject go)
    {
        // These controls get no press feedback. RefreshButton and BuyButton swap child 0 for child
        // 1, CommodityImage shows its hint, and every other name plays the down animation.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton") || go.name.Equals("NpcButton"))
        {
            return;
        }
        if (go.name.Equals("RefreshButton") || go.name.Equals("BuyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (go.name.Equals("CommodityImage"))
        {
            this.HintInformationShow(go);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    /// <summary>
    /// ugui按钮松开动画
    /// </summary>
    /// <param name="go">哪个按钮</param>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null when no press has been recorded yet, for example when a second
        // finger arrives first.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton") || go.name.Equals("NpcButton"))
        {
            return;
        }
        if (go.name.Equals("RefreshButton") || go.name.Equals("BuyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        if (go.name.Equals("CommodityImage"))
        {
            this.HintInformationHide();
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    // 鼠标移到物体上显示的提示物体
    private void HintInformationShow(GameObject go)
    {
        BusinessCommItemCont itemCont = go.transform.parent.parent.GetComponent<BusinessCommItemCont>();
        itemCont.HintInformationShowType_Judge();
    }

    // 鼠标移开后隐藏的提示物体
    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }

    /// <summary>
    /// 刷新显示
    /// </summary>
    public void RefreshShow()
    {
        // Assumes the first six children of CommodityItemContent are the items created in
        // AddCommodityItem.
        for (int i = 0; i < 6; i++)
        {
            BusinessCommItemCont itemCont = businessman2018UI.CommodityItemContent.GetChild(i).GetComponent<BusinessCommItemCont>();
            itemCont.RefreshShow(CaptainBusinessmanManager.Instance.dicMyBusinessmanDB[itemCont.itemID]);
        }
    }

    private string str_NextRefreshTime;
    /// <summary>
    /// 倒计时
    /// </summary>
    public void CommRefSurplusTimeShow(float _commRefSurplusTime)
    {
        // Adding 1 rounds the shown time up, for example 4.3 s becomes (int)4 + 1 = 5.
        this.businessman2018UI.NextRefreshTime.text = str_NextRefreshTime + MyTools.CountDown_NoneBlank((int)_commRefSurplusTime + 1);
        // 随着剩余时间减少，刷新钻石数量
        if (diamondNumber != MyTools.AccelerateDiamond((int)_commRefSurplusTime))
        {
            diamondNumber = MyTools.AccelerateDiamond((int)_commRefSurplusTime);
            for (int i = 0; i < 2; i++)
            {
                businessman2018UI.DiamondNumber[i].text = diamondNumber.ToString();
            }
        }
    }

    // 获得一句NPC说话内容
    private string GetOneNpcTalk()
    {
        if (MyDictionary.dicTalk.ContainsKey(this.npcID))
        {
            if (talkIndex == -1)
            {
                talkIndex = MyTools.GetNewNumber(MyDictionary.dicTalk[this.npcID].TextAll.Count);
            }
            string str_NpcOneTalk = MyDictionary.dicTalk[this.npcID].TextAll[talkIndex];
            talkIndex++;
            if (talkIndex == MyDictionary.dicTalk[this.npcID].TextAll.Count)
            {
                talkIndex = 0;
            }
            return str_NpcOneTalk;
        }
        // Fallback text when dicTalk has no entry for npcID.
        return "缺失文件";
    }


    /// <summary>
    /// 界面加载失败
    /// </summary>
    public void Failure()
    {
    }

    /// <summary>
    /// Both ILoadUIListener callbacks are left empty.
    /// </summary>
    public void FiniSh(BaseUI ui)
    {
    }

}
