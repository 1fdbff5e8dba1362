/*
 * Shows a popup listing the materials a shelf type uses, sized to the number of icons. Init must
 * run before Show because it builds the UI references. Show rebuilds the content only when the
 * shelf index changes, then restarts the show animation. Hide closes the popup at once if it is
 * called within 0.15 s of Show; otherwise it plays the hide animation and deactivates the popup
 * 0.15 s later. Icons are pooled ShopShelfInformationItemCont objects that are reused across
 * shelves.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ShelfInformationShowCont : MonoBehaviour
{
    public static ShelfInformationShowCont instance;
    private ShelfInformationShowContUI ui;
    /// <summary>
    /// -1 matches no shelf, so the first Show always builds the content. Changing isShowDown alone
    /// does not change the layout until a different index is shown.
    /// </summary>
    private int lastButtonIndex = -1;
    private bool isCanPlayHideAnim;

    public string[] leftTitle4;
	public bool isShowDown;

    List<ShopShelfInformationItemCont> listItemCout = new List<ShopShelfInformationItemCont>();

    public void Init()
    {
        instance = this;
        leftTitle4 = MyShoppingActivity2018.instance.leftTitle4;
        ui = new ShelfInformationShowContUI(transform);
    }

    public void Show(int shelfButtonIndex)
    {
        if (shelfButtonIndex != lastButtonIndex)
        {
            RefreshUIShow(shelfButtonIndex);
        }

        // Stops a pending ieHide, so a popup reopened during its hide animation is not deactivated
        // afterwards.
        StopAllCoroutines();
        gameObject.SetActive(true);
        ui.AnimCont.Play("InforPromptTopShow");
        StartCoroutine(ie());
    }

    private IEnumerator ie()
    {
        yield return new WaitForSeconds(0.15f);
        isCanPlayHideAnim = true;
    }

    public void Hide()
    {
        if (!isCanPlayHideAnim)
        {
            gameObject.SetActive(false);
        }
        else
        {
            ui.AnimCont.Play("InforPromptTopHide");
            StartCoroutine(ieHide());
        }
        // Cleared in both branches, so a second Hide before the next Show deactivates the popup
        // immediately.
        isCanPlayHideAnim = false;
    }

    private IEnumerator ieHide()
    {
        yield return new WaitForSeconds(0.15f);
        gameObject.SetActive(false);
    }

    private void RefreshUIShow(int shelfButtonIndex)
    {
        lastButtonIndex = shelfButtonIndex;

        string materialIDListStr;

        // Indexes 0 to 2 pick the first three shelf tables, and any other value picks the fourth.
        // Only the first entry of each table is read.
        if (shelfButtonIndex == 0)
        {
            string key = MyDictionary.dicMyShopMaterialShelf2018_1.Keys.First();
            materialIDListStr = MyDictionary.dicMyShopMaterialShelf2018_1[key].shelfShelfType;
        }
        else if (shelfButtonIndex == 1)
        {
            string key = MyDictionary.dicMyShopMaterialShelf2018_2.Keys.First();
            materialIDListStr = MyDictionary.dicMyShopMaterialShelf2018_2[key].shelfShelfType;
        }
        else if (shelfButtonIndex == 2)
        {
            string key = MyDictionary.dicMyShopMaterialShelf2018_3.Keys.First();
            materialIDListStr = MyDictionary.dicMyShopMaterialShelf2018_3[key].shelfShelfType;
        }
        else
        {
            string key = MyDictionary.dicMyShopMaterialShelf2018_4.Keys.First();
            materialIDListStr = MyDictionary.dicMyShopMaterialShelf2018_4[key].shelfShelfType;
        }

        // shelfShelfType is a '|'-separated list of material IDs; for example "11|12|13" becomes
        // {11, 12, 13}. int.Parse throws on any part that is not a number, including an empty one.
        int[] materialIDArr = System.Array.ConvertAll(materialIDListStr.Split('|'), int.Parse);

        var haveItemCount = ui.materialContent.childCount;

        // New icons are taken from the pool when the content has fewer children than there are
        // IDs. They are appended to listItemCout, which the loops below index.
        if (haveItemCount < materialIDArr.Length)
        {
            for (int i = 0; i < materialIDArr.Length; i++)
            {
                Transform itemTrans = MyPoolManager.instance.GetGameObj("ShopShelfInformationItem", ui.materialContent).transform;

                var itemCont = itemTrans.gameObject.AddComponent<ShopShelfInformationItemCont>();
                itemCont.Init();
                listItemCout.Add(itemCont);
            }
        }

        // Icons left over from a longer shelf are hidden, not returned to the pool.
        if (listItemCout.Count > materialIDArr.Length)
        {
            for (int i = materialIDArr.Length; i < listItemCout.Count; i++)
            {
                listItemCout[i].Hide();
            }

        }

        for (int i = 0; i < materialIDArr.Length; i++)
        {
            listItemCout[i].Show(materialIDArr[i]);
        }

        var width = 373;
        //1-4之间居中
        //5-8之间两行
        //9-12之间三行
        //13-16之间四行
        int height = 0;

        // Height grows by about 100 to 110 for each row of four icons, plus 100 when isShowDown
        // adds the lower text. For example, 6 IDs give 160, or 260 with isShowDown set.
        if (materialIDArr.Length <= 4)
        {
			if (isShowDown)
			{
				height = 160;
			}
			else
			{
				height = 60;
			}
        }
        else if (materialIDArr.Length <= 8)
        {
			if (isShowDown)
			{
				height = 260;
			}
			else
			{
				height = 160;
			}
        }
        else if (materialIDArr.Length <= 12)
        {
			if (isShowDown)
			{
				height = 370;
			}
			else
			{
				height = 270;
			}
        }
        else
        {
			if (isShowDown)
			{
				height = 470;
			}
			else
			{
				height = 370;
			}
        }

		if (isShowDown)
		{
			ui.Line2Go.SetActive(true);
			ui.Content_4Go.SetActive(true);
		}
		else
		{
			ui.Line2Go.SetActive(false);
			ui.Content_4Go.SetActive(false);
		}

        ui.shelfInformationShowRect.sizeDelta = new Vector2(width, height);

        // leftTitle4 must have an entry for the shelf index. Both lines fill the localized shelf
        // title into their format strings.
        ui.shelfInforContent_1.text = string.Format(MyDictionary.dicLanguageTable["Shop_ShelfInforHint_1"][MyData.LanguageID]
                                                    , MyDictionary.dicLanguageTable[leftTitle4[shelfButtonIndex]][MyData.LanguageID]);
        ui.shelfInforContent_4.text = string.Format(MyDictionary.dicLanguageTable["Shop_ShelfInforHint_2"][MyData.LanguageID]
                                                    , MyDictionary.dicLanguageTable[leftTitle4[shelfButtonIndex]][MyData.LanguageID]);
    }

}
