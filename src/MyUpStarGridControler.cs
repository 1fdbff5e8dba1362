/*
 * Drives one cell of the upgrade grid for a single biology: it dresses the biology's figure with
 * part images and marks which parts the player owns. On the first pass, flagged by
 * MyUpStarActivity.isFirst, the caller's init binds widgets, names the cell and spawns the figure.
 * On later enables, Myinit reruns the same init after half a second and reuses the existing
 * figure. Each pass derives the rarity, picks the background, asks isCanUpStarOr for the upgrade
 * hint and toggles the new-drawing icon.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;

public class MyUpStarGridControler : MonoBehaviour
{
    /// <summary>
    /// 生物ID
    /// </summary>
    [HideInInspector]
    public int bioID;
    /// <summary>
    /// 骨骼ID
    /// </summary>
    public int boneID;
    /// <summary>
    /// Each cell's Awake overwrites this, so it refers to whichever cell woke last.
    /// </summary>
    public static MyUpStarGridControler instance;
    /// <summary>
    /// 是否有部件
    /// </summary>
    public bool isHavePart = false;
    /// <summary>
    /// 生物
    /// </summary>
    public Transform bio;

    /// <summary>
    /// 生物的稀有度
    /// </summary>
    public int _rare;
    /// <summary>
    /// 生物名
    /// </summary>
    public string bioName;
    /// <summary>
    /// 对应的生物的稀有度背景框
    /// </summary>
    Image img_BiologyRareBackground;
    /// <summary>
    /// 文本的框
    /// </summary>
    public GameObject TextTransForm;

    /// <summary>
    /// 是否能升星（数值）
    /// </summary>
    public bool isCanUpStar = true;
    /// <summary>
    /// 是否能升品质（立绘能否满足到4星）
    /// </summary>
    public bool isCanUpQuality = true;
    /// <summary>
    /// 精灵是否显示新图标 true 显示 可以添加
    /// </summary>
    public bool isChat = true;

    /// <summary>
    /// 是否能升级 星级
    /// </summary>
    GameObject go_UpStar;
    /// <summary>
    /// 新立绘图片
    /// </summary>
    GameObject go_NewImage;
    /// <summary>
    /// 是否全部拥有
    /// </summary>
    public bool isAll = true;
    /// <summary>
    /// 人形点
    /// </summary>
    Transform trans_Humanoid_Point;
    /// <summary>
    /// 四足点
    /// </summary>
    Transform trans_FourFoot_Point;
    /// <summary>
    /// 生物名字的框
    /// </summary>
    Text txt_BiologyName;
    /// <summary>
    /// 升级的选项
    /// </summary>
    Text txt_DrawingUpgradeText;



    /// <summary>
    /// 给生物图片进行赋值    设置生物名字
    /// </summary>
    /// <param name="bioID"></param>
    /// <param name="txtTrans"></param>
    public void MyUpStarGridControlerInit(int bioID,Transform txtTrans)
    {
        
        isChat = true;

        this.bioID = bioID;
        // Binding, naming and spawning run only on the first pass. Later passes depend on the
        // TextTransForm and bio set here, so a cell needs a first pass before any re-init.
        if (MyUpStarActivity.isFirst)
        {
            TextTransForm = txtTrans.gameObject;
            GetComponent();
            boneID = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID].BoneID;
            // 这个生物的名字赋值
            bioName = MyDictionary.dicLanguageTable[MyDictionary.dicMyOriginalStyleBiologyWithID[bioID].BiologyNameLanguageID][MyData.LanguageID];
            txt_BiologyName.text = bioName;
            transform.name = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID].StyleNameLanguageID;
            txtTrans.name = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID].StyleNameLanguageID;

            // 给 框进行赋值
            // 主要是为了记录骨骼ID 		
            transform.GetChild(0).name = boneID + "_" + bioID;
            // The frame's name joins bone and biology, e.g. boneID 1 and bioID 205 give "1_205".
            // Bone 0 spawns under the humanoid point and bone 1 under the four-foot point; any
            // other value leaves bio unchanged.
            switch (boneID)
            {
                case 0:
                    bio = MyPoolManager.instance.GetGameObj(MyData.imageBio[boneID], trans_Humanoid_Point).transform;
                    break;
                case 1:
                    bio = MyPoolManager.instance.GetGameObj(MyData.imageBio[boneID], trans_FourFoot_Point).transform;
                    break;
                default:
                    break;
            }
        }
        // Part IDs stored as "a|b|c" become "a,b,c" to match the ',' separator passed to the
        // dressing call.
        string addclothStr = MyDictionary.dicMyOriginalStyleBiology[bioID].OriginalBiologyPartsID.Replace('|', ',');
        MyTools.ChangCloth_Image_string(bio, addclothStr, 0.65f, ',');
        isAll = true;
        // A child counts as owned when its sprite name is a key in the player's drawing table.
        // Unowned faces are hidden, other unowned parts turn black and owned ones white. One owned
        // part with IsShow 0 turns the new icon on, and one unowned part clears isAll.
        for (int i = 0; i < bio.childCount; ++i)
        {
            string imageName = bio.GetChild(i).GetComponent<Image>().sprite.name;
            bool flage = MyData.myHaveDrawingWithIageName.ContainsKey(imageName);
            if (flage)
            {
                isHavePart = true;
                if (MyData.myHaveDrawingWithIageName[imageName].IsShow == 0)
                {
                    isChat = false;
                }
            }
            if (bio.GetChild(i).name.Equals("face"))
            {
                if (!flage)
                {
                    bio.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    bio.GetChild(i).gameObject.SetActive(true);
                }
            }
            else
            {
                if (!flage)
                {
                    bio.GetChild(i).GetComponent<Image>().color = Color.black;
                }
                else
                {
                    bio.GetChild(i).GetComponent<Image>().color = Color.white;
                }
            }
            if (!flage)
            {
                isAll = false;
            }
        }




        // With a part missing, the rarity comes from the biology table; with all parts owned, it
        // comes from the first child's drawing Rarity after the underscore, e.g. "x_3" gives 3.
        if (isAll == false)
        {
            _rare = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID].Rare;
        }
        else
        {
            for (int i = 0; i < bio.childCount; ++i)
            {
                string imageName = bio.GetChild(i).GetComponent<Image>().sprite.name;
                bool flage = MyData.myHaveDrawingWithIageName.ContainsKey(imageName);
                if (!flage)
                {
                    continue;
                }
                int drowingID = MyData.myHaveDrawingWithIageName[imageName].DrawingID;
                _rare = Convert.ToInt32(MyDictionary.dicDraw[drowingID].Rarity.Split('_')[1]);
                break;
            }
        }
        // The background key joins ownership state and rarity, e.g. all owned at rarity 2 gives
        // "upStar_All_2".
        if (isAll == true)
        {
            img_BiologyRareBackground.sprite = MyPoolManager.instance.GetSprite("upStar_All_" + _rare);
            txt_BiologyName.color = new Color(0.79607844f, 0.38039216f, 0.4627451f);
        }
        else
        {
            img_BiologyRareBackground.sprite = MyPoolManager.instance.GetSprite("upStar_None_" + _rare);
        }


        isCanUpStarOr(bio);



        if (!isChat)
        {
            go_NewImage.SetActive(true);
        }
        else 
        {
            go_NewImage.SetActive(false);
        }
        // Reset once the icon is set, so isChat reads true between passes.
        isChat = true;
    }
    /// <summary>
    /// 先定位当前生物的每个部件所对应的ID，myHaveDrawingWithIageName  看看 有无这个部件，如果没有 则是false 加上词条的部件是否全有的相效果
    /// 判断这个生物是否 正在升星 or 正在升品质  true 显示 false 隐藏
    /// </summary>
    public void isCanUpStarOr(Transform bio)
    {
        // Star starts off and quality on. Each owned part clears quality if its star level is not
        // 4, and sets star if its chip count reaches a nonzero cost. An unowned part clears isAll.
        isCanUpStar = false;
        isCanUpQuality = true;
        isAll = true;
        int drowingID = 0;
        // 如果能开启品质 需要注意 开启品质 和 升星 是2条不同的提示 有可能并存
        for (int i = 0; i < bio.childCount; ++i)
        {
            string imageName = bio.GetChild(i).GetComponent<Image>().sprite.name;
            bool result = MyData.myHaveDrawingWithIageName.ContainsKey(imageName);
            if (result)
            {
                 drowingID = MyData.myHaveDrawingWithIageName[imageName].DrawingID;
                // 只要有一个立绘不是4星 则不能升品质
                if (Convert.ToInt32(MyDictionary.dicDraw[drowingID].StarLevel.Split('_')[1]) != 4)
                {
                    isCanUpQuality = false;
                }
                // 如果持有的立绘碎片大于展示  则说明可以升星  提示出来
                // 这里还需要判断 配置表中是否为 0 当显示为 0 的情况下 不能进行升星操作
                if (MyData.myDrawingChipDB[drowingID][0] >= MyDictionary.dicDraw[drowingID].DrawingUpStartNumCoast && MyDictionary.dicDraw[drowingID].DrawingUpStartNumCoast != 0)
                {
                    isCanUpStar = true;
                }
            }
            else
            {
                isAll = false;
            }
        }
        // Parts at levels 4 and 3, the first holding 10 chips against a cost of 5, give quality
        // false and star true, so the hint reads 星级. At rarity 3 with quality possible, the flags
        // switch to star and the method returns before the hint objects change, so they keep their
        // previous state.
        if (isCanUpQuality && isAll)
        {
            if (_rare == 3)
            {
                isCanUpQuality = false;
                isCanUpStar = true;
                return;
            }
            go_UpStar.SetActive(true);
            txt_DrawingUpgradeText.gameObject.SetActive(true);
            txt_DrawingUpgradeText.text = "品质";
        }
        else if (isCanUpStar)
        {
            go_UpStar.SetActive(true);
            txt_DrawingUpgradeText.gameObject.SetActive(true);

            txt_DrawingUpgradeText.text = "星级";
        }
        else
        {
            go_UpStar.SetActive(false);
            txt_DrawingUpgradeText.gameObject.SetActive(false);
            txt_DrawingUpgradeText.text = string.Empty;
        }
    }
    
    /// <summary>
    /// 新图标是否显示
    /// </summary>
    public void HintNewShow()
    {
        // Hides the icon without re-running init; the next init shows it again if an owned part
        // still has IsShow 0.
        isChat = true;
        go_NewImage.SetActive(false);
    }
    public void Awake()
    {
        instance = this;
    }

    private void GetComponent()
    {
        // Most widgets sit under the cell's first child, but the name and hint texts live under
        // TextTransForm, so that must be set first.
        go_UpStar = transform.GetChild(0).Find("UpgradeHint").gameObject;
        go_NewImage = transform.GetChild(0).Find("NewImage").gameObject;

        trans_Humanoid_Point = transform.GetChild(0).Find("BiologyPoint/Humanoid_Point");
        trans_FourFoot_Point = transform.GetChild(0).Find("BiologyPoint/FourFoot_Point");

        txt_BiologyName = TextTransForm.transform.GetChild(0).Find("BiologyName").GetComponent<Text>();
        txt_DrawingUpgradeText = TextTransForm.transform.GetChild(0).Find("DrawingUpgradeText").GetComponent<Text>();
        img_BiologyRareBackground = transform.GetChild(0).Find("BiologyRareBackground").GetComponent<Image>();
    }

    private void OnEnable()
    {
        // The coroutine yields before its first check, so isHavePart is reset below before any
        // re-init can set it again.
        StartCoroutine(Myinit());
        isHavePart  = false;
    }

    IEnumerator Myinit()
    {
        yield return new WaitForSeconds(0.5f);

        // First-pass init is left to the caller; this delayed call only refreshes cells that
        // already had it.
        if (!MyUpStarActivity.isFirst)
        {
            MyUpStarGridControlerInit(bioID, TextTransForm.transform);
        }
    }

    public void Fflush()
    {
        // Runs the full init at once, without Myinit's delay or its isFirst check.
        MyUpStarGridControlerInit(bioID, TextTransForm.transform);
    }
}
