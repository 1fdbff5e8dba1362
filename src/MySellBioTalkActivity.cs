/*
 * Shows the creature on the shelf held in the static bioShelf, along with its six attribute values
 * and the NPC reviews stored for that shelf. Its buttons take the creature off sale, open a
 * chooser to swap it, or close the panel. Press visuals and click cancellation come only from the
 * down, up and exit events, through the flags isCanPlayUpAnim and isCanExecuteClickEvent. Camera
 * movement is locked while the panel is open, and MyData.isCanBuyBio is false while it is enabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MySellBioTalkActivity : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Must be assigned before the panel initialises, since InitDate reads it straight away.
    /// </summary>
    public static Transform bioShelf;

    bool isCanExecuteClickEvent; //手指移开按钮后，不执行点击事件
    private GameObject currentDownGo;
    bool isNotSell;


    private MySellBioScript mySellBioScript;
    private Transform bio;
    private int shelfID;
    private string bioID;

    private Button notSellButton;
    private Button changeBiologyButton;
    private Button closeButton;
    private Button GaryBackground;

    Transform AppraisalGridContent;

    Transform bioPoint;
    private Text[] txt_SixAttributeName;
    private Text[] txt_SixAttributeValue;
    private Text title;
    private Text bioName;

    bool isCanPlayUpAnim = true;

    /// <summary>
    /// Lookups run before InitDate, which writes into txt_SixAttributeValue, bioPoint, bioName and
    /// AppraisalGridContent.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        MyCameraCollerNew.Instance.IsCameraMove = false;

        FindTransForm();
        FindText();
        FindButtton();
        InitDate();
    }

    void FindTransForm()
    {
        AppraisalGridContent = transform.Find("AppraisalBackground/AppraisalGridScroll/Viewport/AppraisalGridContent");
        bioPoint = transform.Find("AppraisalBackground/BiologyPoint");
    }

    void FindText()
    {
        txt_SixAttributeName = new Text[6];
        txt_SixAttributeValue = new Text[6];

        // Value label i is child i of AttributeNum, and InitDate writes the i-th attribute into
        // it.
        for (int i = 0; i < 6; i++)
        {
            txt_SixAttributeValue[i] = transform.Find("AppraisalBackground/AttributeShow/AttributeNum").GetChild(i)
                .GetComponent<Text>();
        }


        title = transform.Find("AppraisalBackground/SellBiology_Appraisal").GetComponent<Text>();
        bioName = transform.Find("AppraisalBackground/BiologyNameText").GetComponent<Text>();
    }

    void FindButtton()
    {
        notSellButton = transform.Find("AppraisalBackground/NotSellButton").GetComponent<Button>();
        changeBiologyButton = transform.Find("AppraisalBackground/ChangeBiologyButton").GetComponent<Button>();
        closeButton = transform.Find("AppraisalBackground/CloseButton").GetComponent<Button>();
        GaryBackground = transform.Find("GaryBackground").GetComponent<Button>();

        // Only the three panel buttons get press visuals; the grey background just closes the
        // panel on click.
        AddDownUpAndExitEvent(notSellButton);
        AddDownUpAndExitEvent(changeBiologyButton);
        AddDownUpAndExitEvent(closeButton);

        notSellButton.onClick.AddListener(NotSellButton);
        changeBiologyButton.onClick.AddListener(ChangeBiologyButton);
        closeButton.onClick.AddListener(CloseButton);
        GaryBackground.onClick.AddListener(CloseButton);
    }

    /// <summary>
    /// Reads the shelf id and the creature ID from the shelf's script and loads that creature. It
    /// fills in the attributes, the model and the name, then adds one review row for each
    /// evaluation stored for the shelf.
    /// </summary>
    void InitDate()
    {
        mySellBioScript = bioShelf.GetComponent<MySellBioScript>();
        shelfID = mySellBioScript.id;
        bioID = mySellBioScript.BioID; //biologyID

        MyBiologyHome myBiologyHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(bioID);

        int[] sixAttribute = new int[6];
        sixAttribute = MyTools.GetOneBioSixAttributeNew(myBiologyHome.PartsID);
        for (int j = 0; j < 6; j++)
        {
            txt_SixAttributeValue[j].text = sixAttribute[j].ToString();
        }

        //加载生物
        GameObject bio = null;
        // Humanoid uses model 0 under bioPoint child 0, and FourFoot uses model 1 under child 1;
        // these are the only two bone types that get a model.
        switch (myBiologyHome.BoneID)
        {
            case (int) myBiologyHomeBioBoneType.Humanoid:
                bio = MyPoolManager.instance.GetGameObj(MyData.imageBio[0], bioPoint.GetChild(0));
                break;
            case (int) myBiologyHomeBioBoneType.FourFoot:
                bio = MyPoolManager.instance.GetGameObj(MyData.imageBio[1], bioPoint.GetChild(1));
                break;
        }

         MyTools.ChangCloth_Image(bio.transform, myBiologyHome.PartsID, 0.7f);
        bioName.text = myBiologyHome.BiologyID.Split('|')[1];

        //根据店面ID加载评价
        List<MyNpcEvaluate> myNpcEvaluateList = SqliteMethodImplementation.GetInstance().GetMyAllEvaluate(shelfID);
        for (int i = 0; i < myNpcEvaluateList.Count; i++)
        {
            Transform grid = null;
            // Review text of up to 11 characters gets the one-line grid and longer text the
            // two-line grid. For example, 11 characters gives one line and 12 gives two.
            if (myNpcEvaluateList[i].Content.Length <= 11)
            {
                grid = MyPoolManager.instance.GetGameObj("AppraisalOneLinesGrid",
                    AppraisalGridContent).transform;
            }
            else
            {
                grid = MyPoolManager.instance.GetGameObj("AppraisalTwoLinesGrid", AppraisalGridContent)
                    .transform;
            }

            grid.Find("AppraisalGrid/AppraisalText").GetComponent<Text>().text = myNpcEvaluateList[i].Content;
            // The NPC's picture and name come from dicMyNpcDate by NpcID. The name is a
            // language-table key that is looked up with MyData.LanguageID.
            string picStr = MyDictionary.dicMyNpcDate[myNpcEvaluateList[i].NpcID].npcPic;
            grid.Find("AppraisalGrid/NpcFace").GetComponent<Image>().sprite =
                MyPoolManager.instance.GetSprite(picStr);

            string str = MyDictionary.dicMyNpcDate[myNpcEvaluateList[i].NpcID].npcName;
            string languagestr = MyDictionary.dicLanguageTable[str][MyData.LanguageID];
            grid.Find("AppraisalGrid/NpcName").GetComponent<Text>().text = languagestr;
            grid.Find("AppraisalGrid/TimeText").GetComponent<Text>().text = myNpcEvaluateList[i].Time;
        }
    }

    /// <summary>
    /// Frees the shelf in the database, returns its displayed creature to the pool, and resets the
    /// script's ID to "0" and its money to 0 before closing. If both mount points hold a child, the
    /// one at peoplePoint is the one removed.
    /// </summary>
    void NotSellButton()
    {
        isNotSell = true;
        SqliteMethodImplementation.GetInstance().NotSellBio(shelfID);

        if (mySellBioScript.fourPoint.childCount > 0)
        {
            bio = mySellBioScript.fourPoint.GetChild(0);
        }

        if (mySellBioScript.peoplePoint.childCount > 0)
        {
            bio = mySellBioScript.peoplePoint.GetChild(0);
        }

        // The model is moved under the GameController object before pooling, which takes it out of
        // the shelf hierarchy.
        bio.SetParent(GameObject.FindWithTag("GameController").transform);
        MyPoolManager.instance.DelGameObject(bio);

        mySellBioScript.BioID = "0";
        mySellBioScript.MoneyNum = 0;

        CloseButton();
    }

    /// <summary>
    /// Passes this shelf to the chooser through MySellBioActivity.currentBox, opens the chooser
    /// under the prompt canvas, and then closes this panel.
    /// </summary>
    void ChangeBiologyButton()
    {
        isNotSell = true;

        MySellBioActivity.currentBox = bioShelf;
        UIMgr.Instance.ShowUI("ChooseSellBiology2018", typeof(MyChooseSellBiologyActivity),
            "Canvas/MainCanvas/Prompt", this, null, false);

        CloseButton();
        // This must come after CloseButton, which turns camera movement back on. Setting it to
        // false again keeps the camera locked while the chooser is open.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void CloseButton()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        UIMgr.Instance.DestroyUI(this.transform.name);
    }


    /// <summary>
    /// Ignored while two or more fingers are down. Otherwise it plays the sound unless the object
    /// is the grey background, records and animates the press, and arms both the click and the
    /// release visual.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }

            currentDownGo = go;
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }


    /// <summary>
    /// Leaving the button before release cancels the click as well as restoring the visual.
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
    /// The two action buttons show their pressed state by hiding child 0 and showing child 1. Close
    /// and background objects get no visual, and any other object plays ButtonOnclickDown.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground"))
        {
            return;
        }

        if (go.name.Equals("NotSellButton") || go.name.Equals("ChangeBiologyButton"))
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

        if (go.name.Equals("NotSellButton") || go.name.Equals("ChangeBiologyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            return;
        }

        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }


    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    /// <summary>
    /// MyData.isCanBuyBio stays false for as long as this panel is enabled and goes back to true
    /// when the panel is disabled.
    /// </summary>
    void  OnEnable() {
        MyData.isCanBuyBio = false;
    }
    void OnDisable() {
        MyData.isCanBuyBio = true;
    }
}
