/*
 * Shows one creature's drawing parts in a popup panel. Awake caches the panel's child objects for
 * eight part slots and then hides the panel. Each later enable plays the open animation and
 * rebuilds the panel from the static myUpStarGridControler, so that field must be set before the
 * panel is activated. InitDate picks the humanoid or four-foot anchor by boneID, reuses or pools a
 * body and dresses it, and marks parts the player does not own. It then fills each owned part's
 * rarity, stars, chip progress and upgrade button, and enables quality improvement only when the
 * conditions checked below are met. The upgrade and quality buttons hand off to the star-up and
 * quality prompt panels, and scroll dragging behind the panel is disabled while it is open and
 * restored on disable.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Rendering;

public class MyUpStarDrawingUpBioInformationActivity : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Assigned by other code before the panel is enabled. InitDate reads bioName, boneID, bioID,
    /// isAll and _rare from it, and the quality prompt receives this same reference.
    /// </summary>
    public static MyUpStarGridControler myUpStarGridControler;
    Transform bio;

    /// <summary>
    /// Number of leading _parts entries that can become slots: 6 for boneID 0 and 5 for boneID 1.
    /// For any other boneID it keeps the value from the previous InitDate call.
    /// </summary>
    int partNum;

    Text txt_BiologyName;
    Text txt_BiologyIntroduction;

    Text[] txt_slider;

    Transform trans_Humanoid_Point, trans_FourFoot_Point;
    Transform trans_ShardInforLayout, trans_ShardNumberLayout, trans_DrawingLayout;
    Transform[] trans_Slider, trans_starts;

    Image[] img_DrawingBackground, img_Drawing;
    Image RareBackground, BiologyBackground;
    Image[] SliderFront, SliderBack;
    Image[] imgSlider;

    Button[] btn_UpgradeButton;
    Button btn_ImproveQualityButton, btn_Close_BG, btn_Close;

    /// <summary>
    /// Slot index i is tied to _parts[i] only for i below partNum, so humanoids use face through
    /// hand and four-footed bodies use face through tail. Slots 6 and 7 never pass the check in
    /// InitDate and are always hidden.
    /// </summary>
    string[] _parts = new string[] { "face", "head", "body", "foot", "tail", "hand" };

    private void Awake()
    {
        // References are cached before the panel is deactivated, because every later activation
        // runs OnEnable and InitDate, which use these fields.
        GetComponent();
        gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        GetComponent<Animation>().Play("UIOpenAnimation");
        InitDate();
    }

    private void OnDisable()
    {
        MyUpStarActivity.DrawingUpgradeBioScroll.is_Drag = true;
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Registers this transform so that the quality prompt can find this panel and call Fflush
        // after an upgrade.
        MyUpStarActivity.DrawingUpBioInformation = this.transform;
    }

    #region 各种控件的初始化
    /// <summary>
    /// GetTransform must run first, because GetText, GetImage and GetButton index children of the
    /// layouts it caches.
    /// </summary>
    void GetComponent()
    {
        GetTransform();
        GetText();
        GetImage();
        GetButton();
    }

    void GetText()
    {
        txt_slider = new Text[8];
        txt_BiologyName = transform.Find("BioInformation/AllText/BiologyName").GetComponent<Text>();
        txt_BiologyIntroduction = transform.Find("BioInformation/AllText/BiologyIntroduction").GetComponent<Text>();
        for (int i = 0; i < 8; i++)
        {
            // Each of the first eight children of the number layout holds its text as child 0.
            // With fewer than eight children, GetChild throws.
            txt_slider[i] = trans_ShardNumberLayout.GetChild(i).GetChild(0).GetComponent<Text>();
        }
    }

    void GetTransform()
    {
        trans_Humanoid_Point = transform.Find("BioInformation/BiologyPoint/Humanoid_Point");
        trans_FourFoot_Point = transform.Find("BioInformation/BiologyPoint/FourFoot_Point");
        trans_ShardInforLayout = transform.Find("BioInformation/ShardInforLayout");
        trans_ShardNumberLayout = transform.Find("BioInformation/AllText/ShardNumberLayout");
        trans_DrawingLayout = transform.Find("BioInformation/DrawingLayout ");
        trans_Slider = new Transform[8];
        trans_starts = new Transform[8];
        for (int i = 0; i < 8; i++)
        {
            trans_Slider[i] = trans_ShardInforLayout.GetChild(i).Find("Slider");
            trans_starts[i] = trans_ShardInforLayout.GetChild(i).Find("Stars");
        }
    }

    void GetImage()
    {
        RareBackground = transform.Find("BioInformation/RareBackground").GetComponent<Image>();
        BiologyBackground = transform.Find("BioInformation/BiologyBackground").GetComponent<Image>();
        img_DrawingBackground = new Image[8];
        img_Drawing = new Image[8];
        SliderFront = new Image[8];
        SliderBack = new Image[8];
        imgSlider = new Image[8];
        for (int i = 0; i < 8; i++)
        {
            img_DrawingBackground[i] = trans_DrawingLayout.GetChild(i).GetChild(0).GetComponent<Image>();
            img_Drawing[i] = trans_DrawingLayout.GetChild(i).GetChild(1).GetComponent<Image>();
            SliderFront[i] = trans_ShardInforLayout.GetChild(i).Find("SliderFront").GetComponent<Image>();
            SliderBack[i] = trans_ShardInforLayout.GetChild(i).Find("SliderBack").GetComponent<Image>();
            imgSlider[i] = trans_ShardInforLayout.GetChild(i).Find("Slider").GetComponent<Image>();
        }
    }

    void GetButton()
    {
        btn_UpgradeButton = new Button[8];
        for (int i = 0; i < 8; i++)
        {
            btn_UpgradeButton[i] = trans_ShardInforLayout.GetChild(i).Find("UpgradeButton").GetComponent<Button>();
            // The local is declared inside the loop, so each listener captures its own button.
            // UpStartButton then finds the slot from that button's parent.
            Button btn = btn_UpgradeButton[i];
            btn.onClick.AddListener(() => { UpStartButton(btn); });
        }
        btn_ImproveQualityButton = transform.Find("BioInformation/ImproveQualityButton").GetComponent<Button>();
        // The button starts disabled with child 2 shown. InitDate always sets both together, and
        // child 2 is visible exactly when the button is not interactable.
        btn_ImproveQualityButton.interactable = false;
        btn_ImproveQualityButton.transform.GetChild(2).gameObject.SetActive(true);
        btn_Close_BG = transform.Find("CloseButton").GetComponent<Button>();
        btn_Close = transform.Find("BioInformation/CloseButton").GetComponent<Button>();
        btn_ImproveQualityButton.onClick.AddListener(ImproveQualityButton);
        btn_Close.onClick.AddListener(CloseButton);
        btn_Close_BG.onClick.AddListener(CloseButton);
    }
    #endregion

    public void InitDate()
    {
        MyUpStarActivity.DrawingUpgradeBioScroll.is_Drag = false;
        txt_BiologyName.color = new Color(203 / 255.0f, 97 / 255.0f, 118 / 255.0f, 1);
        txt_BiologyName.text = myUpStarGridControler.bioName;
        switch (myUpStarGridControler.boneID)
        {
            case 0:
                partNum = 6;
                trans_FourFoot_Point.gameObject.SetActive(false);
                trans_Humanoid_Point.gameObject.SetActive(true);
                // The body is pooled only the first time an anchor is empty. Later opens reuse
                // child 0 and dress it again.
                if (trans_Humanoid_Point.childCount == 0)
                {
                    bio = MyPoolManager.instance.GetGameObj(MyData.imageBio[myUpStarGridControler.boneID], trans_Humanoid_Point).transform;
                }
                else
                {
                    bio = trans_Humanoid_Point.GetChild(0);
                }
                break;
            case 1:
                partNum = 5;
                trans_FourFoot_Point.gameObject.SetActive(true);
                trans_Humanoid_Point.gameObject.SetActive(false);
                if (trans_FourFoot_Point.childCount == 0)
                {
                    bio = MyPoolManager.instance.GetGameObj(MyData.imageBio[myUpStarGridControler.boneID], trans_FourFoot_Point).transform;
                }
                else
                {
                    bio = trans_FourFoot_Point.GetChild(0);
                }
                break;
        }

        // The table stores part IDs separated by '|'. They are converted to ',' to match the
        // separator passed to ChangCloth_Image_string, with scale 0.6.
        string clothIDControls = MyDictionary.dicMyOriginalStyleBiologyWithID[myUpStarGridControler.bioID].OriginalBiologyPartsID.Replace('|', ',');
        MyTools.ChangCloth_Image_string(bio, clothIDControls, 0.6f, ',');

        // Ownership is looked up by sprite name. An unowned face is hidden entirely, while any
        // other unowned part stays visible but tinted black, and owned parts are reset to white.
        for (int i = 0; i < bio.childCount; i++)
        {
            string imageName = bio.GetChild(i).GetComponent<Image>().sprite.name;
            bool havePart = MyData.myHaveDrawingWithIageName.ContainsKey(imageName);

            if (bio.GetChild(i).name.Equals("face"))
            {
                if (!havePart)
                {
                    bio.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    bio.GetChild(i).gameObject.SetActive(true);
                }

                continue;
            }

            if (!havePart)
            {
                bio.GetChild(i).GetComponent<Image>().color = Color.black;
            }
            else
            {
                bio.GetChild(i).GetComponent<Image>().color = Color.white;
            }
        }

        for (int i = 0; i < 8; i++)
        {
            // A slot is shown only when its index is below partNum and that part's sprite is
            // owned. bio.Find(_parts[i]) must therefore succeed for every index below partNum.
            if (i < partNum && MyData.myHaveDrawingWithIageName.ContainsKey(bio.Find(_parts[i]).GetComponent<Image>().sprite.name))
            {
                string imageName = bio.Find(_parts[i]).GetComponent<Image>().sprite.name;

                trans_ShardInforLayout.GetChild(i).gameObject.SetActive(true);
                trans_ShardNumberLayout.GetChild(i).gameObject.SetActive(true);
                trans_DrawingLayout.GetChild(i).gameObject.SetActive(true);

                int drawingID = MyData.myHaveDrawingWithIageName[imageName].DrawingID;
                // Both fields are split on '_' and their second piece is parsed. StarLevel adds
                // one to give the number of lit stars, so a second piece of 2 lights 3 of the 5
                // stars.
                int RareID = Convert.ToInt32(MyDictionary.dicDraw[drawingID].Rarity.Split(new char[] { '_' })[1]);
                int StarLevel = Convert.ToInt32(MyDictionary.dicDraw[drawingID].StarLevel.Split(new char[] { '_' })[1]) + 1;

                // The frame name is built from the rarity plus one, so RareID 2 gives "indent03".
                img_DrawingBackground[i].sprite = MyPoolManager.instance.GetSprite("indent0" + (RareID + 1));
                img_Drawing[i].sprite = MyPoolManager.instance.GetSprite(imageName + "_0");

                for (int j = 0; j < 5; j++)
                {
                    if (j < StarLevel)
                    {
                        trans_starts[i].GetChild(j).gameObject.SetActive(true);
                    }
                    else
                    {
                        trans_starts[i].GetChild(j).gameObject.SetActive(false);
                    }
                }
                //切片拥有的数量和切片需要的数量
                int coastNum = MyDictionary.dicDraw[drawingID].DrawingUpStartNumCoast;
                // Element 0 of this drawing's chip array is used as the owned chip count.
                int curNum = MyData.myDrawingChipDB[drawingID][0];

                txt_slider[i].text = curNum + "/" + coastNum;
                if (coastNum != 0)
                {
                    // The fill ratio is clamped to 1, so 12/10 gives 1.0 and 5/10 gives 0.5. It is
                    // applied to a 197 x 20.4 base size. With a cost of 0 there is no division,
                    // the bar keeps its previous size and a fixed label replaces the count.
                    float num = ((float)curNum / (float)coastNum) > 1.0f ? 1.0f : ((float)curNum / (float)coastNum);
                    Vector2 vector = MyTools.ChangeSlider(new Vector2(197.0f, 20.4f), num, 10, 0.6f);
                    imgSlider[i].GetComponent<RectTransform>().sizeDelta = vector;
                }
                else
                {
                    txt_slider[i].text = "已满";
                }

                // The button shows once the owned chips reach the cost, so a cost of 0 always
                // shows it. Five stars then hides it regardless of chips.
                if (curNum < coastNum)
                {
                    btn_UpgradeButton[i].gameObject.SetActive(false);
                }
                else
                {
                    btn_UpgradeButton[i].gameObject.SetActive(true);
                }

                if (StarLevel == 5)
                {
                    btn_UpgradeButton[i].gameObject.SetActive(false);
                }
                // These backgrounds are rewritten for each owned slot with that slot's rarity, so
                // the last owned slot decides them. If no slot is owned, they keep their earlier
                // sprites.
                RareBackground.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartBgContent_" + RareID);
                if (myUpStarGridControler.isAll)
                {
                    BiologyBackground.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartBgLeft_All_" + RareID);
                }
                else
                {
                    BiologyBackground.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartBgLeft_None_" + RareID);
                }

                // This restyles all eight bars, not just slot i, so the last owned slot's rarity
                // also sets every bar.
                for (int j = 0; j < 8; j++)
                {
                    SliderFront[j].sprite = MyPoolManager.instance.GetSprite("DrawingUpStartBgSliderUp_" + RareID);
                    SliderBack[j].sprite = MyPoolManager.instance.GetSprite("DrawingUpStartBgSliderDown_" + RareID);
                }
            }
            else
            {
                trans_ShardInforLayout.GetChild(i).gameObject.SetActive(false);
                trans_ShardNumberLayout.GetChild(i).gameObject.SetActive(false);
                trans_DrawingLayout.GetChild(i).gameObject.SetActive(false);
            }
        }
        // Quality improvement needs isAll, the second '_' piece of every body child's StarLevel to
        // equal "4", and _rare not equal to 3. Each child's sprite is indexed directly in the
        // owned map, so every child, including face, must be owned when isAll is true.
        if (myUpStarGridControler.isAll)
        {
            bool is_All = true;
            for (int i = 0; i < bio.childCount; i++)
            {
                string imageName = bio.GetChild(i).GetComponent<Image>().sprite.name;
                int drawingID = MyData.myHaveDrawingWithIageName[imageName].DrawingID;
                string StarLevel = MyDictionary.dicDraw[drawingID].StarLevel.Split(new char[] { '_' })[1];

                if (!StarLevel.Equals("4"))
                {
                    is_All = false;
                    break;
                }
            }
            if (is_All && myUpStarGridControler._rare != 3)
            {
                btn_ImproveQualityButton.interactable = true;
                btn_ImproveQualityButton.transform.GetChild(2).gameObject.SetActive(false);
            }
            else
            {
                btn_ImproveQualityButton.interactable = false;
                btn_ImproveQualityButton.transform.GetChild(2).gameObject.SetActive(true);
            }
        }
        else
        {
            btn_ImproveQualityButton.interactable = false;
            btn_ImproveQualityButton.transform.GetChild(2).gameObject.SetActive(true);
        }
        MyUpStarActivity.DrawingUpgradeBioScroll.is_Drag = false;
    }

    void UpStartButton(Button btn)
    {
        MusicController.instance.PlayPointMusic(20001);
        // The slot index is the sibling index of the button's parent, which matches the
        // ShardInforLayout child order used when the buttons were created.
        int i = btn.transform.parent.GetSiblingIndex();

        // InitDate names the slot sprite imageName + "_0", and splitting on '_' recovers the key.
        // This works only while the image name itself contains no underscore.
        int drawingID = MyData.myHaveDrawingWithIageName[trans_DrawingLayout.GetChild(i).GetChild(1).GetComponent<Image>().sprite.name.Split(new char[] { '_' })[0]].DrawingID;
        MyUpStarDrawingUpStarPromptActivity.drawingID = drawingID;
        // Hiding first runs OnDisable, which restores scroll dragging before the prompt appears.
        this.gameObject.SetActive(false);
        MyUpStarActivity.DrawingUpStarPrompt.gameObject.SetActive(true);
    }
    void ImproveQualityButton()
    {
        // The controller is passed through the static field before activation, because the
        // prompt's OnEnable reads it straight away.
        MyUpStarDrawingUpQualityPromptActivity.myUpStarGridControler = myUpStarGridControler;
        MyUpStarActivity.DrawingUpQualityPrompt.gameObject.SetActive(true);
    }
    void CloseButton()
    {
        // Refreshes the parent list before this panel hides.
        MyUpStarActivity.instance.FFlush();
        this.gameObject.SetActive(false);
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
    /// <summary>
    /// Rebuilds the panel in place. The quality prompt calls this after an upgrade, so the shown
    /// data reflects the new drawings.
    /// </summary>
    public void Fflush()
    {
        InitDate();
    }
}
