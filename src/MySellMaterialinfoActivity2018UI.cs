/*
 * Collects references to the texts, buttons, image, slider and animation of the sell-quantity
 * panel under a given root transform, and fills the panel's fixed captions in the current
 * language. The constructor finds each element by a fixed child path, so the hierarchy must use
 * exactly these names. InitLanguage reads MyDictionary.dicLanguageTable with MyData.LanguageID and
 * can be called again after the language changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class MySellMaterialinfoActivity2018UI 
{
	public Image img_Material;
	public Text txt_ChangeSellResNumber_Title;
	public Text txt_SellResNumber_ShelfUpperLimit;
	public Text txt_SellResNumber_StockUpperLimit;
	public Text txt_SellNumber;
	public Text txt_UnitPrice;
	public Text txt_TotalPrice;
	public Text txt_MaterialHint;
	public Text txt_UnitPriceNumber;
	public Text txt_TotalPriceNumber;
	public Text txt_NumberWord;
	public Button btn_CloseButton;
	public Button btn_Background;
	public Button btn_AddButton;
	public Button btn_ReduceButton;
	public Button btn_OKButton;
	public Button btn_ClearButton;
	public Button btn_AllButton;
	public Animation animation;

	private Text txt_btn_Clean_1;
	private Text txt_btn_Clean_2;
	private Text txt_btn_Ok_1;
	private Text txt_btn_Ok_2;
	private Text txt_btn_PutAll_1;
	private Text txt_btn_PutAll_2;
	public Slider slider_ChooseNumberSlider;
	
	public MySellMaterialinfoActivity2018UI(Transform trans)
	{
		// The panel sits under a second ChangeSellResNumber inside the first; its texts and
		// buttons come from its AllText and Buttons children, and any missing name makes the
		// chained GetComponent call throw.
		Transform tf = trans.Find("ChangeSellResNumber/ChangeSellResNumber");
		Transform tf_allText = tf.Find("AllText");
		Transform tf_Buttons = tf.Find("Buttons");
		
		animation = tf.GetComponent<Animation>();
		slider_ChooseNumberSlider = tf.Find("ChooseNumberSlider").GetComponent<Slider>();

		
		img_Material = tf.Find("ResourceImage").GetComponent<Image> ();
		
		txt_ChangeSellResNumber_Title = tf_allText.Find("ChangeSellResNumber_Title").GetComponent<Text> ();
		txt_SellResNumber_ShelfUpperLimit = tf_allText.Find("SellResNumber_ShelfUpperLimit").GetComponent<Text> ();
		txt_SellResNumber_StockUpperLimit = tf_allText.Find("SellResNumber_StockUpperLimit").GetComponent<Text> ();
		txt_SellNumber = tf_allText.Find("SellNumber").GetComponent<Text> ();
		txt_UnitPrice = tf_allText.Find("UnitPrice").GetComponent<Text> ();
		txt_TotalPrice = tf_allText.Find("TotalPrice").GetComponent<Text> ();
		txt_MaterialHint = tf_allText.Find("MaterialHint").GetComponent<Text> ();
		txt_UnitPriceNumber = tf_allText.Find("UnitPriceNumber").GetComponent<Text> ();
		txt_TotalPriceNumber = tf_allText.Find("TotalPriceNumber").GetComponent<Text> ();
		txt_NumberWord = tf_allText.Find("NumberWord").GetComponent<Text> ();
		
		btn_CloseButton = tf_Buttons.Find("CloseButton").GetComponent<Button>();
		// Background is looked up directly under the root transform, outside the panel where the
		// other buttons are.
		btn_Background = trans.Find("Background").GetComponent<Button>();
		btn_AddButton = tf_Buttons.Find("AddButton").GetComponent<Button>();
		btn_ReduceButton = tf_Buttons.Find("ReduceButton").GetComponent<Button>();
		btn_OKButton = tf_Buttons.Find("OKButton").GetComponent<Button>();
		btn_ClearButton = tf_Buttons.Find("ClearButton").GetComponent<Button>();
		btn_AllButton = tf_Buttons.Find("AllButton").GetComponent<Button>();

		
		
		// The clear, OK and all buttons each have two state children, and each child's first child
		// holds a label; both labels are kept so the caption shows whichever state is visible.
		txt_btn_Clean_1 = btn_ClearButton.transform.GetChild(0).GetChild(0).GetComponent<Text>();
		txt_btn_Clean_2 = btn_ClearButton.transform.GetChild(1).GetChild(0).GetComponent<Text>();
		
		txt_btn_Ok_1 = btn_OKButton.transform.GetChild(0).GetChild(0).GetComponent<Text>();
		txt_btn_Ok_2 = btn_OKButton.transform.GetChild(1).GetChild(0).GetComponent<Text>();
		
		txt_btn_PutAll_1 = btn_AllButton.transform.GetChild(0).GetChild(0).GetComponent<Text>();
		txt_btn_PutAll_2 = btn_AllButton.transform.GetChild(1).GetChild(0).GetComponent<Text>();
	}

    /// <summary>
    /// Sets only the fixed captions; the material title, limits, counts and prices on this panel
    /// are not filled here.
    /// </summary>
    public void InitLanguage()
    {

        txt_ChangeSellResNumber_Title.text = MyDictionary.dicLanguageTable["ChangeSellResNumber_Title"][MyData.LanguageID];

        txt_UnitPrice.text = MyDictionary.dicLanguageTable["UnitPrice"][MyData.LanguageID];

        txt_TotalPrice.text = MyDictionary.dicLanguageTable["TotalPrice"][MyData.LanguageID];

        txt_NumberWord.text = MyDictionary.dicLanguageTable["NumberWord"][MyData.LanguageID];

        // Both state labels of a button get the same string, so switching between the normal and
        // pressed child never changes the caption.
        txt_btn_Clean_1.text = MyDictionary.dicLanguageTable["SellResNumber_Clear"][MyData.LanguageID];
        txt_btn_Clean_2.text = MyDictionary.dicLanguageTable["SellResNumber_Clear"][MyData.LanguageID];

        txt_btn_Ok_1.text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
        txt_btn_Ok_2.text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];

        txt_btn_PutAll_1.text = MyDictionary.dicLanguageTable["SellResNumber_All"][MyData.LanguageID];
        txt_btn_PutAll_2.text = MyDictionary.dicLanguageTable["SellResNumber_All"][MyData.LanguageID];
    }
}
