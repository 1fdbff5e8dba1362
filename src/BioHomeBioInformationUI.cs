/*
 * Wraps one creature-information panel. The constructor takes the panel's root transform, finds
 * each child by a fixed hierarchy path, and caches its Button, Image, Text or Transform in public
 * fields, so other code can drive the panel without further lookups. Once every field is assigned,
 * LanguageInit writes the static labels from the language table for MyData.LanguageID. The
 * hierarchy must contain every path used here. Transform.Find returns null for a missing path, and
 * the GetComponent call chained on it then throws, so a renamed node breaks construction.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// A plain class, not a component: it is created with new, holds references only, and does nothing
/// until its fields are used.
/// </summary>
public class BioHomeBioInformationUI
{
    public Animation UIOpenAnim;
    public Button CloseBtn_Big;
    public Button CloseBtn_Small;
    public Image BiologyBackground;
    public Image Line;
    public Button ProductValueButton;
    public Button GameValueButton;
    public Button DestroyButton;
    public Image DestroyBg;
    public Image DestroyImage;
    public Button LockButton;
    public Image LockBg;
    public Image UnLockImage;
    public Image LockImage;
    public Transform ProductValueBackground;
    public Image StateImage;
    public Image SkillPic;
    public Button FunctionButton;
    public Button ImmediatelyRestoreButton;
    public Text DiamondNumber_1;
    public Text DiamondNumber_2;
    public Transform ProductValueButtonTexts;
    public Transform GameValueButtonTexts;
    public Text SurRestoreTime;

    public Transform ProductValue;
    /// <summary>
    /// AttributeNumber and AttributeName are parallel arrays. Entry i of each comes from child i of
    /// its parent node, so the child order in the hierarchy decides which number sits beside which
    /// name.
    /// </summary>
    public Text[] AttributeNumber;
    public Text[] AttributeName;
    public Text ProductTimeNumber;
    public Text CollectIntervalNumber;
    public Text BiologyName;
    public Text StateText;
    public Text SkillName;
    public Text SkillEffect;
    public Text NoneSkillHint;

    /// <summary>
    /// Both are found under BiologyPoint; they are only looked up here and no component is read
    /// from them.
    /// </summary>
    public Transform Humanoid_Point;
    public Transform FourFoot_Point;

    public BioHomeBioInformationUI(Transform trans) {
        // Looked up directly under the root, unlike the other nodes, which sit under
        // BiologyInformation.
        CloseBtn_Big = trans.Find ("GrayBackground").GetComponent<Button> ();

        Transform trans_BiologyInformation = trans.Find ("BiologyInformation");
        // The open animation lives on the BiologyInformation node itself, not on a child.
        UIOpenAnim = trans_BiologyInformation.GetComponent<Animation> ();
        CloseBtn_Small = trans_BiologyInformation.Find ("CloseButton").GetComponent<Button> ();
        BiologyBackground = trans_BiologyInformation.Find ("BiologyBackground").GetComponent<Image> ();
        Line = trans_BiologyInformation.Find ("Line").GetComponent<Image> ();
        ProductValueButton = trans_BiologyInformation.Find ("ProductValueButton").GetComponent<Button> ();
        GameValueButton = trans_BiologyInformation.Find ("GameValueButton").GetComponent<Button> ();
        DestroyButton = trans_BiologyInformation.Find ("DestroyButton").GetComponent<Button> ();
        // A slash in the path descends several levels, so each of these reaches into the named
        // button's own children.
        DestroyBg = trans_BiologyInformation.Find ("DestroyButton/Background").GetComponent<Image> ();
        DestroyImage = trans_BiologyInformation.Find ("DestroyButton/DestroyImage").GetComponent<Image> ();
        LockButton = trans_BiologyInformation.Find ("LockButton").GetComponent<Button> ();
        LockBg = trans_BiologyInformation.Find ("LockButton/Background").GetComponent<Image> ();
        UnLockImage = trans_BiologyInformation.Find ("LockButton/UnLock").GetComponent<Image> ();
        LockImage = trans_BiologyInformation.Find ("LockButton/Lock").GetComponent<Image> ();
        // Kept as a bare Transform; no component is read from it.
        ProductValueBackground = trans_BiologyInformation.Find ("ProductValueBackground");
        StateImage = trans_BiologyInformation.Find ("StateImage").GetComponent<Image> ();;
        SkillPic = trans_BiologyInformation.Find ("SkillPic").GetComponent<Image> ();;
        FunctionButton = trans_BiologyInformation.Find ("FunctionButton").GetComponent<Button>();
        ImmediatelyRestoreButton = trans_BiologyInformation.Find ("ImmediatelyRestoreButton").GetComponent<Button>();
        // The restore button carries the diamond count twice, once under unselectedImage and once
        // under selectedImage. Code that changes the count has to write both fields to keep the
        // two copies equal.
        DiamondNumber_1 = trans_BiologyInformation.Find ("ImmediatelyRestoreButton/unselectedImage/DiamondNumber").GetComponent<Text>();
        DiamondNumber_2 = trans_BiologyInformation.Find ("ImmediatelyRestoreButton/selectedImage/DiamondNumber").GetComponent<Text>();
        ProductValueButtonTexts = trans_BiologyInformation.Find("AllText/ProductValueButtonTexts");
        GameValueButtonTexts = trans_BiologyInformation.Find("AllText/GameValueButtonTexts");
        SurRestoreTime = trans_BiologyInformation.Find ("AllText/SurRestoreTime").GetComponent<Text> ();

        // Assigned before the attribute loop and LanguageInit, because both read children through
        // ProductValue.
        ProductValue = trans_BiologyInformation.Find("AllText/ProductValue");

        Transform attributeNumberParent = ProductValue.Find ("AttributeNumber");
        Transform attributeNameParent = ProductValue.Find ("AttributeName");
        AttributeNumber = new Text[6];
        AttributeName = new Text[6];
        // Reads exactly six children from each parent. Fewer than six makes GetChild throw, and
        // any children past the sixth are ignored.
        for (int i = 0; i < 6; i++) {
            AttributeNumber [i] = attributeNumberParent.GetChild (i).GetComponent<Text> ();
            AttributeName [i] = attributeNameParent.GetChild (i).GetComponent<Text> ();
        }
        ProductTimeNumber = ProductValue.Find ("ProductTimeNumber").GetComponent<Text> ();
        CollectIntervalNumber = ProductValue.Find ("CollectIntervalNumber").GetComponent<Text> ();
        BiologyName = trans_BiologyInformation.Find ("AllText/BiologyName").GetComponent<Text> ();
        StateText = trans_BiologyInformation.Find ("AllText/StateText").GetComponent<Text> ();
        SkillName = trans_BiologyInformation.Find ("AllText/SkillName").GetComponent<Text> ();
        SkillEffect = trans_BiologyInformation.Find ("AllText/SkillEffect").GetComponent<Text> ();
        NoneSkillHint = trans_BiologyInformation.Find ("AllText/NoneSkillHint").GetComponent<Text> ();

        Humanoid_Point = trans_BiologyInformation.Find ("BiologyPoint/Humanoid_Point");
        FourFoot_Point = trans_BiologyInformation.Find ("BiologyPoint/FourFoot_Point");

        // Must stay last: LanguageInit reads ProductValueButtonTexts, GameValueButtonTexts,
        // ImmediatelyRestoreButton, ProductValue and NoneSkillHint, all assigned above.
        LanguageInit ();
    }
    /// <summary>
    /// Each label takes dicLanguageTable[key][MyData.LanguageID] once. Because this method is
    /// private and only the constructor calls it, the labels stay in the construction-time language
    /// even if MyData.LanguageID changes later.
    /// </summary>
    private void LanguageInit()
    {
        // Both children of each button-text group receive the same string, so either child shows
        // the same label.
        ProductValueButtonTexts.GetChild (0).GetComponent<Text> ().text = 
            MyDictionary.dicLanguageTable ["BiologyInformation_Work"] [MyData.LanguageID];
        ProductValueButtonTexts.GetChild (1).GetComponent<Text> ().text = 
            MyDictionary.dicLanguageTable ["BiologyInformation_Work"] [MyData.LanguageID];
        GameValueButtonTexts.GetChild (0).GetComponent<Text> ().text = 
            MyDictionary.dicLanguageTable ["BiologyInformation_Fight"] [MyData.LanguageID];
        GameValueButtonTexts.GetChild (1).GetComponent<Text> ().text = 
            MyDictionary.dicLanguageTable ["BiologyInformation_Fight"] [MyData.LanguageID];
        // Same pattern for the restore button: its text exists under both image variants, and both
        // are filled.
        ImmediatelyRestoreButton.transform.Find ("unselectedImage/ImmediatelyRestoreText").GetComponent <Text >().text =
            MyDictionary.dicLanguageTable ["ImmediatelyRestoreText"] [MyData.LanguageID];
        ImmediatelyRestoreButton.transform.Find ("selectedImage/ImmediatelyRestoreText").GetComponent <Text >().text =
            MyDictionary.dicLanguageTable ["ImmediatelyRestoreText"] [MyData.LanguageID];
        // These two labels are looked up by name here only; no field keeps them.
        ProductValue.Find ("WorkAttributeName_WorkingTime").GetComponent<Text> ().text = 
            MyDictionary.dicLanguageTable ["WorkAttributeName_WorkingTime" ] [MyData.LanguageID];
        ProductValue.Find ("WorkAttributeName_CollectInterval").GetComponent<Text> ().text = 
            MyDictionary.dicLanguageTable ["WorkAttributeName_CollectInterval" ] [MyData.LanguageID];
        NoneSkillHint.text = 
            MyDictionary.dicLanguageTable ["NoneSkillHint" ] [MyData.LanguageID];
    }
}
