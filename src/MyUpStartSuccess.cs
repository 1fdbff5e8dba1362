/*
 * Shows the result panel for a drawing upgrade, using static fields that the caller sets before
 * enabling it. Awake caches the children and hides the panel. Each OnEnable fills in the panel and
 * hides the prompt and information panels held by MyUpStarActivity. The OK button charges gold
 * and, on success, runs Wait, which writes the upgraded drawing to the database and brings back
 * the information panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MyUpStartSuccess : BaseUI, UIMgr.ILoadUIListener
{
    public static int rare;
    public static int starNum;
    /// <summary>
    /// Read by InitDate at indices 0 to 5, so it must hold at least six values before the panel is
    /// enabled.
    /// </summary>
    public static int[] attributeValue;
    public static string drawingName;
    public static int drawingID;
    private Text[] txt_Value;
    private Transform trans_Start;
    private Image img_Part;
    private Button BtnOk;

    private void Awake()
    {
        this.GetComponent();
        base.gameObject.SetActive(false);
    }

    /// <summary>
    /// With too little gold it shows a hint and changes nothing. Otherwise it deducts the cost and
    /// calls ChangeGold, so gold exactly equal to the cost is accepted and leaves 0.
    /// </summary>
    private bool ExpendDiamond(int gold)
    {
        if (MyData.player.Gold < gold)
        {
            WaitOpenHint.Instance.TextHint("金币不足");
            return false;
        }
        MyData.player.Gold -= gold;
        MyGDEController.ChangeGold();
        return true;
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    private void GetComponent()
    {
        this.txt_Value = new Text[6];
        for (int i = 0; i < 6; i++)
        {
            // The six value texts are the first six children of NextLevelAttributeNumber, in
            // order.
            this.txt_Value[i] = base.transform.Find("AllText/NextLevelAttributeNumber").GetChild(i).GetComponent<Text>();
        }
        this.trans_Start = base.transform.Find("NextStars");
        this.img_Part = base.transform.Find("NextDrawing").GetComponent<Image>();
        this.BtnOk = base.transform.Find("OKButton").GetComponent<Button>();
        this.BtnOk.onClick.AddListener(new UnityAction(this.OkBtn));
    }

    private void InitDate()
    {
        for (int i = 0; i < 6; i++)
        {
            this.txt_Value[i].text = attributeValue[i].ToString();
        }
        // Of the five star slots, the first starNum are shown; starNum 3 turns on children 0 to 2
        // and off 3 and 4.
        for (int j = 0; j < 5; j++)
        {
            if (j < starNum)
            {
                this.trans_Start.GetChild(j).gameObject.SetActive(true);
            }
            else
            {
                this.trans_Start.GetChild(j).gameObject.SetActive(false);
            }
        }
        this.img_Part.sprite = MyPoolManager.instance.GetSprite(drawingName);
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Publishes this panel's transform on MyUpStarActivity.UpSuccess.
        MyUpStarActivity.UpSuccess = base.transform;
    }

    private void OkBtn()
    {
        // The button charges 1000 gold; the upgrade coroutine runs only when the charge succeeds.
        int gold = 0x3e8;
        if (this.ExpendDiamond(gold))
        {
            MusicController.instance.PlayPointMusic(0x4e21);
            base.StartCoroutine(this.Wait());
        }
    }

    private void OnEnable()
    {
        // Sets dragging to false while the panel is open; Wait sets it back to true.
        MyUpStarActivity.DrawingUpgradeBioScroll.is_Drag = false;
        MyUpStarActivity.DrawingUpStarPrompt.gameObject.SetActive(false);
        MyUpStarActivity.DrawingUpBioInformation.gameObject.SetActive(false);
        this.InitDate();
    }

    private IEnumerator Wait()
    {
        MyUpStarActivity.DrawingUpgradeBioScroll.is_Drag = true;
        // One frame passes before the database writes.
        yield return null;
        int costChip = MyDictionary.dicDraw[drawingID].DrawingUpStartNumCoast;
        // Remaining chips are the owned count minus the cost; for example 30 owned with a cost of
        // 20 leaves 10. The upgraded drawing is drawingID + 1, recorded under the part of
        // drawingName before its first '_'.
        int chip = MyData.myDrawingChipDB[drawingID][0] - costChip;
        SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingID, chip, 0, 0);
        SqliteMethodImplementation.GetInstance().UpdateDrawingID(drawingID + 1, drawingName.Split(new char[] { '_' })[0]);
        SqliteMethodImplementation.GetInstance().UpdateMyEggDrawingID(drawingID + 1, drawingID);
        SqliteMethodImplementation.GetInstance().UpdateDrawingChipID(drawingID + 1, drawingID);
        MyUpStarActivity.DrawingUpStarPrompt.gameObject.SetActive(false);
        MyUpStarActivity.DrawingUpBioInformation.gameObject.SetActive(true);
        base.gameObject.SetActive(false);
    }
}
