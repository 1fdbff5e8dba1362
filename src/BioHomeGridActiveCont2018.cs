/*
 * Keeps only the grid items near the visible part of a ScrollRect active. It sits on the
 * GridLayoutGroup content whose grandparent holds the ScrollRect, and it picks the axis from
 * scrollRect.horizontal. In Start it measures one row step, a padding correction and how many rows
 * can be visible. On each scroll it turns the content position into the first visible row n. It
 * then walks BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex, activating the first
 * child of items in rows n to n + maxShowRow - 1 and deactivating it for items before and after.
 * List entries are sibling indices of this content's children. Refresh forces a full pass.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class BioHomeGridActiveCont2018 : MonoBehaviour
{
    private RectTransform rectTransform;
    private ScrollRect scrollRect;
    private GridLayoutGroup gridLayoutGroup;
    public bool ISX = true;
    /// <summary> 当前数值 </summary>
    private int n;
    /// <summary> 当前视野第几行 </summary>
    private int currentN = -10;
    /// <summary> 每行几个 </summary>
    private int oneRowGridNum = 2;
    /// <summary> 修正数值 </summary>
    private int amendNum = 15;
    /// <summary> 修正单个元素大小 </summary>
    private int judgeSize = 300;
    /// <summary> 最大可见行数 </summary>
    private int maxShowRow = 5;

    /// <summary> 最小刷新关键值 </summary>
    public int minRefreshSize = 5;

    /// <summary>
    /// While false, neither scrolling nor Refresh changes any item.
    /// </summary>
    public bool isRefresh=true;
    private void Awake()
    {
        rectTransform = GetComponent<RectTransform>();
        scrollRect = transform.parent.parent.GetComponent<ScrollRect>();
        gridLayoutGroup = transform.GetComponent<GridLayoutGroup>();
        if (scrollRect.horizontal)
        {
            ISX = true;
        }else
        {
            ISX = false;
        }
    }
    void Start()
    {
        if (ISX)
        {
            // Row step along the scroll axis: a cell of 280 with spacing 20 gives 300.
            judgeSize = Convert.ToInt32(gridLayoutGroup.cellSize.x + gridLayoutGroup.spacing.x);
            // Padding minus half the spacing: padding 15 with spacing 20 gives 5.
            amendNum = Convert.ToInt32(gridLayoutGroup.padding.left - gridLayoutGroup.spacing.x/2);
            int _parentRectHeight = Convert.ToInt32(transform.parent.parent.GetComponent<RectTransform>().rect.size.x);
            // Viewport size divided by the row step, plus two rows of margin: 1000 / 300 + 2 = 5.
            maxShowRow = _parentRectHeight / judgeSize + 2;
        }
        else
        {
            judgeSize = Convert.ToInt32(gridLayoutGroup.cellSize.y + gridLayoutGroup.spacing.y);
            amendNum = Convert.ToInt32(gridLayoutGroup.padding.top - gridLayoutGroup.spacing.y/2);
            int _parentRectHeight = Convert.ToInt32(transform.parent.parent.GetComponent<RectTransform>().rect.size.y);
            maxShowRow = _parentRectHeight / judgeSize + 2;
        }
        // constraintCount is taken as the number of items per row.
        oneRowGridNum = gridLayoutGroup.constraintCount;
        scrollRect.onValueChanged.AddListener((Vector2 data) => { ScrollCallBack(data); });
    }

    private void ScrollCallBack(Vector2 data)
    {
        UpdateChildren();
    }
    protected virtual void UpdateChildren()
    {
        if (ISX)
        {
            // Content pushed past the start by more than minRefreshSize counts as row 0.
            // Otherwise, with x = -950, amendNum 5 and judgeSize 300, n = 945 / 300 = 3.
            if (Convert.ToInt32(rectTransform.anchoredPosition.x) > minRefreshSize)
            {
                n = 0;
            }
            else
            {
                n = Mathf.Abs(Convert.ToInt32(rectTransform.anchoredPosition.x) + amendNum) / judgeSize;
            }
        }
        else
        {
            // Vertical mirror of the case above: y = 620 with amendNum 5 and judgeSize 300 gives n
            // = 615 / 300 = 2.
            if (Convert.ToInt32(rectTransform.anchoredPosition.y) < -minRefreshSize)
            {
                n = 0;
            }
            else
            {
                n = Mathf.Abs(Convert.ToInt32(rectTransform.anchoredPosition.y) - amendNum) / judgeSize;
            }
        }
        // With fewer items than one row, nothing is shown or hidden.
        if (BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex.Count < oneRowGridNum)
        {
            return;
        }
        // Runs only when the first visible row has changed.
        if (n != currentN&&isRefresh)
        {
            // Items in rows before n are hidden, with their child scale reset to one first.
            for (var i = 0; i < n * oneRowGridNum; i++)
            {
                if (i >= BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex.Count)
                {
                    break;
                }
                transform.GetChild(BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex[i]).GetChild (0).localScale =Vector3.one;
                if (transform.GetChild(BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex[i]).GetChild(0).gameObject.activeSelf)
                {
                    transform.GetChild(BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex[i]).GetChild(0).gameObject.SetActive(false);
                }
            }
            for (var j = n * oneRowGridNum; j < (n + maxShowRow) * oneRowGridNum; j++)
            {
                if (j >= BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex.Count||j<0)
                {
                    // The list ends inside the window, so there is nothing after it to hide.
                    currentN = n;
                    return;
                }else
                {
                    if (!transform.GetChild(BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex[j]).GetChild(0).gameObject.activeSelf)
                    {
                        transform.GetChild(BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex[j]).GetChild(0).gameObject.SetActive(true);
                    }
                }                
            }
            if ((n + maxShowRow) * oneRowGridNum >= BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex.Count)
            {
                currentN = n;
                return;
            }
            // Items after the window are hidden the same way as those before it.
            for (var k = (n + maxShowRow) * oneRowGridNum; k < BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex.Count; k++)
            {
                transform.GetChild(BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex[k]).GetChild (0).localScale =Vector3.one;
                if (transform.GetChild(BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex[k]).GetChild(0).gameObject.activeSelf)
                {
                    transform.GetChild(BiologyHomeMgr2018.Instance.ListCanGridActiveContItemIndex[k]).GetChild(0).gameObject.SetActive(false);
                }
            }
            currentN = n;
        }
    }
    public void Refresh()
    {
        // -1 never equals n, so the next pass runs even if the row is unchanged.
        currentN = -1;
        UpdateChildren();
    }
}
