/*
 * Fills one unlock entry from a PopularityUnlock record and shows its name and description on
 * request. Init renames the object to the record id, picks the source table by Type, and sets the
 * image plus, for shop extensions, a size label. InformationHint reads the entry Init cached, so
 * it must run after Init.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopularityUnlockItemCont : MonoBehaviour
{
    public PopularityUnlockItemUI ui;
    public PopularityUnlock unlock;
    public int type;

    MyShopMaterialShelf2018 matShelf;
    MyShopBioShelf2018 bioShelf;
    MyShopExtend shopExtent;

    public void Init(PopularityUnlock _unlock)
    {
        unlock = _unlock;
        type = unlock.Type;
        transform.name = _unlock.Id;
        ui = new PopularityUnlockItemUI(transform);
        // Type 1 looks up its table with the string id, while types 2 and 3 convert the id to int
        // first. Any other type leaves the image unchanged and caches no entry.
        switch (unlock.Type)
        {
            case 1:
                matShelf = MyDictionary.dicMyShopMaterialShelf2018[unlock.Id];
                ui.UnlockImage.sprite = MyPoolManager.instance.GetSprite(matShelf.shopShowUI);
                ui.ExpendSize.gameObject.SetActive(false);
                break;
            case 2:
                bioShelf = MyDictionary.dicMyShopShelf2018[System.Convert.ToInt32(unlock.Id)];
                ui.UnlockImage.sprite = MyPoolManager.instance.GetSprite(bioShelf.shopShowUI);
                ui.ExpendSize.gameObject.SetActive(false);
                break;
            case 3:
                shopExtent = MyDictionary.dicShopExtend[System.Convert.ToInt32(unlock.Id)];
                ui.UnlockImage.sprite = MyPoolManager.instance.GetSprite("shopExtend_pic_Shop");
                // Shop extensions use one fixed picture plus their size; 3 columns and 4 rows show
                // "3x4".
                ui.ExpendSize.text = shopExtent.extendColom + "x" + shopExtent.extendRow;
                ui.ExpendSize.gameObject.SetActive(true);
                break;
            default:
                break;
        }
    }


    public void InformationHint()
    {
        string nameStr = string.Empty;
        string infoStr = string.Empty;
        switch (type)
        {
            case 1:
                nameStr = MyDictionary.dicLanguageTable[matShelf.shelfName][MyData.LanguageID];
                infoStr = MyDictionary.dicLanguageTable[matShelf.shelfInfo][MyData.LanguageID];
                break;
            case 2:
                nameStr = MyDictionary.dicLanguageTable[bioShelf.shelfName][MyData.LanguageID];
                infoStr = MyDictionary.dicLanguageTable[bioShelf.shelfInfo][MyData.LanguageID];
                break;
            case 3:
                nameStr = MyDictionary.dicLanguageTable[shopExtent.extendName][MyData.LanguageID];
                infoStr = MyDictionary.dicLanguageTable[shopExtent.extendHint_3][MyData.LanguageID];
                break;
            default:
                break;
        }
        // Anchors the hint at the entry image. For an unknown type, both strings are empty.
        AllInformationPrompt2018.Instance.HintInformationShow(ui.UnlockImage.transform, nameStr, infoStr, 60, 100, -100);
    }

}
