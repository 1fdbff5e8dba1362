/*
 * Shows only the grid cells near the visible part of a scrolling list and hides the rest, so long
 * lists keep few active items. Awake finds the ScrollRect on the grandparent and takes the scroll
 * direction from it. Start derives the row pitch, a padding correction and the window size from
 * the GridLayoutGroup and viewport, then subscribes to scroll changes. Each scroll or Refresh
 * turns the content position into a first visible row n. It then toggles the first child of each
 * cell: hidden before the window, active inside it, hidden after it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class GridActiveController : MonoBehaviour
{
    /// <summary>
    /// Its anchoredPosition is the scroll offset that UpdateChildren converts into a row index.
    /// </summary>
    private RectTransform rectTransform;//判断与Content的距离设置状态
    private ScrollRect scrollRect;
    private GridLayoutGroup gridLayoutGroup;
    private int n;
    /// <summary>
    /// 横滚
    /// </summary>
    public bool ISX = true;

    /// <summary>
    /// Starts at a value that n never takes, so the first UpdateChildren call always applies the
    /// window.
    /// </summary>
    private int currentN = -10;
    private int oneRowGridNum = 2;
    //默认物块变更间距修正
    private int amendNum = 15;//横向右侧30  横向左侧=（上padding- spacing.y/2）  竖向上侧15 竖向下侧=(左padding - spacing.x/2)
    //间距判断
    private int judgeSize = 300;//x ->200/y->225
    //默认每页显示数量
    private int maxShowRow = 5;
    public int minRefreshSize = 5;
    /// <summary>
    /// false表示不进行刷新
    /// </summary>
    public bool isRefresh = true;
    void Awake()
    {
        rectTransform = GetComponent<RectTransform>();
        // Requires a ScrollRect on the grandparent; Awake throws if there is none.
        scrollRect = transform.parent.parent.GetComponent<ScrollRect>();
        gridLayoutGroup = transform.GetComponent<GridLayoutGroup>();
        // The inspector value of ISX is overwritten here.
        if (scrollRect.horizontal)
        {
            ISX = true;
        }
        else
        {
            ISX = false;
        }
    }
    void Start()
    {
        if (ISX)
        {
            // Row pitch: with cellSize.x 180 and spacing.x 20, judgeSize is 200.
            judgeSize = Convert.ToInt32(gridLayoutGroup.cellSize.x + gridLayoutGroup.spacing.x); ;
            amendNum = Convert.ToInt32(gridLayoutGroup.padding.left - gridLayoutGroup.spacing.x / 2);
            int widthData = Convert.ToInt32(transform.parent.parent.GetComponent<RectTransform>().rect.size.x);
            // With a 800-wide viewport and pitch 200, maxShowRow is 800/200+2 = 6 rows, or 12
            // cells with two per row.
            maxShowRow = widthData / judgeSize + 2;  //200x2+2 =6-> 6x2 = 12个
        }
        else
        {
            judgeSize = Convert.ToInt32(gridLayoutGroup.cellSize.y + gridLayoutGroup.spacing.y);
            amendNum = Convert.ToInt32(gridLayoutGroup.padding.top - gridLayoutGroup.spacing.y / 2);
            int Hei = Convert.ToInt32(transform.parent.parent.GetComponent<RectTransform>().rect.size.y);
            maxShowRow = Hei / judgeSize + 2;
        }
        oneRowGridNum = gridLayoutGroup.constraintCount;
        // Fires on every scroll movement, but UpdateChildren only does work when the row index
        // changes.
        scrollRect.onValueChanged.AddListener(data => ScrollCallBack(data));     //滚动监听
        Refresh();
    }

    private void ScrollCallBack(Vector2 data)
    {
        UpdateChildren();
    }

    protected virtual void UpdateChildren()
    {
        if (ISX)
        {
            // A content position past the start by more than minRefreshSize counts as row 0.
            if (Convert.ToInt32(rectTransform.anchoredPosition.x) > minRefreshSize)
            {
                n = 0;
            }
            else
            {
                // Example: x = -450 with amendNum 0 and pitch 200 gives n = 450/200 = 2.
                n = Mathf.Abs(Convert.ToInt32(rectTransform.anchoredPosition.x) + amendNum) / judgeSize;
            }
        }
        else
        {
            if (Convert.ToInt32(rectTransform.anchoredPosition.y) < -minRefreshSize)
            {
                n = 0;
            }
            else
            {
                n = Mathf.Abs(Convert.ToInt32(rectTransform.anchoredPosition.y) - amendNum) / judgeSize;
            }
        }
        // With fewer children than one row, nothing is toggled and currentN is left as it was.
        if (transform.childCount < oneRowGridNum)
            return;
        if (n != currentN && isRefresh)
        {
            //隐藏左侧
            for (int i = 0; i < n * oneRowGridNum; i++)
            {
                // An exception for any cell is caught and passed to MyTools.Log, and the loop goes
                // on with the next cell.
                try
                {
                    if (transform.GetChild(i).childCount > 0)//节点包含物品不为空执行
                    {
                        // Resets scale before hiding, so an item shows at normal size when it is
                        // shown again.
                        transform.GetChild(i).GetChild(0).localScale = Vector3.one;
                        if (transform.GetChild(i).GetChild(0).gameObject.activeSelf)
                        {
                            transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
                        }
                    }
                }
                catch (Exception)
                {
                    MyTools.Log(transform.name + " ：GridActiveController 左侧隐藏错误");
                }
            }
            //激活可见部分
            for (int i = n * oneRowGridNum; i < (n + maxShowRow) * oneRowGridNum; i++)
            {
                // The window has run past the last child, so there is no tail left to hide.
                if (i >= transform.childCount || i < 0)
                {
                    currentN = n;
                    return;
                }
                if (transform.GetChild(i).childCount > 0 && !transform.GetChild(i).GetChild(0).gameObject.activeSelf)
                {
                    transform.GetChild(i).GetChild(0).gameObject.SetActive(true);
                }

            }
            //如果超过范围 直接跳出 不需要再隐藏
            if ((n + maxShowRow) * oneRowGridNum >= transform.childCount)
            {
                currentN = n;
                return;
            }
            //隐藏末尾剩余部分
            for (int i = (n + maxShowRow) * oneRowGridNum; i < transform.childCount; i++)
            {
                if (transform.GetChild(i).childCount > 0)//节点包含物品不为空执行
                {
                    transform.GetChild(i).GetChild(0).localScale = Vector3.one;
                    if (transform.GetChild(i).GetChild(0).gameObject.activeSelf)
                    {
                        transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
                    }
                }
            }
            currentN = n;
        }
    }
    public void Refresh()
    {
        currentN = -1;
        // Setting currentN to -1 forces the update even though the row index has not changed.
        UpdateChildren();
    }
}
