/*
 * Builds the beginner-guide view of an obtained drawing. It finds the creature blueprint the
 * drawing belongs to and uses its boneID to choose humanoid or four-foot containers. It reuses or
 * spawns the creature prefab and dresses it with the blueprint's parts. Each part and its item
 * slot is then shaded by whether its picture name is in the supplied drawing list. Listed parts
 * show chip counts and an upgrade marker, the drawing being obtained is highlighted, and unlisted
 * parts become black silhouettes. The highest rarity among listed parts sets the level text,
 * background and outline colors, and the inherited fields record the result for the base
 * controller.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class Beginner_GetDrawingController : GetDrawingController
{
    /// <summary>
    /// Holds the caller's list object itself, not a copy.
    /// </summary>
    private List<int> listDrawingID = new List<int>();
    /// <summary>
    /// Picture names of listDrawingID in the same order; part names are tested against this to
    /// decide which parts count as listed.
    /// </summary>
    private List<string> listDrawingPicID = new List<string>();

    public void ShowInit(int drawingID, bool _isGetNewBp, bool _isCollectAll, List<int> _listDrawingID)
    {

        // Registers this controller globally as the active get-drawing controller.
        MyData.getDrawingController = this;
        listDrawingPicID.Clear();
        // Every ID in the list must exist in dicDraw, or the lookup below throws.
        listDrawingID = _listDrawingID;
        for (int i = 0; i < listDrawingID.Count; i++)
        {
            listDrawingPicID.Add(MyDictionary.dicDraw[listDrawingID[i]].DrawingPic);
        }

        isGetBiology = false;


        currentParts = MyDictionary.dicDraw[drawingID].DrawingPic;


        isGetNewBp = _isGetNewBp;
        isCollectAll = _isCollectAll;
        isCanUp = false;

        // DrawingPic is dot-separated: the second segment is the blueprint ID and the third is the
        // part type. For example, "animal.7.face" gives bpID 7 and part type "face".
        int bpID = System.Convert.ToInt32(MyDictionary.dicDraw[drawingID].DrawingPic.Split('.')[1]);
        MyOriginalStyleBiology myOriginalStyleBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[bpID];
        boneID = myOriginalStyleBiology.BoneID;

        string[] partsList = MyDictionary.dicMyOriginalStyleBiologyWithID[bpID].OriginalBiologyPartsID.Split('|');

        // boneID 0 selects the humanoid containers; any other value selects the four-foot
        // containers. The prefab comes from MyData.bonesBio[boneID].
        if (boneID == 0)
        {
            getDrawingUI.GD_HumanoidPoint.gameObject.SetActive(true);
            getDrawingUI.GD_HumanoidDrawingContent.gameObject.SetActive(true);
            getDrawingUI.GD_FourFootPoint.gameObject.SetActive(false);
            getDrawingUI.GD_FourFootDrawingContent.gameObject.SetActive(false); 

            // An existing child is reused, so repeated calls do not stack creature prefabs under
            // the point.
            if (getDrawingUI.GD_HumanoidPoint.childCount == 0)
            {
                bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[boneID], getDrawingUI.GD_HumanoidPoint);
            }
            else
            {
                bioTrans = getDrawingUI.GD_HumanoidPoint.GetChild(0);
            }

            MyTools.ChangCloth_Bone(bioTrans, myOriginalStyleBiology.OriginalBiologyPartsID, 100f, '|', false);
        }
        else
        {
            getDrawingUI.GD_HumanoidPoint.gameObject.SetActive(false);
            getDrawingUI.GD_HumanoidDrawingContent.gameObject.SetActive(false);
            getDrawingUI.GD_FourFootPoint.gameObject.SetActive(true);
            getDrawingUI.GD_FourFootDrawingContent.gameObject.SetActive(true); 

            if (getDrawingUI.GD_FourFootPoint.childCount == 0)
            {
                bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[boneID], getDrawingUI.GD_FourFootPoint);
            }
            else
            {
                bioTrans = getDrawingUI.GD_FourFootPoint.GetChild(0);
            }

            MyTools.ChangCloth_Bone(bioTrans, myOriginalStyleBiology.OriginalBiologyPartsID, 120f, '|', false);
        }




        // parts[i] is taken as child i of this node, so the blueprint's part order must match the
        // child order. There must also be at least as many children as parts.
        Transform hero_ori = bioTrans.GetChild(0);





        Anima2D.SpriteMeshInstance[] parts = new Anima2D.SpriteMeshInstance[partsList.Length];




        for (int i = 0; i < parts.Length; i++)
        {
            parts[i] = hero_ori.GetChild(i).GetComponent<Anima2D.SpriteMeshInstance>();
            parts[i].sortingOrder = 302;
        }




        bioTrans.GetChild(1).GetChild(0).gameObject.SetActive(false);
     
        bioFace = hero_ori.Find("face");


        bioTrans.localPosition = new Vector3(0, 0, -2);


        biologyAnimController = bioTrans.Find("zhongxin").GetComponent<Animator>();

        // The face variant mesh is found by a fixed path and then given the mesh chosen below.
        face_cute = bioTrans.Find("zhongxin/animal.1.face_Lovely");      

        // Uses the first part name containing "face" plus "_Lovely". For example,
        // "animal.7.head|animal.7.face" yields "animal.7.face_Lovely". If no part contains "face",
        // the default name set just above is kept.
        string[] partsList1 = myOriginalStyleBiology.OriginalBiologyPartsID.Split('|');
        string spriteMeshName = "animal.1.face_Lovely";
        for (int i = 0; i < partsList1.Length; i++)
        {
            MyTools.Log(partsList1[i]);
            if (partsList1[i].Contains("face"))
            {
                spriteMeshName = partsList1[i] + "_Lovely";
                break;
            }
        }
        DebugLog("Wishing_Once2018.spriteMeshName = " + spriteMeshName);
        face_cute.GetComponent<Anima2D.SpriteMeshInstance>().spriteMesh = MyPoolManager.instance.GetSpriteMesh(spriteMeshName);
        face_cute.GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 302;

        bioTrans.transform.GetChild(1).GetChild(2).GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 302;
        bioTrans.transform.GetChild(1).GetChild(3).GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 302;
        bioTrans.transform.GetChild(1).GetChild(4).GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 302;

        // Raised to the highest MyTools.DrawingRare value among listed parts; stays 0 if none are
        // listed.
        int currentPartsRare = 0;

        List<string> listParts = new List<string>();
        for (int i = 0; i < partsList.Length; i++)
        {
            // A part counts as listed when its picture name matches a name from the supplied
            // drawing list.
            if (listDrawingPicID.Contains(partsList[i]))
            {
                // The part name must be a key in myHaveDrawingWithIageName, or this throws.
                int drID = MyData.myHaveDrawingWithIageName[partsList[i]].DrawingID;
                // The part being newly obtained is drawn as a black silhouette, or fully
                // transparent for a face part. Every other listed part is shown in white.
                if (isGetNewBp && drID.Equals(drawingID))
                {
                    if (partsList[i].Split('.')[2].Equals("face"))
                    {
                        parts[i].color = Color.clear;
                    }
                    else
                    {
                        parts[i].color = Color.black;
                    }
                }
                else
                {
                    parts[i].color = Color.white;
                }
                if (!listParts.Contains(partsList[i]))
                {


                    MyDrawing myDrawing = MyDictionary.dicDraw[drID];
                    int drawingRare = MyTools.DrawingRare(drID);
                    if (currentPartsRare < drawingRare)
                    {
                        currentPartsRare = drawingRare;
                    }
                    // Chip counts come from index 0 of the player's entry. Cost is clamped to at
                    // least 1, so a cost of 0 with 2 chips reads "2/1" and counts as upgradable.
                    int number = MyData.myDrawingChipDB[drID][0];
                    int coast = myDrawing.DrawingUpStartNumCoast;
                    coast = coast > 0 ? coast : 1;
                    // The slot is chosen from the humanoid or four-foot dictionary by bone type
                    // and drawing ID.
                    int itemIndex = MyTools.GetDrawingItemIndex(boneID, drID);
                    DebugLog("BoneID = " + boneID + ", partsID= " + partsList[i] + ", drID = " + drID + ", itemIndex = " + itemIndex);
                    GetDrawingItemUI getDrawingItemUI;
                    if (boneID == 0)
                    {
                        getDrawingItemUI = getDrawingUI.dicHumanoidDrawingItem[itemIndex];
                    }
                    else
                    {
                        getDrawingItemUI = getDrawingUI.dicFourFootDrawingItem[itemIndex];
                    }
                    getDrawingItemUI.DrawingImage.sprite = MyPoolManager.instance.GetSprite(partsList[i] + "_0");
                    getDrawingItemUI.GDA_DrawingImage.sprite = getDrawingItemUI.DrawingImage.sprite;
                    getDrawingItemUI.DrawingImage.color = Color.white;
                    getDrawingItemUI.Number.gameObject.SetActive(true);
                    getDrawingItemUI.Number.text = number + "/" + coast;
                    getDrawingItemUI.GDA_GetDrawingAnimationGo.SetActive(false);
                    getDrawingItemUI.ChangeNumber.SetActive(false);
                    // Marks the obtained drawing's slot with the star and light effects and
                    // records that slot as currentGetBpIndex.
                    if (drID.Equals(drawingID))
                    {
                        getDrawingItemUI.CFX4Stars_1.SetActive(true);
                        getDrawingItemUI.Light_1.SetActive(true);
                        currentGetBpIndex = itemIndex;
                        // A new drawing shows the New marker and never the upgrade marker. A
                        // repeat drawing gets "+1" prepared in the change text, which stays hidden
                        // here, and is checked for upgrade.
                        if (isGetNewBp)
                        {
                            getDrawingItemUI.NewImage.SetActive(true);
                            getDrawingItemUI.UpImage.SetActive(false);
                            getDrawingItemUI.Number.fontSize = 28;
                        }
                        else
                        {
                            getDrawingItemUI.NewImage.SetActive(false);
                            getDrawingItemUI.ChangeNumberText.text = "+1";
                            if (number >= coast)
                            {
                                // Every upgradable listed part sets isCanUp and overwrites
                                // currentDrawingID, so the last such part in blueprint order wins.
                                isCanUp = true;
                                getDrawingItemUI.UpImage.SetActive(true);
                                getDrawingItemUI.Number.fontSize = 42;
                                currentDrawingID = drID;
                            }
                            else
                            {
                                getDrawingItemUI.UpImage.SetActive(false);
                                getDrawingItemUI.Number.fontSize = 28;
                            }
                        }
                    }
                    else
                    {
                        getDrawingItemUI.NewImage.SetActive(false);
                        getDrawingItemUI.CFX4Stars_1.SetActive(false);
                        getDrawingItemUI.Light_1.SetActive(false);
                        if (number >= coast)
                        {
                            isCanUp = true;
                            getDrawingItemUI.UpImage.SetActive(true);
                            getDrawingItemUI.Number.fontSize = 42;
                            currentDrawingID = drID;
                        }
                        else
                        {
                            getDrawingItemUI.UpImage.SetActive(false);
                            getDrawingItemUI.Number.fontSize = 28;
                        }
                    }
                }
            }
            else
            {
                // Unlisted parts are silhouetted on the creature, and their slots are blackened
                // with all counters and markers hidden.
                if (partsList[i].Split('.')[2].Equals("face"))
                {
                    parts[i].color = Color.clear;
                }
                else
                {
                    parts[i].color = Color.black;

                }
                if (!listParts.Contains(partsList[i]))
                {
                    // For unlisted parts, the slot is found through the origin drawing ID mapped
                    // from the part name, since the player's owned-drawing table is not consulted
                    // for them.
                    int drID = MyDictionary.dicStrToOriginDrawID[partsList[i]];
                    int itemIndex = MyTools.GetDrawingItemIndex(boneID, drID);
                    DebugLog("BoneID = " + boneID + ", partsID= " + partsList[i] + ", _drID = " + drID + ", itemIndex = " + itemIndex);
                    GetDrawingItemUI getDrawingItemUI;
                    if (boneID == 0)
                    {
                        getDrawingItemUI = getDrawingUI.dicHumanoidDrawingItem[itemIndex];
                    }
                    else
                    {
                        getDrawingItemUI = getDrawingUI.dicFourFootDrawingItem[itemIndex];
                    }
                    getDrawingItemUI.DrawingImage.sprite = MyPoolManager.instance.GetSprite(partsList[i] + "_0");
                    getDrawingItemUI.GDA_DrawingImage.sprite = getDrawingItemUI.DrawingImage.sprite;
                    getDrawingItemUI.DrawingImage.color = Color.black;
                    getDrawingItemUI.CFX4Stars_1.SetActive(false);
                    getDrawingItemUI.Light_1.SetActive(false);
                    getDrawingItemUI.NewImage.SetActive(false);
                    getDrawingItemUI.UpImage.SetActive(false);
                    getDrawingItemUI.ChangeNumber.SetActive(false);
                    getDrawingItemUI.Number.gameObject.SetActive(false);
                    getDrawingItemUI.GDA_GetDrawingAnimationGo.SetActive(false);
                }

            }

        }

        getDrawingUI.GD_BiologyName.text = MyDictionary.dicLanguageTable[myOriginalStyleBiology.BiologyNameLanguageID][MyData.LanguageID];
        // The level shown is rarity plus one in rich text. For example, rarity 2 gives
        // "Lv<size=90>3</size>" and the background sprite "GetDrawing_Bg_Humanoid_3" or
        // "GetDrawing_Bg_FourFoot_3".
        getDrawingUI.GD_Level.text = "Lv<size=90>" + (currentPartsRare + 1) + "</size>";

        if (boneID == 0)
        {
            getDrawingUI.GD_NeedChange_Bg.sprite = MyPoolManager.instance.GetSprite("GetDrawing_Bg_Humanoid_" + (currentPartsRare + 1));
        }
        else
        {
            getDrawingUI.GD_NeedChange_Bg.sprite = MyPoolManager.instance.GetSprite("GetDrawing_Bg_FourFoot_" + (currentPartsRare + 1));
        }

        // Rarities not matched by the switch keep this starting color, which equals the D color.
        Color color = new Color32(112, 56, 81, 255);
        switch (currentPartsRare)
        {
            case (byte)MyPartsRare.D:
                color = new Color32(112, 56, 81, 255);
                break;
            case (byte)MyPartsRare.C:
                color = new Color32(50, 91, 67, 255);
                break;
            case (byte)MyPartsRare.B:
                color = new Color32(69, 111, 125, 255);
                break;
            case (byte)MyPartsRare.A:
                color = new Color32(128, 77, 58, 255);
                break;
            default:
                break;
        }
        getDrawingUI.GD_Level.color = color;
        for (int i = 0; i < getDrawingUI.GD_BiologyNameOutline.Length; i++)
        {
            getDrawingUI.GD_BiologyNameOutline[i].effectColor = color;
        }

        // Outline colors are set for every slot in the active content, counted by child count.
        // Each dictionary must therefore have keys 0 up to childCount minus 1.
        if (boneID == 0)
        {
            for (int i = 0; i < getDrawingUI.GD_HumanoidDrawingContent.childCount; i++)
            {
                Outline[] tempArr = getDrawingUI.dicHumanoidDrawingItem[i].NumberOutline;
                for (int j = 0; j < tempArr.Length; j++)
                {
                    tempArr[j].effectColor = color;
                }
            }
        }
        else
        {
            for (int i = 0; i < getDrawingUI.GD_FourFootDrawingContent.childCount; i++)
            {
                Outline[] tempArr = getDrawingUI.dicFourFootDrawingItem[i].NumberOutline;
                for (int j = 0; j < tempArr.Length; j++)
                {
                    tempArr[j].effectColor = color;
                }
            }
        }

    }
   





}
