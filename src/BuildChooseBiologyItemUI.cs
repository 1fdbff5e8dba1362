/*
 * Wraps one item Transform of a biology-choosing list and caches its child images, buttons, texts
 * and anchor points by fixed hierarchy paths in the constructor. It then fills the localized
 * labels of three buttons, and callers work with the public fields directly afterwards. Every
 * lookup runs once, at construction. The prefab must contain each named child: Transform.Find
 * returns null for a missing path, and the chained GetComponent call then throws a
 * NullReferenceException.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildChooseBiologyItemUI {
	public Transform BiologyItem;
	public Image Bg;
	public Image xian1;
	public Image xian2;
	public Image xian3;
	public Button WorkTimeButton;
	public Image di_wt;
	public Image mian_wt;
	public Button CollectIntervalButton;
	public Image di_ci;
	public Image mian_ci;
	public Image MaterialImage_ci;
	public Button ExpectedRevenueButton;
	public Image di_er;
	public Image mian_er;
	public Image MaterialImage_er;
	public Image TopImage;
	public Button Button_Destroy;
	public Button Button_ChooseBio;
	public Button Button_ExceedLimit;
	public Button Button_Recovery;
	/// <summary>
	/// Holds two texts, one under each of the first two children of Button_Recovery.
	/// </summary>
	public Text[] DiamondNumber_Recovery;

	public Transform AllText;
	public Text WorkingTimeNumber;
	public Text CollectIntervalNumber;
	public Text ExpectedRevenueNumber;
	public Text RankingNumber;
	public Text Hint;
	public Text IsSatisfyHint;

	public Transform HumanoidPoint;
	public Transform FourFootPoint;

	public GameObject YesImage;

	#region 技能
	public GameObject SkillGo;
	public Button Button_Skill;
	public Image SkillBg;
	public Image SkillPic;
	#endregion
	/// <summary>
	/// Requires trans to carry the whole hierarchy named below. LanguageInit runs last because it
	/// reads Button_Destroy, Button_ChooseBio and Button_ExceedLimit, which are assigned earlier in
	/// this constructor.
	/// </summary>
	public BuildChooseBiologyItemUI(Transform trans){
		BiologyItem = trans;
		Bg = BiologyItem.Find ("Background/Bg").GetComponent<Image> ();
		xian1 = BiologyItem.Find ("Background/xian1").GetComponent<Image> ();
		xian2 = BiologyItem.Find ("Background/xian2").GetComponent<Image> ();
		xian3 = BiologyItem.Find ("Background/xian3").GetComponent<Image> ();

		//加工时间
		WorkTimeButton = BiologyItem.Find ("WorkTimeButton").GetComponent<Button> ();
		// The three stat buttons share the child names "di" and "mian", so the field suffix is
		// what tells each button's pair apart.
		di_wt = WorkTimeButton.transform.Find ("di").GetComponent<Image> ();
		mian_wt = WorkTimeButton.transform.Find ("mian").GetComponent<Image> ();

		//采集周期
		CollectIntervalButton = BiologyItem.Find ("CollectIntervalButton").GetComponent<Button> ();
		di_ci =CollectIntervalButton.transform.Find ("di").GetComponent<Image> ();
		mian_ci = CollectIntervalButton.transform.Find ("mian").GetComponent<Image> ();
		// Only CollectIntervalButton and ExpectedRevenueButton are searched for a MaterialImage
		// child; WorkTimeButton is not.
		MaterialImage_ci=CollectIntervalButton.transform.Find ("MaterialImage").GetComponent<Image> ();

		//产量预期
		ExpectedRevenueButton = BiologyItem.Find ("ExpectedRevenueButton").GetComponent<Button> ();
		di_er = ExpectedRevenueButton.transform.Find ("di").GetComponent<Image> ();
		mian_er = ExpectedRevenueButton.transform.Find ("mian").GetComponent<Image> ();
		MaterialImage_er = ExpectedRevenueButton.transform.Find ("MaterialImage").GetComponent<Image> ();

		TopImage = BiologyItem.Find ("TopImage").GetComponent<Image> ();
		Button_Destroy = BiologyItem.Find ("Button_Destroy").GetComponent<Button> ();
		Button_ChooseBio = BiologyItem.Find ("Button_ChooseBio").GetComponent<Button> ();
		Button_ExceedLimit = BiologyItem.Find ("Button_ExceedLimit").GetComponent<Button> ();
		Button_Recovery = BiologyItem.Find ("Button_Recovery").GetComponent<Button> ();
		// Index 0 comes from child 0 and index 1 from child 1, so Button_Recovery needs at least
		// two children, each with a DiamondNumber Text.
		DiamondNumber_Recovery = new Text[2];
		DiamondNumber_Recovery [0] = Button_Recovery.transform.GetChild(0).Find("DiamondNumber").GetComponent< Text> ();
		DiamondNumber_Recovery [1] = Button_Recovery.transform.GetChild(1).Find("DiamondNumber").GetComponent< Text> ();

		AllText = BiologyItem.Find ("AllText");
		WorkingTimeNumber = AllText.Find ("WorkingTimeNumber").GetComponent<Text> ();
		CollectIntervalNumber = AllText.Find ("CollectIntervalNumber").GetComponent<Text> ();
		ExpectedRevenueNumber = AllText.Find ("ExpectedRevenueNumber").GetComponent<Text> ();
		RankingNumber = AllText.Find ("RankingNumber").GetComponent<Text> ();
		Hint = AllText.Find ("Hint").GetComponent<Text> ();
		IsSatisfyHint = AllText.Find ("IsSatisfyHint").GetComponent<Text> ();

		// These are plain Transforms with no component lookup, so a missing path leaves the field
		// null here instead of throwing.
		HumanoidPoint = BiologyItem.Find ("BiologyPoint/HumanoidPoint");
		FourFootPoint = BiologyItem.Find ("BiologyPoint/FourFootPoint");

		//技能
		SkillGo = BiologyItem.Find("Skill").gameObject;
		// The Button and the Image come from the Skill object itself; only SkillPic comes from a
		// child.
		Button_Skill = SkillGo.transform.GetComponent<Button> ();
		SkillBg = SkillGo.transform.GetComponent<Image>();
		SkillPic = SkillGo.transform.Find ("SkillPic").GetComponent<Image> ();

		LanguageInit ();
	}

	/// <summary>
	/// Writes the same localized string into the first child Text of both of the first two children
	/// of each button. The string is looked up by key in MyDictionary.dicLanguageTable and indexed
	/// by MyData.LanguageID. A missing key throws KeyNotFoundException. Because the method is
	/// public, it can be called again to rewrite the labels.
	/// </summary>
	public void LanguageInit(){
		for (int i = 0; i < 2; i++) {
			Button_Destroy.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["BuildChooseBiology_DestoryBiology"][MyData.LanguageID];
			Button_ChooseBio.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["ChooseText"][MyData.LanguageID];
			Button_ExceedLimit.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["WarehouseExceedLimit"][MyData.LanguageID];
		}
	}
}
