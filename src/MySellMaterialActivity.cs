/*
 * Drives a five-slot material picker for a sell shelf and switches between that picker and a
 * quantity panel. Awake resolves the slot buttons, texts, backgrounds and images from the
 * hierarchy and wires press, release, exit and click handlers. Each OnEnable stops camera movement
 * and reruns InitDate, which goes straight to the quantity panel when the shelf already holds a
 * material, or else fills the slots from the material tables, player grade and stock. The press
 * handlers and Update share currentDownGo and two flags, so a drag or a second finger cancels a
 * press. Clicking an open slot hands its material and shelf to the MySellMaterialInfoActivity
 * statics.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MySellMaterialActivity : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Shelf key that InitDate uses to index MyData.mySellMaterialDB, and that is passed on as
    /// MySellMaterialInfoActivity.shelfID.
    /// </summary>
    public static int iD_Shelf;
    /// <summary>
    /// Per-slot flag set by InitDate. It is true only when the slot's material is unlocked at the
    /// player's grade and has stock above zero. GridOnClick ignores slots left false.
    /// </summary>
    private bool[] isCanPoint = new bool[5];
    /// <summary>
    /// Material ID for each slot. InitDate uses it as the key into MyDictionary.dicMaterial and
    /// MyData.dicMyMaterialsDB, and GridOnClick hands it on as the chosen material.
    /// </summary>
    private int[] id = new int[5];
    private int lastChooseItemIndex = -1;
    public static MySellMaterialActivity instance;
    public static MySellMaterialScript mySellMaterialScript;
    /// <summary>
    /// Object under the last press that ButtonDownEvent accepted. The release, exit and drag paths
    /// play the up animation on this object, not on the object that raised the event.
    /// </summary>
    private GameObject currentDownGo;
    private bool isCanExecuteClickEvent;
    private int currentChooseItemIndex = -1;
    /// <summary>
    /// True from an accepted press until the first release, exit, drag or second finger, so the up
    /// animation plays once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10f;
    /// <summary>
    /// Finger movement summed across frames since the last reset. Update cancels the press once
    /// either axis reaches 50 in magnitude.
    /// </summary>
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    public Animation ChooseSellResourceAnim;
    public Button[] btn;
    private Button btn_Close;
    private Button btn_CloseButton;
    private Button btn_CloseButton_ChooseSellResource;
    private Text[] Grid_Text_Title;
    private Text[] Grid_Text_Below_Ok;
    private Text[] Grid_Text_Below_No;
    private Image[] center;
    private GameObject[] bgOk;
    private GameObject[] bgNo;
    private GameObject obj_ChooseSellResource;
    private GameObject obj_ChangeSellResNumber;

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    private void Update()
    {
        // A second finger ends the press at once: the up animation plays and the click is marked
        // as not to be carried out.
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
                // Example: x deltas of 20, 20 and 15 over three frames sum to 55. That crosses 50
                // and cancels the press, even though no single frame moved far.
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
            // With no finger down the drag totals start over, so movement from one press does not
            // carry into the next.
            this.scrollView_X_MoveDiatance = 0f;
            this.scrollView_Y_MoveDiatance = 0f;
        }
    }

    private void Awake()
    {
        MySellMaterialActivity.instance = this;
        // Awake runs before OnEnable, so these references exist by the time InitDate reads them.
        this.GetComponent();
    }

    private void OnEnable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
        // Runs on every enable, so the slot states follow the current grade and stock each time
        // the panel appears.
        this.InitDate();
    }

    private void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    private void GridOnClick(Button btn)
    {
        // The slot index is the button's parent name read as a 1-based number: a parent named "3"
        // gives index 2. A name that is not a number makes Convert.ToInt32 throw FormatException.
        int num = Convert.ToInt32(btn.transform.parent.name) - 1;
        if (this.isCanPoint[num])
        {
            MySellMaterialInfoActivity.materialID = this.id[num];
            MySellMaterialInfoActivity.shelfID = MySellMaterialActivity.iD_Shelf;
            this.obj_ChangeSellResNumber.SetActive(true);
            this.obj_ChooseSellResource.SetActive(false);
        }
    }

    public void Close()
    {
        UIMgr.Instance.DestroyUI(base.gameObject.name);
    }

    private void ButtonDownEvent(GameObject go)
    {
        // A press that arrives while more than one finger is down is ignored, and the previous
        // state stays in place.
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
        // Release plays the up animation but leaves isCanExecuteClickEvent set. Exit clears it as
        // well.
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
        // These named objects get no press animation. Any other pressed object must carry an
        // Animation component with a ButtonOnclickDown clip.
        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground"))
        {
            return;
        }
        if (go.name.Equals("DestoryBiologyButton") || go.name.Equals("ImmediatelyWorkButton"))
        {
            return;
        }
        if (go.name.Equals("ChooseBioImageItem"))
        {
            return;
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first accepted press, so a release or drag before that
        // does nothing.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground"))
        {
            return;
        }
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            // For these objects the up state shows the first child and hides the second instead of
            // playing a clip.
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else
        {
            if (go.name.Equals("ChooseBioImageItem"))
            {
                return;
            }
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    private void GetComponent()
    {
        ChooseSellResourceAnim = transform.Find("ChooseSellResource/ChooseSellResource").GetComponent<Animation>();
        // FindButton must run before FindText, FindGameObject and FindImage, because all three
        // read children of btn.
        this.FindButton();
        this.FindText();
        this.FindGameObject();
        this.FindButton();
        this.FindImage();
    }

    private void FindImage()
    {
        center = new Image[5];
        for (int i = 0; i < 5; i++)
        {
            center[i] = btn[i].transform.Find("MaterialImage").GetComponent<Image>();
        }
    }

    private void FindButton()
    {
        btn = new Button[5];
        // Both the full-screen Background button and the inner CloseButton close the panel.
        btn_Close = transform.Find("Background").GetComponent<Button>();
        btn_CloseButton_ChooseSellResource = transform.Find("ChooseSellResource/ChooseSellResource/CloseButton").GetComponent<Button>();
        for (int i = 0; i < 5; i++)
        {
            // Slot i's button is the first child of the i-th child of MaterialItemContent. Its
            // parent is therefore the numbered container that GridOnClick parses.
            btn[i] = transform.Find("ChooseSellResource/ChooseSellResource/MaterialItemContent").GetChild(i).GetChild(0).GetComponent<Button>();
            // Copied into a local so each click listener captures its own button. A lambda reading
            // btn[i] would see the shared loop variable at 5 by the time it ran.
            Button _btn = btn[i];
            this.AddDownUpAndExitEvent(_btn);
            this.AddDownUpAndExitEvent(btn_CloseButton_ChooseSellResource);
            _btn.onClick.AddListener(delegate ()
            {
                this.GridOnClick(_btn);
            });
        }
        btn_Close.onClick.AddListener(new UnityEngine.Events.UnityAction(this.Close));
        btn_CloseButton_ChooseSellResource.onClick.AddListener(new UnityEngine.Events.UnityAction(this.Close));
    }

    private void FindText()
    {
        Grid_Text_Below_Ok = new Text[5];
        Grid_Text_Below_No = new Text[5];
        Grid_Text_Title = new Text[5];
        for (int i = 0; i < 5; i++)
        {
            // Each slot holds three texts under its button: the stock line, the lock hint and the
            // material name.
            Grid_Text_Below_Ok[i] = btn[i].transform.Find("HaveNumber").GetComponent<Text>();
            Grid_Text_Below_No[i] = this.btn[i].transform.Find("SellResource_Unlocked").GetComponent<Text>();
            Grid_Text_Title[i] = this.btn[i].transform.Find("MaterialName").GetComponent<Text>();
        }
    }

    private void FindGameObject()
    {
        this.bgOk = new GameObject[5];
        this.bgNo = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            this.bgOk[i] = this.btn[i].transform.Find("CanSellBackground").gameObject;
            this.bgNo[i] = this.btn[i].transform.Find("CanNotSellBackground").gameObject;
        }
        this.obj_ChooseSellResource = transform.Find("ChooseSellResource").gameObject;
        this.obj_ChangeSellResNumber = transform.Find("ChangeSellResNumber").gameObject;
        // The quantity panel gets its MySellMaterialInfoActivity component here at runtime. This
        // happens before GridOnClick or InitDate set its statics and activate it.
        this.obj_ChangeSellResNumber.AddComponent<MySellMaterialInfoActivity>();
    }

    private void InitDate()
    {
        SqliteMethodImplementation.GetInstance().GetMyAllSellMaterialInfo();
        // A nonzero CurrentMaterialID skips the picker. The quantity panel opens with that
        // material, and the method returns before touching the slots.
        if (MyData.mySellMaterialDB[MySellMaterialActivity.iD_Shelf].CurrentMaterialID != 0)
        {
            MySellMaterialInfoActivity.materialID = mySellMaterialScript.materialDB.CurrentMaterialID;
            MySellMaterialInfoActivity.shelfID = MySellMaterialActivity.iD_Shelf;
            this.obj_ChangeSellResNumber.SetActive(true);
            this.obj_ChooseSellResource.SetActive(false);
            return;
        }
        this.obj_ChangeSellResNumber.SetActive(false);
        this.obj_ChooseSellResource.SetActive(true);
        string[] array = new string[0];
        for (int i = 0; i < array.Length; i++)
        {
            this.id[i] = Convert.ToInt32(array[i]);
        }
        for (int i = 0; i < 5; i++)
        {
            this.center[i].sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[id[i]].MaterialPic);
            // A slot is closed when OpenLevel is above the player's Grade or when its stock is
            // zero or less. Example: OpenLevel 8 at Grade 5 closes the slot whatever the stock.
            if (MyDictionary.dicMaterial[id[i]].OpenLevel > MyData.player.Grade || MyData.dicMyMaterialsDB[id[i]] <= 0)
            {
                this.isCanPoint[i] = false;
                this.Grid_Text_Title[i].text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[id[i]].MaterialNameID][MyData.LanguageID];
                this.Grid_Text_Title[i].color = new Color32(62, 62, 62, 255);
                this.bgOk[i].SetActive(false);
                this.bgNo[i].SetActive(true);
                // Gray sprite material loaded from Resources. The open branch clears it by setting
                // material to null.
                this.center[i].material = Resources.Load<Material>("Materials/UGUI_SpriteGray");
                // A level lock takes precedence over zero stock. The hint, built from OpenLevel
                // plus a fixed suffix, replaces the stock line.
                if (MyDictionary.dicMaterial[id[i]].OpenLevel > MyData.player.Grade)
                {
                    this.Grid_Text_Below_No[i].text = MyDictionary.dicMaterial[id[i]].OpenLevel + "级解锁";
                    this.Grid_Text_Below_No[i].gameObject.SetActive(true);
                    this.Grid_Text_Below_Ok[i].gameObject.SetActive(false);
                }
                else
                {
                    // Unlocked but empty: the stock line stays visible and shows zero in grey.
                    this.Grid_Text_Below_Ok[i].gameObject.SetActive(true);
                    this.Grid_Text_Below_Ok[i].text = "库存  0";
                    this.Grid_Text_Below_Ok[i].color = new Color32(62, 62, 62, 255);
                    this.Grid_Text_Below_No[i].gameObject.SetActive(false);
                }
            }
            else
            {
                this.Grid_Text_Title[i].text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[id[i]].MaterialNameID][MyData.LanguageID];
                // Open slots use a brown title. Every toggle is set explicitly, so a slot that was
                // closed on an earlier enable is fully restored.
                this.Grid_Text_Title[i].color = new Color32(139, 82, 16, 255);
                this.center[i].material = null;
                this.bgOk[i].SetActive(true);
                this.bgNo[i].SetActive(false);
                this.Grid_Text_Below_Ok[i].text = "库存  " + MyData.dicMyMaterialsDB[id[i]];
                this.Grid_Text_Below_Ok[i].gameObject.SetActive(true);
                this.Grid_Text_Below_No[i].gameObject.SetActive(false);
                this.isCanPoint[i] = true;
            }
        }
    }
}
