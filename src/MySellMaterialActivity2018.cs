/*
 * Shows a scrollable list of the materials a sell shelf accepts and opens a detail panel for the
 * one picked. Awake builds the MySellMaterialActivity2018UI wrapper and wires the close buttons.
 * Start reads the shelf type string for mySellMaterialScript's shelf, spawns one pooled item per
 * material ID and sets each item's look from level and stock. Press, release, exit and per-frame
 * finger tracking share currentDownGo and two flags, so a drag or second finger cancels a pending
 * click. Picking an open item sets the MySellMaterialinfoActivity2018 statics, shows that UI and
 * moves this list off-screen until BeginShow brings it back.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MySellMaterialActivity2018 : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Static handle that each Awake overwrites and Close clears.
    /// </summary>
    public static MySellMaterialActivity2018 instance;
    public MySellMaterialActivity2018UI mySellMaterialActivity2018UI;
    /// <summary>
    /// Shelf data that InitData and OnClickItem read. It must be set before Start runs, or InitData
    /// throws NullReferenceException.
    /// </summary>
    public static MySellMaterialScript mySellMaterialScript;
    private GameObject currentDownGo;
    /// <summary>
    /// Gate for every click listener in this class. An accepted press sets it. A drag, second
    /// finger or exit clears it, and so does a handled click.
    /// </summary>
    private bool isCanExecuteClickEvent;
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    private int downFingerNum;
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10f;

    private void Awake()
    {
        MySellMaterialActivity2018.instance = this;
        this.InitUI();
    }

    private void Start()
    {
        this.InitData();
    }

    private void OnEnable()
    {
        // If the content has been scrolled below zero on y, it is pulled back to the origin
        // whenever the panel is enabled.
        if (this.mySellMaterialActivity2018UI.rect_MaterialItemContent.anchoredPosition.y < 0f)
        {
            this.mySellMaterialActivity2018UI.rect_MaterialItemContent.anchoredPosition = Vector2.zero;
        }
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    private void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    private void Update()
    {
        if (Input.touchCount > 1)
        {
            if (this.isCanPlayUpAnim)
            {
                this.ButtonUpAnim(this.currentDownGo);
                this.isCanPlayUpAnim = false;
            }
            // Unlike MyFingerController, this clears the click even after the up animation has
            // already played.
            this.isCanExecuteClickEvent = false;
        }
        this.MyFingerController();
        // Camera movement is forced off every frame while this panel is active, not only on
        // enable.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    public void MyFingerController()
    {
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
            if (this.isCanPlayUpAnim)
            {
                this.scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                this.scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                // A drag is either axis reaching 50 in magnitude. For example, y deltas of -30 and
                // -25 sum to -55 and cancel the click.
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
            // With no finger down, the totals reset so the next press starts from zero.
            this.scrollView_X_MoveDiatance = 0f;
            this.scrollView_Y_MoveDiatance = 0f;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
    }

    private void ButtonDownEvent(GameObject go)
    {
        // A press made during multi-touch is ignored.
        if (Input.touchCount <= 1)
        {
            this.currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            this.ButtonDownAnim(go);
            this.isCanExecuteClickEvent = true;
            this.isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        if (this.isCanPlayUpAnim)
        {
            this.ButtonUpAnim(this.currentDownGo);
            this.isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        if (this.isCanPlayUpAnim)
        {
            this.ButtonUpAnim(this.currentDownGo);
            this.isCanPlayUpAnim = false;
            this.isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = new EventTriggerListener.VoidDelegate(this.ButtonDownEvent);
        EventTriggerListener.Get(button.gameObject).onUp = new EventTriggerListener.VoidDelegate(this.ButtonUpEvent);
        EventTriggerListener.Get(button.gameObject).onExit = new EventTriggerListener.VoidDelegate(this.ButtonExitEvent);
    }

    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            return;
        }
        // Only objects named CanSell play the press clip; that is the name of each item's button.
        if (go.name.Equals("CanSell"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // The null check covers a release that comes before any accepted press.
        if (go == null || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            return;
        }
        if (go.name.Equals("CanSell"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    private void InitUI()
    {
        // Every fixed hierarchy lookup happens in the wrapper's constructor, so a missing child
        // fails here during Awake.
        this.mySellMaterialActivity2018UI = new MySellMaterialActivity2018UI(base.transform);
        this.mySellMaterialActivity2018UI.InitLanguage();
        this.InitButton();
    }

    private void InitButton()
    {
        // Both close targets get press tracking, so their clicks go through the same
        // isCanExecuteClickEvent gate in OnClickClose.
        this.AddDownUpAndExitEvent(this.mySellMaterialActivity2018UI.btn_Background);
        this.AddDownUpAndExitEvent(this.mySellMaterialActivity2018UI.btn_CloseButton);
        this.mySellMaterialActivity2018UI.btn_Background.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnClickClose));
        this.mySellMaterialActivity2018UI.btn_CloseButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnClickClose));
    }

    private void InitData()
    {
        // Shelf_shelfType is a '|'-separated list of material IDs: "1|2|15" yields three items for
        // IDs 1, 2 and 15. An entry that is not a number makes Convert.ToInt32 throw.
        string[] array = MyDictionary.dicMaterialShelf[MySellMaterialActivity2018.mySellMaterialScript.materialDB.ShelfName].Shelf_shelfType.Split(new char[]
        {
            '|'
        });
        for (int i = 0; i < array.Length; i++)
        {
            // Each item is a pooled ChooseSellMaterialsItem placed under MaterialItemContent, in
            // list order.
            GameObject @object = MyPoolManager.instance.GetGameObj("ChooseSellMaterialsItem", this.mySellMaterialActivity2018UI.trans_MaterialItemContent);
            MySellMaterialActivity2018UIItem mySellMaterialActivity2018UIItem = new MySellMaterialActivity2018UIItem(@object.transform);
            this.InitItem(mySellMaterialActivity2018UIItem, Convert.ToInt32(array[i]));
            this.InitItemButton(mySellMaterialActivity2018UIItem.btn_Item, Convert.ToInt32(array[i]));
        }
    }

    private void InitItem(MySellMaterialActivity2018UIItem item, int materialID)
    {
        // Both the stock caption and the lock caption are filled in first. The branches below only
        // choose which one is visible.
        item.txt_HaveNumber.text = string.Format(MyDictionary.dicLanguageTable["SellResNumber_StockUpperLimit"][MyData.LanguageID], MyData.dicMyMaterialsDB[materialID]);
        item.txt_MaterialName.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialNameID][MyData.LanguageID];

        item.txt_SellResource_Unlocked.text = string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID],  MyDictionary.dicMaterial[materialID].OpenLevel);

        // IDs below 10 get the Machine decorations and label, and all others get the Work ones. ID
        // 9 shows Machine and ID 10 shows Work.
        if (materialID < 10)
        {
            item.obj_originBg_Machine.SetActive(true);
            item.obj_ProBuild_Machine.SetActive(true);
            item.obj_originBg_Work.SetActive(false);
            item.obj_MainInterface_Work.SetActive(false);
        }
        else
        {
            item.obj_originBg_Machine.SetActive(false);
            item.obj_ProBuild_Machine.SetActive(false);
            item.obj_originBg_Work.SetActive(true);
            item.obj_MainInterface_Work.SetActive(true);
        }
        // Three states are checked in order: level-locked, unlocked with no stock, and sellable.
        // The first two use grey text, the sprite named MaterialPic plus "_0", and the
        // can-not-sell overlay.
        if (MyDictionary.dicMaterial[materialID].OpenLevel > MyData.player.Grade)
        {
            item.txt_SellResource_Unlocked.gameObject.SetActive(true);
            item.txt_HaveNumber.gameObject.SetActive(false);
            item.txt_MaterialName.color = new Color32(62, 62, 62, 255);
            item.txt_SellResource_Unlocked.color = new Color32(62, 62, 62, 255);
            item.img_Material.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID].MaterialPic + "_0");
            item.obj_CanNotSellBackground.gameObject.SetActive(true);
            return;
        }
        // Unlocked but with stock at zero or below: the stock line stays visible and is greyed.
        if (MyData.dicMyMaterialsDB[materialID] <= 0)
        {
            item.txt_SellResource_Unlocked.gameObject.SetActive(false);
            item.txt_HaveNumber.gameObject.SetActive(true);
            item.txt_MaterialName.color = new Color32(62, 62, 62, 255);
            item.img_Material.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID].MaterialPic + "_0");
            item.txt_HaveNumber.color = new Color32(62, 62, 62, 255);
            item.obj_CanNotSellBackground.gameObject.SetActive(true);
            return;
        }
        // Sellable items use the plain sprite and show the stock line.
        item.img_Material.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID].MaterialPic);
        item.txt_SellResource_Unlocked.gameObject.SetActive(false);
        item.txt_HaveNumber.gameObject.SetActive(true);
    }

    private void InitItemButton(Button btn, int materialID)
    {
        this.AddDownUpAndExitEvent(btn);
        btn.onClick.AddListener(delegate ()
        {
            // Runs only if the press was not cancelled. It then clears the flag, so one press
            // opens at most one detail panel.
            if (this.isCanExecuteClickEvent)
            {
                // materialID is a parameter of InitItemButton, so each item's listener captures
                // its own ID.
                this.OnClickItem(btn.transform, materialID);
                this.isCanExecuteClickEvent = false;
            }
        });
    }

    private void OnClickClose()
    {
        if (this.isCanExecuteClickEvent)
        {
            this.Close();
            this.isCanExecuteClickEvent = false;
        }
    }

    public void Close()
    {
        // The static handle is cleared before the UI is destroyed.
        instance = null;
        UIMgr.Instance.DestroyUI(base.name);
    }

    private void OnClickItem(Transform trans, int materialID)
    {
        if (BeginnerGuidanceManager2018.instance != null)
        {
            // Passes 31 to the beginner guide's OnClickButton on every item click, whether or not
            // the item is open.
            BeginnerGuidanceManager2018.instance.OnClickButton(31);
        }
        // Same rule as InitItem's sellable state: only unlocked items with stock above zero open
        // the detail UI.
        if (MyDictionary.dicMaterial[materialID].OpenLevel <= MyData.player.Grade && MyData.dicMyMaterialsDB[materialID] > 0)
        {
            MySellMaterialinfoActivity2018.materialID = materialID;
            MySellMaterialinfoActivity2018.mySellMaterialScript = MySellMaterialActivity2018.mySellMaterialScript;
            // The detail UI is shown under the Prompt canvas with this object as its load
            // listener. This class's Failure and FiniSh are empty.
            UIMgr.Instance.ShowUI("ChooseSellResourceInfo2018", typeof(MySellMaterialinfoActivity2018), "Canvas/MainCanvas/Prompt", this, null, false);
            trans.localScale = Vector3.one;
            if (BeginnerGuidanceManager2018.instance == null || !BeginnerGuidanceManager2018.instance.IsEventBeginner(35))
            {
                // Moving to x = -5000 hides the list without disabling it. While guide event 35 is
                // active the list stays in place. BeginShow moves it back.
                this.mySellMaterialActivity2018UI.trans_ChooseSellResource.localPosition = new Vector3(-5000f, 0f, 0f);
            }
        }
    }

    public void BeginShow()
    {
        // Undoes OnClickItem's hiding: shows the content, returns the list to the origin and
        // clamps the scroll position as OnEnable does.
        this.mySellMaterialActivity2018UI.trans_MaterialItemContent.gameObject.SetActive(true);
        this.mySellMaterialActivity2018UI.trans_ChooseSellResource.localPosition = new Vector3(0f, 0f, 0f);
        if (this.mySellMaterialActivity2018UI.rect_MaterialItemContent.anchoredPosition.y < 0f)
        {
            this.mySellMaterialActivity2018UI.rect_MaterialItemContent.anchoredPosition = Vector2.zero;
        }
    }
}
