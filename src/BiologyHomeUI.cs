/*
 * Holds references to the biology home screen's controls, found once by path under a given root
 * transform, and fills in their fixed localized labels. The constructor covers three areas: the
 * main BiologyHome panel with its scroll list and filter toggles, the attribute and state filter
 * pop-outs nested inside it, and the add-upper-limit panel that sits beside it under the same
 * root. Callers read the public fields directly, and the class does nothing beyond setup. Every
 * path must exist in the hierarchy, because a missing child makes Find return null and the chained
 * GetComponent call then throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class BiologyHomeUI
{
	/// <summary>
	/// Scroll view, plus the content transform found under that scroll view's viewport.
	/// </summary>
	public MyScrollViewNew biologyItemScroll;
	public Transform biologyItemContent;
	public Button addNumLimitButton;
	public Button lockFilterButton;
	public Button unLockFilterButton;
	public Button attFilterOpenButton;
	public Button stateFilterOpenButton;
	public Button skillButton;
	public Button closeButton;
	public Text biologyHomeTitleText;
	public Text biologyNumberText;
	public Text attFilterText;
	public Text stateFilterText;
	/// <summary>
	/// Attribute filter pop-out: its own close controls, a copy of the filter label and six sort
	/// buttons, each labeled by LanguageInit from the key that matches its child's name.
	/// </summary>
	public Transform attFilterButtons;
	public Button closeAttFilterTypeButton;
	public Button attFilterCloseButton;
	public Text attFilterText_1;
	public Button physicalStrengthSortButton;
	public Button charmSortButton;
	public Button strongSortButton;
	public Button dexteritySortButton;
	public Button wisdomSortButton;
	public Button magicalSortButton;
	public Transform buttonMaskImage_1;
	/// <summary>
	/// State filter pop-out, built the same way but with eight state buttons.
	/// </summary>
	public Transform stateFilterButtons;
	public Button closeStateFilterTypeButton;
	public Button stateFilterCloseButton;
	public Text stateFilterText_1;
	public Button allButton;
	public Button produceButton;
	public Button restButton;
	public Button publicityButton;
	public Button workButton;
	public Button fightButton;
	public Button sellButton;
	public Button restoreButton;
	public Transform buttonMaskImage_2;
	/// <summary>
	/// Add-upper-limit panel; its animation and most of its controls belong to the inner
	/// AddBiologyUpperLimit child, while BigCloseButton sits directly on the outer panel.
	/// </summary>
	public Transform addBiologyUpperLimit;
	public Animation addUpperLimitAnim;
	public Button addBigCloseButton;
	public Button addCloseButton;
	public Button diamondAddButton;
	/// <summary>
	/// Text fields for the current and next limit, which this class never sets.
	/// </summary>
	public Text lastUpperLimit;
	public Text nextUpperLimit;

	/// <summary>
	/// transform is the screen root, and BiologyHome and AddBiologyUpperLimitPanel must be its
	/// direct children, since a plain name only finds a direct child.
	/// </summary>
	public BiologyHomeUI (Transform transform)
	{
		Transform BiologyHome = transform.Find ("BiologyHome");

		biologyItemScroll = BiologyHome.Find ("BiologyItemScroll").GetComponent<MyScrollViewNew> ();
		// A path with slashes searches nested children, so this reaches two levels below the
		// scroll object.
		biologyItemContent = BiologyHome.Find ("BiologyItemScroll/Viewport/BiologyItemContent");

		addNumLimitButton = BiologyHome.Find ("AddNumLimitButton").GetComponent<Button> ();
		lockFilterButton = BiologyHome.Find ("LockFilterButton").GetComponent<Button> ();
		unLockFilterButton = BiologyHome.Find ("UnLockFilterButton").GetComponent<Button> ();
		attFilterOpenButton = BiologyHome.Find ("AttributeFilterOpenButton").GetComponent<Button> ();
		stateFilterOpenButton = BiologyHome.Find ("StateFilterOpenButton").GetComponent<Button> ();
		skillButton = BiologyHome.Find ("SkillButton").GetComponent<Button> ();
		closeButton = BiologyHome.Find ("CloseButton").GetComponent<Button> ();
		biologyHomeTitleText = BiologyHome.Find ("BiologyHomeTitleText").GetComponent<Text> ();
		biologyNumberText = BiologyHome.Find ("BiologyNumberText").GetComponent<Text> ();
		attFilterText = BiologyHome.Find ("AttributeFilterOpenButton/AttributeFilterText").GetComponent<Text> ();
		stateFilterText = BiologyHome.Find ("StateFilterOpenButton/StateFilterText").GetComponent<Text> ();

		// Children of each pop-out are looked up relative to that pop-out, so renaming or moving
		// the pop-out breaks every lookup beneath it.
		attFilterButtons = BiologyHome.Find ("AttributeFilterButtons");
		closeAttFilterTypeButton = attFilterButtons.Find ("CloseAttributeFilterTypeButton").GetComponent<Button> ();
		attFilterCloseButton = attFilterButtons.Find ("AttributeFilterCloseButton").GetComponent<Button> ();
		attFilterText_1 = attFilterButtons.Find ("AttributeFilterCloseButton/AttributeFilterText").GetComponent<Text> ();
		physicalStrengthSortButton = attFilterButtons.Find ("Buttons/PhysicalStrengthSortButton").GetComponent<Button> ();
		charmSortButton = attFilterButtons.Find ("Buttons/CharmSortButton").GetComponent<Button> ();
		strongSortButton = attFilterButtons.Find ("Buttons/StrongSortButton").GetComponent<Button> ();
		dexteritySortButton = attFilterButtons.Find ("Buttons/DexteritySortButton").GetComponent<Button> ();
		wisdomSortButton = attFilterButtons.Find ("Buttons/WisdomSortButton").GetComponent<Button> ();
		magicalSortButton = attFilterButtons.Find ("Buttons/MagicalSortButton").GetComponent<Button> ();
		buttonMaskImage_1 = attFilterButtons.Find ("ButtonMaskImage");

		stateFilterButtons = BiologyHome.Find ("StateFilterButtons");
		closeStateFilterTypeButton = stateFilterButtons.Find ("CloseStateFilterTypeButton").GetComponent<Button> ();
		stateFilterCloseButton = stateFilterButtons.Find ("StateFilterCloseButton").GetComponent<Button> ();
		stateFilterText_1 = stateFilterButtons.Find ("StateFilterCloseButton/StateFilterText").GetComponent<Text> ();
		allButton = stateFilterButtons.Find ("Buttons/AllButton").GetComponent<Button> ();
		produceButton = stateFilterButtons.Find ("Buttons/ProduceButton").GetComponent<Button> ();
		restButton = stateFilterButtons.Find ("Buttons/RestButton").GetComponent<Button> ();
		publicityButton = stateFilterButtons.Find ("Buttons/PublicityButton").GetComponent<Button> ();
		workButton = stateFilterButtons.Find ("Buttons/WorkButton").GetComponent<Button> ();
		fightButton = stateFilterButtons.Find ("Buttons/FightButton").GetComponent<Button> ();
		sellButton = stateFilterButtons.Find ("Buttons/SellButton").GetComponent<Button> ();
		restoreButton = stateFilterButtons.Find ("Buttons/RestoreButton").GetComponent<Button> ();
		buttonMaskImage_2 = stateFilterButtons.Find ("ButtonMaskImage");

		// Looked up on the root rather than on BiologyHome, because this panel is a sibling of it.
		addBiologyUpperLimit = transform.Find ("AddBiologyUpperLimitPanel");
		Transform addBiologyUpperLimitTran = addBiologyUpperLimit.Find ("AddBiologyUpperLimit");
		addUpperLimitAnim = addBiologyUpperLimitTran.GetComponent<Animation> ();
		addBigCloseButton = addBiologyUpperLimit.Find ("BigCloseButton").GetComponent<Button> ();
		addCloseButton = addBiologyUpperLimitTran.Find ("CloseButton").GetComponent<Button> ();
		diamondAddButton = addBiologyUpperLimitTran.Find ("DiamondAddButton").GetComponent<Button> ();
		lastUpperLimit = addBiologyUpperLimitTran.Find ("LastUpperLimit").GetComponent<Text> ();
		nextUpperLimit = addBiologyUpperLimitTran.Find ("NextUpperLimit").GetComponent<Text> ();

		// Must come after all the lookups, because LanguageInit reads the fields set above.
		LanguageInit ();
	}

	/// <summary>
	/// Each text is taken from the language table by key, then indexed by MyData.LanguageID, and
	/// every key must be present. Texts are set only once here, so a later change of
	/// MyData.LanguageID shows only on a newly built instance.
	/// </summary>
	private void LanguageInit ()
	{
		biologyHomeTitleText.text = MyDictionary.dicLanguageTable ["BiologyHomeTitleText"] [MyData.LanguageID];
		// Each sort button's label is a child named after the same key used for its text, e.g. the
		// Charm button's child Charm shows the entry for Charm.
		physicalStrengthSortButton.transform.Find ("PhysicalStrength").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["PhysicalStrength"] [MyData.LanguageID];
		charmSortButton.transform.Find ("Charm").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Charm"] [MyData.LanguageID];
		strongSortButton.transform.Find ("Strong").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Strong"] [MyData.LanguageID];
		dexteritySortButton.transform.Find ("Dexterity").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Dexterity"] [MyData.LanguageID];
		wisdomSortButton.transform.Find ("Wisdom").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Wisdom"] [MyData.LanguageID];
		magicalSortButton.transform.Find ("Magical").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Magical"] [MyData.LanguageID];

		// The All button reuses the SellResNumber_All key, while the other state labels use keys
		// ending in _ing that match their child names.
		allButton.transform.Find ("SellResNumber_All").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["SellResNumber_All"] [MyData.LanguageID];
		produceButton.transform.Find ("Produce_ing").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Produce_ing"] [MyData.LanguageID];
		restButton.transform.Find ("Rest_ing").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Rest_ing"] [MyData.LanguageID];
		publicityButton.transform.Find ("Publicity_ing").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Publicity_ing"] [MyData.LanguageID];
		workButton.transform.Find ("Work_ing").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Work_ing"] [MyData.LanguageID];
		fightButton.transform.Find ("Fight_ing").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Fight_ing"] [MyData.LanguageID];
		sellButton.transform.Find ("Sell_ing").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Sell_ing"] [MyData.LanguageID];
		restoreButton.transform.Find ("Restore_ing").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["Restore_ing"] [MyData.LanguageID];

		// Only the panel title is localized; the two limit texts are left as they are.
		addBiologyUpperLimit.transform.Find ("AddBiologyUpperLimit/AddBiologyUpperLimit_Title").GetComponent<Text> ().text = MyDictionary.dicLanguageTable ["AddBiologyUpperLimit_Title"] [MyData.LanguageID];
	}
}
