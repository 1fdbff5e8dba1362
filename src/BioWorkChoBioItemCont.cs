/*
 * Drives one creature card in a list, built from the MyBiologyHome record that must be assigned,
 * along with the UI holder, before Start runs. Start fills in the name, model and optional skill
 * icon, then shows either a resting look or a restoring look with a countdown and a diamond
 * number. While restoring, Update counts the time down, adding any seconds measured by
 * OnApplicationPause while the app was paused. When the time runs out, the card switches to
 * resting, the new state is written through SqliteMethodImplementation, and the record is read
 * back.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Most properties below only expose fields; the real work is in ShowInit, Update and
/// RestoreFinish.
/// </summary>
public class BioWorkChoBioItemCont : MonoBehaviour {

    //  属性
    private BioWorkChoBioItem2018UI bioWorkChoBioItem2018UI;

    /// <summary>
    /// Seconds of restoring left, since Update subtracts Time.deltaTime from it. It is 0 whenever
    /// the card is not restoring.
    /// </summary>
    private float surplusTime = 0f;         //  剩余时间 

    /// <summary>
    /// Time since the countdown text was last redrawn; Update redraws once this passes 0.5 s.
    /// </summary>
    private float textshowTimer = 0f;
    /// <summary>
    /// Last diamond count written to the texts, kept so the texts are rewritten only when
    /// MyTools.AccelerateDiamond returns a different value.
    /// </summary>
    private int diamondNumber = 0;

    /// <summary>
    /// Copied from the record in ShowInit and used as the key for both database calls in
    /// RestoreFinish.
    /// </summary>
    private string biologyID;

    public BioWorkChoBioItem2018UI BioWorkChoBioItem2018UI
    {
        get
        {
            return bioWorkChoBioItem2018UI;
        }

        set
        {
            bioWorkChoBioItem2018UI = value;
        }
    }

    private int score = 0;

    public int Score
    {
        get
        {
            return score;
        }

        set
        {
            score = value;
        }
    }

    public string BiologyID
    {
        get
        {
            return biologyID;
        }

        set
        {
            biologyID = value;
        }
    }



    public float SurplusTime
    {
        get
        {
            return surplusTime;
        }

        set
        {
            surplusTime = value;
        }
    }

    /// <summary>
    /// Read in ShowInit and AddBiology, so it must be set before Start. RestoreFinish replaces it
    /// with a fresh copy from the database.
    /// </summary>
    private MyBiologyHome myBiologyHome;

    public MyBiologyHome MyBiologyHome
    {
        get
        {
            return myBiologyHome;
        }

        set
        {
            myBiologyHome = value;
        }
    }

    /// <summary>
    /// Local copy of the record's state. Update counts down only while this is Restore, and
    /// RestoreFinish sets it to Rest.
    /// </summary>
    private MyBiologyHomeBioState biologyState;     // 生物状态

    public MyBiologyHomeBioState BiologyState
    {
        get
        {
            return biologyState;
        }

        set
        {
            biologyState = value;
        }
    }

    public int DiamondNumber
    {
        get
        {
            return diamondNumber;
        }

        set
        {
            diamondNumber = value;
        }
    }


    private bool isSelected = false;         // 是否被选中

    public bool IsSelected
    {
        get
        {
            return isSelected;
        }

        set
        {
            isSelected = value;
        }
    }

    /// <summary>   可以释放的技能。不能释放技能的为false     </summary>
    public bool isCanUseSkill = false;
    /// <summary>
    /// Filled from MyDictionary only when SkillID &gt; 0; otherwise it stays null and isCanUseSkill
    /// stays false.
    /// </summary>
    public MyBiologySkill skill;

















    private void Start()
    {
        ShowInit();        // 显示初始化
    }


    //  显示初始化
    //
    private void ShowInit()
    {
        biologyState = myBiologyHome.BiologyState;
        biologyID = myBiologyHome.BiologyID;
        // The shown name is the part after the first '|'. For example, "7|Wolf" shows "Wolf"; an
        // ID with no '|' makes index 1 throw.
        bioWorkChoBioItem2018UI.BiologyName.text = myBiologyHome.BiologyID.Split('|')[1];      // 显示生物名

        AddBiology();           // 穿戴

        // The skill is resolved before either state display runs, because both display methods
        // colour SkillBg only when isCanUseSkill is already true.
        if (myBiologyHome.SkillID > 0)
        {
            skill = MyDictionary.dicMyBiologySkill[myBiologyHome.SkillID];
            isCanUseSkill = true;
            bioWorkChoBioItem2018UI.SkillGo.SetActive(true);
            bioWorkChoBioItem2018UI.SkillPic.sprite = MyPoolManager.instance.GetSprite(skill.SkillPicID);
        }

        if (biologyState == MyBiologyHomeBioState.Restore)
        {
            RestoreStateShow();

            // 计算加速钻石
            surplusTime = myBiologyHome.RestoreEndTimeStamp - MyTools.GetCurrentTimeStamp();
            // If the restore end has already passed, the card finishes at once. surplusTime is
            // then 0, so the text and diamonds below are computed from 0.
            if (surplusTime < 0)
            {
                RestoreFinish();
            }
            // Adding 1 before truncating rounds up, so 2.3 s shows as 3 and any remainder under
            // one second still shows 1.
            bioWorkChoBioItem2018UI.RestoringSurTime.text = MyTools.CountDown_OneBlank((int)(surplusTime + 1));      //  时间
            diamondNumber = MyTools.AccelerateDiamond((int)surplusTime);
            for (int i = 0; i < bioWorkChoBioItem2018UI.DiamondNumber.Length; i++)
            {
                bioWorkChoBioItem2018UI.DiamondNumber[i].text = diamondNumber.ToString();       // 钻石
            }
        }
        else
        {
            RestStateShow();
        }
    }



    private void RestoreStateShow()
    {
        bioWorkChoBioItem2018UI.RestBackground.gameObject.SetActive(false);        // 整体背景
        bioWorkChoBioItem2018UI.RestoreBackground.gameObject.SetActive(true);

        bioWorkChoBioItem2018UI.ChooseImage.gameObject.SetActive(false);       // 右下角选择

        bioWorkChoBioItem2018UI.AccelerateButton.gameObject.SetActive(true);   // 恢复中变为加速按钮
        bioWorkChoBioItem2018UI.Restoring.gameObject.SetActive(true);      // 恢复中的文字
        bioWorkChoBioItem2018UI.RestoringSurTime.gameObject.SetActive(true);       // 剩余时间


        // 恢复中
        //
        bioWorkChoBioItem2018UI.BiologyName.color = new Color32(163, 89, 71, 255);      // 生物名

        bioWorkChoBioItem2018UI.BiologyScoreNumber.color = new Color32(163, 89, 71, 255);      // 综合评分

        // Every child of BiologyAttribute is expected to carry a Text component; a child without
        // one makes GetComponent return null and the colour assignment throw.
        for (int i = 0; i < bioWorkChoBioItem2018UI.BiologyAttribute.childCount; i++)
        {
            bioWorkChoBioItem2018UI.BiologyAttribute.GetChild(i).GetComponent<Text>().color = new Color32(163, 89, 71, 255);    // 属性
        }

        if (isCanUseSkill)
        {
            bioWorkChoBioItem2018UI.SkillBg.color = new Color32(225, 163, 146, 255);       // 特殊技能的背景
        }
    }



    /// <summary>       当是休息   </summary>
    private void RestStateShow()
    {
        bioWorkChoBioItem2018UI.RestBackground.gameObject.SetActive(true);        // 整体背景
        bioWorkChoBioItem2018UI.RestoreBackground.gameObject.SetActive(false);


        bioWorkChoBioItem2018UI.ChooseImage.gameObject.SetActive(true);       // 右下角选择

        bioWorkChoBioItem2018UI.AccelerateButton.gameObject.SetActive(false);   // 恢复中变为加速按钮
        bioWorkChoBioItem2018UI.Restoring.gameObject.SetActive(false);      // 恢复中的文字
        bioWorkChoBioItem2018UI.RestoringSurTime.gameObject.SetActive(false);       // 剩余时间


        // 休息
        //
        bioWorkChoBioItem2018UI.BiologyName.color = new Color32(149, 112, 41, 255);      // 生物名

        bioWorkChoBioItem2018UI.BiologyScoreNumber.color = new Color32(149, 112, 41, 255);      // 综合评分

        for (int i = 0; i < bioWorkChoBioItem2018UI.BiologyAttribute.childCount; i++)
        {
            bioWorkChoBioItem2018UI.BiologyAttribute.GetChild(i).GetComponent<Text>().color = new Color32(149, 112, 41, 255);    // 属性
        }

        if (isCanUseSkill)
        {
            bioWorkChoBioItem2018UI.SkillBg.color = new Color32(227, 206, 162, 255);       // 特殊技能的背景
        }
    }









    //  穿上衣服
    //  
    private void AddBiology()
    {
        Transform biology;
        // Only BoneID 0 and 1 have a model slot and anchor point. Any other value destroys this
        // card, but Destroy is deferred to the end of the frame, so ShowInit still runs to the
        // end.
        if (myBiologyHome.BoneID == 0)    // 用0表示是人形骨骼
        {
            biology = MyPoolManager.instance.GetGameObj(MyData.imageBio[myBiologyHome.BoneID],
                bioWorkChoBioItem2018UI.Humanoid_Point).transform;

            MyTools.ChangCloth_Image(biology, myBiologyHome.PartsID, 0.48f);
        }
        else if (myBiologyHome.BoneID == 1)       // 用1表示是4足
        {
            biology = MyPoolManager.instance.GetGameObj(MyData.imageBio[myBiologyHome.BoneID],
                bioWorkChoBioItem2018UI.FourFoot_Point).transform;

            MyTools.ChangCloth_Image(biology, myBiologyHome.PartsID, 0.52f);
        }
        else
        {
            biology = null;
            Destroy(gameObject);
            return;
        }

        // Resets the pooled model onto its anchor point, whatever position it came from the pool
        // with.
        biology.localPosition = Vector3.zero;
    }








    void Update()
    {
        if (biologyState == MyBiologyHomeBioState.Restore && surplusTime > 0)
        {
            // backstageTime is applied once and then cleared. For example, after a 30 s pause, 100
            // s left becomes 70 s, and textshowTimer jumps to at least 0.5, so the text redraws
            // this frame.
            if (backstageTime != 0)
            {
                // 切换场景时间
                //
                surplusTime -= backstageTime;
                textshowTimer += backstageTime;
                if (surplusTime < 0)
                {
                    surplusTime = 0;
                }

                if (textshowTimer > 0.5f)
                {
                    // Capping at 1 keeps the timer above the 0.5 threshold, so the redraw below
                    // happens in this same frame.
                    textshowTimer = 1;     // 这样是为了能马上显示时剋
                }

                backstageTime = 0;
            }


            surplusTime -= Time.deltaTime;
            textshowTimer += Time.deltaTime;

            // Finishing resets surplusTime to 0, so the outer condition stops this branch from
            // running again.
            if (surplusTime <= 0)   // 休息完
            {
                RestoreFinish();
            }
            else  // 还在恢复中
            {
                if (textshowTimer > 0.5f)           // 显示时间
                {
                    bioWorkChoBioItem2018UI.RestoringSurTime.text = MyTools.CountDown_OneBlank((int)(surplusTime + 1));      //  时间

                    // AccelerateDiamond is called on each half-second redraw, but the diamond
                    // texts are rewritten only when its result changes.
                    if (diamondNumber != MyTools.AccelerateDiamond((int)surplusTime))      // 显示钻石
                    {
                        diamondNumber = MyTools.AccelerateDiamond((int)surplusTime);
                        for (int i = 0; i < bioWorkChoBioItem2018UI.DiamondNumber.Length; i++)
                        {
                            bioWorkChoBioItem2018UI.DiamondNumber[i].text = diamondNumber.ToString();       // 钻石
                        }
                    }
                    textshowTimer = 0;
                }
            }
        }
    }


    //  休息完
    //
    private void RestoreFinish()
    {
        RestStateShow();

        textshowTimer = 0;
        surplusTime = 0;

        // The state is changed before the database write, so Update stops counting down even if
        // the calls below are slow.
        biologyState = MyBiologyHomeBioState.Rest;

        SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(biologyID, MyBiologyHomeBioState.Rest.ToString());
        // The record is reloaded only after the update call, so it holds the Rest state just
        // written.
        myBiologyHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(biologyID);     // 更新状态
    }




    /// <summary>           后台秒数    </summary>
    private float backstageTime = 0;
    /// <summary>           进入后台时间戳  </summary>
    private long pauseStartTime;
    /// <summary>           回到前台时间戳  </summary>
    private long pauseEndTime;

    //  进出后台的处理   -----------
    //
    private void OnApplicationPause(bool isPause)
    {
        if (isPause)        // 到真正的后台
        {
            pauseStartTime = MyTools.GetCurrentTimeStamp();
        }
        else                // 到真正的前台
        {
            pauseEndTime = MyTools.GetCurrentTimeStamp();

            // A resume with no earlier pause gives 0. For example, a pause at 1000 and a resume at
            // 1045 gives 45. Convert.ToInt32 throws if the difference does not fit in an int.
            backstageTime = pauseStartTime == 0 ? 0 : Convert.ToInt32((pauseEndTime - pauseStartTime));
            // A negative gap, such as after the device clock moves backwards, is treated as no
            // time away.
            if (backstageTime < 0)
            {
                backstageTime = 0;
            }
        }
    }
}
