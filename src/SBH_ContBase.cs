/*
 * Holds the paging and press-handling logic shared by the brother-home scroll panels. Init wires
 * the scroll's begin and end drag callbacks, adds a GridActiveController to the content, and sets
 * the page width to the grid cell width plus spacing; subclasses call it before building pages.
 * Pages lie side by side, with page n at content x = -(n - 1) × page width. On_EndDrag, LastPage
 * and NextPage tween the content to one of these positions and report the page through
 * SisAndBroHomeMgr2018.ShowCurrentPage. Update and the down, up and exit handlers share
 * isCanPlayUpAnim and isCanExecuteClickEvent. A press plays its release animation once and counts
 * as a click only if it was neither dragged 50 pixels nor joined by a second touch.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 兄弟场景装东西的容器方法.
/// </summary>
public class SBH_ContBase : MonoBehaviour
{
    /// <summary>
    /// 当前是否有其他窗口在前台显示.
    /// </summary>
    protected bool isShowOtherWindow;

    /// <summary>
    /// 滑动控制脚本组件.
    /// </summary>
    [HideInInspector]
    protected GridActiveController gridActiveController;

    /// <summary>
    /// 兄弟场景滑动的控制脚本组件.
    /// </summary>
    public SisAndBroHomeScroll mySisAndBroHomeScroll;

    /// <summary>
    /// 父对象.
    /// </summary>
    protected Transform myScrollContent;

    /// <summary>
    /// Content内容父对象的RectTransform.
    /// </summary>
    protected RectTransform myScrollContentRect;

    /// <summary>
    /// 保留组件.
    /// </summary>
    public Transform otherTrans;

    /// <summary>
    /// 仓库界面是否开启了.
    /// </summary>
    [HideInInspector]
    public bool IsShow = false;

    /// <summary>
    /// 如果return这个容器里所有的容器已经创建, false没有创建所以会创建容器用于存放.
    /// </summary>
    public bool isOpen;

    /// <summary>
    /// 当前容器的物品数量.
    /// </summary>
    protected int contentChildCount;

    /// <summary>
    /// 一页横向宽度.
    /// </summary>
    protected int OnePageSize_W;

    /// <summary>
    /// 移动期间一共移动的X像素长度.
    /// </summary>
    protected int currentRect_W;

    /// <summary>
    /// 自己所用的动作.
    /// </summary>
    protected Tween tween;

    /// <summary>
    /// 开始拖动时的位置.
    /// </summary>
    protected int startRect_W;

    /// <summary>
    /// 当前按下的游戏对象.
    /// </summary>
    protected GameObject currentDownGo;

    /// <summary>
    /// 是否可以执行点击事件.
    /// </summary>
    protected bool isCanExecuteClickEvent;

    /// <summary>
    /// 手指滑动时X方向上的累计移动量.
    /// </summary>
    protected float scrollView_X_MoveDiatance;

    /// <summary>
    /// 手指滑动时Y方向上的累计移动量.
    /// </summary>
    protected float scrollView_Y_MoveDiatance;

    /// <summary>
    /// OnEnable函数的Page恢复第一页,用于指南针使用切换图片方法,需要默认恢复到第一页.
    /// </summary>
    public bool isOnEnable = true;

    /// <summary>
    /// 现在是第几页.
    /// </summary>
    public int currentPage = 1;

    /// <summary>
    /// 兄弟笔记上一次被选择的下标.
    /// </summary>
    protected int lastChooseItemIndex = -1;

    /// <summary>
    /// 兄弟笔记这一次被选择的下标.
    /// </summary>
    protected int currentChooseItemIndex = -1;

    /// <summary>
    /// 按下的状态恢复初始化的变量,用于单点按下触发,多点按下不触发效果.
    /// </summary>
    protected bool isCanPlayUpAnim = true;

    /// <summary>
    /// 手指刚刚开始移动,存储时间变量.(-10忽略初始时间)
    /// </summary>
    protected float lastScrollViewDataX = -10f;

    /// <summary>
    /// 每帧处理拖动与触控状态.
    /// </summary>
    protected virtual void Update()
    {
        // Nothing is tracked while the panel is hidden, so touches elsewhere do not affect its
        // press state.
        if (!IsShow)
            return;


        //有其他窗口在前台显示时禁止滑动.
        if (isShowOtherWindow && mySisAndBroHomeScroll != null)
        {
            mySisAndBroHomeScroll.is_Drag = false;
        }
        else
        {
            mySisAndBroHomeScroll.is_Drag = true;
        }

        // When a second finger lands, the pending press plays its release animation once and can
        // no longer become a click.
        if (Input.touchCount > 1)//多点触控时,一定要判定这个点击未完成,需要执行按下还原功能,否则会出现问题.
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        else if(Input.touchCount == 1)
        {
            //持续滑动一个距离后立即下按恢复动作并立即取消点击行为.
            if (isCanPlayUpAnim)
            {
                // The finger's per-frame deltas are summed only while the press is still live.
                // After cancelling, the sums stay at zero until the next press.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                // A 50-pixel total in either axis cancels the press; for example, moves of 30 and
                // then 25 pixels to the right reach 55.
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    //恢复初始化的数据.
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            //没有按键触发时恢复X和Y方向上的累积记录.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 按钮按下的事件.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // Presses that start during a multi-touch are ignored, so currentDownGo keeps the first
        // finger's object.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                // The grey background press is silent; every other pressed object plays sound
                // 20001.
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            //防止滑动区域显示的和主界面显示的.
            isCanExecuteClickEvent = true;
            // Re-arming both flags starts a new press, so the release animation and the click can
            // each happen once.
            isCanPlayUpAnim = true;//恢复状态
        }
    }

    /// <summary>
    /// 按钮松开时的事件.
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)//多点触控后会被禁止,需要用这个禁止下来的变量为按钮按键结束事件做一个判断,如果还能为true表示没有触发禁止按钮点击还是一个下按动作,就需要Up还原动作.
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 按钮离开窗口的事件.
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        // Leaving the button counts as cancelling. The release animation plays and the click is
        // blocked, but only if the press was still live.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 添加触发函数.
    /// </summary>
    /// <param name="button">添加点击的按钮.</param>
    protected void AddDownUpAndExitEvent(Button button)
    {
        // The handlers are assigned rather than added, so they replace any earlier down, up and
        // exit handlers on this button's listener.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下时的动作,有按下sElement,在弹性动作基础上追加,不追加的按钮放下这个区域.
    /// </summary>
    /// <param name="go">要缩放效果的游戏对象.</param>
    protected virtual void ButtonDownAnim(GameObject go)
    {

    }

    /// <summary>
    /// 按钮松开时的动作,要还原sElement,在弹性动作还原基础上追加,不追加的按钮放下这个区域.
    /// </summary>
    /// <param name="go">要缩放效果的游戏对象.</param>
    protected virtual void ButtonUpAnim(GameObject go)
    {

    }

    /// <summary>
    /// 初始化.
    /// </summary>
    /// <param name="_myScroll">控制单独滑动区域的脚本.</param>
    /// <param name="_myScrollContent">要滑动的容器.</param>
    public virtual void Init(SisAndBroHomeScroll _myScroll, Transform _myScrollContent)
    {
        myScrollContent = _myScrollContent;

        mySisAndBroHomeScroll = _myScroll;

        // Drag start and end on the scroll drive the page snapping in On_BeginDrag and On_EndDrag.
        mySisAndBroHomeScroll.onBeginDrag += On_BeginDrag;

        mySisAndBroHomeScroll.onEndDrag += On_EndDrag;

        // GridActiveController is added here and later refreshed by FilterRefreshShow after items
        // are moved between pages.
        gridActiveController = myScrollContent.gameObject.AddComponent<GridActiveController>();

        GridLayoutGroup grid = myScrollContent.GetComponent<GridLayoutGroup>();

        myScrollContentRect = myScrollContent.GetComponent<RectTransform>();

        otherTrans = SisAndBroHomeMgr2018.Instance.sisterAndBrotherHomeUI.OtherTrans;

        // One page step equals the grid cell width plus spacing; for example, a 600 cell with 20
        // spacing gives 620.
        OnePageSize_W = System.Convert.ToInt32(grid.cellSize.x + grid.spacing.x);
    }

    /// <summary>
    /// OnEnable用于计算页数.
    /// </summary>
    public void On_Enable()
    {
        // Resets to page 1 only while isOnEnable is set. In every case the active pages are
        // recounted and reported.
        if (isOnEnable)
        {
            RestorePage();
        }
        GetTotlePage();
        SisAndBroHomeMgr2018.Instance.ShowCurrentPage(currentPage, contentChildCount);
    }

    /// <summary>
    /// 开始拖动时的动作.
    /// </summary>
    protected virtual void On_BeginDrag()
    {
        if (tween != null)
        {
            // Pauses a running page tween so the finger takes over from where the content is now.
            myScrollContent.DOPause();
        }
        tween = null;
        // The start x is stored so On_EndDrag can measure the drag distance.
        startRect_W = System.Convert.ToInt32(myScrollContentRect.anchoredPosition.x);
    }

    /// <summary>
    /// 结束拖动时的动作,需要判定用户拖动的距离,确定是往前一页还是停止拖动,还是退回到原点等操作逻辑.
    /// </summary>
    protected virtual void On_EndDrag()
    {
        // Content x is negative once it has moved left. Page n sits at -(n - 1) × OnePageSize_W.
        currentRect_W = System.Convert.ToInt32(myScrollContentRect.anchoredPosition.x);

        // With no active pages, the indicator is sent 0 of 0 and no snapping happens.
        if (contentChildCount <= 0)
        {
            SisAndBroHomeMgr2018.Instance.ShowCurrentPage(contentChildCount, contentChildCount);
            return;
        }

        // At or right of page 1's position, page 1 is reported and the method returns without
        // tweening or changing currentPage.
        if (currentRect_W >= 0)
        {
            SisAndBroHomeMgr2018.Instance.ShowCurrentPage(1, contentChildCount);
            return;
        }

        // Beyond the last page's position, for example x below -1240 with three pages of 620, the
        // last page is reported and nothing is tweened.
        if (currentRect_W < (contentChildCount - 1) * OnePageSize_W * -1)
        {
            SisAndBroHomeMgr2018.Instance.ShowCurrentPage(contentChildCount, contentChildCount);
            return;
        }

        // Dragging is stopped before the snap tween starts, so the two do not fight.
        mySisAndBroHomeScroll.StopDrag();
        // A negative distance means the finger moved right to left, toward the next page.
        float xdatance = currentRect_W - startRect_W;

        int nextXPosition = 0;
        float time = 0.001f;//最低动作播放时间,在1帧内结束.(1帧0.016秒)
        float outTime = 0.05f;//弹性效果计时,避免页面滑动还有弧度,及时中断它的效果.

        // A drag longer than a quarter page moves one page in its direction. Shorter drags snap to
        // the nearer page.
        if (xdatance < -0.25f * OnePageSize_W)
        {
            //从右往左拖动,前往下一页
            nextXPosition = ((Mathf.Abs(currentRect_W) / OnePageSize_W) + 1) * OnePageSize_W;

            // Both Abs and the division use ints, so the division floors. For W 620, start 0 and
            // end -200, the target is (200 / 620 + 1) × 620 = 620, time = 420 / 620 ≈ 0.68, and
            // outTime ≈ 0.27.
            time = Mathf.Clamp(((Mathf.Abs(Mathf.Abs(nextXPosition) - Mathf.Abs(currentRect_W)) * 1.0f) / (OnePageSize_W * 1.0f)), 0.001f, 1);
            outTime = Mathf.Clamp(0.4f * time, 0.05f, 0.4f);
        }
        else if (xdatance > 0.25f * OnePageSize_W)
        {
            // For a rightward drag, the floor of the position gives the page whose left edge has
            // just been passed; for example, x = -900 with W 620 snaps to 620, which is page 2.
            nextXPosition = ((Mathf.Abs(currentRect_W) / OnePageSize_W)) * OnePageSize_W;

            time = Mathf.Clamp(((Mathf.Abs(Mathf.Abs(nextXPosition) - Mathf.Abs(currentRect_W)) * 1.0f) / (OnePageSize_W * 1.0f)), 0.001f, 1);
            outTime = Mathf.Clamp(0.4f * time, 0.05f, 0.4f);
        }
        else
        {
            // time here is the fraction of the current page scrolled; for example, x = -700 with W
            // 620 gives 80 / 620 ≈ 0.13, which snaps back to 620.
            time = Mathf.Clamp(((Mathf.Abs(currentRect_W) % OnePageSize_W) * 1.0f) / (OnePageSize_W * 1.0f), 0.001f, 1);
            //判断是否超过了0.5要超过0.5滑到下一页，不足四舍五入滑动到上一页。
            if (time > 0.5f)
            {
                nextXPosition = ((Mathf.Abs(currentRect_W) / OnePageSize_W) + 1) * OnePageSize_W;
            }
            else
            {
                nextXPosition = ((Mathf.Abs(currentRect_W) / OnePageSize_W)) * OnePageSize_W;
            }
            // The duration peaks at 0.2 seconds when the drag stopped mid-page and drops to the
            // 0.05 floor near a page edge; the example 0.13 gives about 0.052.
            outTime = Mathf.Clamp(0.2f * ((0.5f - Mathf.Abs(0.5f - time)) / 0.5f), 0.05f, 0.2f);
        }
        // The target x converts back to a 1-based page; for example, 1240 / 620 + 1 = 3.
        currentPage = (nextXPosition / OnePageSize_W) + 1;
        SisAndBroHomeMgr2018.Instance.ShowCurrentPage(currentPage, contentChildCount);
        // Only outTime sets the tween length. time feeds just outTime and the snap choice.
        tween = myScrollContent.DOLocalMoveX(nextXPosition * -1, outTime);
    }

    /// <summary>
    /// 拖动移动到上一页的方法.
    /// </summary>
    public void LastPage()
    {
        // At the first page the current page is only re-reported.
        if (currentPage <= 1)
        {
            SisAndBroHomeMgr2018.Instance.ShowCurrentPage(currentPage, contentChildCount);
            return;
        }
        if (tween != null)
        {
            myScrollContent.DOPause();
        }
        tween = null;
        mySisAndBroHomeScroll.StopDrag();
        currentPage--;
        // Moves to the previous page's position in 0.4 seconds; for example, going from page 3 to
        // page 2 targets x = -620 with W 620.
        int xdatance = (currentPage - 1) * OnePageSize_W;
        tween = myScrollContent.DOLocalMoveX(xdatance * -1, 0.4f);
        SisAndBroHomeMgr2018.Instance.ShowCurrentPage(currentPage, contentChildCount);
    }

    /// <summary>
    /// 拖动移动到下一页的方法.
    /// </summary>
    public void NextPage()
    {
        // At the last active page the current page is only re-reported.
        if (currentPage >= contentChildCount)
        {
            SisAndBroHomeMgr2018.Instance.ShowCurrentPage(currentPage, contentChildCount);
            return;
        }
        if (tween != null)
        {
            myScrollContent.DOPause();
        }
        tween = null;
        mySisAndBroHomeScroll.StopDrag();
        currentPage++;
        int xdatance = (currentPage - 1) * OnePageSize_W;
        tween = myScrollContent.DOLocalMoveX(xdatance * -1, 0.4f);
        SisAndBroHomeMgr2018.Instance.ShowCurrentPage(currentPage, contentChildCount);
    }

    /// <summary>
    /// 计算一共有多少页.
    /// </summary>
    public void GetTotlePage()
    {
        // Only active children count, so pages hidden by a filter are not part of the total.
        contentChildCount = 0;
        for (int i = 0; i < myScrollContent.childCount; i++)
        {
            if (myScrollContent.GetChild(i).gameObject.activeSelf)
            {
                contentChildCount++;
            }
        }
    }



    /// <summary>
    /// 恢复回第一页.
    /// </summary>
    public void RestorePage()
    {
        // Only x is reset; y is kept. Any tween that is still running is left as it is.
        myScrollContentRect.anchoredPosition = new Vector2(0, myScrollContentRect.anchoredPosition.y);
        currentPage = 1;
    }
}
