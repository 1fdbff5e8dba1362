/*
 * Lists the player's home creatures loaded from SQLite as a scrolling picker, and a tap puts the
 * chosen creature on sale on the shelf held in the static currentBox. Each creature gets one
 * pooled grid showing its model, its name and six attribute values. OnInit looks up the UI parts,
 * fills the list, and then Sort leaves only the attribute picked in the dropdown visible. The
 * press, release and exit events share flags with Update. Together they play a press animation and
 * cancel the pending click when a second finger lands, the finger drags 50 or more on an axis, or
 * the pointer leaves the button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MySellBioActivity : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Runs every frame and turns touch movement into press cancellation. A second finger, or a
    /// drag of 50 or more on either axis, restores the pressed button and blocks its click. The
    /// drag totals reset whenever no finger is down.
    /// </summary>
    private void Update()
    {
        if (Input.touchCount > 1)
        {
            // isCanPlayUpAnim is true only between a press and its release or cancel, so the
            // cancel runs at most once per press.
            if (isCanPlayUpAnim == true)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;

            }
        }
        else if (Input.touchCount == 1)
        {
            //手指移动
            if (isCanPlayUpAnim == true)
            {
                // Drag is summed per axis from each frame's delta. For example, x deltas of 30
                // then 25 total 55, which reaches 50 and cancels the press even though neither
                // frame did so alone.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    // The totals are cleared so that the next press counts its drag from zero.
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }

        // This is checked again every frame: dragging the list is off only while the dropdown
        // holds exactly three children, and on for any other count.
        if (this.attributeDropDown.transform.childCount == 3)
        {
            myScrollRect.is_Drag = false;
        }
        else
        {
            myScrollRect.is_Drag = true;
        }
    }

    /// <summary>
    /// The lookups must run before InitDate, which fills trans_ChooseBiologyContent and calls Sort.
    /// They also set attributeDropDown and myScrollRect, which Update reads. Camera movement stays
    /// locked until Close.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        MyCameraCollerNew.Instance.IsCameraMove = false;

        FindTransForm();
        FindText();
        FindButton();
        FindDropDown();
        FindScrollRect();

        InitDate();
        InitButtonListon();
    }

    void FindScrollRect()
    {
        myScrollRect = this.transform.Find("ChooseBiology/ChooseBiologyScroll").GetComponent<MyScrollViewNew>();
    }

    void FindTransForm()
    {
        trans_ChooseBiologyContent = transform.Find("ChooseBiology/ChooseBiologyScroll/Viewport/ChooseBiologyContent");
    }

    void FindText()
    {
        txt_ChooseSellBiology_Title =
            transform.Find("ChooseBiology/TitleImage/ChooseSellBiology_Title").GetComponent<Text>();
        txt_ChooseSellBiology_Title.text =
            MyDictionary.dicLanguageTable["ChooseSellBiology_Title"][MyData.LanguageID];
    }

    void FindButton()
    {
        btn_Close = transform.Find("ChooseBiology/CloseButton").GetComponent<Button>();
        // There are two close buttons, one inside the panel and one at the root, and both end in
        // Close.
        CloseButton = transform.Find("CloseButton").GetComponent<Button>();
        btn_Close.onClick.AddListener(Close);
        CloseButton.onClick.AddListener(Close);
    }

    void FindDropDown()
    {
        attributeDropDown = this.transform.Find("ChooseBiology/ChooseAttribute").GetComponent<AttributeDropdown>();
        // Each selection stores its index as sortIndex, which picks the one attribute that Sort
        // leaves visible, and then sorts the rows again.
        attributeDropDown.onValueChanged.AddListener(delegate(int i)
        {
            sortIndex = i;
            Sort();
        });
    }

    void InitButtonListon()
    {
    }

    /// <summary>
    /// Makes one pooled grid per creature, in list order, so row i of trans_ChooseBiologyContent
    /// matches myBiologyHomeList[i]. The attribute loop below and Sort both rely on the content
    /// holding no other children.
    /// </summary>
    void InitDate()
    {
        myBiologyHomeList = SqliteMethodImplementation.GetInstance().GetAllMyBiologyHomeBioRest();

        for (int i = 0; i < myBiologyHomeList.Count; i++)
        {
            Transform grid = MyPoolManager.instance.GetGameObj("SellBiologyGrid", trans_ChooseBiologyContent).transform;
            // The grid is named with the BiologyID, and GridButton reads that ID back through the
            // button's parent.
            grid.name = myBiologyHomeList[i].BiologyID;
            Button gridBtn = grid.GetChild(0).GetComponent<Button>();
            AddDownUpAndExitEvent(grid.GetChild(0).GetComponent<Button>());
            // gridBtn is declared inside the loop, so each grid's click handler captures and
            // passes its own button.
            gridBtn.onClick.AddListener(delegate()
            {
                GridButton(gridBtn);
            });

            Transform biologyPoint = null;
            // Only the Humanoid and FourFoot bone types pick a mount point; any other BoneID
            // leaves biologyPoint null.
            switch (myBiologyHomeList[i].BoneID)
            {
                case (int) myBiologyHomeBioBoneType.Humanoid:
                    biologyPoint = grid.transform.Find("SellBiology/BiologyPoint/Humanoid_Point");
                    break;
                case (int) myBiologyHomeBioBoneType.FourFoot:
                    biologyPoint = grid.transform.Find("SellBiology/BiologyPoint/FourFoot_Point");
                    break;
            }

            Transform bio =
                MyPoolManager.instance.GetGameObj(MyData.imageBio[myBiologyHomeList[i].BoneID], biologyPoint)
                    .transform;
            MyTools.ChangCloth_Image(bio, myBiologyHomeList[i].PartsID, 0.7f);
            grid.transform.Find("SellBiology/BiologyName").GetComponent<Text>().text =
                myBiologyHomeList[i].BiologyID.Split('|')[1];

            int[] sixAttribute = new int[6];
            // The six values are stored as label text, and Sort later parses that text back
            // instead of recomputing it.
            sixAttribute = MyTools.GetOneBioSixAttributeNew(myBiologyHomeList[i].PartsID);
            for (int j = 0; j < 6; j++)
            {
                trans_ChooseBiologyContent.GetChild(i).Find("SellBiology/AttributeShow/AttributeNumber").GetChild(j)
                    .GetComponent<Text>().text = sixAttribute[j].ToString();
            }
        }

        Sort();
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }


    /// <summary>
    /// Acts only if the press was not cancelled. It marks the row, sets the creature's state to
    /// Sell, and records it against the shelf id from currentBox. It then gives that shelf's
    /// MySellBioScript the creature ID with zero money and closes the panel. currentBox must be set
    /// before this runs.
    /// </summary>
    void GridButton(Button btn)
    {
        if (isCanExecuteClickEvent == true )
        {
            btn.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
            SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(btn.transform.parent.name,
                MyBiologyHomeBioState.Sell.ToString());

            var mysellBioSctipt = currentBox.GetComponent<MySellBioScript>();
            SqliteMethodImplementation.GetInstance().AddSellPlace(mysellBioSctipt.id, btn.transform.parent.name);
            mysellBioSctipt.BioID = btn.transform.parent.name;
            mysellBioSctipt.MoneyNum = 0;
            mysellBioSctipt.AddBio();
            this.Close();
        }
    }

    void Close()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        UIMgr.Instance.DestroyUI(this.transform.name);
    }

    /// <summary>
    /// Ignored while more than one finger is down. Otherwise it remembers the pressed object, plays
    /// the click sound unless the object is the grey background, and arms both the release
    /// animation and the click.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }

            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// Release only restores the visual and leaves the click flag as it is, so onClick can still
    /// act afterwards.
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }


    /// <summary>
    /// Leaving the button before release restores the visual and also cancels the click.
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// Close and background objects get no press visual. The two named buttons hide child 0 and
    /// show child 1, and any other object plays its ButtonOnclickDown clip.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground"))
        {
            return;
        }

        if (go.name.Equals("DestoryBiologyButton") || go.name.Equals("StartWorkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            return;
        }

        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    /// <summary>
    /// Reverses ButtonDownAnim. The null check covers a release when currentDownGo has not yet been
    /// set by any press.
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground"))
        {
            return;
        }

        if (go.name.Equals("DestoryBiologyButton") || go.name.Equals("StartWorkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            return;
        }

        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    /// <summary>
    /// Reads each row's six numbers back from its labels and passes them with sortIndex to
    /// MyTools.AttributeSort. Then, in every row, it hides all six name and number labels and shows
    /// only the pair at sortIndex. For example, sortIndex 2 leaves just the third name and the
    /// third number visible, so sortIndex must be 0 to 5.
    /// </summary>
    private void Sort()
    {
        List<int[]> sixAttributeList = new List<int[]>();
        for (int i = 0; i < myBiologyHomeList.Count; i++)
        {
            int[] sixAttribute = new int[6];
            for (int j = 0; j < 6; j++)
            {
                // Convert.ToInt32 throws on text that is not a whole number, so these labels must
                // hold only what InitDate wrote.
                sixAttribute[j] = Convert.ToInt32(trans_ChooseBiologyContent.GetChild(i)
                    .Find("SellBiology/AttributeShow/AttributeNumber").GetChild(j).GetComponent<Text>().text);
            }

            sixAttributeList.Add(sixAttribute);
        }

        MyTools.AttributeSort(sortIndex, sixAttributeList, trans_ChooseBiologyContent, 6, 1);
        for (int i = 0; i < myBiologyHomeList.Count; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                trans_ChooseBiologyContent.GetChild(i).Find("SellBiology/AttributeShow/AttributeName").GetChild(j)
                    .gameObject.SetActive(false);
                trans_ChooseBiologyContent.GetChild(i).Find("SellBiology/AttributeShow/AttributeNumber").GetChild(j)
                    .gameObject.SetActive(false);
            }

            trans_ChooseBiologyContent.GetChild(i).Find("SellBiology/AttributeShow/AttributeName").GetChild(sortIndex)
                .gameObject.SetActive(true);
            trans_ChooseBiologyContent.GetChild(i).Find("SellBiology/AttributeShow/AttributeNumber").GetChild(sortIndex)
                .gameObject.SetActive(true);
        }
    }

    bool isCanExecuteClickEvent; //手指移开按钮后，不执行点击事件
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;

    private int sortIndex;
    private string bioID;
    private GameObject currentDownGo;


    private List<MyBiologyHome> myBiologyHomeList = new List<MyBiologyHome>();

    /// <summary>
    /// MySellBioTalkActivity.ChangeBiologyButton assigns this before opening the chooser, and
    /// GridButton reads it.
    /// </summary>
    public static Transform currentBox;

    private AttributeDropdown attributeDropDown;

    private Transform trans_ChooseBiologyContent;

    private Text txt_ChooseSellBiology_Title;
    /// <summary>
    /// Starts true so that a release before any press still passes the check, and ButtonUpAnim then
    /// returns early on the null currentDownGo.
    /// </summary>
    bool isCanPlayUpAnim = true;
    private MyScrollViewNew myScrollRect;
    private Button btn_Close;
    float lastScrollViewDataX = -10;
    private Button CloseButton;
}
