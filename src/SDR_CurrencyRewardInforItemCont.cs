/*
 * One row in the currency reward popup, showing an icon, a name and a count. Pressing the icon
 * shows a tooltip with the currency's name and its usage description, and releasing hides it. Init
 * must run once before Show, and Show records the id that the tooltip later reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class SDR_CurrencyRewardInforItemCont : ButtonOnClickAnimBase
{

    public SDR_CurrencyRewardInforItemUI ui;

    /// <summary>
    /// Set by Show and read when the tooltip opens, so it always matches the row's last Show call.
    /// </summary>
    private int currencyID;

    public void Init()
    {
        // Only the icon button gets press handlers; it has no click listener.
        ui = new SDR_CurrencyRewardInforItemUI(transform);
        AddDownUpAndExitEvent(ui.RewardImageButton);
    }

    public void Show(int id, int number)
    {
        currencyID = id;
        MyCurrency cur = MyDictionary.dicMyCurrency[id];
        ui.RewardImage.sprite = MyPoolManager.instance.GetSprite(cur.PicID);
        ui.RewardName.text = MyDictionary.dicLanguageTable[cur.NameLangID][MyData.LanguageID];
        // Count text is "x" followed by the number, for example 3 becomes "x3".
        ui.RewardNumber.text = "x" + number;
        // Ids 4 to 7 inclusive get a 95 by 95 icon; every other id gets 85 by 85.
        if (id >= 4 && id <= 7)
        {
            ui.RewardImageRect.sizeDelta = new Vector2(95f, 95f);
        }
        else
        {
            ui.RewardImageRect.sizeDelta = new Vector2(85f, 85f);
        }
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    protected override void ButtonDownAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        // The tooltip is tied to the object named "RewardImage", so press and release on that icon
        // open and close it.
        if (go.name.Equals("RewardImage"))
        {
            HintInformationShow(go);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }

    protected override void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("RewardImage"))
        {
            HintInformationHide();
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }

    private void HintInformationShow(GameObject go)
    {
        AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[currencyID].NameLangID][MyData.LanguageID], MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[currencyID].UseDescriptionLangID][MyData.LanguageID],60 , 100, -100);
    }
    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
}
