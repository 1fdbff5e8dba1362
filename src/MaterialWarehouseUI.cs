/*
 * Resolves the warehouse panel's fixed child paths into typed references once, in the constructor,
 * then writes localized labels. MaterialWarehouse2018 builds one instance in OnInit and reads
 * every control through it. A missing path leaves Find returning null, so the constructor throws
 * on the next GetComponent or Find call.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaterialWarehouseUI
{
  /// <summary>
  /// The panel root; GrayBackground and both expansion popups are its direct children, and the main
  /// window sits under MaterialWarehouse.
  /// </summary>
  public Transform MaterialWarehouse2018;
  public Transform MaterialWarehouse;
  public Animation MaterialWarehouseAnim;
  public Transform WarehouseExpansionPrompt;
  public Animation WarehouseExpansionPromptAnim;
  public Transform RareWarehouseExpansionPrompt;
  public Animation RareWarehouseExpansionPromptAnim;
  /// <summary>
  /// The GrayBackground object, wired as a second close button.
  /// </summary>
  public Button CloseButton_Big;
  public Button CloseButton_Small;
  public Button OrdinaryButton;
  public Button SeniorButton;
  public Transform OrdinaryMaterial;
  public MyScrollViewNew OrdinaryMaterialScroll;
  public Transform OrdinaryMaterialContent;
  public Transform SeniorMaterial;
  public MyScrollViewNew SeniorMaterialScroll;
  /// <summary>
  /// Three layers under one viewport (background cells, material images and count labels), snapped
  /// together by IsShowOtherWindow.
  /// </summary>
  public Transform RareMateriaBgContent;
  public RectTransform RareMateriaBgContentRect;
  public Transform RareMaterialImageContent;
  public RectTransform RareMaterialImageContentRect;
  public Transform RareMaterialTextContent;
  public RectTransform RareMaterialTextContentRect;
  /// <summary>
  /// Its sizeDelta is the rare fill bar that RareContentShowInit sets.
  /// </summary>
  public RectTransform Number_Slider;
  public Text NumberText;
  public Button ExpandButton;

  public MaterialWarehouseUI(Transform trans)
  {
    this.MaterialWarehouse2018 = trans;
    this.MaterialWarehouse = trans.Find("MaterialWarehouse");
    this.MaterialWarehouseAnim = this.MaterialWarehouse.GetComponent<Animation>();
    this.WarehouseExpansionPrompt = trans.Find("WarehouseExpansionPrompt");
    this.WarehouseExpansionPromptAnim = this.WarehouseExpansionPrompt.Find("AddBiologyUpperLimit").GetComponent<Animation>();
    this.RareWarehouseExpansionPrompt = trans.Find("RareWarehouseExpansionPrompt");
    this.RareWarehouseExpansionPromptAnim = this.RareWarehouseExpansionPrompt.Find("WarehouseUpgrade").GetComponent<Animation>();
    this.CloseButton_Big = trans.Find("GrayBackground").GetComponent<Button>();
    this.CloseButton_Small = this.MaterialWarehouse.Find("CloseButton").GetComponent<Button>();
    this.OrdinaryButton = this.MaterialWarehouse.Find("ChooseStypeButtons/OrdinaryButton").GetComponent<Button>();
    this.SeniorButton = this.MaterialWarehouse.Find("ChooseStypeButtons/SeniorButton").GetComponent<Button>();
    this.OrdinaryMaterial = this.MaterialWarehouse.Find("OrdinaryMaterial");
    this.OrdinaryMaterialScroll = this.OrdinaryMaterial.Find("OrdinaryMaterialScroll").GetComponent<MyScrollViewNew>();
    this.OrdinaryMaterialContent = this.OrdinaryMaterial.Find("OrdinaryMaterialScroll/Viewport/OrdinaryMaterialContent");
    this.SeniorMaterial = this.MaterialWarehouse.Find("SeniorMaterial");
    this.SeniorMaterialScroll = this.SeniorMaterial.Find("SeniorMaterialScroll").GetComponent<MyScrollViewNew>();
    this.RareMateriaBgContent = this.SeniorMaterial.Find("SeniorMaterialScroll/Viewport/RareMateriaBgContent");
    this.RareMateriaBgContentRect = this.RareMateriaBgContent.GetComponent<RectTransform>();
    this.RareMaterialImageContent = this.SeniorMaterial.Find("SeniorMaterialScroll/Viewport/RareMaterialImageContent");
    this.RareMaterialImageContentRect = this.RareMaterialImageContent.GetComponent<RectTransform>();
    this.RareMaterialTextContent = this.SeniorMaterial.Find("SeniorMaterialScroll/Viewport/RareMaterialTextContent");
    this.RareMaterialTextContentRect = this.RareMaterialTextContent.GetComponent<RectTransform>();
    this.Number_Slider = this.SeniorMaterial.Find("NumberSlider/Slider").GetComponent<RectTransform>();
    this.NumberText = this.SeniorMaterial.Find("NumberSlider/NunberText").GetComponent<Text>();
    this.ExpandButton = this.SeniorMaterial.Find("ExpandButton").GetComponent<Button>();
    this.LanguageInit();
  }

  /// <summary>
  /// Label texts are looked up in dicLanguageTable for MyData.LanguageID.
  /// </summary>
  public void LanguageInit()
  {
    Text component = this.MaterialWarehouse.Find("TopTitleImage/ResourceWarehouse_Title").GetComponent<Text>();
    component.text = MyDictionary.dicLanguageTable["ResourceWarehouse_Title"][MyData.LanguageID];
    // Each button's two children are its two state images; both are labelled so the text stays
    // when they swap.
    for (int index = 0; index < 2; ++index)
    {
      this.OrdinaryButton.transform.GetChild(index).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["ResourceWarehouse_Ordinary"][MyData.LanguageID];
      this.SeniorButton.transform.GetChild(index).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["ResourceWarehouse_Rare"][MyData.LanguageID];
      this.ExpandButton.transform.GetChild(index).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["Expansion"][MyData.LanguageID];
    }
  }
}
