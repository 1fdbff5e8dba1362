/*
 * Shows one material cost entry: Init looks up the player's stock and the material's data by
 * materialID, sets the icon and a "have/need" count, and the hover methods hand the loaded
 * material to the shared prompt, so Init must run before ShowInformation.
 */
using Spine.Unity;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class DIYMaterialCost2018 : MonoBehaviour
{
    public DIYMaterialCost2018UI dIYMaterialCost2018UI;

    /// <summary>
    /// materialID and materialCostNum must be set before Init, which reads both.
    /// </summary>
    public int materialID;                  /*材料编号*/
    public MyMaterial myMaterial;           /*材料的结构体数据*/
    public int currentHaveMaterialNum;      /*当前玩家具有的材料数量*/
    public int materialCostNum;             /*材料消耗的数量*/

    public void Init()
    {
        currentHaveMaterialNum = MyData.dicMyMaterialsDB[materialID];//根据材料编号，获取当前玩家该材料的数量
        myMaterial = MyDictionary.dicMaterial[materialID];//获取对应材料的结构体数据
        dIYMaterialCost2018UI.MaterialImage.sprite = MyPoolManager.instance.GetSprite(myMaterial.MaterialPic);//得到材料的图片
        // Only a strict shortfall turns red: have 3, need 5 gives "<color=red>3</color>/5", while
        // have 5, need 5 stays white.
        if (materialCostNum > currentHaveMaterialNum)//如果材料消耗的数量 大于 当前玩家具有的数量
        {
            dIYMaterialCost2018UI.MaterialNumber.text = "<color=red>" + currentHaveMaterialNum + "</color>" + "/" + materialCostNum;//数量显示为红色
        }
        else//材料足够
        {
            dIYMaterialCost2018UI.MaterialNumber.text = "<color=white>" + currentHaveMaterialNum + "</color>" + "/" + materialCostNum;//数量显示为白色
        }

        // Both items are shown whether or not the material is sufficient.
        dIYMaterialCost2018UI.DIYExpMatImageItem.gameObject.SetActive(true);//无论如何，显示出来，供玩家查看
        dIYMaterialCost2018UI.DIYExpMatNumItem.gameObject.SetActive(true);
    }

    //显示悬浮提示信息
    public void ShowInformation()
    {
        AllInformationPrompt2018.Instance.HintInformationShow(myMaterial, dIYMaterialCost2018UI.MaterialImage.transform, 60, 100, -100, 1f);
    }

    //隐藏悬浮提示信息
    public void HideInformation()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
}
