/*
 * Shows one creature in the production building's creature-picking list and counts down its
 * remaining work or restore time. SetData stores the data and seeds surplusWorkTime, either from
 * the manager's working totals or from the restore end timestamp. Each frame, Update subtracts
 * frame time plus any time the app spent paused (recorded by OnApplicationPause into
 * backstageTime), and calls WorkFinish or RestoreFinish once the countdown reaches zero. Show
 * borrows a UI object from ProBuildingChoBio2018Mgr and Hide hands it back. ItemShow then fills in
 * the shared stats and picks one of four layouts: current, resting, overflow or restoring.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System;

public class ProBuChoBioItem2018 : ScrollView_ItemBase
{
    /// <summary>
    /// Assigned in Show and released by itemID in Hide, but Hide does not clear it, so Update
    /// writes to it only while state is show.
    /// </summary>
    public BuildChooseBiologyItemUI ui;

    //当前生物数据类
    public ProBuildingChoBio_BioData bioData;

    //生物恢复文字
    private string buildChooseBiology_Restoring;
    //生物工作文字
    private string buildChooseBiology_Working;


    //恢复时加速所需钻石数量
    private int currentDiamondNumber;

    //当前剩余恢复或者工作时间
    private float surplusWorkTime;
    //当前剩余恢复或者工作时间属性
    public float SurplusWorkTime
    {
        // Seconds left on the countdown; it ends at zero or below, and ImmediatelyRestoreFinish
        // sets it to 0 so that the next Update finishes the restore.
        get
        {
            return surplusWorkTime;
        }

        set
        {
            surplusWorkTime = value;
        }
    }

    //当前生物恢复所需钻石属性
    public int CurrentDiamondNumber
    {
        // Setting this changes what ImmediatelyRestoreFinish charges, but does not refresh the
        // recovery button labels.
        get
        {
            return currentDiamondNumber;
        }

        set
        {
            currentDiamondNumber = value;
        }
    }

    //APP暂停开始时间
    private long pauseStartTime;
    //APP暂停结束时间
    private long pauseEndTime;
    //APP暂停时长
    private float backstageTime;

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_bioData">数据类</param>
    public void SetData(ProBuildingChoBio_BioData _bioData)
    {
        bioData = _bioData;
        // The GameObject is renamed to the creature's BiologyID.
        this.transform.name = bioData.bioHome.BiologyID;

        // Reset to 0 so that a resting creature, or a restore that already ended, starts with no
        // countdown.
        surplusWorkTime = 0f;

        // The localized strings are looked up once here instead of every frame; both keys must
        // exist in the language table.
        buildChooseBiology_Working = MyDictionary.dicLanguageTable["BuildChooseBiology_Working"][MyData.LanguageID];
        buildChooseBiology_Restoring = MyDictionary.dicLanguageTable["BuildChooseBiology_Restoring"][MyData.LanguageID];

        if (bioData.isCurrentChoBio)
        {
            // Remaining work time is the max working time minus the total worked, plus one second:
            // with a max of 3600 and 1200 worked, the countdown starts at 2401.
            surplusWorkTime = ProBuildingChoBio2018Mgr.instance.currentPBCont.ActualProductionAttribute.ActualMaxWorkingTime - ProBuildingChoBio2018Mgr.instance.currentPBCont.BioCurrentWorkTotalTime + 1;
        }
        else
        {
            // JudgeBiologyRestoreFinish runs only for Restore creatures because of the
            // short-circuit &&. If the end time has passed, it writes Rest to the database and the
            // local data, and the countdown stays 0.
            if (bioData.bioHome.BiologyState.Equals(MyBiologyHomeBioState.Restore) && !JudgeBiologyRestoreFinish())
            {
                // The timestamp difference is used directly as the seconds left: an end of 1000
                // with a current time of 940 gives 61.
                surplusWorkTime = bioData.bioHome.RestoreEndTimeStamp - MyTools.GetCurrentTimeStamp() + 1;
            }
        }
    }

    protected override void Update()
    {
        base.Update();
        //当前生物
        if (bioData.isCurrentChoBio)
        {
            // Time spent paused is subtracted once and then cleared, so the countdown also covers
            // time the app spent in the background.
            if (backstageTime != 0)
            {
                surplusWorkTime -= backstageTime;
                backstageTime = 0;
            }
            surplusWorkTime -= Time.deltaTime;
            //如果工作到时间
            if (surplusWorkTime <= 0)
            {
                // WorkFinish clears isCurrentChoBio, so later frames take the other branch instead
                // of calling it again.
                WorkFinish();
            }
            else
            {
                // Text is written only while shown, because ui is valid only between Show and
                // Hide.
                if (state == ScrollView_ItemState.show)
                {
                    // The cast truncates, so 2400.7 seconds is shown as 2400.
                    ui.Hint.text = buildChooseBiology_Working + " " + MyTools.CountDown_NoneBlank((int)SurplusWorkTime);
                }
            }
        }
        else
        {
            // Only Restore creatures count down; resting ones do nothing here.
            if (bioData.bioHome.BiologyState.Equals(MyBiologyHomeBioState.Restore))
            {
                if (backstageTime != 0)
                {
                    surplusWorkTime -= backstageTime;
                    backstageTime = 0;
                }
                surplusWorkTime -= Time.deltaTime;
                //恢复完毕
                if (surplusWorkTime <= 0)
                {
                    // RestoreFinish switches the state to Rest, so this branch stops running on
                    // later frames.
                    RestoreFinish();
                }
                else
                {
                    if (state == ScrollView_ItemState.show)
                    {
                        ui.Hint.text = buildChooseBiology_Restoring + " " + MyTools.CountDown_NoneBlank((int)SurplusWorkTime);

                        // The price is recomputed from the whole seconds left, and both recovery
                        // labels are rewritten only when it changes, not every frame.
                        int newNumber = MyTools.AccelerateDiamond((int)SurplusWorkTime);
                        if (newNumber != currentDiamondNumber)
                        {
                            currentDiamondNumber = newNumber;
                            ui.DiamondNumber_Recovery[0].text = currentDiamondNumber.ToString();
                            ui.DiamondNumber_Recovery[1].text = currentDiamondNumber.ToString();
                        }
                    }
                }
            }
        }
    }

    public override void Show()
    {
        base.Show();
        // The manager hands back a UI object and outputs the itemID that Hide later uses to return
        // it. ItemShow must come after this because it reads ui.
        ui = ProBuildingChoBio2018Mgr.instance.GetItemTrans(out itemID, this.transform);

        ItemShow();
    }

    public override void Hide()
    {
        base.Hide();
        // Returns the UI under the itemID obtained in Show.
        ProBuildingChoBio2018Mgr.instance.RemoveItemTrans(itemID);
    }

    /// <summary>
    /// 物体展示
    /// </summary>
    public void ItemShow()
    {
        // The stats and the model are filled in first, then exactly one layout is applied on top.
        AddItemInformation();
        //当前生物
        if (bioData.isCurrentChoBio)
        {
            CurrentBiologyShow();
        }
        //休息生物
        else
        {
            // Any state other than Rest, not only Restore, gets the restoring layout. A resting
            // creature gets the overflow layout while the manager reports material overflow.
            if (bioData.bioHome.BiologyState.Equals(MyBiologyHomeBioState.Rest))
            {
                if (ProBuildingChoBio2018Mgr.instance.materialOverflowState)
                {
                    OverflowShow();
                }
                else
                {
                    RestBiologyShow();
                }

            }
            else
            {
                RestoreBiologyShow();
            }
        }
    }

    //结束工作
    public void WorkFinish()
    {
        // The record is reloaded from SQLite before the flag is cleared and the manager is
        // notified, so the item holds the stored state afterwards.
        bioData.bioHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(bioData.bioHome.BiologyID);
        bioData.isCurrentChoBio = false;
        ProBuildingChoBio2018Mgr.instance.WorkFinish();
    }

    /// <summary>
    /// 结束恢复
    /// </summary>
    private void RestoreFinish()
    {
        // The database is updated first and the local copy second, so both read Rest. A hidden
        // item is not redrawn now; its next Show calls ItemShow.
        SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(bioData.bioHome.BiologyID, MyBiologyHomeBioState.Rest.ToString());
        bioData.bioHome.BiologyState = MyBiologyHomeBioState.Rest;

        if (state == ScrollView_ItemState.show)
        {
            ItemShow();
        }
    }

    /// <summary>
    /// 立即恢复
    /// </summary>
    public void ImmediatelyRestoreFinish()
    {
        // Nothing changes if the diamond spend fails. On success the purchase is reported, and
        // zeroing the countdown makes the next Update call RestoreFinish.
        if (MyTools.ExpendDiamond(currentDiamondNumber))
        {
            //宠物恢复当前生物消费钻石
            ShowModule.Instance.Buy(GaEventType.GemCost_Recover, 1, currentDiamondNumber);
            surplusWorkTime = 0;
        }
    }

    //当前生物显示
    private void CurrentBiologyShow()
    {
        // The current creature shows only the Destroy button.
        ui.Button_Destroy.gameObject.SetActive(true);
        ui.Button_ChooseBio.gameObject.SetActive(false);
        ui.Button_ExceedLimit.gameObject.SetActive(false);
        ui.Button_Recovery.gameObject.SetActive(false);

        ui.Bg.sprite = MyPoolManager.instance.GetSprite("ProChoBioYellowBg");

        // The current creature always shows the rank badge, whatever its sortIndex, unlike the
        // resting and restoring layouts.
        if (!ui.TopImage.gameObject.activeSelf)
        {
            ui.TopImage.gameObject.SetActive(true);
        }
        if (!ui.RankingNumber.gameObject.activeSelf)
        {
            ui.RankingNumber.gameObject.SetActive(true);
        }
        // sortIndex is zero-based and the shown rank adds one: index 0 shows "1" with the
        // first-place sprite and gold text.
        if (bioData.sortIndex == 0)
        {
            ui.TopImage.sprite = MyPoolManager.instance.GetSprite("ProChoBioFirstTopSprite");
            ui.RankingNumber.text = (bioData.sortIndex + 1).ToString();
            ui.RankingNumber.color = new Color32(225, 153, 7, 255);
        }
        else
        {
            ui.TopImage.sprite = MyPoolManager.instance.GetSprite("ProChoBioYellowTopSprite");
            ui.RankingNumber.text = (bioData.sortIndex + 1).ToString();
            ui.RankingNumber.color = new Color32(153, 115, 46, 255);
        }

        ui.xian1.color = new Color32(225, 202, 156, 255);
        ui.xian2.color = new Color32(225, 202, 156, 255);
        ui.xian3.color = new Color32(225, 202, 156, 255);

        ui.di_wt.color = new Color32(255, 242, 215, 255);
        ui.di_ci.color = new Color32(255, 242, 215, 255);
        ui.di_er.color = new Color32(255, 242, 215, 255);

        ui.mian_wt.color = new Color32(210, 180, 132, 255);
        ui.mian_ci.color = new Color32(210, 180, 132, 255);
        ui.mian_er.color = new Color32(210, 180, 132, 255);

        ui.Hint.color = new Color32(161, 122, 56, 255);

        // The skill icon is shown only when isCanUseSkill is set, and bioData.skill is read only
        // in that case.
        if (!bioData.isCanUseSkill)
        {
            if (ui.SkillGo.activeSelf)
            { ui.SkillGo.SetActive(false); }
        }
        else
        {
            if (!ui.SkillGo.activeSelf)
            { ui.SkillGo.SetActive(true); }
            ui.SkillPic.sprite = MyPoolManager.instance.GetSprite(bioData.skill.SkillPicID);
            ui.SkillBg.color = new Color32(227, 206, 162, 255);
        }

        // Update keeps this text current every frame after this.
        if (SurplusWorkTime > 0)
        {
            ui.Hint.text = buildChooseBiology_Working + " " + MyTools.CountDown_NoneBlank((int)SurplusWorkTime);
        }
    }

    //休息生物显示
    private void RestBiologyShow()
    {
        // A resting creature shows only the Choose button.
        ui.Button_Destroy.gameObject.SetActive(false);
        ui.Button_ChooseBio.gameObject.SetActive(true);
        ui.Button_ExceedLimit.gameObject.SetActive(false);
        ui.Button_Recovery.gameObject.SetActive(false);

        ui.Bg.sprite = MyPoolManager.instance.GetSprite("ProChoBioWriteBg");


        // Only indexes 0 to 2 get a badge: index 3 is rank 4, so its badge and number are hidden.
        if (bioData.sortIndex < 3)
        {
            if (!ui.TopImage.gameObject.activeSelf)
            {
                ui.TopImage.gameObject.SetActive(true);
            }
            if (!ui.RankingNumber.gameObject.activeSelf)
            {
                ui.RankingNumber.gameObject.SetActive(true);
            }
            if (bioData.sortIndex == 0)
            {
                ui.TopImage.sprite = MyPoolManager.instance.GetSprite("ProChoBioFirstTopSprite");
                ui.RankingNumber.text = (bioData.sortIndex + 1).ToString();
                ui.RankingNumber.color = new Color32(225, 153, 7, 255);
            }
            else
            {
                ui.TopImage.sprite = MyPoolManager.instance.GetSprite("ProChoBioWriteTopSprite");
                ui.RankingNumber.text = (bioData.sortIndex + 1).ToString();
                ui.RankingNumber.color = new Color32(170, 165, 155, 255);
            }
        }
        else
        {
            if (ui.TopImage.gameObject.activeSelf)
            {
                ui.TopImage.gameObject.SetActive(false);
            }
            if (ui.RankingNumber.gameObject.activeSelf)
            {
                ui.RankingNumber.gameObject.SetActive(false);
            }
        }


        ui.xian1.color = new Color32(235, 224, 198, 255);
        ui.xian2.color = new Color32(235, 224, 198, 255);
        ui.xian3.color = new Color32(235, 224, 198, 255);

        ui.di_wt.color = new Color32(243, 227, 194, 255);
        ui.di_ci.color = new Color32(243, 227, 194, 255);
        ui.di_er.color = new Color32(243, 227, 194, 255);

        ui.mian_wt.color = new Color32(200, 170, 122, 255);
        ui.mian_ci.color = new Color32(200, 170, 122, 255);
        ui.mian_er.color = new Color32(200, 170, 122, 255);

        ui.Hint.color = new Color32(146, 136, 96, 255);

        // A resting creature shows a fixed localized prompt instead of a countdown.
        ui.Hint.text = MyDictionary.dicLanguageTable["BuildChoBio_ChoCurrBio"][MyData.LanguageID];


        if (!bioData.isCanUseSkill)
        {
            if (ui.SkillGo.activeSelf)
            { ui.SkillGo.SetActive(false); }
        }
        else
        {
            if (!ui.SkillGo.activeSelf)
            { ui.SkillGo.SetActive(true); }
            ui.SkillPic.sprite = MyPoolManager.instance.GetSprite(bioData.skill.SkillPicID);
            ui.SkillBg.color = new Color32(223, 223, 188, 255);
        }
    }

    //材料溢出时休息生物显示
    private void OverflowShow()
    {
        // Overflow reuses the resting layout, then swaps Choose for ExceedLimit and replaces the
        // hint. It must run after RestBiologyShow because it overrides those settings.
        RestBiologyShow();
        ui.Button_ChooseBio.gameObject.SetActive(false);
        ui.Button_ExceedLimit.gameObject.SetActive(true);
        ui.Hint.text = MyDictionary.dicLanguageTable["BuildChoBio_ExtWar"][MyData.LanguageID];
    }

    //恢复生物显示
    private void RestoreBiologyShow()
    {
        ui.Button_Destroy.gameObject.SetActive(false);
        ui.Button_ChooseBio.gameObject.SetActive(false);
        ui.Button_ExceedLimit.gameObject.SetActive(false);
        // A restoring creature shows only the Recovery button.
        ui.Button_Recovery.gameObject.SetActive(true);

        ui.Bg.sprite = MyPoolManager.instance.GetSprite("ProChoBioRedBg");

        if (bioData.sortIndex < 3)
        {
            if (!ui.TopImage.gameObject.activeSelf)
            {
                ui.TopImage.gameObject.SetActive(true);
            }
            if (!ui.RankingNumber.gameObject.activeSelf)
            {
                ui.RankingNumber.gameObject.SetActive(true);
            }
            if (bioData.sortIndex == 0)
            {
                ui.TopImage.sprite = MyPoolManager.instance.GetSprite("ProChoBioFirstTopSprite");
                ui.RankingNumber.text = (bioData.sortIndex + 1).ToString();
                ui.RankingNumber.color = new Color32(225, 153, 7, 255);
            }
            else
            {
                ui.TopImage.sprite = MyPoolManager.instance.GetSprite("ProChoBioRedTopSprite");
                ui.RankingNumber.text = (bioData.sortIndex + 1).ToString();
                ui.RankingNumber.color = new Color32(208, 104, 160, 255);
            }
        }
        else
        {
            if (ui.TopImage.gameObject.activeSelf)
            {
                ui.TopImage.gameObject.SetActive(false);
            }
            if (ui.RankingNumber.gameObject.activeSelf)
            {
                ui.RankingNumber.gameObject.SetActive(false);
            }
        }


        ui.xian1.color = new Color32(225, 168, 154, 255);
        ui.xian2.color = new Color32(225, 168, 154, 255);
        ui.xian3.color = new Color32(225, 168, 154, 255);

        ui.di_wt.color = new Color32(255, 206, 194, 255);
        ui.di_ci.color = new Color32(255, 206, 194, 255);
        ui.di_er.color = new Color32(255, 206, 194, 255);

        ui.mian_wt.color = new Color32(207, 143, 127, 255);
        ui.mian_ci.color = new Color32(207, 143, 127, 255);
        ui.mian_er.color = new Color32(207, 143, 127, 255);

        ui.Hint.color = new Color32(190, 124, 107, 255);

        if (!bioData.isCanUseSkill)
        {
            if (ui.SkillGo.activeSelf)
            { ui.SkillGo.SetActive(false); }
        }
        else
        {
            if (!ui.SkillGo.activeSelf)
            { ui.SkillGo.SetActive(true); }
            ui.SkillPic.sprite = MyPoolManager.instance.GetSprite(bioData.skill.SkillPicID);
            ui.SkillBg.color = new Color32(228, 157, 140, 255);
        }

        ui.Hint.text = buildChooseBiology_Restoring + " " + MyTools.CountDown_NoneBlank((int)SurplusWorkTime);
        // The price is set here from the current countdown. Update then rewrites it only when the
        // value changes.
        currentDiamondNumber = MyTools.AccelerateDiamond((int)SurplusWorkTime);
        ui.DiamondNumber_Recovery[0].text = currentDiamondNumber.ToString();
        ui.DiamondNumber_Recovery[1].text = currentDiamondNumber.ToString();
    }

    /// <summary>
    /// 生成生物
    /// </summary>
    private void AddBiology()
    {
        // BoneID 0 uses the humanoid anchor and every other value the four-footed one. The prefab
        // comes from MyData.imageBio[boneID].
        int boneID = bioData.bioHome.BoneID;

        //如果是人
        if (boneID == 0)
        {
            ui.FourFootPoint.gameObject.SetActive(false);
            ui.HumanoidPoint.gameObject.SetActive(true);
            Transform tra;
            // An existing first child is reused, so repeated ItemShow calls re-dress one model
            // instead of spawning new ones.
            if (ui.HumanoidPoint.childCount > 0)
            {
                tra = ui.HumanoidPoint.GetChild(0);
            }
            else
            {
                tra = MyPoolManager.instance.GetGameObj(MyData.imageBio[boneID], ui.HumanoidPoint).transform;
            }

            // 0.43f is passed here, and 0.46f for four-footed creatures.
            MyTools.ChangCloth_Image(tra, bioData.bioHome.PartsID, 0.43f);
        }
        //如果是兽
        else
        {
            ui.FourFootPoint.gameObject.SetActive(true);
            ui.HumanoidPoint.gameObject.SetActive(false);
            Transform tra;
            if (ui.FourFootPoint.childCount > 0)
            {
                tra = ui.FourFootPoint.GetChild(0);
            }
            else
            {
                tra = MyPoolManager.instance.GetGameObj(MyData.imageBio[boneID], ui.FourFootPoint).transform;
            }

            MyTools.ChangCloth_Image(tra, bioData.bioHome.PartsID, 0.46f);
        }
    }

    /// <summary>
    /// 物品增加数据
    /// </summary>
    private void AddItemInformation()
    {
        // Convert.ToInt32 rounds a floating value to the nearest even number, so 2.5 gives 2 and
        // 3.5 gives 4. The (int) cast used for revenue truncates instead, so 2.9 gives 2.
        ui.WorkingTimeNumber.text = MyTools.CountDown_NoneBlank(Convert.ToInt32(bioData.PriAttribute[0]));
        ui.CollectIntervalNumber.text = "/" + Convert.ToInt32(bioData.PriAttribute[1]) + MyDictionary.dicLanguageTable["second"][MyData.LanguageID];
        ui.ExpectedRevenueNumber.text = ((int)bioData.PriAttribute[2]).ToString();

        if (bioData.isSatisfy)
        {
            ui.IsSatisfyHint.gameObject.SetActive(true);
        }
        else
        {
            ui.IsSatisfyHint.gameObject.SetActive(false);
        }

        AddBiology();
    }

    /// <summary>
    /// 判断生物恢复是否结束
    /// </summary>
    /// <returns>True代表结束</returns>
    private bool JudgeBiologyRestoreFinish()
    {
        // The restore counts as finished when the current time equals the end time, too. Finishing
        // also writes Rest to the database and the local data.
        if (MyTools.GetCurrentTimeStamp() >= bioData.bioHome.RestoreEndTimeStamp)
        {
            SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(bioData.bioHome.BiologyID, MyBiologyHomeBioState.Rest.ToString());
            bioData.bioHome.BiologyState = MyBiologyHomeBioState.Rest;
            return true;
        }
        return false;
    }

    /// <summary>
    /// APP暂停时执行
    /// </summary>
    /// <param name="isPause"></param>
    private void OnApplicationPause(bool isPause)
    {
        // The pause start is recorded when the app pauses, and the elapsed time is stored when it
        // resumes, for the next Update to subtract.
        if (isPause)
        {
            pauseStartTime = MyTools.GetCurrentTimeStamp();
        }
        else
        {
            // A resume with no recorded pause start is ignored.
            if (pauseStartTime == 0)
            {
                return;
            }
            pauseEndTime = MyTools.GetCurrentTimeStamp();
            // Paused at 5000 and resumed at 5030 gives 30.
            backstageTime = Convert.ToInt32(pauseEndTime - pauseStartTime);
            // The start is cleared, so another resume without a pause adds nothing.
            pauseStartTime = 0;
            // A negative result, such as from a clock set backwards, is clamped to 0 so the
            // countdown never goes up.
            if (backstageTime < 0)
            {
                backstageTime = 0;
            }
        }
    }
}
