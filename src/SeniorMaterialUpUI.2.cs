/*
 * Holds references into a warehouse expansion prompt's UI hierarchy, each resolved once by child
 * name or index in a constructor. SeniorMaterialUpUI takes the prompt root and finds the close
 * button, the "WarehouseUpgrade" panel, that panel's expansion button and two capacity texts. It
 * builds one SeniorMaterialUpExoMateUI for each of the first three children of the material
 * container. Each of those resolves an item's tick image, material image and button, and diamond
 * buy button with its two text children. It also resolves the item's name and count texts.
 */
using UnityEngine;
using UnityEngine.UI;
public class SeniorMaterialUpUI{
	
	public Transform RareWarehouseExpansionPrompt;

	public Button CloseButton_Big;

	public Transform WarehouseUpgrade;

	public Transform ExpansionExpendMaterialItemContent;

	public SeniorMaterialUpExoMateUI[] SeniorMaterialUpExoMateUI;

	public Button ExpansionButton;
	
	public Text LastCapacityNum;

	public Text NextCapacityNum;



	public SeniorMaterialUpUI(Transform trans){

		RareWarehouseExpansionPrompt  = trans;
		
		// If a named child is missing, Find returns null and the next lookup through it throws, so
		// the hierarchy must match these names.
		CloseButton_Big  = RareWarehouseExpansionPrompt.Find("CloseButton").GetComponent<Button>();

		WarehouseUpgrade  = RareWarehouseExpansionPrompt.Find("WarehouseUpgrade");


		ExpansionExpendMaterialItemContent  = WarehouseUpgrade.Find("ExpansionExpendMaterialItemContent");

		SeniorMaterialUpExoMateUI = new SeniorMaterialUpExoMateUI[3];

		// The material container needs at least three children; GetChild past childCount throws.
		for (int i = 0; i < 3; i++) {
			SeniorMaterialUpExoMateUI [i] = new SeniorMaterialUpExoMateUI(ExpansionExpendMaterialItemContent.GetChild(i));
		}
		ExpansionButton = WarehouseUpgrade.Find("ExpansionButton").GetComponent<Button> ();
		 
		LastCapacityNum = WarehouseUpgrade.Find ("LastCapacityNum").GetComponent<Text> ();
		NextCapacityNum = WarehouseUpgrade.Find ("NextCapacityNum").GetComponent<Text> ();
	}

	/// <summary>
	/// Fills the hint and title from the language table for MyData.LanguageID. It writes the same
	/// label into the first two children of ExpansionButton.
	/// </summary>
	private void LanguageInit(){
		WarehouseUpgrade.Find ("HintText").GetComponent<Text> ().text = MyDictionary.dicLanguageTable["ResourceWarehouseCanWork"][MyData.LanguageID];

		WarehouseUpgrade.Find ("ResourceWarehouse_Expansion_1").GetComponent<Text> ().text = MyDictionary.dicLanguageTable["ResourceWarehouse_Expansion_1"][MyData.LanguageID];
		for (int i = 0; i < 2; i++) {
			ExpansionButton.transform.GetChild (i).GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["ResourceWarehouse_Expansion_2"] [MyData.LanguageID];
		}
	}
}

public class SeniorMaterialUpExoMateUI{


	public Transform MaterialItem;

	public Transform YesImage;
	
	public Image MaterialImage;
	
	public Button MaterialButton;
	
	public Button DiamondBuyButton ;
	
	public Text[] DiamondNumber;
	
	public Text MaterialName;
	
	public Text MaterialNumber;

	public SeniorMaterialUpExoMateUI(Transform trans){
		MaterialItem  = trans;

		YesImage = MaterialItem.Find ("YesImage");

		MaterialImage = MaterialItem.Find("MaterialImage").GetComponent<Image>();

		// The image and the button are taken from the same "MaterialImage" object.
		MaterialButton = MaterialItem.Find("MaterialImage").GetComponent<Button>();
		
		DiamondBuyButton  = MaterialItem.Find("DiamondBuyButton").GetComponent<Button>();
		
		DiamondNumber = new Text[2];

		// The buy button needs at least two children, each carrying a Text.
		DiamondNumber [0] = DiamondBuyButton.transform.GetChild (0).GetComponent<Text> ();
		DiamondNumber [1] = DiamondBuyButton.transform.GetChild (1).GetComponent<Text> ();
		
		MaterialName  = MaterialItem.Find("MaterialName").GetComponent<Text>();
		
		MaterialNumber  = MaterialItem.Find("MaterialNumber").GetComponent<Text>();
	}
}
