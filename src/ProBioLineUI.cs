/*
 * Wraps one biology production line in the UI. The constructor looks up the line's open and
 * not-open subtrees, the cost displays on the open button and the switch button, using fixed child
 * names and indices, and then fills in the localized captions. After that, callers work through
 * the cached public references. UnselectedShow and SelectedShow flip the line between its two
 * highlight looks. The prefab hierarchy must match the names and child counts used here, because
 * each lookup builds on the one before it.
 */
using UnityEngine;
using UnityEngine.UI;


public class ProBioLineUI
{
    public Transform transLine;                     //生物生产线生物

    //开放状态下
    public Transform Open;                          //开放生产线根节点

    public Transform ProBioLocaContent;             //开放状态下生物生产线节点下的生物生产地点
    //未开启状态下的该生产线
    public Transform NotOpen;                       //生产线未开启状态根节点

    public Transform UnselectedBg_1;                         
    public Transform SelectedBg_1;                       
    public Transform UnselectedBg_2Down;                          
    public Transform SelectedBg_2Down;                            
    public Transform UnselectedBg_2Up;                            
    public Transform SelectedBg_2Up;                              

    public Transform ProLineButtonTrans;            //切换按钮Trans
    public Button ProductionLineButton;             //生物生产线按钮
    public Text[] ProductionLineIndex;              //当前生产线编号
    public Animation ProLineButtonAnim;             //生物生产线按钮动画

    public Animation NotOpenAnim;                   //（生产线未开启状态根节点）动画
    public Text NotOpenHintText;
    public Button OpenButton;                       //消耗钻石开启按钮
    public Image[] OpenExpendImage;                 //开启生产线花费资源
    public Text[] OpenExpendNumber;                 //开启生产线花费资源个数

    /// <summary>
    /// Expects trans to hold children named Open, NotOpen and ProductionLineButton. Transform.Find
    /// returns null for a missing name, so the chained Find or GetComponent right after it throws a
    /// NullReferenceException.
    /// </summary>
    public ProBioLineUI(Transform trans)
    {
        transLine = trans;

        Open = trans.Find("Open");
        ProBioLocaContent = Open.Find("ProductionLocationsContent");

        UnselectedBg_1 = Open.Find("unselectedBg_1");
        SelectedBg_1 = Open.Find("selectedBg_1");
        UnselectedBg_2Down = Open.Find("unselectedBg_2Down");
        SelectedBg_2Down = Open.Find("selectedBg_2Down");
        UnselectedBg_2Up = Open.Find("unselectedBg_2Up");
        SelectedBg_2Up = Open.Find("selectedBg_2Up");

        NotOpen = trans.Find("NotOpen");
        NotOpenAnim = NotOpen.GetComponent<Animation>();
        NotOpenHintText = NotOpen.Find("NotOpenHintText").GetComponent<Text>();
        OpenButton = NotOpen.Find("OpenButton").GetComponent<Button>();

        OpenExpendNumber = new Text[2];
        OpenExpendImage = new Image[2];

        // OpenButton must have at least two children, each holding ExpendNumber with ExpendImage
        // beneath it. Index i keeps OpenExpendNumber[i] and OpenExpendImage[i] on the same cost
        // entry.
        for (int i = 0; i < 2; i++)
        {
            OpenExpendNumber[i] = OpenButton.transform.GetChild(i).Find("ExpendNumber").GetComponent<Text>();
            OpenExpendImage[i] = OpenButton.transform.GetChild(i).Find("ExpendNumber/ExpendImage").GetComponent<Image>();
        }

        ProLineButtonTrans = trans.Find("ProductionLineButton");
        ProLineButtonAnim = ProLineButtonTrans.GetComponent<Animation>();
        ProductionLineButton = ProLineButtonTrans.GetComponent<Button>();
        ProductionLineIndex = new Text[3];

        // The switch button needs at least three children, each with a ProductionLineIndex text.
        // Children 0 and 1 are also the unselected and selected looks toggled further down.
        for (int i = 0; i < 3; i++)
        {
            ProductionLineIndex[i] = ProLineButtonTrans.GetChild(i).Find("ProductionLineIndex").GetComponent<Text>();
        }

        // Runs last because it walks from OpenExpendNumber and ProLineButtonTrans, which are only
        // filled in above.
        LanguageInit();
    }

    private void LanguageInit()
    {
        // Captions are read once for the current MyData.LanguageID at construction. Changing the
        // language later does not refresh this instance.
        for (int i = 0; i < 3; i++)
            ProLineButtonTrans.GetChild(i).Find("ProductionLineText").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ProBio_ProLine"][MyData.LanguageID];
        for (int i = 0; i < 2; i++)
            OpenExpendNumber[i].transform.Find("OpenText_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["OpenText_1"][MyData.LanguageID];
    }

    //本切换按钮 未选中
    public void UnselectedShow()
    {
        UnselectedBg_1.gameObject.SetActive(true);
        UnselectedBg_2Down.gameObject.SetActive(true);
        UnselectedBg_2Up.gameObject.SetActive(true);
        // Child 0 is the unselected look of the switch button and child 1 the selected one.
        // SelectedShow applies the exact inverse, so after either call exactly one look of each
        // pair is active. Child 2 is never touched by either method.
        ProLineButtonTrans.GetChild(0).gameObject.SetActive(true);

        SelectedBg_1.gameObject.SetActive(false);
        SelectedBg_2Down.gameObject.SetActive(false);
        SelectedBg_2Up.gameObject.SetActive(false);
        ProLineButtonTrans.GetChild(1).gameObject.SetActive(false);
    }

    //本切换按钮 选中
    public void SelectedShow()
    {
        UnselectedBg_1.gameObject.SetActive(false);
        UnselectedBg_2Down.gameObject.SetActive(false);
        UnselectedBg_2Up.gameObject.SetActive(false);
        ProLineButtonTrans.GetChild(0).gameObject.SetActive(false);

        SelectedBg_1.gameObject.SetActive(true);
        SelectedBg_2Down.gameObject.SetActive(true);
        SelectedBg_2Up.gameObject.SetActive(true);
        ProLineButtonTrans.GetChild(1).gameObject.SetActive(true);
    }
}
