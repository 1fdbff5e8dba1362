/*
 * Wraps one pooled list item. It resolves the item's texts, image, button and background objects
 * under the CanSell child, which is also the clickable button. The constructor ends by filling the
 * Machine and Work labels from the language table, so every new wrapper is localized.
 * MySellMaterialActivity2018.InitItem then sets the per-material content and chooses which of
 * these objects show.
 */
using UnityEngine;
using UnityEngine.UI;

public class MySellMaterialActivity2018UIItem
{
    public Image img_Material;

    public Text txt_HaveNumber;

    public Text txt_MaterialName;

    public Text txt_SellResource_Unlocked;

    public Button btn_Item;

    public GameObject obj_CanNotSellBackground;

    public GameObject obj_originBg_Machine;

    public GameObject obj_originBg_Work;

    public GameObject obj_ProBuild_Machine;

    public GameObject obj_MainInterface_Work;

    public MySellMaterialActivity2018UIItem(Transform trans)
    {
        this.txt_HaveNumber = trans.Find("CanSell/HaveNumber").GetComponent<Text>();
        this.txt_MaterialName = trans.Find("CanSell/MaterialName").GetComponent<Text>();
        this.txt_SellResource_Unlocked = trans.Find("CanSell/SellResource_Unlocked").GetComponent<Text>();
        this.img_Material = trans.Find("CanSell/MaterialImage").GetComponent<Image>();
        this.btn_Item = trans.Find("CanSell").GetComponent<Button>();
        this.obj_CanNotSellBackground = trans.Find("CanSell/CanNotSellBackground").gameObject;
        this.obj_originBg_Machine = trans.Find("CanSell/originBg_Machine").gameObject;
        this.obj_originBg_Work = trans.Find("CanSell/originBg_Work").gameObject;
        this.obj_ProBuild_Machine = trans.Find("CanSell/ProBuild_Machine").gameObject;
        this.obj_MainInterface_Work = trans.Find("CanSell/MainInterface_Work").gameObject;
        this.InitLanguage();
    }

    public void InitLanguage()
    {
        // Both label objects must carry a Text component themselves. If GetComponent returns null
        // here, setting text throws NullReferenceException.
        this.obj_ProBuild_Machine.GetComponent<Text>().text = MyDictionary.dicLanguageTable["ProBuild_Machine"][MyData.LanguageID];
        this.obj_MainInterface_Work.GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_Work"][MyData.LanguageID];
    }
}
