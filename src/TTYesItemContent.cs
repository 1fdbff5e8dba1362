/*
 * Drives one progress marker between super gifts: ShowInit hides some markers once, and
 * RefreshShow lights the finished line from the saved finished task count.
 */
using UnityEngine;

public class TTYesItemContent : MonoBehaviour
{

    public int itemID;

    public TargetTaskYesItem2018UI ttYesItem2018UI;

    public void Init(int _itemID)
    {
        itemID = _itemID;
        ttYesItem2018UI = new TargetTaskYesItem2018UI(this.transform);
        ShowInit();
    }

    void ShowInit()
    {
        // Items 2, 5, 8 and 11 lose both backgrounds, and item 11 is also deactivated whole.
        if ((itemID + 1) % 3 == 0)
        {
            ttYesItem2018UI.unfinishedItemBg.SetActive(false);
            ttYesItem2018UI.finishedItemBg.SetActive(false);
        }

        if ((itemID + 1) % 12 == 0)
        {
            this.gameObject.SetActive(false);
        }
        RefreshShow();
    }

    /// <summary>
    /// 刷新显示
    /// </summary>
    public void RefreshShow()
    {
        // Example: 4 finished tasks light items 0 to 3.
        if (TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum > itemID)
        {
            if (!ttYesItem2018UI.finishedLineBg.activeSelf)
            {
                ttYesItem2018UI.finishedLineBg.SetActive(true);
            }
        }
        else
        {
            if (ttYesItem2018UI.finishedLineBg.activeSelf)
            {
                ttYesItem2018UI.finishedLineBg.SetActive(false);
            }
        }
    }


}
