/*
 * Runs a Unity panel that lets the player buy a sign-in reward creature and its blueprints ahead
 * of time, at a cost read from the sign-in config. Init builds the SignInAdvanceBuyUI lookup of
 * child objects and wires the buttons, so it must run before Open. Open fills in the creature
 * preview, one blueprint item per distinct part ID, and the cost labels, then shows the panel by
 * restoring its scale. All buttons share press state through currentDownGo, isCanExecuteClickEvent
 * and isCanPlayUpAnim. A click acts only after a single-touch press on it, and a second finger
 * cancels that press.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The panel is hidden by scaling it to zero, not by deactivating it, so Update keeps running and
/// the isOpen flag gates it instead.
/// </summary>
public class SignInAdvanceBuyCont : MonoBehaviour
{
    public SignInAdvanceBuyUI signInAdvanceBuyUI;
    public SignInReward signInReward;

    /// <summary>
    /// -1 matches no real month, so the first Open always rebuilds the content.
    /// </summary>
    private int monthId = -1; 

    private bool isOpen = false;

    private MyOriginalStyleBiology myBiology;

    private string str_SignInAdvDraItem_Image = "SignInAdvDraItem_Image";
    private string str_SignInAdvDraItem_Text = "SignInAdvDraItem_Text";

    /// <summary>
    /// These are defaults only; each rebuild in Open overwrites them from the sign-in config.
    /// </summary>
    private string costType = "diamond";
    private int costNumber = 99;

    /// <summary>
    /// This is the button under the current press. Up, exit and multi-touch all animate this object
    /// rather than the one the event reports.
    /// </summary>
    private GameObject currentDownGo;

    /// <summary>
    /// Set on a single-touch press-down. It is cleared by exit, by a second touch, and after Close
    /// or Buy, so one press can trigger at most one action.
    /// </summary>
    private bool isCanExecuteClickEvent = false;

    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    /// <summary>
    /// Makes the release animation play once per press, whichever of up, exit or multi-touch comes
    /// first.
    /// </summary>
    private bool isCanPlayUpAnim = true;

    public void Init()
    {
        signInAdvanceBuyUI = new SignInAdvanceBuyUI(transform);
        AddButtonEvent();
    }

    private void AddButtonEvent()
    {
        signInAdvanceBuyUI.CloseButton_Big.onClick.AddListener(Close);
        // The close buttons still set the click flag on press, but ButtonDownAnim skips their
        // animation by name.
        AddDownUpAndExitEvent(signInAdvanceBuyUI.CloseButton_Big);
        signInAdvanceBuyUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(signInAdvanceBuyUI.CloseButton_Small);
        signInAdvanceBuyUI.BuyButton.onClick.AddListener(Buy);
        AddDownUpAndExitEvent(signInAdvanceBuyUI.BuyButton);
    }

    //----------------------------------------------------------------------打开界面

    public void Open(SignInReward _signInReward, int _monthId)
    {
        // The panel content is rebuilt only when the month changes or on first open (a new month's
        // blueprint items replace the last month's); reopening for the same month reuses the
        // creature and blueprint items already spawned, so the items are not added a second time.
        if (_monthId != this.monthId || signInReward == null)
        {
            signInReward = _signInReward;
            this.monthId = _monthId;
            // The cost is read only when the content is rebuilt, so reopening for the same month
            // keeps the cost read earlier.
            costType = SignIn_ValueShow.GetInstance().MySignIn.AdvanceBuyCostType_28;
            costNumber = SignIn_ValueShow.GetInstance().MySignIn.AdvanceBuyCostNum_28;

            UIShowInit();
        }

        // Restores the scale that Close_1 set to zero.
        transform.localScale = Vector3.one;
        signInAdvanceBuyUI.AdvanceBuyBioAnim.Play("UIOpenAnimation");

        isOpen = true;
    }

    private void UIShowInit()
    {
        // Throws KeyNotFoundException if the reward ID is not in the dictionary.
        myBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[signInReward.RewardID];
        // BoneID 0 uses Humanoid_Point at scale 0.65 and BoneID 1 uses FourFoot_Point at 0.7. Any
        // other value leaves both points as they were.
        switch (myBiology.BoneID)
        {
            case 0:
                Transform tr;
                // A creature already under the point is redressed and reused, so only one is ever
                // pooled per point.
                if (signInAdvanceBuyUI.Humanoid_Point.childCount > 0)
                {
                    tr = signInAdvanceBuyUI.Humanoid_Point.GetChild(0);
                }
                else
                {
                    tr = MyPoolManager.instance.GetGameObj(MyData.imageBio[myBiology.BoneID], signInAdvanceBuyUI.Humanoid_Point).transform;
                }
                MyTools.ChangCloth_Image_string(tr, myBiology.OriginalBiologyPartsID, 0.65f, '|');
                signInAdvanceBuyUI.Humanoid_Point.gameObject.SetActive(true);
                signInAdvanceBuyUI.FourFoot_Point.gameObject.SetActive(false);
                break;
            case 1:
                if (signInAdvanceBuyUI.FourFoot_Point.childCount > 0)
                {
                    tr = signInAdvanceBuyUI.FourFoot_Point.GetChild(0);
                }
                else
                {
                    tr = MyPoolManager.instance.GetGameObj(MyData.imageBio[myBiology.BoneID], signInAdvanceBuyUI.FourFoot_Point).transform;
                }
                MyTools.ChangCloth_Image_string(tr, myBiology.OriginalBiologyPartsID, 0.7f, '|');
                signInAdvanceBuyUI.Humanoid_Point.gameObject.SetActive(false);
                signInAdvanceBuyUI.FourFoot_Point.gameObject.SetActive(true);
                break;
            default:
                break;
        }

        // A month shown before leaves its blueprint items; they go before this month's are added.
        for (int i = signInAdvanceBuyUI.DrawingContent_Image.childCount - 1; i >= 0; i--)
        {
            Destroy(signInAdvanceBuyUI.DrawingContent_Image.GetChild(i).gameObject);
        }
        for (int i = signInAdvanceBuyUI.DrawingContent_Text.childCount - 1; i >= 0; i--)
        {
            Destroy(signInAdvanceBuyUI.DrawingContent_Text.GetChild(i).gameObject);
        }

        // Part IDs are separated by '|'. For example, "a|b|a" yields two items, a and b, because
        // hasDraw skips the repeated a.
        string[] drawStrs = myBiology.OriginalBiologyPartsID.Split('|');
        List<string> hasDraw = new List<string>();
        for (int i = 0; i < drawStrs.Length; i++)
        {
            if (hasDraw.Contains(drawStrs[i]))
            {
                continue;
            }
            hasDraw.Add(drawStrs[i]);
            int drawId = MyDictionary.dicStrToOriginDrawID[drawStrs[i]];
            Transform drawImage = MyPoolManager.instance.GetGameObj(str_SignInAdvDraItem_Image, signInAdvanceBuyUI.DrawingContent_Image).transform;
            Transform drawText = MyPoolManager.instance.GetGameObj(str_SignInAdvDraItem_Text, signInAdvanceBuyUI.DrawingContent_Text).transform;
            // The controller sits on the item root. HintInformationShow later finds it through the
            // pressed button's parent, so the button must stay child 0 of that root.
            SignInAdvanceDraItemCont drawCont = drawImage.gameObject.AddComponent<SignInAdvanceDraItemCont>();
            Image image = drawImage.GetChild(0).GetComponent<Image>();
            Text text = drawText.GetChild(0).GetComponent<Text>();
            drawCont.Init(drawId, image, text);

            Button button = drawImage.GetChild(0).GetComponent<Button>();
            // These presses reach ButtonDownAnim, which shows the blueprint hint only when the
            // pressed object is named "DrawingImage".
            this.AddDownUpAndExitEvent(button);
        }

        // The two labels sit under the BuyButton's two state children. Only "diamond" sets a
        // sprite; any other cost type keeps the current sprite.
        for (int i = 0; i < signInAdvanceBuyUI.CostTypeImage.Length; i++)
        {
            switch (costType)
            {
                case "diamond":
                    signInAdvanceBuyUI.CostTypeImage[i].sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    break;
                default:
                    break;
            }
            signInAdvanceBuyUI.CostNumberText[i].text = costNumber.ToString();
        }

        // The creature's localized name is inserted into the localized hint template.
        signInAdvanceBuyUI.SignInGetBiologyNameHint.text = string.Format(MyDictionary.dicLanguageTable["SignInGetBiologyNameHint"][MyData.LanguageID], MyDictionary.dicLanguageTable[myBiology.BiologyNameLanguageID][MyData.LanguageID]);
    }

    void Update()
    {
        if (!isOpen)
        {
            return;
        }

        // A second finger ends the current press. The release animation plays once and the pending
        // click is cancelled.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                // currentDownGo is null if nothing has been pressed yet; ButtonUpAnim returns
                // early in that case.
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
            return;
        }
    }

    private void Close()
    {
        if (isCanExecuteClickEvent)
        {
            Close_1();
        }
    }

    /// <summary>
    /// Buy also calls this after a successful purchase. It hides the panel without removing the
    /// spawned items, which is what lets a same-month reopen reuse them.
    /// </summary>
    public void Close_1()
    {
        transform.localScale = Vector3.zero;

        isOpen = false;

        isCanExecuteClickEvent = false;
    }

    private void Buy()
    {
        if (isCanExecuteClickEvent)
        {
            // If the spend fails, nothing is granted, the panel stays open, and only the click
            // flag is reset below.
            if (MyTools.ExpendDiamond(costNumber))
            {
                string[] drawStrs = myBiology.OriginalBiologyPartsID.Split('|');
                for (int i = 0; i < drawStrs.Length; i++)
                {
                    int drawId = MyDictionary.dicStrToOriginDrawID[drawStrs[i]];
                    // A blueprint already owned, whether keyed by ID or by name, is skipped. Each
                    // one not owned is inserted into the egg pool and the date table.
                    if (MyData.myHaveDrawingWithIageId.ContainsKey(drawId))
                    {
                        continue;
                    }
                    if (MyData.myHaveDrawingWithIageName.ContainsKey(drawStrs[i]))
                    {
                        continue;
                    }
                    SqliteMethodImplementation.GetInstance().InsertDrawingToEggPool(drawId);
                    SqliteMethodImplementation.GetInstance().InsertDate(drawId);
                }

                // The order matters: the sign-in manager records the purchase, the creature is
                // added, the item controller is notified, the panel closes, and then the reward
                // animation plays.
                MySignInManager.Instance.AdvanceBuy();

                SqliteMethodImplementation.GetInstance().AddBioID(myBiology.OriginalBiologyID);

                SignInMgr2018.Instance.mySignItemCont_28.AdvanceBuyCallBack();

                Close_1();

                SignInMgr2018.Instance.PlayAnimation(28, SignInMgr2018.Instance.mySignItemCont_28.signInReward, 1, true);
            }
            // Cleared whether or not the spend succeeded, so the same press cannot buy twice.
            isCanExecuteClickEvent = false;
        }
    }

    //----------------------------------------------------------------------Button控制

    private void ButtonDownEvent(GameObject go)
    {
        // Presses made while more than one finger is down are ignored entirely, so no action can
        // start.
        if (Input.touchCount > 1)
        {
            return;
        }
        currentDownGo = go;
        // The background close area is pressed without a sound.
        if (!go.name.Equals("GrayBackground"))
        {
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }

    private void ButtonUpEvent(GameObject go)
    {
        // Release leaves isCanExecuteClickEvent set, so the onClick handler can still act on this
        // press.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        // Leaving the button before release cancels the click, so dragging off a button does
        // nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(Button button)
    {
        // Assignment replaces any handler already set on that listener rather than adding another
        // one.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        // The behaviour is chosen by GameObject name, so renaming these prefab objects changes
        // what a press does.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        if (go.name.Equals("DrawingImage"))
        {
            HintInformationShow(go);
        }

        if (go.name.Equals("BuyButton"))
        {
            // The BuyButton's child 0 is its normal look and child 1 its pressed look. Each child
            // holds a cost label filled in by UIShowInit.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }

        // The pressed object must have an Animation component with this clip.
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    private void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        if (go.name.Equals("DrawingImage"))
        {
            HintInformationHide();
        }

        if (go.name.Equals("BuyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }

        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    //--------------------------------------------------------------------------提示框控制

    private void HintInformationShow(GameObject go)
    {
        // The pressed object is the item's child, so the controller is read from its parent.
        SignInAdvanceDraItemCont signInAdvanceDraItemCont = go.transform.parent.GetComponent<SignInAdvanceDraItemCont>();
        signInAdvanceDraItemCont.HintInformationShowType();
    }

    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
}

/// <summary>
/// Resolves the panel's child objects by name once, at construction. A missing name throws when the
/// panel is built.
/// </summary>
public class SignInAdvanceBuyUI
{
    public Transform SignInAdvanceBuyBioPrefab;
    public Button CloseButton_Big;
    public Transform AdvanceBuyBio;
    public Animation AdvanceBuyBioAnim;
    public Button CloseButton_Small;
    public Button BuyButton;
    public Text[] CostNumberText;
    public Image[] CostTypeImage;
    public Transform BiologyPoint;
    public Transform Humanoid_Point;
    public Transform FourFoot_Point;
    public Transform DrawingContent_Image;
    public Transform DrawingContent_Text;
    public Text SignInGetBiologyNameHint;

    public SignInAdvanceBuyUI(Transform trans)
    {
        SignInAdvanceBuyBioPrefab = trans;
        CloseButton_Big = SignInAdvanceBuyBioPrefab.Find("GrayBackground").GetComponent<Button>();
        AdvanceBuyBio = SignInAdvanceBuyBioPrefab.Find("AdvanceBuyBio");
        AdvanceBuyBioAnim = AdvanceBuyBio.GetComponent<Animation>();
        CloseButton_Small = AdvanceBuyBio.Find("CloseButton").GetComponent<Button>();
        BuyButton = AdvanceBuyBio.Find("BuyButton").GetComponent<Button>();
        CostNumberText = new Text[2];
        CostTypeImage = new Image[2];
        // BuyButton children 0 and 1 each hold a cost Text, with the cost Image as that Text's
        // first child.
        for (int i = 0; i < 2; i++)
        {
            CostNumberText[i] = BuyButton.transform.GetChild(i).GetChild(0).GetComponent<Text>();
            CostTypeImage[i] = BuyButton.transform.GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>();
        }
        BiologyPoint = AdvanceBuyBio.Find("BiologyPoint");
        Humanoid_Point = BiologyPoint.Find("Humanoid_Point");
        FourFoot_Point = BiologyPoint.Find("FourFoot_Point");
        DrawingContent_Image = AdvanceBuyBio.Find("DrawingContent_Image");
        DrawingContent_Text = AdvanceBuyBio.Find("DrawingContent_Text");
        SignInGetBiologyNameHint = AdvanceBuyBio.Find("SignInGetBiologyNameHint").GetComponent<Text>();

        LanguageInit();
    }

    private void LanguageInit()
    {
        // Set only once, at construction, so a later language change is not reflected here.
        AdvanceBuyBio.Find("SignInGetAgain").GetComponent<Text>().text = MyDictionary.dicLanguageTable["SignInGetAgain"][MyData.LanguageID];
    }
}

/// <summary>
/// Holds one blueprint item's data so the press handlers can show its name and rarity hint.
/// </summary>
public class SignInAdvanceDraItemCont : MonoBehaviour
{
    private int drawingID;
    private MyDrawing myDrawing;
    private Image drawingImage;
    private Text drawingNumberText;

    public void Init(int _drawingID, Image _drawingImage, Text _drawingNumberText)
    {
        this.drawingID = _drawingID;
        this.drawingImage = _drawingImage;
        this.drawingNumberText = _drawingNumberText;
        myDrawing = MyDictionary.dicDraw[_drawingID];
        // The item sprite is the blueprint picture name with "_0" appended.
        _drawingImage.sprite = MyPoolManager.instance.GetSprite(myDrawing.DrawingPic + "_0");
        // A fixed count is shown, since each part ID gives one blueprint.
        _drawingNumberText.text = "x1";
    }

    public void HintInformationShowType()
    {
        string LTName = MyDictionary.dicLanguageTable[myDrawing.DrawingNameID][MyData.LanguageID];
        // The localized rarity name is followed by a fixed suffix that is the same in every
        // language.
        string rar = MyDictionary.dicLanguageTable[myDrawing.Rarity][MyData.LanguageID] + "图纸";
        // The hint is anchored to this item's image; AllInformationPrompt2018 places and shows it.
        AllInformationPrompt2018.Instance.HintInformationShow(drawingImage.transform, LTName, rar, 60, 100, -100, 1f);
    }
}
