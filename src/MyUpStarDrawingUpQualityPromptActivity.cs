/*
 * Confirms raising a creature's quality. Awake caches child objects and hides the popup, and each
 * OnEnable rebuilds it from the static myUpStarGridControler, which the information panel assigns
 * before activating it. InitDate shows the same body twice with backgrounds for the current and
 * next rarity. It lists up to four material costs taken from the face part's drawing and disables
 * the confirm button when any material is short. Confirming deducts the materials, moves each
 * distinct part drawing to the next drawing ID in several tables, zeroes the old drawing's chips,
 * and then refreshes the main list and the information panel and records an achievement.
 */
using System;

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MyUpStarDrawingUpQualityPromptActivity : BaseUI, UIMgr.ILoadUIListener
{
    public static MyUpStarGridControler myUpStarGridControler;

    Transform oldBioPoint_Humanoid_Point, oldBioPoint_FourFoot_Point, newBioPoint_Humanoid_Point, newBioPoint_FourFoot_Point;
    Transform MaterialImageContent, MaterialNumberContent, bio_Old, bio_New;

    Button btn_ImproveQualityButton, btn_CloseButton_BG, CloseButton;
    Image[] img_material;
    Image imgLastBioBackground, imgNextBioBackground;
    Text[] txt_material;
    /// <summary>
    /// Cost entries of the form "id*count", split on '|'. InitDate fills it and
    /// ImproveQualityButton reuses it, so a confirm spends exactly the costs that were last
    /// displayed.
    /// </summary>
    string[] SoureseNum;

    protected override void OnInit()
    {
        base.OnInit();

        // Registers this transform so the information panel can activate this prompt.
        MyUpStarActivity.DrawingUpQualityPrompt = this.transform;
    }

    void GetComponent()
    {
        // GetTransform runs first, because GetImage and GetText index the two material content
        // transforms it caches.
        GetTransform();
        GetButton();
        GetImage();
        GetText();
    }

    void GetButton()
    {
        btn_ImproveQualityButton = transform.Find("DrawingUpQuality/ImproveQualityButton").GetComponent<Button>();
        btn_CloseButton_BG = transform.Find("CloseButton").GetComponent<Button>();
        CloseButton = transform.Find("DrawingUpQuality/CloseBtn").GetComponent<Button>();
        btn_ImproveQualityButton.onClick.AddListener(ImproveQualityButton);
        btn_CloseButton_BG.onClick.AddListener(CloseBtn);
        CloseButton.onClick.AddListener(CloseBtn);
    }
    void GetTransform()
    {
        oldBioPoint_Humanoid_Point = transform.Find("DrawingUpQuality/LastQualityBiologyPoint/Humanoid_Point");
        oldBioPoint_FourFoot_Point = transform.Find("DrawingUpQuality/LastQualityBiologyPoint/FourFoot_Point");
        newBioPoint_Humanoid_Point = transform.Find("DrawingUpQuality/NextQualityBiologyPoint/Humanoid_Point");
        newBioPoint_FourFoot_Point = transform.Find("DrawingUpQuality/NextQualityBiologyPoint/FourFoot_Point");
        MaterialImageContent = transform.Find("DrawingUpQuality/MaterialImageContent");
        MaterialNumberContent = transform.Find("DrawingUpQuality/MaterialNumberContent");
    }
    void GetImage()
    {
        img_material = new Image[4];
        for (int i = 0; i < 4; i++)
        {
            // There are four material slots. Cost entries beyond the fourth are not displayed,
            // although ImproveQualityButton still deducts every entry.
            img_material[i] = MaterialImageContent.GetChild(i).GetChild(0).GetComponent<Image>();
        }

        imgLastBioBackground = transform.Find("DrawingUpQuality/LastBioBackground").GetComponent<Image>();
        imgNextBioBackground = transform.Find("DrawingUpQuality/NextBioBackground").GetComponent<Image>();
    }
    void GetText()
    {
        txt_material = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            txt_material[i] = MaterialNumberContent.GetChild(i).GetChild(0).GetComponent<Text>();
        }
    }

    void InitDate()
    {
        switch (myUpStarGridControler.boneID)
        {
            case 0:
                oldBioPoint_Humanoid_Point.gameObject.SetActive(true);
                oldBioPoint_FourFoot_Point.gameObject.SetActive(false);
                newBioPoint_Humanoid_Point.gameObject.SetActive(true);
                newBioPoint_FourFoot_Point.gameObject.SetActive(false);
                // Both bodies are pooled together in this branch, so the old anchor's child count
                // stands for both anchors.
                if (oldBioPoint_Humanoid_Point.childCount == 0)
                {
                    bio_Old = MyPoolManager.instance.GetGameObj(MyData.imageBio[myUpStarGridControler.boneID], oldBioPoint_Humanoid_Point).transform;
                    bio_New = MyPoolManager.instance.GetGameObj(MyData.imageBio[myUpStarGridControler.boneID], newBioPoint_Humanoid_Point).transform;
                }
                else
                {
                    bio_Old = oldBioPoint_Humanoid_Point.GetChild(0);
                    bio_New = newBioPoint_Humanoid_Point.GetChild(0);
                }
                break;
            case 1:
                oldBioPoint_FourFoot_Point.gameObject.SetActive(true);
                oldBioPoint_Humanoid_Point.gameObject.SetActive(false);
                newBioPoint_FourFoot_Point.gameObject.SetActive(true);
                newBioPoint_Humanoid_Point.gameObject.SetActive(false);
                if (oldBioPoint_FourFoot_Point.childCount == 0)
                {
                    bio_Old = MyPoolManager.instance.GetGameObj(MyData.imageBio[myUpStarGridControler.boneID], oldBioPoint_FourFoot_Point).transform;
                    bio_New = MyPoolManager.instance.GetGameObj(MyData.imageBio[myUpStarGridControler.boneID], newBioPoint_FourFoot_Point).transform;

                }
                else
                {
                    bio_Old = oldBioPoint_FourFoot_Point.GetChild(0);
                    bio_New = newBioPoint_FourFoot_Point.GetChild(0);
                }
                break;
        }

        // Both bodies are dressed identically at scale 0.7. Only the backgrounds distinguish the
        // current quality from the next.
        string clothIDControls = MyDictionary.dicMyOriginalStyleBiologyWithID[myUpStarGridControler.bioID].OriginalBiologyPartsID.Replace('|', ',');
        MyTools.ChangCloth_Image_string(bio_Old, clothIDControls, 0.7f, ',');
        MyTools.ChangCloth_Image_string(bio_New, clothIDControls, 0.7f, ',');

        imgLastBioBackground.sprite = MyPoolManager.instance.GetSprite("upStar_All_" + myUpStarGridControler._rare);
        // Backgrounds are named by rarity, so _rare 1 gives "upStar_All_1" and "upStar_All_2".
        imgNextBioBackground.sprite = MyPoolManager.instance.GetSprite("upStar_All_" + (myUpStarGridControler._rare + 1));

        // The cost comes from the face part's drawing only, so the face sprite must be present in
        // the owned map.
        int drawingID = MyData.myHaveDrawingWithIageName[bio_Old.Find("face").GetComponent<Image>().sprite.name].DrawingID;
        SoureseNum = MyDictionary.dicDraw[drawingID].DrawingUpStartAssetCoast.Split(new char[] { '|' });

        // The button is reset to enabled on every open, and any shortfall then clears it. For
        // example, a "5*3" cost with 2 of material 5 owned disables it.
        btn_ImproveQualityButton.interactable = true;
        for (int i = 0; i < 4; i++)
        {
            if (i < SoureseNum.Length)
            {
                MaterialImageContent.GetChild(i).gameObject.SetActive(true);
                MaterialNumberContent.GetChild(i).gameObject.SetActive(true);
                img_material[i].sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[Convert.ToInt32(SoureseNum[i].Split(new char[] { '*' })[0])].MaterialPic);
                txt_material[i].text = SoureseNum[i].Split(new char[] { '*' })[1];
                // The owned-material map is indexed directly, so every material ID in the cost
                // must have an entry there.
                if (MyData.dicMyMaterialsDB[Convert.ToInt32(SoureseNum[i].Split(new char[] { '*' })[0])] < Convert.ToInt32(SoureseNum[i].Split(new char[] { '*' })[1]))
                {
                    btn_ImproveQualityButton.interactable = false;
                }
            }
            else
            {
                MaterialImageContent.GetChild(i).gameObject.SetActive(false);
                MaterialNumberContent.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    private void Awake()
    {
        GetComponent();
        gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        MyUpStarActivity.DrawingUpgradeBioScroll.is_Drag = false;
        InitDate();
    }

    private void OnDisable()
    {
        MyUpStarActivity.DrawingUpgradeBioScroll.is_Drag = true;
    }
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    void ImproveQualityButton()
    {
        // Hiding first runs OnDisable, which re-enables scroll dragging before the database writes
        // begin.
        gameObject.SetActive(false);
        // The materials listed in the prompt are taken before any drawing is changed.
        List<MyMaterialsDB> listMyMaterials = new List<MyMaterialsDB>();
        foreach (string cost in SoureseNum)
        {
            MyMaterialsDB myMaterialsDB = new MyMaterialsDB();
            myMaterialsDB.materialID = Convert.ToInt32(cost.Split(new char[] { '*' })[0]);
            // The stored number is the remaining count after the cost, so owning 10 with a cost of
            // 3 stores 7.
            myMaterialsDB.number = MyData.dicMyMaterialsDB[myMaterialsDB.materialID] - Convert.ToInt32(cost.Split(new char[] { '*' })[1]);
            listMyMaterials.Add(myMaterialsDB);
        }
        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(listMyMaterials);
        List<string> nameList = new List<string>();
        for (int i = 0; i < bio_Old.childCount; i++)
        {
            string imageName = bio_Old.GetChild(i).GetComponent<Image>().sprite.name;

            // Children sharing one sprite name are processed once, so each drawing is upgraded
            // only once.
            if (!nameList.Contains(imageName))
            {
                nameList.Add(imageName);
                int drawingID = MyData.myHaveDrawingWithIageName[imageName].DrawingID;
                // The next-quality drawing is taken to be drawingID + 1. Every update repoints
                // records from the old ID to that one, and the pool content uses the next rarity.
                SqliteMethodImplementation.GetInstance().UpdateDrawingID(drawingID + 1, imageName);
                SqliteMethodImplementation.GetInstance().UpdateMyEggDrawingID(drawingID + 1, drawingID);
                SqliteMethodImplementation.GetInstance().UpdateDrawingChipID(drawingID + 1, drawingID);
                SqliteMethodImplementation.GetInstance().UpdatePoolContent(drawingID + 1, myUpStarGridControler._rare + 1);

                // After repointing, the old drawing's chip record is set to zeros.
                SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingID, 0, 0, 0);
            }
        }
        MyUpStarActivity.instance.FFlush();
        // The information panel is rebuilt through its own Fflush, so its slots and quality button
        // reflect the upgraded drawings.
        MyUpStarActivity.DrawingUpBioInformation.GetComponent<MyUpStarDrawingUpBioInformationActivity>().Fflush();
        MyTools.SaveDataBase_Achievement(AchievementType.BpUp.ToString(), 1, 0, 0); //我的图鉴成就
    }
    void CloseBtn()
    {
        gameObject.SetActive(false);
    }
    public void Fflush()
    {
        InitDate();
    }
}
