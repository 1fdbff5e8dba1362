using UnityEngine;

/// <summary>
/// One material slot of a material order: icon and owned/needed count (twin of DIYMaterialCost2018).
/// </summary>
public class IndentMaterialCost2018 : MonoBehaviour
{
    public IndentMaterialCost2018UI indentMaterialCost2018UI;
    private MyMaterial myMaterial;

    public void Init(int materialID, int haveNum, int needNum)
    {
        myMaterial = MyDictionary.dicMaterial[materialID];
        indentMaterialCost2018UI.MaterialImage.sprite = MyPoolManager.instance.GetSprite(myMaterial.MaterialPic);
        // Red only when short, as in the DIY cost slot.
        string color = needNum > haveNum ? "red" : "white";
        indentMaterialCost2018UI.MaterialNumber.text = "<color=" + color + ">" + haveNum + "</color>/" + needNum;
        indentMaterialCost2018UI.Line.gameObject.SetActive(true);
        // The order panel hides both the icon item and the count item before refilling them.
        gameObject.SetActive(true);
        indentMaterialCost2018UI.MaterialNumber.transform.parent.gameObject.SetActive(true);
    }

    public void ShowInformation()
    {
        AllInformationPrompt2018.Instance.HintInformationShow(myMaterial, indentMaterialCost2018UI.MaterialImage.transform, 60, 100, -100, 1f);
    }

    public void HideInformation()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
}
