/*
 * Drives one entry in a scrolling list of creatures for an upgrade activity. UpdateShow fills the
 * entry from myOriginalStyleBiology, the shared MyData ownership tables and colletList, and picks
 * one of three views: locked, collected or not collected. Pointer down, up and exit events on the
 * entry's button play press and release animations. Update watches touches so that a second
 * finger, or a drag of 50 units or more, ends the pending press early so the list can scroll. Init
 * runs from Awake and caches every child reference, so it must finish before UpdateShow is called.
 * While the entry is enabled it switches off camera movement through MyCameraCollerNew.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MyUpStartActivityItem : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// The record that UpdateShow renders; it must be assigned before UpdateShow runs, and Update
    /// copies its OriginalBiologyID into id every frame.
    /// </summary>
    public MyOriginalStyleBiology myOriginalStyleBiology;
    /// <summary>
    /// IDs of creatures counted as collected; UpdateShow shows the collected view when this list
    /// contains the record's OriginalBiologyID.
    /// </summary>
    public List<int> colletList;
    public int id;
    public bool isCanUpStar;
    public bool isCanUpQuality;
    /// <summary>
    /// Rarity tier, reset to 0 at the start of UpdateShow; it selects the sprite names ending in
    /// "_" + rare and the text colours for cases 0 to 3.
    /// </summary>
    public int rare;
    private GameObject NewImage;
    private GameObject Ishave;
    private GameObject JianTouImage;
    private GameObject gameObj_BioParent;
    private Button btn_DrawingUpBioItem;
    private Text txt_BiologyName;
    private Text txt_RareLevel;
    private Transform trans_Bone1;
    private Transform trans_Bone2;
    private Image img_DrawingUpStartGou;
    private Image img_DrawingUpStartPian;
    /// <summary>
    /// The object from the most recent accepted press, so release and cancel always revert the
    /// animation on that object rather than on whatever the event reports.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Set to true on each accepted press and cleared when the press is cancelled by a second
    /// finger, a long drag or the pointer leaving the button.
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Single-finger movement summed per axis since the last reset; Update compares it against the
    /// 50-unit drag threshold.
    /// </summary>
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    /// <summary>
    /// Makes the release animation play at most once per press; the first of up, exit or touch
    /// cancel clears it.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10f;

    private void Awake()
    {
        this.Init();
    }

    private void Update()
    {
        // A second finger cancels the press: the release animation plays once and the click flag
        // is cleared.
        if (Input.touchCount > 1)
        {
            if (this.isCanPlayUpAnim)
            {
                this.ButtonUpAnim(this.currentDownGo);
                this.isCanPlayUpAnim = false;
                this.isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)
        {
            // Deltas add up across frames; for example x moves of 30 then 25 total 55, which
            // reaches 50, so the press is cancelled and both totals return to zero.
            if (this.isCanPlayUpAnim)
            {
                this.scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                this.scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(this.scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(this.scrollView_Y_MoveDiatance) >= 50f)
                {
                    this.isCanExecuteClickEvent = false;
                    this.isCanPlayUpAnim = false;
                    this.ButtonUpAnim(this.currentDownGo);
                    this.scrollView_X_MoveDiatance = 0f;
                    this.scrollView_Y_MoveDiatance = 0f;
                }
            }
        }
        else
        {
            // With no touches the totals are reset, so the next drag is measured from zero.
            this.scrollView_X_MoveDiatance = 0f;
            this.scrollView_Y_MoveDiatance = 0f;
        }
        // Keeps id in step with the record, including after the record is replaced.
        if (this.myOriginalStyleBiology != null)
        {
            this.id = this.myOriginalStyleBiology.OriginalBiologyID;
        }
    }

    private void Start()
    {
    }

    private void ButtonDownEvent(GameObject go)
    {
        // Presses that begin while more than one finger is down are ignored entirely.
        if (Input.touchCount <= 1)
        {
            this.currentDownGo = go;
            // Objects named GrayBackground get the press animation but no sound.
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(0x4e21);
            }
            this.ButtonDownAnim(go);
            // Arms both flags for this press; Update, ButtonUpEvent and ButtonExitEvent consume
            // them.
            this.isCanExecuteClickEvent = true;
            this.isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        // Releases the stored currentDownGo rather than go, and leaves the click flag set, unlike
        // ButtonExitEvent.
        if (this.isCanPlayUpAnim)
        {
            this.ButtonUpAnim(this.currentDownGo);
            this.isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        // The pointer leaving the button counts as a cancel, so the click flag is also cleared.
        if (this.isCanPlayUpAnim)
        {
            this.ButtonUpAnim(this.currentDownGo);
            this.isCanPlayUpAnim = false;
            this.isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// The delegates are assigned with "=", so each call replaces any handlers already set on that
    /// listener instead of adding to them.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = new EventTriggerListener.VoidDelegate(this.ButtonDownEvent);
        EventTriggerListener.Get(button.gameObject).onUp = new EventTriggerListener.VoidDelegate(this.ButtonUpEvent);
        EventTriggerListener.Get(button.gameObject).onExit = new EventTriggerListener.VoidDelegate(this.ButtonExitEvent);
    }

    private void ButtonDownAnim(GameObject go)
    {
        // The two RestoringHp objects get no animation. ZhaoCaiButton swaps its first two children
        // instead of animating, ZhaoCaiIconButton does nothing, and any other object needs an
        // Animation component with a "ButtonOnclickDown" clip.
        if (!go.name.Equals("RestoringHpIcon") && !go.name.Equals("RestoringHpReceiveIcon"))
        {
            if (go.name.Equals("ZhaoCaiButton"))
            {
                go.transform.GetChild(0).gameObject.SetActive(false);
                go.transform.GetChild(1).gameObject.SetActive(true);
            }
            else if (!go.name.Equals("ZhaoCaiIconButton"))
            {
                go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            }
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // The null check is needed because Update can request a release before any press has set
        // currentDownGo.
        if (go != null)
        {
            // Mirrors ButtonDownAnim: the same names are excluded, and ZhaoCaiButton swaps its
            // first two children back.
            if (!go.name.Equals("RestoringHpIcon") && !go.name.Equals("RestoringHpReceiveIcon"))
            {
                if (go.name.Equals("ZhaoCaiButton"))
                {
                    go.transform.GetChild(0).gameObject.SetActive(true);
                    go.transform.GetChild(1).gameObject.SetActive(false);
                }
                else if (!go.name.Equals("ZhaoCaiIconButton"))
                {
                    go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
                }
            }
        }
    }

    /// <summary>
    /// UIMgr.ILoadUIListener callbacks; OnClickItem passes this entry as the listener to ShowUI.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    /// <summary>
    /// Caches every reference that UpdateShow and the press handlers use; FindButton also wires the
    /// button events.
    /// </summary>
    private void Init()
    {
        this.FindText();
        this.FindButton();
        this.FindGameObject();
        this.FindTransform();
        this.FindImage();
    }

    private void FindText()
    {
        this.txt_BiologyName = base.transform.Find("DrawingUpBioItem/BiologyName").GetComponent<Text>();
        this.txt_RareLevel = base.transform.Find("DrawingUpBioItem/RareLevel").GetComponent<Text>();
    }

    private void FindButton()
    {
        // The button is taken from the first child by index, while the other lookups use paths
        // under DrawingUpBioItem.
        this.btn_DrawingUpBioItem = base.transform.GetChild(0).GetComponent<Button>();
        this.AddDownUpAndExitEvent(this.btn_DrawingUpBioItem);
        // onClick opens the detail screen; the handlers from AddDownUpAndExitEvent only drive the
        // animations and flags.
        this.btn_DrawingUpBioItem.onClick.AddListener(new UnityAction(this.OnClickItem));
    }

    private void FindGameObject()
    {
        this.Ishave = base.transform.Find("DrawingUpBioItem/Ishave").gameObject;
        this.NewImage = base.transform.Find("DrawingUpBioItem/NewImage").gameObject;
        this.JianTouImage = base.transform.Find("DrawingUpBioItem/JianTouImage").gameObject;
        this.gameObj_BioParent = base.transform.Find("DrawingUpBioItem/BiologyPoint").gameObject;
    }

    private void FindTransform()
    {
        // Two model anchors; UpdateShow shows only the one that matches the record's BoneID.
        this.trans_Bone1 = base.transform.Find("DrawingUpBioItem/BiologyPoint/Humanoid_Point");
        this.trans_Bone2 = base.transform.Find("DrawingUpBioItem/BiologyPoint/FourFoot_Point");
    }

    private void FindImage()
    {
        this.img_DrawingUpStartGou = base.transform.Find("DrawingUpBioItem/DrawingUpStartGou").GetComponent<Image>();
        this.img_DrawingUpStartPian = base.transform.Find("DrawingUpBioItem/DrawingUpStartPian").GetComponent<Image>();
    }

    public void OnClickItem()
    {
        // The detail screen reads the static myUpStartActivityItem in its Awake to find the item it
        // was opened from, so it is set before ShowUI.
        MyUpstartInformayionActivity2018.myUpStartActivityItem = this;
        UIMgr.Instance.ShowUI("DrawingUpBioInformation2018", typeof(MyUpstartInformayionActivity2018), "Canvas/MainCanvas/Panel", this, null, false);
    }

    private void OnDisable()
    {
        // Camera movement is re-enabled when this entry is disabled, mirroring OnEnable.
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    private void OnEnable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    /// <summary>
    /// Redraws the entry from scratch, so a reused entry keeps no badges from an earlier record.
    /// </summary>
    public void UpdateShow()
    {
        int i;
        this.rare = 0;
        this.NewImage.SetActive(false);
        this.JianTouImage.SetActive(false);
        this.Ishave.SetActive(false);
        this.gameObj_BioParent.SetActive(true);
        // UnlockLevel -1 selects the locked view: the name is hidden, Ishave is shown, the model
        // is hidden, the button is disabled, and rarity comes from the record.
        if (this.myOriginalStyleBiology.UnlockLevel == -1)
        {
            this.txt_BiologyName.gameObject.SetActive(false);
            this.Ishave.SetActive(true);
            this.gameObj_BioParent.SetActive(false);
            this.btn_DrawingUpBioItem.interactable = false;
            this.rare = this.myOriginalStyleBiology.Rare;
            this.img_DrawingUpStartGou.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartGou_" + this.rare);
            this.img_DrawingUpStartPian.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartPian_" + this.rare);
            // Language 0 puts the label before the number, other languages put it after; the
            // number shown is rare + 1, so rare 2 displays 3.
            if (MyData.LanguageID == 0)
            {
                this.txt_RareLevel.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + (this.rare + 1);
            }
            else
            {
                this.txt_RareLevel.text = (this.rare + 1) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
            }
            // Only tiers 0 to 3 set a colour; any other value keeps the colour from the previous
            // call.
            switch (this.rare)
            {
                case 0:
                    this.txt_RareLevel.color = new Color32(0x98, 0x98, 0x92, 0xff);
                    break;

                case 1:
                    this.txt_RareLevel.color = new Color32(0x8f, 0xc4, 0x7b, 0xff);
                    break;

                case 2:
                    this.txt_RareLevel.color = new Color32(0x79, 0xb1, 0xb6, 0xff);
                    break;

                case 3:
                    this.txt_RareLevel.color = new Color32(0xd6, 0x92, 0x42, 0xff);
                    break;
            }
        }
        else
        {
            this.txt_BiologyName.gameObject.SetActive(true);
            this.txt_BiologyName.text = MyDictionary.dicLanguageTable[this.myOriginalStyleBiology.BiologyNameLanguageID][MyData.LanguageID];
            // OriginalBiologyPartsID is a '|'-separated list of part keys. NewImage appears if any
            // owned part has IsShow == 1. The arrow appears if any owned part's chip count at
            // index 0 reaches its DrawingUpStartNumCoast while its star level is not 4.
            string[] partIds = this.myOriginalStyleBiology.OriginalBiologyPartsID.Split(new char[] { '|' });
            for (i = 0; i < partIds.Length; i++)
            {
                if (MyData.myHaveDrawingWithIageName.ContainsKey(partIds[i]))
                {
                    if (MyData.myHaveDrawingWithIageName[partIds[i]].IsShow == 1)
                    {
                        this.NewImage.SetActive(true);
                    }
                    int drawingID = MyData.myHaveDrawingWithIageName[partIds[i]].DrawingID;
                    int star = MyTools.DrawingStarLevel(drawingID);
                    if ((MyData.myDrawingChipDB[drawingID][0] >= MyDictionary.dicDraw[drawingID].DrawingUpStartNumCoast) && (star != 4))
                    {
                        this.JianTouImage.SetActive(true);
                    }
                }
            }
            // In the collected view the rarity comes from the first part's drawing through
            // DrawingRare, not from the record. Parts here are indexed directly, without a
            // ContainsKey check, so every part key is expected to be in myHaveDrawingWithIageName.
            if (this.colletList.Contains(this.myOriginalStyleBiology.OriginalBiologyID))
            {
                string firstPartId = this.myOriginalStyleBiology.OriginalBiologyPartsID.Split(new char[] { '|' })[0];
                int firstDrawingID = MyData.myHaveDrawingWithIageName[firstPartId].DrawingID;
                this.rare = MyTools.DrawingRare(firstDrawingID);
                if (MyData.LanguageID == 0)
                {
                    // In language 0 the label is wrapped in a rich-text size tag; the locked view
                    // does not use this tag.
                    this.txt_RareLevel.text = "<size=30>" + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + "</size>" + (this.rare + 1);
                }
                else
                {
                    this.txt_RareLevel.text = (this.rare + 1) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
                }
                // The arrow is also shown when every part has a star level of 4 or more and rare
                // is not 3. For example, rare 2 with stars 4 and 4 shows it, while rare 3 stops
                // the loop at the first part.
                bool isAllFullStar = true;
                string[] allPartIds = this.myOriginalStyleBiology.OriginalBiologyPartsID.Split(new char[] { '|' });
                for (i = 0; i < allPartIds.Length; i++)
                {
                    int partDrawingID = MyData.myHaveDrawingWithIageName[allPartIds[i]].DrawingID;
                    int partStar = MyTools.DrawingStarLevel(partDrawingID);
                    if ((partStar < 4) || (this.rare == 3))
                    {
                        isAllFullStar = false;
                        break;
                    }
                }
                if (isAllFullStar)
                {
                    this.JianTouImage.SetActive(true);
                }
                this.img_DrawingUpStartGou.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartGou_" + this.rare);
                this.img_DrawingUpStartPian.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartPian_" + this.rare);
                // Both anchors are hidden first; BoneID 0 or 1 re-enables one of them, and any
                // other value leaves the entry without a model.
                this.trans_Bone1.gameObject.SetActive(false);
                this.trans_Bone2.gameObject.SetActive(false);
                if (this.myOriginalStyleBiology.BoneID == 0)
                {
                    this.trans_Bone1.gameObject.SetActive(true);
                    // The pooled model is created only when the anchor is empty and is reused
                    // later. ChangCloth dresses child 0 with the part list, using 0.7f here and
                    // 0.8f for Bone002.
                    if (this.trans_Bone1.childCount == 0)
                    {
                        MyPoolManager.instance.GetGameObj("Bone001", this.trans_Bone1);
                    }
                    MyTools.ChangCloth(this.trans_Bone1.GetChild(0), this.myOriginalStyleBiology.OriginalBiologyPartsID, 0.7f);
                }
                else if (this.myOriginalStyleBiology.BoneID == 1)
                {
                    this.trans_Bone2.gameObject.SetActive(true);
                    if (this.trans_Bone2.childCount == 0)
                    {
                        MyPoolManager.instance.GetGameObj("Bone002", this.trans_Bone2);
                    }
                    MyTools.ChangCloth(this.trans_Bone2.GetChild(0), this.myOriginalStyleBiology.OriginalBiologyPartsID, 0.8f);
                }
            }
            else
            {
                // The not-collected view uses the record's Rare but otherwise builds the same
                // label, sprites and model as the collected view.
                this.rare = this.myOriginalStyleBiology.Rare;
                if (MyData.LanguageID == 0)
                {
                    this.txt_RareLevel.text = "<size=30>" + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + "</size>" + (this.rare + 1);
                }
                else
                {
                    this.txt_RareLevel.text = (this.rare + 1) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
                }
                this.img_DrawingUpStartGou.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartGou_" + this.rare);
                this.img_DrawingUpStartPian.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartPian_" + this.rare);
                this.trans_Bone1.gameObject.SetActive(false);
                this.trans_Bone2.gameObject.SetActive(false);
                if (this.myOriginalStyleBiology.BoneID == 0)
                {
                    this.trans_Bone1.gameObject.SetActive(true);
                    if (this.trans_Bone1.childCount == 0)
                    {
                        MyPoolManager.instance.GetGameObj("Bone001", this.trans_Bone1);
                    }
                    MyTools.ChangCloth(this.trans_Bone1.GetChild(0), this.myOriginalStyleBiology.OriginalBiologyPartsID, 0.7f);
                }
                else if (this.myOriginalStyleBiology.BoneID == 1)
                {
                    this.trans_Bone2.gameObject.SetActive(true);
                    if (this.trans_Bone2.childCount == 0)
                    {
                        MyPoolManager.instance.GetGameObj("Bone002", this.trans_Bone2);
                    }
                    MyTools.ChangCloth(this.trans_Bone2.GetChild(0), this.myOriginalStyleBiology.OriginalBiologyPartsID, 0.8f);
                }
            }
            // Sets both the name colour and the rarity colour per tier; values outside 0 to 3
            // leave both unchanged.
            switch (this.rare)
            {
                case 0:
                    this.txt_BiologyName.color = new Color32(0x93, 0x93, 120, 0xff);
                    this.txt_RareLevel.color = new Color32(0x98, 0x98, 0x92, 0xff);
                    break;

                case 1:
                    this.txt_BiologyName.color = new Color32(0x57, 0x88, 0x45, 0xff);
                    this.txt_RareLevel.color = new Color32(0x8f, 0xc4, 0x7b, 0xff);
                    break;

                case 2:
                    this.txt_BiologyName.color = new Color32(0x55, 0x83, 0x87, 0xff);
                    this.txt_RareLevel.color = new Color32(0x79, 0xb1, 0xb6, 0xff);
                    break;

                case 3:
                    this.txt_BiologyName.color = new Color32(0x93, 0x6f, 0, 0xff);
                    this.txt_RareLevel.color = new Color32(0xd6, 0x92, 0x42, 0xff);
                    break;
            }
            // The button is enabled if at least one part is owned and disabled otherwise, even for
            // an entry that is not locked.
            bool hasAnyPart = false;
            for (i = 0; i < this.myOriginalStyleBiology.OriginalBiologyPartsID.Split(new char[] { '|' }).Length; i++)
            {
                if (MyData.myHaveDrawingWithIageName.ContainsKey(this.myOriginalStyleBiology.OriginalBiologyPartsID.Split(new char[] { '|' })[i]))
                {
                    hasAnyPart = true;
                }
            }
            if (hasAnyPart)
            {
                this.btn_DrawingUpBioItem.interactable = true;
            }
            else
            {
                this.btn_DrawingUpBioItem.interactable = false;
            }
        }
    }
}
