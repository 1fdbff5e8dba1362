/*
 * Labels one entry in the data-editing list by its event type. Init stores the type and ID, builds
 * the UI wrapper from this transform and only then calls Show, which needs that wrapper.
 */
using UnityEngine;


public class DataManageButtonItemCont : MonoBehaviour
{
    public string eventType;
    public int eventID;
    public DataManageButtonItem ui;

    public MyMaterial mat;

    public void Init(string eventType, int eventID)
    {
        this.eventType = eventType;
        this.eventID = eventID;
        ui = new DataManageButtonItem(transform);
        Show();
    }
    private void Show()
    {
        switch (eventType)
        {
            case "exp":
                ui.Text.text = "经验";
                break;
            case "level":
                ui.Text.text = "等级";
                break;
            case "gold":
                ui.Text.text = "金币";
                break;
            case "diamond":
                ui.Text.text = "钻石";
                break;
            case "allMaterialBuild":
                ui.Text.text = "所有建筑材料";
                break;
            case "allMaterialWork":
                ui.Text.text = "所有打工材料";
                break;
            // Only "material" uses eventID, looking up the material and its localized name; an
            // unknown type leaves the text unchanged and mat unset.
            case "material":
                mat = MyDictionary.dicMaterial[eventID];
                ui.Text.text = MyDictionary.dicLanguageTable[mat.MaterialNameID][MyData.LanguageID];
                break;
        }
    }
}
