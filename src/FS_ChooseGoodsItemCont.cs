/*
 * Fills one goods entry from the material ID: its sprite, its localized name and its stock line.
 * An entry with no stock hides itself; otherwise it asks FriendShopChooseGoodsPanel to refresh its
 * stock hint.
 */
using UnityEngine;
using UnityEngine.UI;

public class FS_ChooseGoodsItemCont : MonoBehaviour
{

    public FS_ChooseGoodsItemUI fs_ChooseGoodsItemUI;

    public MyMaterial myMaterial;

    public void Init(int materialID)
    {
        fs_ChooseGoodsItemUI = new FS_ChooseGoodsItemUI(transform);
        myMaterial = MyDictionary.dicMaterial[materialID];
        fs_ChooseGoodsItemUI.GoodsImage.sprite = MyPoolManager.instance.GetSprite(myMaterial.MaterialPic);
        fs_ChooseGoodsItemUI.GoodsName.text = MyDictionary.dicLanguageTable[myMaterial.MaterialNameID][MyData.LanguageID];
        int stockNumber = MyData.dicMyMaterialsDB[materialID];
        // The count is passed with a leading space, so a stock of 5 fills the format slot as " 5".
        fs_ChooseGoodsItemUI.FS_StockNumber.text = string.Format(MyDictionary.dicLanguageTable["FS_StockNumber"][MyData.LanguageID], " " + stockNumber);
        if (stockNumber <= 0)
        {
            gameObject.SetActive(false);
        }
        else
        {
            FriendShopChooseGoodsPanel.instance.SetStockHint();
        }
    }
}
