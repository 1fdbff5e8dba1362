using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Friend-shop info popup of one material: picture, name, description, price and the amount the
/// player holds.
/// </summary>
public class FriendShopSellInforPanel : MonoBehaviour
{
    /// <summary>Material shown; set before the component is added.</summary>
    public static int materialID;

    void Awake()
    {
        MyMaterial material = MyDictionary.dicMaterial[materialID];
        Transform infor = transform.Find("SellInfor");
        infor.Find("MaterialImage").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(material.MaterialPic);
        infor.Find("MaterialName").GetComponent<Text>().text = MyDictionary.dicLanguageTable[material.MaterialNameID][MyData.LanguageID];
        infor.Find("MaterialDescription").GetComponent<Text>().text = MyDictionary.dicLanguageTable[material.MaterialDescription][MyData.LanguageID];
        infor.Find("PriceNumber").GetComponent<Text>().text = material.MaterialPrice.ToString();
        infor.Find("HaveNumber").GetComponent<Text>().text = MyData.dicMyMaterialsDB[materialID].ToString();
        transform.Find("GrayBackground").GetComponent<Button>().onClick.AddListener(Close);
        infor.Find("CloseButton_2").GetComponent<Button>().onClick.AddListener(Close);
    }

    private void Close()
    {
        // The goods list behind stopped dragging while this popup was up.
        if (FriendShopChooseGoodsPanel.instance != null)
        {
            FriendShopChooseGoodsPanel.instance.fsChooseGoodsPanelUI.ScrollView.IsOnlyNotDrag(false);
        }
        Destroy(gameObject);
    }
}
