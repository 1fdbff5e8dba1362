/*
 * Wraps the hierarchy of the material-cost expansion popup. The constructor finds nodes by path
 * from the root and builds one row wrapper for each of the three material slots. It then fills in
 * the localized title. A missing node makes Find return null, and the following GetComponent call
 * throws.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 金属扩容界面
/// </summary>
public class SeniorMaterialUpUI
{
    //界面节点
    public Transform SeniorExpansionPrompt; //顶级容量扩容弹出窗口
    public Transform AddTopCapacity;
    public Animation AddTopCapacityAnim;
    public Text LastCapacityNum;
    public Text NextCapacityNum;
    public Transform MaterialItems;
    public Transform SeniorMaterialUpExoMate_1;//金属1
    public Transform SeniorMaterialUpExoMate_2;//金属2
    public Transform SeniorMaterialUpExoMate_3;//金属3
    public SeniorMaterialUpExoMateUI[] SeniorMaterialUpExoMateUI;

    public Button ExpansionButton;
    public Button CloseButton_Big;//大关闭按钮
    public Button CloseButton_Small;//小关闭按钮

    public SeniorMaterialUpUI(Transform trans)
    {
        SeniorExpansionPrompt = trans;
        AddTopCapacity = trans.Find("AddTopCapacity");
        AddTopCapacityAnim = AddTopCapacity.GetComponent<Animation>();
        LastCapacityNum = AddTopCapacity.Find("LastUpperLimit").GetComponent<Text>();
        NextCapacityNum = AddTopCapacity.Find("NextUpperLimit").GetComponent<Text>();
        MaterialItems = AddTopCapacity.Find("MaterialItems");
        SeniorMaterialUpExoMate_1 = MaterialItems.Find("SeniorMaterialUpExoMate_1");
        SeniorMaterialUpExoMate_2 = MaterialItems.Find("SeniorMaterialUpExoMate_2");
        SeniorMaterialUpExoMate_3 = MaterialItems.Find("SeniorMaterialUpExoMate_3");

        // Array positions 0, 1 and 2 hold SeniorMaterialUpExoMate_1 to _3, and the popup indexes
        // this array by cost slot, so cost slot i is shown in row i.
        SeniorMaterialUpExoMateUI = new SeniorMaterialUpExoMateUI[3];
        SeniorMaterialUpExoMateUI[0] = new SeniorMaterialUpExoMateUI(SeniorMaterialUpExoMate_1);
        SeniorMaterialUpExoMateUI[1] = new SeniorMaterialUpExoMateUI(SeniorMaterialUpExoMate_2);
        SeniorMaterialUpExoMateUI[2] = new SeniorMaterialUpExoMateUI(SeniorMaterialUpExoMate_3);


        ExpansionButton = AddTopCapacity.Find("ExpansionButton").GetComponent<Button>();

        // Both close buttons are named CloseButton; the big one is a direct child of the root and
        // the small one sits inside AddTopCapacity.
        CloseButton_Big = SeniorExpansionPrompt.Find("CloseButton").GetComponent<Button>();
        CloseButton_Small = AddTopCapacity.Find("CloseButton").GetComponent<Button>();

        // The title uses MyData.LanguageID as it is when the wrapper is built.
        LanguageInit();
    }
    /// <summary>
    /// 设置字体
    /// </summary>
    public void LanguageInit()
    {
        //设置字体
        AddTopCapacity.Find("ResourceWarehouse_LiftContent/ResourceWarehouse_Expansion").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ResourceWarehouse_Topexpand"][MyData.LanguageID];

    }
}
