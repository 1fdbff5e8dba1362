/*
 * Wraps the expansion popup's hierarchy. The constructor finds each node by path from the given
 * root, caches the components that the popup code writes to, and fills in the localized title. A
 * renamed or moved node makes Find return null, and the following GetComponent call then throws,
 * so these paths must match the prefab.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 扩容界面元素
/// </summary>
public class OrdinaryMaterialUpUI
{
    //界面节点
    public Transform WarehouseExpansionPrompt;//扩容提示
    public Transform AddBiologyUpperLimit;
    public Animation AddBiologyUpperLimitAnim;

    // 显示的扩容数值
    public Image MaterialImage;
    public Text LastUpperLimit;
    public Text NextUpperLimit;

    public Button DiamondAddButton;//钻石扩容
    public Text CostNum_1;
    public Text CostNum_2;
    public Image CostImage_1;
    public Image CostImage_2;

    public Button CloseButton_Big;
    public Button CloseButton_Small;

    public OrdinaryMaterialUpUI(Transform trans)
    {
        WarehouseExpansionPrompt = trans;

        AddBiologyUpperLimit = trans.Find("AddBiologyUpperLimit");
        AddBiologyUpperLimitAnim = AddBiologyUpperLimit.GetComponent<Animation>();

        MaterialImage = AddBiologyUpperLimit.Find("ResourceWarehouse_Expansion/MaterialImage").GetComponent<Image>();

        LastUpperLimit = AddBiologyUpperLimit.Find("LastUpperLimit").GetComponent<Text>();
        NextUpperLimit = AddBiologyUpperLimit.Find("NextUpperLimit").GetComponent<Text>();

        DiamondAddButton = AddBiologyUpperLimit.Find("DiamondAddButton").GetComponent<Button>();
        // The cost labels sit under the add button's unselectedImage and selectedImage children,
        // and each cost icon is a child of its label.
        CostNum_1 = DiamondAddButton.transform.Find("unselectedImage/DiamondNumber").GetComponent<Text>();
        CostImage_1 = CostNum_1.transform.Find("DiamondImage").GetComponent<Image>();

        CostNum_2 = DiamondAddButton.transform.Find("selectedImage/DiamondNumber").GetComponent<Text>();
        CostImage_2 = CostNum_2.transform.Find("DiamondImage").GetComponent<Image>();


        // The big close button is a direct child of the root and the small one is inside the
        // panel; both are named CloseButton.
        CloseButton_Big = trans.Find("CloseButton").GetComponent<Button>();
        CloseButton_Small = AddBiologyUpperLimit.Find("CloseButton").GetComponent<Button>();

        LanguageInit();
    }
    /// <summary>
    /// 设置字体
    /// </summary>
    public void LanguageInit()
    {
        // Uses MyData.LanguageID as it is at call time.
        AddBiologyUpperLimit.Find("ResourceWarehouse_Expansion").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ResourceWarehouse_Upgrade"][MyData.LanguageID];

    }
}
