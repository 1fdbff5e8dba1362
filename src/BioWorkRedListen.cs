/*
 * Tracks the work timers of all biology work areas and drives the red hint dot on the main work
 * button. DataInit loads every area work record from the SQLite layer and looks up each record's
 * level data and unlock conditions in MyDictionary. It then builds parallel lists sharing one
 * index: area conditions, remaining seconds and a counting flag. Update ticks the running timers
 * by frame time; when one reaches zero it counts the finish and calls WorkFinishCallBack to show
 * the dot and, while isStart is set, a completion hint. Resuming from pause rebuilds everything
 * from the stored start timestamps.
 */
using System.Collections.Generic;

using UnityEngine;

public class BioWorkRedListen : MonoBehaviour
{
    public static BioWorkRedListen Instance;
    private Transform BioWorkRedHintImage;

    /// <summary>
    /// Count of areas found finished since the last DataInit; it is only compared with zero to pick
    /// the dot state.
    /// </summary>
    private int workFinishNumber = 0;
    private List<BiologyWorkDataBase> listBiologyWorkDataBase = new List<BiologyWorkDataBase>();
    private List<MySmallArea2018> listmySmallArea2018 = new List<MySmallArea2018>();
    private List<MyAreaConditionsToUnlock2018> listMyAreaConditionsToUnlock2018 = new List<MyAreaConditionsToUnlock2018>();
    /// <summary>
    /// Remaining seconds per area, aligned by index with listIsWorking and
    /// listMyAreaConditionsToUnlock2018.
    /// </summary>
    public List<float> listSurplusTime = new List<float>();
    public List<bool> listIsWorking = new List<bool>();
    /// <summary>
    /// While true, each finished area also raises a TaskFinishHint popup, both at load and when a
    /// timer ends.
    /// </summary>
    public bool isStart = true;
    void Awake()
    {
        Instance = this;
        BioWorkRedHintImage = transform.Find("MainButtons/MainButtons/WorkButton/RedHintImage");
        DataInit();
    }
    public void DataInit()
    {
        workFinishNumber = 0;

        listBiologyWorkDataBase.Clear();
        listmySmallArea2018.Clear();
        listMyAreaConditionsToUnlock2018.Clear();
        listSurplusTime.Clear();
        listIsWorking.Clear();
        listBiologyWorkDataBase = SqliteMethodImplementation.GetInstance().GetBioWork2018SmallArea_All();
        for (int i = 0; i < listBiologyWorkDataBase.Count; i++)
        {
            int smallAreaID = listBiologyWorkDataBase[i].SmallAreaID;
            int level = listBiologyWorkDataBase[i].Level;
            // Level data is picked by the record's SmallAreaID and then its Level, and supplies
            // the WorkTime used below.
            MySmallArea2018 mySmallArea = MyDictionary.dicMySmallArea2018[smallAreaID][level];
            listmySmallArea2018.Add(mySmallArea);

            MyAreaConditionsToUnlock2018 myAreaConditions = MyDictionary.dicAreaToUnlock2018[smallAreaID];
            listMyAreaConditionsToUnlock2018.Add(myAreaConditions);

            bool isCountDown = false;
            float surplusTime = 0;
            int workTime = mySmallArea.WorkTime;
            
            if (listBiologyWorkDataBase[i].OpenState == BiologyWorkState.NotOpen)
            {
                isCountDown = false;
                surplusTime = 0;
            }
            else
            {
                if (listBiologyWorkDataBase[i].WorkState == BiologyWorkState.NotWork)
                {
                    isCountDown = false;
                    surplusTime = 0;
                }
                else
                {
                    long currentOpenTimeStamp = listBiologyWorkDataBase[i].StartWorkTimeStamp;
                    // Elapsed time since the stored start, truncated to whole seconds. For
                    // example, WorkTime 600 and a start 250 s ago give costTime 250 and 350 s
                    // left; a start 700 s ago means the work is already done.
                    int costTime = (int)(MyTools.GetCurrentTimeStamp() - currentOpenTimeStamp);
                    if (costTime < workTime)
                    {
                        isCountDown = true;
                        surplusTime = workTime - costTime;
                    }
                    else
                    {
                        isCountDown = false;
                        surplusTime = 0;
                        // Work that finished while the game was not counting still lights the dot
                        // on load, and shows a hint if isStart is set.
                        workFinishNumber++;
                        if (isStart)
                        {
                            TaskFinishHint.Instance.TextHint(MyDictionary.dicLanguageTable[myAreaConditions.AreaNameLangID][MyData.LanguageID]
                                + "：" + "打工完成", true, string.Empty);
                        }
                    }
                }
            }
            // One entry per record, even for closed or idle areas, keeps the lists aligned with
            // the index WorkFinishCallBack receives.
            listSurplusTime.Add(surplusTime);
            listIsWorking.Add(isCountDown);
        }
        if (workFinishNumber <= 0)
        {
            BioWorkRedHintImage.gameObject.SetActive(false);
        }
        else
        {
            BioWorkRedHintImage.gameObject.SetActive(true);
        }
    }

    void Update()
    {
        for (int i = 0; i < listIsWorking.Count; i++)
        {
            // The > 0 test skips entries already finished, so each area is counted once until
            // DataInit rebuilds the lists.
            if (listIsWorking[i] && listSurplusTime[i] > 0)
            {
                listSurplusTime[i] -= Time.deltaTime;
                if (listSurplusTime[i] <= 0)
                {
                    listIsWorking[i] = false;
                    listSurplusTime[i] = 0;
                    workFinishNumber++;
                    WorkFinishCallBack(i);
                }
            }
        }
    }

    /// <summary>
    /// Turns the dot on directly and uses indet to find the area's name for the hint text.
    /// </summary>
    private void WorkFinishCallBack(int indet)
    {
        BioWorkRedHintImage.gameObject.SetActive(true);
        if (isStart)
        {
            TaskFinishHint.Instance.TextHint(MyDictionary.dicLanguageTable[listMyAreaConditionsToUnlock2018[indet].AreaNameLangID][MyData.LanguageID]
                + "：" + "打工完成", true, string.Empty);
        }
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {

        }
        else
        {
            // No frames ticked during the pause, so remaining times and the finish count are
            // recomputed from timestamps on resume.
            DataInit();
        }
    }
}
