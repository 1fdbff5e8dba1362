/*
 * Runs a two-character home panel. One tab pair picks the sister side (1) or the brother side (2),
 * and class tabs pick letters (2) or goods (3); the right-hand panel then shows the matching one
 * of four scroll controllers that are added when the component wakes. Every registered button goes
 * through shared down, up and exit handlers that arm isCanExecuteClickEvent only on a single-touch
 * press. Every click handler runs only while that flag is set and clears it afterwards, so a
 * multi-touch press or a press dragged off the button yields no click. Opening hides the
 * main-interface buttons, moves the camera point after a short delay and turns on isOpen; closing
 * undoes this, shrinks the panel and later deactivates its children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;

public class SisAndBroHomeMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Assigned in OnInit, so it refers to the most recently initialised panel; other components
    /// reach OpenInfor and the callbacks through it.
    /// </summary>
    public static SisAndBroHomeMgr2018 Instance;
    public SisterAndBrotherHomeUI sisterAndBrotherHomeUI;
    /// <summary>
    /// Set to true by Move1000 and to false by IeClose. It gates Update and the deferred child
    /// deactivation in IeClose_SetActive.
    /// </summary>
    public bool isOpen = false;

    private SkeletonAnimation broSkeletonAnimation;
    private SkeletonAnimation sisSkeletonAnimation;

    public SBH_SisLetterCont sbh_SisLetterCont;
    public SBH_BroLetterCont sbh_BroLetterCont;
    public SBH_SisGoodsCont sbh_SisGoodsCont;
    public SBH_BroGoodsCont sbh_BroGoodsCont;
    public SBH_LGInformation sbh_LGInformation;

    /// <summary>
    /// Assigned outside this file; RestoreLastChooseItemTrans hides its selection image and resets
    /// it to null whenever the visible list changes.
    /// </summary>
    public Transform lastChooseItemTrans;

    /// <summary>
    /// Object of the latest accepted press, kept so that the up animation plays on it even when the
    /// up or exit event, or a second touch, arrives elsewhere. It stays null until the first press.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Armed by ButtonDownEvent and cleared by exit, multi-touch and every click handler, so each
    /// press can trigger at most one click action.
    /// </summary>
    private bool isCanExecuteClickEvent = false;

    /// <summary>
    /// Stays -1 until ShowInit sets it to 1; any value other than 1 is handled as the brother side
    /// by the branching methods below.
    /// </summary>
    private int currentNpcType = -1;//1 妹妹  2 哥哥
    private int currentClassType = -1;//1 服装  2 信件  3 货物
    /// <summary>
    /// Letter filters are tracked per side, so switching sides restores that side's own filter
    /// label. OpenRefreshFilterShow resets both filters to 1 on every open.
    /// </summary>
    private int currentFilterType_Bro = -1;//1 全部  2 寄信  3 收信 4 其他
    private int currentFilterType_Sis = -1;//1 全部  2 寄信  3 收信 4 其他
    private int currentNumberOfPages = -1;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    /// <summary>
    /// Ensures the up animation plays once per press, whichever of up, exit or a second touch comes
    /// first.
    /// </summary>
    private bool isCanPlayUpAnim = true;

    private string str_GoodsItem_2018 = "GoodsItem_2018";
    private string str_LetterItem_2018 = "LetterItem_2018";
    private string str_SisAndBroHomeContent = "SisAndBroHomeContent";

    /// <summary>
    /// Sprite keys passed to MyPoolManager for the home background of each side.
    /// </summary>
    private string str_SisterHome = "SisterHome";
    private string str_BrotherHome = "BrotherHome";

    /// <summary>
    /// Order matters here: sisterAndBrotherHomeUI must exist before AddButtonEvent and AddBroAndSis
    /// read its buttons and anchor points. Awake also reads it through AddItem, so this setup must
    /// have run before Awake.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        ValueInit();
        SisAndBroHomeMgr2018.Instance = this;
        sisterAndBrotherHomeUI = new SisterAndBrotherHomeUI(transform);
        AddButtonEvent();
        AddBroAndSis();
    }

    /// <summary>
    /// Zeroes all nine new-item counters in the shared value object, so every hint marker shown by
    /// NewHintShow starts hidden until other code raises a count.
    /// </summary>
    private void ValueInit()
    {
        SisAndBroHome_Value.GetInstance().NewNum_BroClothes = 0;
        SisAndBroHome_Value.GetInstance().NewNum_BroGoods = 0;
        SisAndBroHome_Value.GetInstance().NewNum_BroLetter = 0;
        SisAndBroHome_Value.GetInstance().NewNum_BroTotal = 0;
        SisAndBroHome_Value.GetInstance().NewNum_SisClothes = 0;
        SisAndBroHome_Value.GetInstance().NewNum_SisGoods = 0;
        SisAndBroHome_Value.GetInstance().NewNum_SisLetter = 0;
        SisAndBroHome_Value.GetInstance().NewNum_SisTotal = 0;
        SisAndBroHome_Value.GetInstance().NewNum_SisAndBroTotal = 0;
    }

    /// <summary>
    /// First-open path. AddItem must come before ShowInit and OpenRefreshFilterShow, because both
    /// call into the scroll controllers that AddItem creates. NewHintShow runs last, after ShowInit
    /// has set currentNpcType to 1.
    /// </summary>
    private void Awake()
    {
        MainInterfaceNew.Instance.AllButtonHide();

        // The key is added only once, so reopening does not throw on a duplicate key.
        if (!MyDictionary.dicOpenedUI.ContainsKey("SisAndBroHomeMgr2018"))
        {
            MyDictionary.dicOpenedUI.Add("SisAndBroHomeMgr2018", transform);
        }
        StartCoroutine(Move1000());

        AddItem();
        ShowInit();
		OpenRefreshFilterShow();
        NewHintShow();
    }

    /// <summary>
    /// Resets the view to the sister side with the letter tab selected. It sets the type fields
    /// directly rather than going through the tab handlers, so the isCanExecuteClickEvent gate is
    /// bypassed.
    /// </summary>
    private void ShowInit()
    {
        currentNpcType = 1;
        currentClassType = 2;
        sisterAndBrotherHomeUI.SisterButton.transform.GetChild(0).gameObject.SetActive(false);
        sisterAndBrotherHomeUI.SisterButton.transform.GetChild(1).gameObject.SetActive(true);
        sisterAndBrotherHomeUI.BrotherButton.transform.GetChild(0).gameObject.SetActive(true);
        sisterAndBrotherHomeUI.BrotherButton.transform.GetChild(1).gameObject.SetActive(false);

        // All four scrolls are hidden first; then only the sister letter scroll is turned back on
        // below.
        AllScroll_Hint();
        // Clears the clothes and goods selection markers and leaves only the letter marker, which
        // ClassButtonSele_Show then turns on from currentClassType (2).
        ClassButtonSele_Hint(1);
        ClassButtonSele_Hint(3);
        ClassButtonSele_Show(currentClassType);
        sisterAndBrotherHomeUI.Letter_Sister_ScrollTrans.gameObject.SetActive(true);
        sisterAndBrotherHomeUI.RightContent_TitleText.text = MyDictionary.dicLanguageTable["Letter_1"][MyData.LanguageID];
        sisterAndBrotherHomeUI.Letter_OpenFilterBtn.gameObject.SetActive(true);

        sisterAndBrotherHomeUI.BrotherPoint.gameObject.SetActive(false);
        sisterAndBrotherHomeUI.SisterPoint.gameObject.SetActive(true);

        sisterAndBrotherHomeUI.HomeBackgroundImage.sprite = MyPoolManager.instance.GetSprite(str_SisterHome);

        // Requires sbh_SisLetterCont, which AddItem creates in Awake before ShowInit runs.
        sbh_SisLetterCont.On_Enable();
    }

    /// <summary>
    /// Each button gets its click action plus the shared down, up and exit handlers; without the
    /// latter, isCanExecuteClickEvent would never be set and no click action would run.
    /// </summary>
    private void AddButtonEvent()
    {
        sisterAndBrotherHomeUI.CloseButton.onClick.AddListener(Close);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.CloseButton);
        sisterAndBrotherHomeUI.SisterButton.onClick.AddListener(SisterButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.SisterButton);
        sisterAndBrotherHomeUI.BrotherButton.onClick.AddListener(BrotherButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.BrotherButton);
        sisterAndBrotherHomeUI.ClothesButton.onClick.AddListener(ClothesButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.ClothesButton);
        sisterAndBrotherHomeUI.LetterButton.onClick.AddListener(LetterButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.LetterButton);
        sisterAndBrotherHomeUI.GoodsButton.onClick.AddListener(GoodsButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.GoodsButton);

        sisterAndBrotherHomeUI.LastPageButton.onClick.AddListener(LastPageButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.LastPageButton);
        sisterAndBrotherHomeUI.NextPageButton.onClick.AddListener(NextPageButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.NextPageButton);

        sisterAndBrotherHomeUI.Letter_OpenFilterBtn.onClick.AddListener(OpenLetterFilterButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.Letter_OpenFilterBtn);
        sisterAndBrotherHomeUI.Letter_CloseChoFilterBtn_1.onClick.AddListener(CloseLetterFilterButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.Letter_CloseChoFilterBtn_1);
        sisterAndBrotherHomeUI.Letter_CloseChoFilterBtn_2.onClick.AddListener(CloseLetterFilterButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.Letter_CloseChoFilterBtn_2);
		sisterAndBrotherHomeUI.All_LetterButton.onClick.AddListener(All_LetterButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.All_LetterButton);
        sisterAndBrotherHomeUI.Send_LetterButton.onClick.AddListener(Send_LetterButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.Send_LetterButton);
        sisterAndBrotherHomeUI.Get_LetterButton.onClick.AddListener(Get_LetterButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.Get_LetterButton);
        sisterAndBrotherHomeUI.Other_LetterButton.onClick.AddListener(Other_LetterButton);
        AddDownUpAndExitEvent(sisterAndBrotherHomeUI.Other_LetterButton);
    }

    /// <summary>
    /// Adds the four list controllers to this object, each bound to its own scroll and content from
    /// the UI wrapper, plus an information controller on the prompt object. Later code reaches them
    /// only through these fields.
    /// </summary>
    private void AddItem()
    {
        sbh_SisLetterCont = gameObject.AddComponent<SBH_SisLetterCont>();
        sbh_SisLetterCont.Init(sisterAndBrotherHomeUI.Letter_Sister_Scroll, sisterAndBrotherHomeUI.Letter_Sister_Content);
        sbh_BroLetterCont = gameObject.AddComponent<SBH_BroLetterCont>();
        sbh_BroLetterCont.Init(sisterAndBrotherHomeUI.Letter_Brother_Scroll, sisterAndBrotherHomeUI.Letter_Brother_Content);
        sbh_SisGoodsCont = gameObject.AddComponent<SBH_SisGoodsCont>();
        sbh_SisGoodsCont.Init(sisterAndBrotherHomeUI.Goods_Sister_Scroll, sisterAndBrotherHomeUI.Goods_Sister_Content);
        sbh_BroGoodsCont = gameObject.AddComponent<SBH_BroGoodsCont>();
        sbh_BroGoodsCont.Init(sisterAndBrotherHomeUI.Goods_Brother_Scroll, sisterAndBrotherHomeUI.Goods_Brother_Content);
        // The information controller sits on the prompt object rather than on this one.
        sbh_LGInformation = sisterAndBrotherHomeUI.InformationPrompt.gameObject.AddComponent<SBH_LGInformation>();
        sbh_LGInformation.Init();
    }

    /// <summary>
    /// Spawns both character prefabs under their anchor points, forces the first child active,
    /// gives its renderer sorting order 100 and loops the stand animation. Both anchors end up
    /// inactive, so ShowInit and the side tabs decide which character is shown.
    /// </summary>
    private void AddBroAndSis()
    {
        Transform tempBro = MyPoolManager.instance.GetOnePrefab("Brother2018", sisterAndBrotherHomeUI.BrotherPoint);
        tempBro.localPosition = Vector3.zero;
        tempBro.localScale = new Vector3(215f, 215f, 215f);
        tempBro.GetChild(0).gameObject.SetActive(true);
        tempBro.GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 100;
        broSkeletonAnimation = tempBro.GetChild(0).GetComponent<SkeletonAnimation>();
        broSkeletonAnimation.loop = true;

        Transform tempSis = MyPoolManager.instance.GetOnePrefab("Sister2018", sisterAndBrotherHomeUI.SisterPoint);
        tempSis.GetChild(0).gameObject.SetActive(true);
        tempSis.localPosition = Vector3.zero;
        tempSis.localScale = new Vector3(210f, 210f, 210f);
        tempSis.GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 100;
        sisSkeletonAnimation = tempSis.GetChild(0).GetComponent<SkeletonAnimation>();
        sisSkeletonAnimation.loop = true;

        broSkeletonAnimation.AnimationName = "stand";
        sisSkeletonAnimation.AnimationName = "stand";

        sisterAndBrotherHomeUI.BrotherPoint.gameObject.SetActive(false);
        sisterAndBrotherHomeUI.SisterPoint.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reopen path for a panel that is already built. The scale is restored and every child is
    /// reactivated, undoing IeClose and IeClose_SetActive. The view is then reset exactly as on
    /// first open, except that the controllers are not added again.
    /// </summary>
    public void OpenAgain()
    {
        MainInterfaceNew.Instance.AllButtonHide();

        transform.localScale = Vector3.one;
        StopCoroutine(IeClose_SetActive());
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(true);
        }
        ShowInit();
        OpenRefreshFilterShow();
        NewHintShow();

        StartCoroutine(Move1000());
    }

    /// <summary>
    /// After 0.1 s, moves the tagged camera point's first child to (1000, 0, -100), stops the
    /// camera from moving, and only then sets isOpen, so Update ignores touches during the delay.
    /// </summary>
    private IEnumerator Move1000()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(1000, 0, -100);
        MyCameraCollerNew.Instance.IsCameraMove = false;

        isOpen = true;
    }

    /// <summary>
    /// When a second finger lands during a press, the pressed button springs back once and the
    /// pending click is cancelled.
    /// </summary>
    void Update()
    {
        if (!isOpen)
        {
            return;
        }

        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Close gesture from the close button; Close_1 is also public and can be called without the
    /// click gate.
    /// </summary>
    private void Close()
    {
        if (isCanExecuteClickEvent == true)
        {
            Close_1();
        }
    }

    /// <summary>
    /// Starts both coroutines. IeClose restores the camera and main buttons almost at once, and
    /// IeClose_SetActive deactivates the children later.
    /// </summary>
    public void Close_1()
    {
        StartCoroutine(IeClose_SetActive());
        StartCoroutine(IeClose());

        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// The camera point goes back to (0, 0, -100) at once. After 0.04 s the main buttons and camera
    /// movement are restored, the panel is scaled to zero and isOpen becomes false.
    /// </summary>
    private IEnumerator IeClose()
    {
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        yield return new WaitForSeconds(0.04f);

        MainInterfaceNew.Instance.AllButtonShow();
        MyCameraCollerNew.Instance.IsCameraMove = true;
        transform.localScale = Vector3.zero;
        isOpen = false;
    }

    /// <summary>
    /// Deactivates the children 0.5 s after closing, but only if the panel is still closed.
    /// Example: close at t=0, isOpen becomes false at 0.04, OpenAgain runs at 0.2 and Move1000 sets
    /// isOpen to true at 0.3; the check at 0.5 then sees true and keeps the children active.
    /// </summary>
    private IEnumerator IeClose_SetActive()
    {
        yield return new WaitForSeconds(0.5f);

        if (isOpen == false)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Switches to the sister side; pressing it while the sister side is already shown only
    /// consumes the click.
    /// </summary>
    private void SisterButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            int tempCurrentNpcType = 1;

            if (tempCurrentNpcType != currentNpcType)
            {
                // Stops every coroutine this component has started, including any that are still
                // waiting, before the view changes.
                StopAllCoroutines();

                sisterAndBrotherHomeUI.SisterButton.transform.GetChild(0).gameObject.SetActive(false);
                sisterAndBrotherHomeUI.SisterButton.transform.GetChild(1).gameObject.SetActive(true);
                sisterAndBrotherHomeUI.BrotherButton.transform.GetChild(0).gameObject.SetActive(true);
                sisterAndBrotherHomeUI.BrotherButton.transform.GetChild(1).gameObject.SetActive(false);
                // currentNpcType has to be updated before NewHintShow and ShowNewRightPanel,
                // because both choose their data from it.
                currentNpcType = tempCurrentNpcType;

                sisterAndBrotherHomeUI.BrotherPoint.gameObject.SetActive(false);
                sisterAndBrotherHomeUI.SisterPoint.gameObject.SetActive(true);
                NewHintShow();
                sisterAndBrotherHomeUI.HomeBackgroundImage.sprite = MyPoolManager.instance.GetSprite(str_SisterHome);
                ShowNewRightPanel();
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Mirror of SisterButton for the brother side (type 2), with the brother background and anchor
    /// point.
    /// </summary>
    private void BrotherButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            int tempCurrentNpcType = 2;

            if (tempCurrentNpcType != currentNpcType)
            {
                StopAllCoroutines();

                sisterAndBrotherHomeUI.SisterButton.transform.GetChild(1).gameObject.SetActive(false);
                sisterAndBrotherHomeUI.SisterButton.transform.GetChild(0).gameObject.SetActive(true);
                sisterAndBrotherHomeUI.BrotherButton.transform.GetChild(1).gameObject.SetActive(true);
                sisterAndBrotherHomeUI.BrotherButton.transform.GetChild(0).gameObject.SetActive(false);
                currentNpcType = tempCurrentNpcType;

                sisterAndBrotherHomeUI.BrotherPoint.gameObject.SetActive(true);
                sisterAndBrotherHomeUI.SisterPoint.gameObject.SetActive(false);
                sisterAndBrotherHomeUI.HomeBackgroundImage.sprite = MyPoolManager.instance.GetSprite(str_BrotherHome);
                NewHintShow();
                ShowNewRightPanel();
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Hides the selection image of the last chosen item, whether it is a letter item or a goods
    /// item, by trying each component type in turn.
    /// </summary>
    private void RestoreLastChooseItemTrans() 
    {
        if (lastChooseItemTrans != null)
        {
            Component tempComponent = lastChooseItemTrans.GetComponent<SisAndBroHome_LetterItemCont>();

            if (tempComponent != null)
            {
                (tempComponent as SisAndBroHome_LetterItemCont).LetterItemUI.SelectedImageTrans.gameObject.SetActive(false);
            }
            else 
            {
                tempComponent = lastChooseItemTrans.GetComponent<SisAndBroHome_GoodsItemCont>();
                if (tempComponent != null)
                {
                    (tempComponent as SisAndBroHome_GoodsItemCont).GoodsItemUI.SelectedImageTrans.gameObject.SetActive(false);
                }
            }
        }
        // Cleared even when neither component was found, so a stale reference never survives a
        // list change.
        lastChooseItemTrans = null;
    }

    /// <summary>
    /// The clothes tab shows a not-yet-open hint and never changes currentClassType.
    /// </summary>
    private void ClothesButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            WaitOpenHint.Instance.TextHint("暂未开放");
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Switches to the letter list (class 2) for the current side; reselecting the current tab only
    /// consumes the click.
    /// </summary>
    private void LetterButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            int tempCurrentClassType = 2;

            if (tempCurrentClassType != currentClassType)
            {
                // -1 means no tab has been chosen yet, so there is no old marker to hide.
                if (currentClassType != -1)
                {
                    ClassButtonSele_Hint(currentClassType);
                }
                StopAllCoroutines();
                ClassButtonSele_Show(tempCurrentClassType);
                currentClassType = tempCurrentClassType;
                ShowNewRightPanel();
            }
            isCanExecuteClickEvent = false;
        }
    }

    private void GoodsButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            int tempCurrentClassType = 3;

            if (tempCurrentClassType != currentClassType)
            {
                if (currentClassType != -1)
                {
                    ClassButtonSele_Hint(currentClassType);
                }
                StopAllCoroutines();
                ClassButtonSele_Show(tempCurrentClassType);
                currentClassType = tempCurrentClassType;
                ShowNewRightPanel();
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Hides the selection marker of a class tab; values outside 1 to 3 do nothing.
    /// </summary>
    private void ClassButtonSele_Hint(int lastClassType)
    {
        switch (lastClassType)
        {
            case 1:
                sisterAndBrotherHomeUI.SelectedImage_ClothesButton.SetActive(false);
                break;
            case 2:
                sisterAndBrotherHomeUI.SelectedImage_LetterButton.SetActive(false);
                break;
            case 3:
                sisterAndBrotherHomeUI.SelectedImage_GoodsButton.SetActive(false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the selection marker of a class tab. The parameter shadows the field of the same name,
    /// so this method reads only its argument.
    /// </summary>
    private void ClassButtonSele_Show(int currentClassType)
    {
        switch (currentClassType)
        {
            case 1:
                sisterAndBrotherHomeUI.SelectedImage_ClothesButton.SetActive(true);
                break;
            case 2:
                sisterAndBrotherHomeUI.SelectedImage_LetterButton.SetActive(true);
                break;
            case 3:
                sisterAndBrotherHomeUI.SelectedImage_GoodsButton.SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Deactivates whichever of the four scrolls are active; the callers then turn exactly one back
    /// on.
    /// </summary>
    private void AllScroll_Hint()
    {
        if (sisterAndBrotherHomeUI.Letter_Sister_ScrollTrans.gameObject.activeSelf == true)
        {
            sisterAndBrotherHomeUI.Letter_Sister_ScrollTrans.gameObject.SetActive(false);
        }
        if (sisterAndBrotherHomeUI.Letter_Brother_ScrollTrans.gameObject.activeSelf == true)
        {
            sisterAndBrotherHomeUI.Letter_Brother_ScrollTrans.gameObject.SetActive(false);
        }
        if (sisterAndBrotherHomeUI.Goods_Sister_ScrollTrans.gameObject.activeSelf == true)
        {
            sisterAndBrotherHomeUI.Goods_Sister_ScrollTrans.gameObject.SetActive(false);
        }
        if (sisterAndBrotherHomeUI.Goods_Brother_ScrollTrans.gameObject.activeSelf == true)
        {
            sisterAndBrotherHomeUI.Goods_Brother_ScrollTrans.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Plays the hide animation, waits at least 0.3 s and then until the animation has stopped,
    /// swaps the content with ShowNewRightPanel and plays the show animation.
    /// </summary>
    private IEnumerator IeButtonOnClick_Anim()
    {
        sisterAndBrotherHomeUI.RightContentAnim.Play("RightContentHint");
        yield return new WaitForSeconds(0.3f);
        while (sisterAndBrotherHomeUI.RightContentAnim.isPlaying == true)
        {
            yield return null;
        }
        ShowNewRightPanel();
        sisterAndBrotherHomeUI.RightContentAnim.Play("RightContentShow");
    }

    /// <summary>
    /// Rebuilds the right panel from currentNpcType and currentClassType. It first hides all
    /// scrolls and clears the last selection, then enables one scroll, sets the title and the
    /// filter button, and asks the matching controller to refresh through On_Enable.
    /// </summary>
    private void ShowNewRightPanel() 
    {
        AllScroll_Hint();
        RestoreLastChooseItemTrans();
        if (currentNpcType == 1)
        {
            switch (currentClassType)
            {
                // Clothes (1) and unknown classes leave every scroll hidden and keep the previous
                // title.
                case 1:
                    break;
                case 2:
                    sisterAndBrotherHomeUI.Letter_Sister_ScrollTrans.gameObject.SetActive(true);
                    sisterAndBrotherHomeUI.RightContent_TitleText.text = MyDictionary.dicLanguageTable["Letter_1"][MyData.LanguageID];
                    sisterAndBrotherHomeUI.Letter_OpenFilterBtn.gameObject.SetActive(true);
                    // Refreshes the filter label from this side's own stored filter, because the
                    // label is shared by both sides.
                    RefreshFilterButtonShow(currentFilterType_Sis);
                    sbh_SisLetterCont.On_Enable();
                    break;
                case 3:
                    sisterAndBrotherHomeUI.Goods_Sister_ScrollTrans.gameObject.SetActive(true);
                    sisterAndBrotherHomeUI.RightContent_TitleText.text = MyDictionary.dicLanguageTable["Goods_2"][MyData.LanguageID];
                    sisterAndBrotherHomeUI.Letter_OpenFilterBtn.gameObject.SetActive(false);
                    sbh_SisGoodsCont.On_Enable();
                    break;
                default:
                    break;
            }
        }
        else 
        {
            switch (currentClassType)
            {
                case 1:
                    break;
                case 2:
                    sisterAndBrotherHomeUI.Letter_Brother_ScrollTrans.gameObject.SetActive(true);
                    sisterAndBrotherHomeUI.RightContent_TitleText.text = MyDictionary.dicLanguageTable["Letter_1"][MyData.LanguageID];
                    sisterAndBrotherHomeUI.Letter_OpenFilterBtn.gameObject.SetActive(true);
                    RefreshFilterButtonShow(currentFilterType_Bro);
                    sbh_BroLetterCont.On_Enable();
                    break;
                case 3:
                    sisterAndBrotherHomeUI.Goods_Brother_ScrollTrans.gameObject.SetActive(true);
                    sisterAndBrotherHomeUI.RightContent_TitleText.text = MyDictionary.dicLanguageTable["Goods_2"][MyData.LanguageID];
                    sisterAndBrotherHomeUI.Letter_OpenFilterBtn.gameObject.SetActive(false);
                    sbh_BroGoodsCont.On_Enable();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Delegates paging to the controller for the current side and class; the clothes tab has
    /// nothing to page.
    /// </summary>
    private void LastPageButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            if (currentNpcType == 1)
            {
                switch (currentClassType)
                {
                    case 1:
                        break;
                    case 2:
                        sbh_SisLetterCont.LastPage();
                        break;
                    case 3:
                        sbh_SisGoodsCont.LastPage();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (currentClassType)
                {
                    case 1:
                        break;
                    case 2:
                        sbh_BroLetterCont.LastPage();
                        break;
                    case 3:
                        sbh_BroGoodsCont.LastPage();
                        break;
                    default:
                        break;
                }
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Same routing as LastPageButton, calling NextPage instead.
    /// </summary>
    private void NextPageButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            if (currentNpcType == 1)
            {
                switch (currentClassType)
                {
                    case 1:
                        break;
                    case 2:
                        sbh_SisLetterCont.NextPage();
                        break;
                    case 3:
                        sbh_SisGoodsCont.NextPage();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (currentClassType)
                {
                    case 1:
                        break;
                    case 2:
                        sbh_BroLetterCont.NextPage();
                        break;
                    case 3:
                        sbh_BroGoodsCont.NextPage();
                        break;
                    default:
                        break;
                }
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Shows the filter chooser by scaling it to one, and freezes dragging on the current side's
    /// letter scroll so the list does not move underneath it.
    /// </summary>
    private void OpenLetterFilterButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            sisterAndBrotherHomeUI.Letter_ChooseFilterBtnsTrans.localScale = Vector3.one;

            if (currentNpcType == 1)
            {
                switch (currentClassType)
                {
                    case 1:
                        break;
                    case 2:
                        // Only the letter scrolls are frozen here, since the filter button is
                        // hidden on the goods tab.
                        sbh_SisLetterCont.mySisAndBroHomeScroll.is_Drag = false;
                        break;
                    case 3:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (currentClassType)
                {
                    case 1:
                        break;
                    case 2:
                        sbh_BroLetterCont.mySisAndBroHomeScroll.is_Drag = false;
                        break;
                    case 3:
                        break;
                    default:
                        break;
                }
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Hides the chooser by scaling it to zero and re-enables dragging on all four scrolls through
    /// CloseFilterCallBack.
    /// </summary>
    private void CloseLetterFilterButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            sisterAndBrotherHomeUI.Letter_ChooseFilterBtnsTrans.localScale = Vector3.zero;
            CloseFilterCallBack();
            isCanExecuteClickEvent = false;
        }
    }

	/// <summary>
	/// The four filter buttons map to filter types 1 to 4. Each handler clears the flag only after
	/// Filter returns, and this order is needed: Filter calls CloseLetterFilterButton, which runs
	/// only while the flag is still set.
	/// </summary>
	private void All_LetterButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            Filter(1);
            isCanExecuteClickEvent = false;
        }
    }

    private void Send_LetterButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            Filter(2);
            isCanExecuteClickEvent = false;
        }
    }

    private void Get_LetterButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            Filter(3);
            isCanExecuteClickEvent = false;
        }
    }

    private void Other_LetterButton()
    {
        if (isCanExecuteClickEvent == true)
        {
            Filter(4);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Applies a letter filter to the current side and then closes the chooser.
    /// </summary>
    private void Filter(int filterType)
    {
       if (currentNpcType == 1)
        {
            // Picking the filter that is already active skips the refresh and only closes the
            // chooser.
            if (filterType != currentFilterType_Sis)
            {
                currentFilterType_Sis = filterType;
                RestoreLastChooseItemTrans();
                RefreshFilterButtonShow(currentFilterType_Sis);
                FilterRefresh();
            }
            // Relies on isCanExecuteClickEvent still being true from the calling button handler;
            // if it were cleared first, the chooser would stay open and dragging would stay
            // frozen.
            CloseLetterFilterButton();
        }
        else
        {
            if (filterType != currentFilterType_Bro)
            {
                currentFilterType_Bro = filterType;
                RestoreLastChooseItemTrans();
                RefreshFilterButtonShow(currentFilterType_Bro);
                FilterRefresh();
            }
            CloseLetterFilterButton();
        }
    }

    /// <summary>
    /// Writes the same localized filter name to both filter labels.
    /// </summary>
    private void RefreshFilterButtonShow(int currentFilterType)
    {
        // Any type outside 1 to 4 leaves both labels empty.
        string showText = string.Empty;
        switch (currentFilterType)
        {
            case 1:
                showText = MyDictionary.dicLanguageTable["all"][MyData.LanguageID];//全部
                break;
            case 2:
                showText = MyDictionary.dicLanguageTable["Send_Letter"][MyData.LanguageID];//寄出
                break;
            case 3:
                showText = MyDictionary.dicLanguageTable["Get_Letter"][MyData.LanguageID];//收到
                break;
            case 4:
                showText = MyDictionary.dicLanguageTable["Other_1"][MyData.LanguageID];//其他
                break;
            default:
                break;
        }
        sisterAndBrotherHomeUI.Letter_StateFilterText_1.text = showText;
        sisterAndBrotherHomeUI.Letter_StateFilterText_2.text = showText;
    }

    /// <summary>
    /// Reloads the current side's letter list with that side's stored filter.
    /// </summary>
    private void FilterRefresh()
    {
        if (currentNpcType == 1) {
            sbh_SisLetterCont.FilterRefreshShow(currentFilterType_Sis);
        }
        else
        {
            // The brother refresh passes false here, while the open-time refresh in
            // OpenRefreshFilterShow passes true.
            sbh_BroLetterCont.FilterRefreshShow(currentFilterType_Bro, false);
        }
    }

    /// <summary>
    /// Resets both sides to filter 1 on every open and reloads both letter lists. The label is
    /// taken from the brother filter, which at this point equals the sister filter.
    /// </summary>
    private void OpenRefreshFilterShow() 
    {
        currentFilterType_Sis = 1;
        sbh_SisLetterCont.FilterRefreshShow(currentFilterType_Sis);
        currentFilterType_Bro = 1;
        sbh_BroLetterCont.FilterRefreshShow(currentFilterType_Bro, true);
        RefreshFilterButtonShow(currentFilterType_Bro);
        RestoreLastChooseItemTrans();
    }

    /// <summary>
    /// Accepts a press only while at most one finger is down; this arms the click and the up
    /// animation.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;

            // GrayBackground is pressed without the click sound.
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
    /// Plays the up animation on the stored pressed object rather than on go, and leaves
    /// isCanExecuteClickEvent set so that the button's onClick can still run.
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Leaving the button before release cancels the click as well as springing it back.
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Assigns rather than adds the three handlers, so calling this again for the same button
    /// replaces its earlier handlers.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// The four named objects have no press animation; every other registered button must carry an
    /// Animation component with the down clip.
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground")
            || go.name.Equals("CloseButton")
            || go.name.Equals("CloseChooseLetterFilterTypeButton") 
            || go.name.Equals("ChooseLetterFilterCloseButton"))
        {
            return;
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    /// <summary>
    /// Counterpart of ButtonDownAnim with the same name exclusions, playing the up clip.
    /// </summary>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and Update can call this method before any
        // press.
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground")
            || go.name.Equals("CloseButton")
            || go.name.Equals("CloseChooseLetterFilterTypeButton")
            || go.name.Equals("ChooseLetterFilterCloseButton"))
        {
            return;
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    /// <summary>
    /// Forwards to the information controller, which is reached by other components through
    /// Instance.
    /// </summary>
    public void OpenInfor(string type, int id)
    {
        sbh_LGInformation.Open(type, id);
    }

    /// <summary>
    /// Re-enables dragging on all four scrolls, not only the one frozen by OpenLetterFilterButton.
    /// </summary>
    public void CloseFilterCallBack()
    {
        sbh_SisLetterCont.mySisAndBroHomeScroll.is_Drag = true;
        sbh_BroLetterCont.mySisAndBroHomeScroll.is_Drag = true;
        sbh_SisGoodsCont.mySisAndBroHomeScroll.is_Drag = true;
        sbh_BroGoodsCont.mySisAndBroHomeScroll.is_Drag = true;
    }

    /// <summary>
    /// Calls IsOnlyNotDrag(false) on all four scrolls when the information prompt closes.
    /// </summary>
    public void CloseSBH_LGInformationCallBack()
    {
        sbh_SisLetterCont.mySisAndBroHomeScroll.IsOnlyNotDrag(false);
        sbh_BroLetterCont.mySisAndBroHomeScroll.IsOnlyNotDrag(false);
        sbh_SisGoodsCont.mySisAndBroHomeScroll.IsOnlyNotDrag(false);
        sbh_BroGoodsCont.mySisAndBroHomeScroll.IsOnlyNotDrag(false);
    }

    /// <summary>
    /// Formats the page indicator; for example currentPage 2 and totalNum 5 display "2/5".
    /// </summary>
    public void ShowCurrentPage(int currentPage,int totalNum)
    {
        sisterAndBrotherHomeUI.NumberOfPages.text = currentPage + "/" + totalNum;
    }

    /// <summary>
    /// Shows each class tab's new-item marker when the counter for the current side and class is
    /// above zero. Because of ValueInit, all markers stay hidden until other code raises a counter.
    /// </summary>
    public void NewHintShow()
    {
        // Any currentNpcType other than 1 reads the brother counters.
        if (currentNpcType == 1)
        {
            if (SisAndBroHome_Value.GetInstance().NewNum_SisClothes > 0)
            {
                sisterAndBrotherHomeUI.NewHint_ClothesButton.gameObject.SetActive(true);
            }
            else 
            {
                sisterAndBrotherHomeUI.NewHint_ClothesButton.gameObject.SetActive(false);
            }

            if (SisAndBroHome_Value.GetInstance().NewNum_SisLetter > 0)
            {
                sisterAndBrotherHomeUI.NewHint_LetterButton.gameObject.SetActive(true);
            }
            else
            {
                sisterAndBrotherHomeUI.NewHint_LetterButton.gameObject.SetActive(false);
            }

            if (SisAndBroHome_Value.GetInstance().NewNum_SisGoods > 0)
            {
                sisterAndBrotherHomeUI.NewHint_GoodsButton.gameObject.SetActive(true);
            }
            else
            {
                sisterAndBrotherHomeUI.NewHint_GoodsButton.gameObject.SetActive(false);
            }
        }
        else 
        {
            if (SisAndBroHome_Value.GetInstance().NewNum_BroClothes > 0)
            {
                sisterAndBrotherHomeUI.NewHint_ClothesButton.gameObject.SetActive(true);
            }
            else
            {
                sisterAndBrotherHomeUI.NewHint_ClothesButton.gameObject.SetActive(false);
            }

            if (SisAndBroHome_Value.GetInstance().NewNum_BroLetter > 0)
            {
                sisterAndBrotherHomeUI.NewHint_LetterButton.gameObject.SetActive(true);
            }
            else
            {
                sisterAndBrotherHomeUI.NewHint_LetterButton.gameObject.SetActive(false);
            }

            if (SisAndBroHome_Value.GetInstance().NewNum_BroGoods > 0)
            {
                sisterAndBrotherHomeUI.NewHint_GoodsButton.gameObject.SetActive(true);
            }
            else
            {
                sisterAndBrotherHomeUI.NewHint_GoodsButton.gameObject.SetActive(false);
            }
        }
    }

    public void Failure()
    {

    }

    public void FiniSh(BaseUI ui)
    {

    }
}
