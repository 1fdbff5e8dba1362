/*
 * Looks up panel child objects by fixed hierarchy paths and keeps references to them, for the
 * popularity panel and for one unlock entry. It also drives the promotion pop-up built on
 * PopularityPromotePanelUI. The pop-up is started through Init with a tier id and keeps camera
 * movement locked every frame while it exists. Its OK listener is added after a short delay,
 * during which a beginner-guide step may be triggered. Closing restores the camera, reports to the
 * guide manager if one exists and destroys the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every reference is resolved once in the constructor. A renamed or moved child makes Find return
/// null, and the chained GetComponent call then throws.
/// </summary>
public class PopularityPanelUI
{
    public Transform Popularity;
    public Animation PopularityAnim;
    public Button CloseBtn_Big;
    public Button CloseBtn_Small;
    public RectTransform SliderRect;
    public Transform AllText;
    public Text PopularityNum_1;
    public Text PopularityNum_2;
    public Text NpcNum;
    public Text PopularityCurrentNum;
    public Text PopularityNum3;
    public ContentSizeFitter PopularityNum_1_SF;

    public Text PopularityUnlockHint_3;
    public ContentSizeFitter PopularityUnlockHint_3_SF;

    public GameObject UnlockHint_3_IconGo;

    public GameObject PopularityUnlockNone_1;
    public GameObject PopularityUnlockNone_2;
    public MyScrollViewNew UnlockItemScroll_1;
    public MyScrollViewNew UnlockItemScroll_2;
    public Transform UnlockItemContent_1;
    public Transform UnlockItemContent_2;
    public GameObject HighestShowGo;

    /// <summary>
    /// trans is the panel root. GrayBackground is looked up directly on it, the rest under its
    /// Popularity child, and the texts under Popularity/AllText.
    /// </summary>
    public PopularityPanelUI(Transform trans)
    {
        Popularity = trans.Find("Popularity");
        PopularityAnim = Popularity.GetComponent<Animation>();
        CloseBtn_Big = trans.Find("GrayBackground").GetComponent<Button>();
        CloseBtn_Small = Popularity.Find("CloseButton").GetComponent<Button>();
        SliderRect = Popularity.Find("SliderCont/Slider").GetComponent<RectTransform>();

        AllText = Popularity.Find("AllText");
        PopularityNum_1 = AllText.Find("PopularityNum_1").GetComponent<Text>();
        PopularityNum_1_SF = AllText.Find("PopularityNum_1").GetComponent<ContentSizeFitter>();
        PopularityNum_2 = AllText.Find("PopularityNum_1/PopularityNum_2").GetComponent<Text>();
        NpcNum = AllText.Find("NpcNum").GetComponent<Text>();
        PopularityCurrentNum = AllText.Find("PopularityCurrentNum").GetComponent<Text>();
        PopularityNum3 = AllText.Find("PopularityUnlockHint_3/PopularityNum3").GetComponent<Text>();

        PopularityUnlockHint_3 = AllText.Find("PopularityUnlockHint_3").GetComponent<Text>();
        PopularityUnlockHint_3_SF = AllText.Find("PopularityUnlockHint_3").GetComponent<ContentSizeFitter>();

        UnlockHint_3_IconGo = AllText.Find("PopularityUnlockHint_3/Icon").gameObject;

        PopularityUnlockNone_1 = AllText.Find("PopularityUnlockNone_1").gameObject;
        PopularityUnlockNone_2 = AllText.Find("PopularityUnlockNone_2").gameObject;
        UnlockItemScroll_1 = Popularity.Find("UnlockItemScroll_1").GetComponent<MyScrollViewNew>();
        UnlockItemScroll_2 = Popularity.Find("UnlockItemScroll_2").GetComponent<MyScrollViewNew>();
        UnlockItemContent_1 = Popularity.Find("UnlockItemScroll_1/Viewport/UnlockItemContent_1");
        UnlockItemContent_2 = Popularity.Find("UnlockItemScroll_2/Viewport/UnlockItemContent_2");
        HighestShowGo = Popularity.Find("HighestShow").gameObject;
        // Runs last because it writes into PopularityUnlockNone_1 and PopularityUnlockNone_2,
        // which must already be assigned.
        LanguageInit();
    }

    /// <summary>
    /// Fills the fixed labels once for the current MyData.LanguageID. They are not refreshed if the
    /// language changes while the panel exists.
    /// </summary>
    void LanguageInit()
    {
        AllText.Find("PopularityPanelTitle").GetComponent<Text>().text = MyDictionary.dicLanguageTable["PopularityPanelTitle"][MyData.LanguageID];
        AllText.Find("PopularityUnlockHint_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["PopularityUnlockHint_1"][MyData.LanguageID];
        AllText.Find("PopularityUnlockHint_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["PopularityUnlockHint_2"][MyData.LanguageID];
        AllText.Find("PopularityNpcHint").GetComponent<Text>().text = MyDictionary.dicLanguageTable["PopularityNpcHint"][MyData.LanguageID];
        AllText.Find("PopularityPopularityHint").GetComponent<Text>().text = MyDictionary.dicLanguageTable["PopularityPopularityHint"][MyData.LanguageID];
        // The fitter is laid out right after its text changes, so its width follows the new
        // string.
        AllText.Find("PopularityPopularityHint").GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        // Both empty-list labels use the same hint string.
        PopularityUnlockNone_1.transform.GetComponent<Text>().text = MyDictionary.dicLanguageTable["PopularityUnlockHint_4"][MyData.LanguageID];
        PopularityUnlockNone_2.transform.GetComponent<Text>().text = MyDictionary.dicLanguageTable["PopularityUnlockHint_4"][MyData.LanguageID];
    }
}


/// <summary>
/// The image and the button both come from the UnlockImage child. ButtonDownAnim and ButtonUpAnim
/// test for that child's name to open and close the hint.
/// </summary>
public class PopularityUnlockItemUI
{
    public Transform item;
    public Image UnlockImage;
    public Text ExpendSize;
    public Button UnlockImageBtn;

    public PopularityUnlockItemUI(Transform trans)
    {
        item = trans;
        UnlockImage = item.Find("UnlockImage").GetComponent<Image>();
        ExpendSize = item.Find("ExpendSize").GetComponent<Text>();

        UnlockImageBtn = item.Find("UnlockImage").GetComponent<Button>();
    }
}


/// <summary>
/// Init must be called before the pop-up can work, since the UI and the tier are only set there.
/// </summary>
public class PopularityPromotePanelCont:ButtonOnClickAnimBase
{
    public PopularityPromotePanelUI ui;
    MyPopularity pop;

    public void Init(int popID)
    {
        // Camera movement is locked here and re-locked in Update until Close_1 turns it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        ui = new PopularityPromotePanelUI(transform);
        pop = MyDictionary.dicMyPopularity[popID];
        ShowInit();
        ui.PopularityPromoteAnim.Play("UIOpenAnimation");
        StartCoroutine(AddButtonEvent());
    }

    void ShowInit()
    {
        ui.CurrentPopularityNum.text = MyData.player.Popularity.ToString();
        ui.NextNpcNum.text = pop.SceneNpcMaxNumber.ToString();
        // LastNpcNum shows the previous tier's NPC cap. It is left blank when popID minus one is
        // not in the table, for example for the lowest tier id.
        if(MyDictionary.dicMyPopularity.ContainsKey(pop.Id-1))
            ui.LastNpcNum.text = MyDictionary.dicMyPopularity[pop.Id - 1].SceneNpcMaxNumber.ToString();
        else
            ui.LastNpcNum.text = string.Empty;
    }

    /// <summary>
    /// Re-locks the camera every frame, so anything that turns camera movement back on while the
    /// pop-up is open has no lasting effect.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }


    IEnumerator AddButtonEvent()
    {
        for (int i = 0; i < 10; i++)
        {
            yield return null;
            // On the eighth frame (i == 7) the guide step starts, unless TriggerBeginnerPopularity
            // is 2 or no guide manager exists.
            if (i == 7 && MyData.dicMySingleData["TriggerBeginnerPopularity"] != 2 && BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.StartTriggerBeginner_Popularity2_First();
            }
        }
        ui.OKButton.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.OKButton);
    }

    void Close()
    {
        if(isCanExecuteClickEvent)
        {
            Close_1();
            isCanExecuteClickEvent = false;
        }
    }


    public void Close_1()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        if (BeginnerGuidanceManager2018.instance != null)
        {
            // Tells the guide manager the pop-up was closed with the key "popularity_2" and value
            // 1, before the object is destroyed.
            BeginnerGuidanceManager2018.instance.OnClickTriggerBeginner("popularity_2", 1);
        }
        Destroy(gameObject);
    }

    protected override void ButtonDownAnim(GameObject go)
    {
        if (go == null)
            return;

        // On press the OK button hides child 0 and shows child 1, and release swaps them back, so
        // the button needs at least two children.
        if (go.name.Equals("OKButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);

        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
            anim.Play("ButtonOnclickDown");
    }

    protected override void ButtonUpAnim(GameObject go)
    {
        if (go == null)
            return;
        if (go.name.Equals("OKButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
            anim.Play("ButtonOnclickUp");
    }
}
