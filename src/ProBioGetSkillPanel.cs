/*
 * Shows the popup for a skill that a creature has gained. Init loads the creature record from the
 * SQLite store by ID, then fills in the skill name, short effect and picture from the skill table.
 * It then builds or reuses the creature's bone rig, starts a looping reaction animation and plays
 * the open animation. AddBiology_Bone must run before PlayBiologyAnim, ShowFace and HideFace,
 * because it sets the rig, face and Animator they use. The reaction and its sound repeat every
 * five seconds until the panel is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Anima2D;
using System;

public class ProBioGetSkillPanel : ButtonOnClickAnimBase
{
    /// <summary>
    /// Only the first panel that runs Init sets this; later panels leave it pointing at the first
    /// one.
    /// </summary>
    public static ProBioGetSkillPanel instance;
    public ProBioGetSkillPanelUI ui;

    MyBiologyHome bio;

    Animator biologyAnimController;
    MyBiologySkill bioSkill;
    Transform bioTrans;
    Transform bioFace;
    Transform face_cute;

    /// <summary>
    /// Selects the reaction trigger, Cute_1 to Cute_6. PlayBiologyAnim reads it again on every
    /// five-second tick, so a change takes effect at the next repeat. Values outside 1–6 keep the
    /// previous trigger, which starts as Cute_3.
    /// </summary>
    public int animStateID = 3;

    private static Converter<string, int> vd;

    #region 显示

    public void Init(string bioID)
    {
        if (instance == null)
        {
            instance = this;
        }

        ui = new ProBioGetSkillPanelUI(transform);

        ui.CloseButton.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseButton);

        bio = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(bioID);
        // The skill is looked up by the record's SkillID, so that ID must exist in the skill
        // table.
        bioSkill = MyDictionary.dicMyBiologySkill[bio.SkillID];

        ui.SkillName_1.text = MyDictionary.dicLanguageTable[bioSkill.SkillNameLangID][MyData.LanguageID];
        ui.SkillName_2.text = MyDictionary.dicLanguageTable[bioSkill.SkillNameLangID][MyData.LanguageID];
        ui.SkillEffect.text = MyDictionary.dicLanguageTable[bioSkill.SkillShortDescribeLangID][MyData.LanguageID];
        ui.SkillPic.sprite = MyPoolManager.instance.GetSprite(bioSkill.SkillPicID);

        AddBiology_Bone();

        StartCoroutine(PlayBiologyAnim());

        ui.GetSkillPanelAnim.Play("UIOpenAnimation");
    }

    void AddBiology_Bone()
    {
        // BoneID 0 selects the humanoid mount point, and any other ID selects the four-footed one.
        // An existing child at that point is reused instead of taking a new prefab, and the other
        // point is hidden.
        if (bio.BoneID.Equals(0))
        {
            if (ui.Humanoid_Point.childCount > 0)
            {
                bioTrans = ui.Humanoid_Point.GetChild(0);
            }
            else
            {
                bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[bio.BoneID], ui.Humanoid_Point);
            }

            ui.Humanoid_Point.gameObject.SetActive(true);
            ui.FourFoot_Point.gameObject.SetActive(false);

            MyTools.ChangCloth_Bone(bioTrans, bio.PartsID, 113);
        }
        else
        {
            if (ui.FourFoot_Point.childCount > 0)
            {
                bioTrans = ui.FourFoot_Point.GetChild(0);
            }
            else
            {
                bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[bio.BoneID], ui.FourFoot_Point);
            }

            ui.Humanoid_Point.gameObject.SetActive(false);
            ui.FourFoot_Point.gameObject.SetActive(true);

            MyTools.ChangCloth_Bone(bioTrans, bio.PartsID, 120);
        }


        bioFace = bioTrans.GetChild(0).Find("face");
        bioTrans.localPosition = new Vector3(0, 0, -2);

        biologyAnimController = bioTrans.Find("zhongxin").GetComponent<Animator>();

        Transform BioPartTrans = bioTrans.GetChild(0);

        // Every part under the rig's first child gets sorting order 1502, the same order given
        // below to the cute face and to children 2 to 4 of the second child.
        for (int i = 0; i < BioPartTrans.childCount; i++)
        {
            BioPartTrans.GetChild(i).GetComponent<SpriteMeshInstance>().sortingOrder = 1502;
        }


        face_cute = bioTrans.Find("zhongxin/animal.1.face_Lovely");

        // PartsID is a comma-separated list of integer drawing IDs; int.Parse throws on any entry
        // that is not a number.
        int[] bioparts = Array.ConvertAll<string, int>(bio.PartsID.Split(','), int.Parse);

        string faceLove = "animal.1.face_Lovely";
        // The first part whose drawing picture name contains "face" sets the cute-face mesh name,
        // which is that picture name plus "_Lovely". If no part matches, the default name is kept.
        for (int i = 0; i < bioparts.Length; i++)
        {
            string picName = MyDictionary.dicDraw[bioparts[i]].DrawingPic;
            if (picName.Contains("face"))
            {
                faceLove = picName + "_Lovely";
                break;
            }
        }

        face_cute.GetComponent<SpriteMeshInstance>().spriteMesh = MyPoolManager.instance.GetSpriteMesh(faceLove);
        bioTrans.GetChild(1).GetChild(0).gameObject.SetActive(false);

        face_cute.GetComponent<SpriteMeshInstance>().sortingOrder = 1502;

        bioTrans.GetChild(1).GetChild(2).GetComponent<SpriteMeshInstance>().sortingOrder = 1502;
        bioTrans.GetChild(1).GetChild(3).GetComponent<SpriteMeshInstance>().sortingOrder = 1502;
        bioTrans.GetChild(1).GetChild(4).GetComponent<SpriteMeshInstance>().sortingOrder = 1502;
    }

    /// <summary>
    /// 销毁生物
    /// </summary>
    void DestoryBiology()
    {
        MyTools.DestoryBiology(ui.Humanoid_Point, ui.FourFoot_Point);
    }

    /// <summary>
    /// 播放生物动画
    /// </summary>
    IEnumerator PlayBiologyAnim()
    {
        // AnimState 101 is set at once. The trigger follows after 0.05 s, plus one frame if the
        // open animation is still playing, plus another 0.5 s.
        biologyAnimController.SetInteger("AnimState", 101);
        yield return new WaitForSeconds(0.05f);

        if (ui.GetSkillPanelAnim.isPlaying)
        {
            yield return null;
        }
        yield return new WaitForSeconds(0.5f);

        string trigger = "Cute_3";

        // 20001 is the fallback sound. The first face part replaces it with the second
        // dot-separated segment of its name plus 5000; for example, a segment of 7 gives 5007.
        int musicID = 20001;
        string[] _parts = bio.PartsID.Split(',');
        for (int i = 0; i < _parts.Length; i++)
        {
            string picID = MyDictionary.dicDraw[Convert.ToInt32(_parts[i])].DrawingNameID; //获取绘图的名字id
            if (picID.Contains("face"))
            {
                musicID = Convert.ToInt32(picID.Split('.')[1]) + 5000;
                break;
            }
        }

        switch (animStateID)
        {
            case 1:
                trigger = "Cute_1";
                break;
            case 2:
                trigger = "Cute_2";
                break;
            case 3:
                trigger = "Cute_3";
                break;
            case 4:
                trigger = "Cute_4";
                break;
            case 5:
                trigger = "Cute_5";
                break;
            case 6:
                trigger = "Cute_6";
                break;
        }
        
        biologyAnimController.SetTrigger(trigger);

        MusicController.instance.PlayPointMusic(musicID);

        // Runs until the panel's GameObject is destroyed, which stops its coroutines. Each pass
        // waits five seconds, re-reads animStateID and replays both the trigger and the sound.
        while (true)
        {
            yield return new WaitForSeconds(5);


            switch (animStateID)
            {
                case 1:
                    trigger = "Cute_1";
                    break;
                case 2:
                    trigger = "Cute_2";
                    break;
                case 3:
                    trigger = "Cute_3";
                    break;
                case 4:
                    trigger = "Cute_4";
                    break;
                case 5:
                    trigger = "Cute_5";
                    break;
                case 6:
                    trigger = "Cute_6";
                    break;
            }

            biologyAnimController.SetTrigger(trigger);
            MusicController.instance.PlayPointMusic(musicID);
        }
    }

    public void ShowFace()
    {
        // Relies on the face transform found in AddBiology_Bone.
        bioFace.gameObject.SetActive(true);
    }

    public void HideFace()
    {
        bioFace.gameObject.SetActive(false);
    }

    void Close()
    {
        // Clears the production manager's window flag if that manager exists, and reports the
        // "skill" step with value 1 to the beginner guide if it exists, before destroying the
        // panel.
        if (ProductionBiologyMgr2018.Instance != null)
        {
            ProductionBiologyMgr2018.Instance.IsShowOtherWindow = false;
        }

        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickTriggerBeginner("skill", 1);
        }

        Destroy(gameObject);
    }

    #endregion

}

/// <summary>
/// Resolves the popup's parts by fixed paths under GetSkillPanel/Show; both creature mount points
/// live under Show.
/// </summary>
public class ProBioGetSkillPanelUI
{
    public Transform GetSkillPanel;
    public Animation GetSkillPanelAnim;
    public Transform Show;
    public Image SkillPic;
    public Text SkillName_1;
    public Text SkillName_2;
    public Text SkillEffect;
    public Transform Humanoid_Point;
    public Transform FourFoot_Point;
    public Button CloseButton;


    public ProBioGetSkillPanelUI(Transform trans)
    {
        GetSkillPanel = trans.Find("GetSkillPanel");
        GetSkillPanelAnim = GetSkillPanel.GetComponent<Animation>();
        Show = GetSkillPanel.Find("Show");
        SkillPic = Show.Find("SkillPic").GetComponent<Image>();
        SkillName_1 = Show.Find("SkillName_1").GetComponent<Text>();
        SkillName_2 = Show.Find("SkillName_2").GetComponent<Text>();
        SkillEffect = Show.Find("SkillEffect").GetComponent<Text>();

        Humanoid_Point = Show.Find("Humanoid_Point");
        FourFoot_Point = Show.Find("FourFoot_Point");
        CloseButton = Show.Find("CloseButton").GetComponent<Button>();
    }
}
