/*
 * Caches references into one pooled ordinary material row. MaterialWarehouse2018 creates one per
 * row and hands it to that row's OrdinaryMaterialItemCont. The constructor resolves fixed child
 * paths and then sets the localized labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class OrdinaryMaterialItemUI
{
  public Transform OrdinaryMaterialItem2018;
  public Transform OrdinaryMaterial;
  public Image MaterialImage;
  public Button MaterialButton;
  public RectTransform Number_Slider;
  public Text Number;
  public Button ExpansionButton;
  public Text Level;
  public Transform FullLevel;

  public OrdinaryMaterialItemUI(Transform trans)
  {
    this.OrdinaryMaterialItem2018 = trans;
    this.OrdinaryMaterial = trans.Find("OrdinaryMaterial");
    this.MaterialImage = this.OrdinaryMaterial.Find("MaterialImage").GetComponent<Image>();
    this.MaterialButton = this.MaterialImage.transform.GetComponent<Button>();
    this.Number_Slider = this.OrdinaryMaterial.Find("NumberSlider/Slider").GetComponent<RectTransform>();
    this.Number = this.OrdinaryMaterial.Find("NumberSlider/Number").GetComponent<Text>();
    // Sits two levels below the row root, which OrdinaryMaterialExpand relies on to reach
    // OrdinaryMaterialItemCont.
    this.ExpansionButton = this.OrdinaryMaterial.Find("ExpansionButton").GetComponent<Button>();
    this.Level = this.OrdinaryMaterial.Find("Level").GetComponent<Text>();
    this.FullLevel = this.OrdinaryMaterial.Find("FullLevel");
    this.LanguageInit();
  }

  public void LanguageInit()
  {
    // Both state images of the expansion button are labelled, since the press animation swaps
    // between them.
    for (int index = 0; index < 2; ++index)
      this.ExpansionButton.transform.GetChild(index).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["Expansion"][MyData.LanguageID];
    this.FullLevel.GetComponent<Text>().text = MyDictionary.dicLanguageTable["FullLevel"][MyData.LanguageID];
  }
}
