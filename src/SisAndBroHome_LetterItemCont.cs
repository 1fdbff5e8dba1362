/*
 * Drives one letter slot in the sister and brother home in the same way as the goods slot. It
 * switches between a locked look and a collected look, and it also marks the letter's direction
 * with a state icon. Init or GetNewLetter loads the static letter entry for the ID, keeps its
 * letter type and backpack type with the saved player record, then redraws through ShowInit. An
 * unseen collected letter adds one to the sister or brother letter counter. See saves the letter
 * as seen, removes that one, and has the home manager refresh its hints.
 */
using UnityEngine;
using UnityEngine.UI;

public class SisAndBroHome_LetterItemCont : MonoBehaviour
{
    public LetterItemUI LetterItemUI;
    public int LetterID;
    public int BackageType;
    public int LetterType;
    public bool IsGet;
    public MyStoryLine_Letter MyLetter;
    public MyStoryLine_LetterDB MyLetterDB;

    /// <summary>
    /// The saved record is optional; when it is null the slot stays locked whatever isGet says.
    /// </summary>
    public void Init(LetterItemUI letterItemUI, int letterID, bool isGet, MyStoryLine_LetterDB myLetterDB = null)
    {
        this.LetterItemUI = letterItemUI;
        GetNewLetter(letterID, isGet, myLetterDB);
    }

    public void GetNewLetter(int letterID, bool isGet, MyStoryLine_LetterDB myLetterDB)
    {
        LetterID = letterID;
        IsGet = isGet;
        // The static entry for this ID must exist. LetterType comes from it, and BackageType picks
        // the counter.
        MyLetter = MyDictionary.dicMyStoryLine_Letter[letterID];
        LetterType = MyLetter.LetterType;
        BackageType = MyLetter.BackpackType;
        MyLetterDB = myLetterDB;
        ShowInit();
    }

    private void ShowInit()
    {
        // The collected look needs both a true isGet and a saved record.
        if (IsGet == false || MyLetterDB == null)
        {
            NotCollectedShow();
            return;
        }
        CollectedShow();
    }

    /// <summary>
    /// 未收集显示
    /// </summary>
    private void NotCollectedShow()
    {
        // Hides every child of the slot first, so only the two locked-state elements switched on
        // below stay visible.
        int childCount = this.LetterItemUI.LetterItem.childCount;
        for (int a = 0; a < childCount; a++)
        {
            this.LetterItemUI.LetterItem.GetChild(a).gameObject.SetActive(false);
        }

        this.LetterItemUI.NotCollectedBgTrans.gameObject.SetActive(true);
        this.LetterItemUI.NotCollectedTextTrans.gameObject.SetActive(true);
    }

    /// <summary>
    /// 已收集显示
    /// </summary>
    private void CollectedShow()
    {
        if (MyLetterDB == null)
        {
            return;
        }
        int childCount = this.LetterItemUI.LetterItem.childCount;
        for (int a = 0; a < childCount; a++)
        {
            this.LetterItemUI.LetterItem.GetChild(a).gameObject.SetActive(true);
        }

        this.LetterItemUI.NotCollectedBgTrans.gameObject.SetActive(false);
        this.LetterItemUI.NotCollectedTextTrans.gameObject.SetActive(false);
        this.LetterItemUI.SelectedImageTrans.gameObject.SetActive(false);

        // Each pass here with an unseen record adds one to a counter, and See removes it. For
        // example, type 2 raises the brother letter count from 0 to 1. Types other than 1 and 2
        // touch no counter.
        if (MyLetterDB.IsSee == 1)
        {
            this.LetterItemUI.NewImageTrans.gameObject.SetActive(false);
        }
        else
        {
            switch (this.BackageType)
            {
                case 1:     //姐姐
                    {
                        SisAndBroHome_Value.GetInstance().NewNum_SisLetter += 1;
                    }
                    break;
                case 2:     //弟弟
                    {
                        SisAndBroHome_Value.GetInstance().NewNum_BroLetter += 1;
                    }
                    break;
                default:
                    {

                    }
                    break;
            }
        }

        this.LetterItemUI.LetterImage.sprite = MyPoolManager.instance.GetSprite(MyLetter.LetterPicID);
        // Type 1 takes the LetterState_Send sprite and type 2 takes LetterState_Get. Any other
        // type hides the state icon instead of giving it a sprite.
        switch (MyLetter.LetterType)
        {
            case 1:
                this.LetterItemUI.LetterStateImage.sprite = MyPoolManager.instance.GetSprite("LetterState_Send");
                break;
            case 2:
                this.LetterItemUI.LetterStateImage.sprite = MyPoolManager.instance.GetSprite("LetterState_Get");
                break;
            default:
                this.LetterItemUI.LetterStateTrans.gameObject.SetActive(false);
                break;
        }
        this.LetterItemUI.LetterTitle.text = MyDictionary.dicMyStoryLineLG_Language[MyLetter.LetterItemTitleLanguID][MyData.LanguageID];
    }

    /// <summary>
    /// Acts only while IsSee is 0, so repeated calls subtract once. MyLetterDB must already be set,
    /// because it is read directly.
    /// </summary>
    public void See()
    {
        if (MyLetterDB.IsSee == 0)
        {
            SqliteMethodImplementation.GetInstance().UpdateMyStoryLine_LetterSee(LetterID);
            MyLetterDB.IsSee = 1;

            this.LetterItemUI.NewImageTrans.gameObject.SetActive(false);
            switch (this.BackageType)
            {
                case 1:     //姐姐
                    {
                        SisAndBroHome_Value.GetInstance().NewNum_SisLetter -= 1;
                    }
                    break;
                case 2:     //弟弟
                    {
                        SisAndBroHome_Value.GetInstance().NewNum_BroLetter -= 1;
                    }
                    break;
                default:
                    {

                    }
                    break;
            }

            SisAndBroHomeMgr2018.Instance.NewHintShow();
        }
    }
}
