/*
 * Decides whether the drawing-upgrade red dot in the functional collection is lit. Start stores
 * the static instance, finds the dot by path and calls Fflush, which can be called again later to
 * recompute. Fflush first clears both the dot and the main interface's UpStar hint. It then lights
 * the dot on the first of three checks that passes: an owned biology whose parts are all at star
 * level 4 or above; a drawing below level 4 with enough chips for its upgrade; or an owned drawing
 * with IsShow equal to 1. Only the last two checks also turn the UpStar hint back on.
 */
using UnityEngine;
using System.Collections.Generic;

public class UpStarListen : MonoBehaviour
{

    public static UpStarListen instance;

    private GameObject redPoint;


    // Use this for initialization
    void Start()
    {
        instance = this;

        // The path runs through the same FunctionalCollectionButtons/FunctionalCollectionButtons
        // nesting used by the main interface layout.
        redPoint = transform.Find("FunctionalCollectionButtons/FunctionalCollectionButtons/DrawingUpgradeButton/RedHintImage").gameObject;
        Fflush();
    }

    public void Fflush()
    {
        redPoint.SetActive(false);
        MainInterfaceNew.Instance.AllRedImageHint("UpStar", false);
        List<int> bios = new List<int>();
        int[] bioArray = SqliteMethodImplementation.GetInstance().ArrayBio();
        for (int i = 0; i < bioArray.Length; i++)
        {
            bios.Add(bioArray[i]);
        }
        // Each flag starts true for an owned biology and is cleared when any of its parts is
        // below star level 4.
        bool[] isBio = new bool[bios.Count];
        for (int i = 0; i < bios.Count; i++)
        {
            isBio[i] = true;
            // Part names are separated by '|', and each name is used as a key into
            // myHaveDrawingWithIageName.
            string[] bioDraw = MyDictionary.dicMyOriginalStyleBiologyWithID[bios[i]].OriginalBiologyPartsID.Split('|'); ;
            for (int j = 0; j < bioDraw.Length; j++)
            {
                int drawID = MyData.myHaveDrawingWithIageName[bioDraw[j]].DrawingID;
                int technologyStartLevel = MyTools.DrawingStarLevel(drawID);
                if (technologyStartLevel < 4) //生物图鉴所使用的所有部件的星级都达到4级后开始计算
                {
                    isBio[i] = false;
                    break;
                }
            }
        }
        for (int i = 0; i < isBio.Length; i++)
        {
            if (isBio[i])
            {
                redPoint.SetActive(true);
                return;
            }
        }
        foreach (int item in MyData.myHaveDrawingWithIageId.Keys)
        {
            int technologyeDrawStarLevel = MyTools.DrawingStarLevel(item);
            if (technologyeDrawStarLevel == 4) //零件是四级的不计算
                continue;
            // Index 0 of the chip entry is compared with the drawing's upgrade cost, and an equal
            // count passes. For example, 10 chips against a cost of 10 lights the dot.
            if (MyData.myDrawingChipDB[item][0] >= MyDictionary.dicDraw[item].DrawingUpStartNumCoast) //所需零件可爱卡/碎片 数量大于等于配置表所需数量
            {
                redPoint.SetActive(true);
                // 设置大按钮红点
                MainInterfaceNew.Instance.AllRedImageHint("UpStar", true);
                return;
            }
        }
        foreach (int item in MyData.myHaveDrawingWithIageId.Keys)
        {
            if (MyData.myHaveDrawingWithIageId[item].IsShow == 1)
            {
                redPoint.SetActive(true);
                // 设置大按钮红点
                MainInterfaceNew.Instance.AllRedImageHint("UpStar", true);
                return;
            }
        }
    }
}
