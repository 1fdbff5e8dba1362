/*
 * Holds references to the material picker's fixed parts, resolved once from the root transform
 * given to the constructor. Most lookups are relative to the inner ChooseSellResource node, and
 * only Background sits directly under the root. InitLanguage sets the title from the language
 * table for MyData.LanguageID.
 */
using UnityEngine;
using UnityEngine.UI;

public class MySellMaterialActivity2018UI
{
    public Animation ChooseSellResourceAnim;
    public Transform trans_MaterialItemContent;
    public Transform trans_ChooseSellResource;
    public RectTransform rect_MaterialItemContent;
    public MyScrollViewNew ScrollView;
    public Text txt_ChooseSellResource_Title;
    public Button btn_Background;
    public Button btn_CloseButton;

    public MySellMaterialActivity2018UI(Transform trans)
    {
        this.trans_ChooseSellResource = trans.Find("ChooseSellResource/ChooseSellResource");
        this.ChooseSellResourceAnim = this.trans_ChooseSellResource.GetComponent<Animation>();
        this.ScrollView = this.trans_ChooseSellResource.Find("ScrollView").GetComponent<MyScrollViewNew>();
        this.btn_Background = trans.Find("Background").GetComponent<Button>();
        this.btn_CloseButton = this.trans_ChooseSellResource.Find("CloseButton").GetComponent<Button>();
        this.txt_ChooseSellResource_Title = this.trans_ChooseSellResource.Find("ChooseSellResource_Title").GetComponent<Text>();
        // Items are spawned under this content node. Its RectTransform is the one
        // MySellMaterialActivity2018 clamps back to the origin.
        this.trans_MaterialItemContent = this.trans_ChooseSellResource.Find("ScrollView/Viewport/MaterialItemContent");
        this.rect_MaterialItemContent = this.trans_MaterialItemContent.GetComponent<RectTransform>();
    }

    public void InitLanguage()
    {
        this.txt_ChooseSellResource_Title.text = MyDictionary.dicLanguageTable["ChooseSellResource_Title"][MyData.LanguageID];
    }
}
