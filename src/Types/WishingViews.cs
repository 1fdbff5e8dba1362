/*
 * Caches the objects of the single-wish result panel so the result can be filled in without
 * repeated lookups. The constructor reads trans in groups. It takes the root Animation and title
 * first, then one group per result kind (OpenMaterial, OpenDrawing, OpenShard, BiologyContent),
 * then the share and action buttons. It only gathers references, and nothing here shows or hides a
 * group. Chained lookups throw at construction if a named node is missing.
 */
using UnityEngine;
using UnityEngine.UI;

// The single-wish result panel of Wishing_Once; shared parts are laid out as Wishing_Once2018UI.
public class OnceWishingUI
{
    public Animation OnceWishingAnim;
    public Transform Title;
    public Image OpMatMaterialImage;
    public Text OpMatMaterialName;
    public Image OpDraDrawingBgNeedChange;
    public Image OpDraDrawingImage;
    public Text OpDraDrawingName;
    public Image OpShaDrawingBgNeedChange;
    public Image OpShaDrawingImage;
    public Text OpShaDrawingName;
    public Transform OpShaStars;
    public Transform OpShaGreenSlider;
    public RectTransform OpShaGreenSliderRect;
    public Transform OpShaYellowSlider;
    public RectTransform OpShaYellowSliderRect;
    public Text OpShaGetOldDrawingHint;
    public Image BioContBioBgNeedChange;
    public Text BioContBiologyName;
    public Text BioContLevel;
    public Text BioContDiamondNumber;
    public Transform BioContbone1;
    public Transform BioContbone2;
    public Transform BioContBone001;
    public Transform BioContBone002;
    public Transform ShareButtonTrans;
    public Button ShareButton;
    public Button BuyAgainExpendButton;
    public Button OkButton;
    public Button GoUpStar;
    public Button GoButton;

    public OnceWishingUI(Transform trans)
    {
        // The Animation is taken from the panel root itself, so it covers every group below.
        OnceWishingAnim = trans.GetComponent<Animation>();
        Title = trans.Find("Title");

        Transform openMaterial = trans.Find("OpenMaterial");
        OpMatMaterialImage = openMaterial.Find("MaterialImage").GetComponent<Image>();
        OpMatMaterialName = openMaterial.Find("MaterialName").GetComponent<Text>();

        Transform openDrawing = trans.Find("OpenDrawing");
        OpDraDrawingBgNeedChange = openDrawing.Find("DrawingBgNeedChange").GetComponent<Image>();
        OpDraDrawingImage = openDrawing.Find("DrawingImage").GetComponent<Image>();
        OpDraDrawingName = openDrawing.Find("DrawingName").GetComponent<Text>();

        Transform openShard = trans.Find("OpenShard");
        OpShaDrawingBgNeedChange = openShard.Find("DrawingBgNeedChange").GetComponent<Image>();
        OpShaDrawingImage = openShard.Find("DrawingImage").GetComponent<Image>();
        OpShaDrawingName = openShard.Find("DrawingName").GetComponent<Text>();
        OpShaStars = openShard.Find("Stars");
        OpShaGreenSlider = openShard.Find("Slider/GreenSlider");
        // Each slider bar is stored twice, as the Transform and as the RectTransform of the same
        // object, so its size and anchors can be read without another GetComponent.
        OpShaGreenSliderRect = OpShaGreenSlider.GetComponent<RectTransform>();
        OpShaYellowSlider = openShard.Find("Slider/YellowSlider");
        OpShaYellowSliderRect = OpShaYellowSlider.GetComponent<RectTransform>();
        OpShaGetOldDrawingHint = openShard.Find("GetOldDrawingHint").GetComponent<Text>();

        Transform bioCont = trans.Find("BiologyContent");
        BioContBioBgNeedChange = bioCont.Find("BioBgNeedChange").GetComponent<Image>();
        BioContBiologyName = bioCont.Find("BiologyName").GetComponent<Text>();
        BioContLevel = bioCont.Find("Level").GetComponent<Text>();
        BioContDiamondNumber = bioCont.Find("DiamondNumber").GetComponent<Text>();
        BioContbone1 = bioCont.Find("bone1");
        BioContbone2 = bioCont.Find("bone2");
        // Bone001 and Bone002 are looked up under bone1 and bone2 respectively, not under
        // BiologyContent, so each pair must keep that nesting.
        BioContBone001 = BioContbone1.Find("Bone001");
        BioContBone002 = BioContbone2.Find("Bone002");

        ShareButtonTrans = trans.Find("ShareButtonTrans");
        // ShareButtonTrans is both the container and the Button; no child is searched.
        ShareButton = ShareButtonTrans.GetComponent<Button>();
        // The three action buttons share the NeedMoveShowButton parent, while Go sits directly
        // under the panel root and is outside that group.
        Transform buttons = trans.Find("NeedMoveShowButton");
        BuyAgainExpendButton = buttons.Find("BuyAgainExpendButton").GetComponent<Button>();
        OkButton = buttons.Find("OkButton").GetComponent<Button>();
        GoUpStar = buttons.Find("BuyEgg_GoUpStar").GetComponent<Button>();
        GoButton = trans.Find("Go").GetComponent<Button>();
    }
}
