/*
 * Handles the app going to and coming back from the background. Awake keeps the app running in the
 * background. OnApplicationPause does nothing until TimeManager has started. On pause it stores
 * the current game time as exitTime. On resume it asks the server for the time, and BackGame turns
 * the gap into offline material and creature sales. InitBackGround works out six candidate waits,
 * using 1000000 to mean nothing pending, and schedules one JPush local notification for the
 * nearest one. liveGame stores the server time as exitTime before doing so.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using JPush;

public class MyRunBackGround : MonoBehaviour
{

    public static MyRunBackGround instance;

    /// <summary>
    /// pauseStartTime holds the server time received on resume, despite its name. pauseEndTime
    /// holds the time stored by liveGame. backstageTime is the number of seconds between the two.
    /// </summary>
    private int pauseStartTime;
    private long pauseEndTime;
    private int backstageTime;
    void Awake()
    {
        Application.runInBackground = true;
        instance = this;
    }

    void OnApplicationPause(bool isPause)
    {
        if (TimeManager.instance == null || !TimeManager.instance.isStart)
            return;
        if (isPause)
        {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("exitTime", MyData.GAMETIME);
        }
        else
        {
            OnInBackGround();
        }
    }

    private void InitBackGround()
    {
        string content = string.Empty;
        string title = string.Empty;
        int waitTime = 0;
        // One slot per notification type, in the same order as the title and content keys 1 to 6.
        // Each slot holds the seconds until that event, or 1000000 when nothing is due.
        int[] mingArr = new int[6];
        string[] titleArr = new string[]{
            MyDictionary.dicLanguageTable["TF_Title_1"] [MyData.LanguageID],
            MyDictionary.dicLanguageTable["TF_Title_2"] [MyData.LanguageID],
            MyDictionary.dicLanguageTable["TF_Title_3"] [MyData.LanguageID],
            MyDictionary.dicLanguageTable["TF_Title_4"] [MyData.LanguageID],
            MyDictionary.dicLanguageTable["TF_Title_5"] [MyData.LanguageID],
            MyDictionary.dicLanguageTable["TF_Title_6"] [MyData.LanguageID],
        };
        string[] contentArr = new string[]{
            MyDictionary.dicLanguageTable["TF_CONTENT_1"][MyData.LanguageID],
            MyDictionary.dicLanguageTable["TF_CONTENT_2"][MyData.LanguageID],
            MyDictionary.dicLanguageTable["TF_CONTENT_3"][MyData.LanguageID],
            MyDictionary.dicLanguageTable["TF_CONTENT_4"][MyData.LanguageID],
            MyDictionary.dicLanguageTable["TF_CONTENT_5"][MyData.LanguageID],
            MyDictionary.dicLanguageTable["TF_CONTENT_6"][MyData.LanguageID],
        };
        //0
        if (MySetting.TF_EggFree == 0)
            mingArr[0] = 1000000;
        else
        {
            // Each egg pool's remaining time is its configured duration from Key_38 ("a|b|c")
            // minus the time since eggPool[i][1]. For example, 3600 - 1000 elapsed gives 2600.
            // Pools already past their duration count as the sentinel, and the smallest value is
            // taken after sorting.
            Dictionary<int, int[]> eggPool = SqliteMethodImplementation.GetInstance().GetEggPoolInfo();
            string[] times = MyDictionary.dicMyValue[MyValue.Key_38].Split('|');
            int[] status = new int[3];
            status[0] = Convert.ToInt32(times[0]) - (int)(MyTools.GetCurrentTimeStamp() - eggPool[0][1]);
            status[0] = status[0] <= 0 ? 1000000 : status[0];
            status[1] = Convert.ToInt32(times[1]) - (int)(MyTools.GetCurrentTimeStamp() - eggPool[1][1]);
            status[1] = status[1] <= 0 ? 1000000 : status[1];
            status[2] = Convert.ToInt32(times[2]) - (int)(MyTools.GetCurrentTimeStamp() - eggPool[2][1]);
            status[2] = status[2] <= 0 ? 1000000 : status[2];
            Array.Sort(status);
            mingArr[0] = status[0];
        }
        //1
        if (MySetting.TF_TravelBusinessman == 0)
            mingArr[1] = 1000000;
        else
        {
            Dictionary<BusinessmanTimeType, long> businessmanTimeDict = SqliteMethodImplementation.GetInstance().GetBusinessmanTime_All();
            BusinessmanTime_File bsTimeData = new BusinessmanTime_File();
            // The time since the cycle start is reduced modulo the total cycle length. For
            // example, 8000 seconds in a 7200-second cycle gives position 800. Past LeaveDuration
            // there is nothing to report, otherwise the manager's arribeTime is used.
            int cycleTime = Convert.ToInt32(MyTools.GetCurrentTimeStamp() - businessmanTimeDict[BusinessmanTimeType.TraBusiCycleStTimeStamp]);
            float curTPosInCycle;
            if (cycleTime >= bsTimeData.TravelBusiTotalCycle)
            {
                curTPosInCycle = cycleTime % bsTimeData.TravelBusiTotalCycle;
            }
            else
            {
                curTPosInCycle = cycleTime;
            }
            if (curTPosInCycle >= bsTimeData.TravelBusiLeaveDuration)
                mingArr[1] = 1000000;
            else
                mingArr[1] = TravelBusinessmanManager.Instance.arribeTime;
        }
        mingArr[2] = 1000000;
        //2
        if (MySetting.TF_MakeMaterialMakeFinish == 0)
            mingArr[2] = 1000000;
        else if (BeginnerGuidanceManager2018.instance != null && BeginnerGuidanceManager2018.instance.IsEventBeginner(65))
        {
            //预防 生菌人从 新手引导开始 生产
            mingArr[2] = 1000000;
        }
        else
        {
            List<MyProductionBuildingDataBase> dbList = SqliteMethodImplementation.GetInstance().GetAllMyProductionBuilding();
            int[] minArray = new int[dbList.Count];
            for (int i = 0; i < dbList.Count; i++)
            {
                MyProductionBuildingDataBase dataBase = dbList[i];
                // The first building in the list gets the sentinel. Buildings that are building,
                // upgrading or idle also get it, and only those in production give a time.
                MyProductionBuilding building = MyDictionary.dicProductionBuilding[dataBase.BuildingID][dataBase.BuildingLevel];
                if (i == 0)
                    minArray[i] = 1000000;
                else if (dataBase.BuildingState.Equals(MyProductionBuildingState.Build))
                    minArray[i] = 1000000;
                else if (dataBase.BuildingState.Equals(MyProductionBuildingState.Upgrade))
                    minArray[i] = 1000000;
                else if (dataBase.BuildingState.Equals(MyProductionBuildingState.Production))
                {
                    int sub = Convert.ToInt32(MyTools.GetCurrentTimeStamp() - dataBase.StartTimeStamp);
                    int[] bioAttributeNew = new int[6];
                    float[] bioArray = new float[2];
                    MyBiologyHome biology = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(dataBase.BiologyID);
                    bioAttributeNew = MyTools.GetOneBioSixAttributeNew(biology.PartsID);
                    bool key = true;
                    // The six demands are listed in attribute order 1, 4, 6, 2, 3, 5 to match the
                    // order of the values from GetOneBioSixAttributeNew. key stays true only if
                    // every attribute meets its demand.
                    int[] tmpDemand = new int[] {
                            building.Attribute_1_Demand,building.Attribute_4_Demand,building.Attribute_6_Demand,
                            building.Attribute_2_Demand,building.Attribute_3_Demand,building.Attribute_5_Demand
                        };
                    for (int j = 0; j < tmpDemand.Length; j++)
                    {
                        if (bioAttributeNew[j] < tmpDemand[j])
                        {
                            key = false;
                            break;
                        }
                    }
                    bioArray = MyTools.GetProductionAttributeNew(bioAttributeNew, key, building.BiologyAttributeIncrement);
                    // bioArray[0] scales the base working time. For example, a base of 600 with
                    // 0.5 gives 900; after 300 seconds, 600 remain. A result of zero or less means
                    // production has already finished.
                    int workTime = Convert.ToInt32(building.BasicsWorkingTime * (1 + bioArray[0]));
                    minArray[i] = workTime - sub;
                    if (minArray[i] <= 0)
                        minArray[i] = 1000000;
                }
                else if (dataBase.BuildingState.Equals(MyProductionBuildingState.None))
                    minArray[i] = 1000000;
            }
            Array.Sort(minArray);
            mingArr[2] = minArray[0];
        }
        // The target-task slot is set to 1000000 on every path.
        if (MySetting.TF_TargetTask == 0)
            mingArr[3] = 1000000;
        else
        {
            if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_21]))
                mingArr[3] = 1000000;
            else
            {
                mingArr[3] = 1000000;
            }
        }
        if (MySetting.TF_WorkFinish == 0)
            mingArr[4] = 1000000;
        else
        {
            if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_20]))
                mingArr[4] = 1000000;
            else
            {
                // A small area counts only when it is open, working and still inside its WorkTime.
                // Its remaining time is WorkTime minus the seconds since StartWorkTimeStamp. All
                // other areas record 0 and become the sentinel below.
                List<BiologyWorkDataBase> bioList = SqliteMethodImplementation.GetInstance().GetBioWork2018SmallArea_All();
                List<float> workTimeList = new List<float>();
                List<bool> isOpenWorkList = new List<bool>();
                for (int i = 0; i < bioList.Count; i++)
                {
                    int sID = bioList[i].SmallAreaID;
                    int level = bioList[i].Level;
                    MySmallArea2018 smallArea = MyDictionary.dicMySmallArea2018[sID][level];
                    int workTime = smallArea.WorkTime;
                    bool isopenWork = false;
                    float workTimeRemain = 0;
                    if (bioList[i].OpenState == BiologyWorkState.NotOpen)
                    {
                        isopenWork = false;
                        workTimeRemain = 0;
                    }
                    else
                    {
                        if (bioList[i].WorkState == BiologyWorkState.NotWork)
                        {
                            isopenWork = false;
                            workTimeRemain = 0;
                        }
                        else
                        {
                            int sub = (int)(MyTools.GetCurrentTimeStamp() - bioList[i].StartWorkTimeStamp);
                            if (sub < workTime)
                            {
                                isopenWork = true;
                                workTimeRemain = workTime - sub;
                            }
                            else
                            {
                                isopenWork = false;
                                workTimeRemain = 0;
                            }
                        }
                    }
                    workTimeList.Add(workTimeRemain);
                    isOpenWorkList.Add(isopenWork);
                }
                int[] workRemainArr = new int[isOpenWorkList.Count];
                for (int i = 0; i < isOpenWorkList.Count; i++)
                {
                    workRemainArr[i] = 1000000;
                    if (isOpenWorkList[i])
                    {
                        if ((int)workTimeList[i] > 0)
                            workRemainArr[i] = (int)workTimeList[i];
                    }
                }
                Array.Sort(workRemainArr);
                mingArr[4] = workRemainArr[0];
            }
        }
        // Uses the same TF_WorkFinish switch as the slot above.
        if (MySetting.TF_WorkFinish == 0)
            mingArr[5] = 1000000;
        else
        {
            // There are three production lines, indexed 0 to 2, and ProLineID is 1-based (hence
            // the -1 below). Only entries that are open, making and not finished are kept.
            Dictionary<int, Queue<int>> timeDict = new Dictionary<int, Queue<int>>();
            Dictionary<int, List<MyProBioLocation>> biolocaDict = new Dictionary<int, List<MyProBioLocation>>();
            List<MyProBioLocation> tmpList = new List<MyProBioLocation>();
            float[] lineRemainTimes = new float[3];
            for (int i = 0; i < 3; i++)
            {
                if (!timeDict.ContainsKey(i))
                    timeDict.Add(i, new Queue<int>());
                else
                    timeDict[i] = new Queue<int>();
                if (!biolocaDict.ContainsKey(i))
                    biolocaDict.Add(i, new List<MyProBioLocation>());
                else
                    biolocaDict[i] = new List<MyProBioLocation>();
            }
            tmpList = SqliteMethodImplementation.GetInstance().GetMyProBioLo_All();
            for (int i = 0; i < tmpList.Count; i++)
            {
                if (tmpList[i].IsOpen == 1 && tmpList[i].IsMaking == 1 && tmpList[i].IsFinish == 0)
                    biolocaDict[tmpList[i].ProLineID - 1].Add(tmpList[i]);
            }
            foreach (int i in biolocaDict.Keys)
            {
                List<MyProBioLocation> plbl = biolocaDict[i];
                MyProBioLocation temp = new MyProBioLocation();
                int k = 0;
                // A selection sort that orders each line's entries by TimeStamp_Start, oldest
                // first, so the queue is run in the order it started.
                for (int j = 0; j < plbl.Count - 1; j++)
                {
                    k = j;
                    for (int m = j; m < plbl.Count; m++)
                    {
                        if (plbl[m].TimeStamp_Start < plbl[k].TimeStamp_Start)
                            k = m;
                    }
                    if (k != j)
                    {
                        temp = plbl[k];
                        plbl[k] = plbl[j];
                        plbl[j] = temp;
                    }
                }
            }
            foreach (int i in biolocaDict.Keys)
            {
                int remainStaminValue = 0;
                // The time since the oldest start is spent on each entry's TimeCost in turn. The
                // first entry it can't cover is queued with its remainder, and later entries with
                // their full cost. For example, 500 elapsed with costs 300, 400 and 200 gives a
                // remainder of 200 for the second entry, and that is the value dequeued.
                for (int j = 0; j < biolocaDict[i].Count; j++)
                {
                    MyProBioLocation tmp = biolocaDict[i][j];
                    if (j == 0)
                        remainStaminValue = Convert.ToInt32(MyTools.GetCurrentTimeStamp() - tmp.TimeStamp_Start);
                    if (remainStaminValue - tmp.TimeCost >= 0)
                    {
                        remainStaminValue -= tmp.TimeCost;
                    }
                    else
                    {
                        if (timeDict[i].Count == 0)
                            timeDict[i].Enqueue(tmp.TimeCost - remainStaminValue);
                        else
                            timeDict[i].Enqueue(tmp.TimeCost);
                        remainStaminValue = 0;
                    }
                }
                if (timeDict[i].Count > 0)
                    lineRemainTimes[i] = timeDict[i].Dequeue();
                else
                    lineRemainTimes[i] = 0;
            }
            int[] timeMin = new int[lineRemainTimes.Length];
            for (int i = 0; i < lineRemainTimes.Length; i++)
            {
                // A line with nothing in progress has 0 and is turned into the sentinel so it
                // can't be the minimum.
                if (lineRemainTimes[i] == 0)
                    timeMin[i] = 1000000;
                else
                    timeMin[i] = (int)lineRemainTimes[i];
            }
            Array.Sort(timeMin);
            mingArr[5] = timeMin[0];
        }
        int index = 0;
        // The comparison is strict, so when two slots tie the one with the lower index is chosen.
        for (int i = 1; i < mingArr.Length; i++)
        {
            if (mingArr[index] > mingArr[i])
                index = i;
        }
        content = contentArr[index];
        title = titleArr[index];
        waitTime = mingArr[index];
        // A notification is scheduled only when some slot holds a real time. waitTime is passed as
        // the delay argument.
        if (waitTime < 1000000)
        {
            JPushBinding.AddLocalNotification(0, title, content, 1, waitTime, null);
        }
    }

    public void OnInBackGround()
    {
        // BackGame is set as the callback before the server time request is sent.
        ServerStemp.Instance.myAction = BackGame;  
        ServerStemp.Instance.SendDate();
    }

    void liveGame(proto.UserLogin.ReturnTimeStemp value)
    {
        pauseEndTime = Convert.ToInt64(value.timeStemp);
        SqliteMethodImplementation.GetInstance().UpdateAssetsNum("exitTime", pauseEndTime);
        InitBackGround();
    }

    void BackGame(proto.UserLogin.ReturnTimeStemp value)
    {
        pauseStartTime = Convert.ToInt32(value.timeStemp);
        MyData.GAMETIME = pauseStartTime;
        // The time away is the server time minus the stored exitTime. For example, an exitTime of
        // 1000 and a server time of 4600 give 3600 seconds.
        backstageTime = Convert.ToInt32(pauseStartTime - MyData.dicMySingleData["exitTime"]);
       
        // Offline sales are skipped while beginner guidance event 65 is active. GAMETIME has
        // already been updated by this point.
        if (BeginnerGuidanceManager2018.instance != null && BeginnerGuidanceManager2018.instance.IsEventBeginner(65))
        {
            return;
        }
        // MySellMaterial runs first because it resets the EarningsContrller totals and the
        // creature list that MySellBio adds to.
        MySellMaterial(backstageTime);
        MySellBio(backstageTime);

    }
    void MySellMaterial(int backstageTime)
    {
        // Below the Key_23 threshold nothing is sold and the previous EarningsContrller totals are
        // kept.
        if (backstageTime < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_23]))
        {
            return;
        }
        EarningsContrller.time = backstageTime;
        EarningsContrller.gold = 0;
        EarningsContrller.marketr_MaterialDic = new Dictionary<int, int>();
        EarningsContrller.market_biologyHomeList = new List<MyBiologyHome>();
        Transform sellMaterialTrans = GameObject.FindWithTag("sellMaterialShelf").transform;
        // Each child of the sellMaterialShelf-tagged object handles the elapsed time itself.
        // Afterwards, whatever EarningsContrller.gold holds is added to the checkout's gold.
        for (int i = 0; i < sellMaterialTrans.childCount; i++)
        {
            sellMaterialTrans.GetChild(i).GetComponent<MySellMaterialScript>().OnBackGround(backstageTime);
        }
        MyCheckstand.instance.Gold = MyCheckstand.instance.gold + EarningsContrller.gold;
    }

    void MySellBio(int backstageTime)
    {
        if (backstageTime < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_25]))
        {
            return;
        }
        // One creature sells per full Key_25 interval. For example, 3600 seconds with an interval
        // of 600 gives 6, capped at the number of occupied shelves.
        int number = backstageTime / Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_25]);

        Transform sellBioTrans = GameObject.FindWithTag("sellBioShelf").transform;
        SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfo();
        List<int> tempIDList = new List<int>();
        foreach (MySellBioDB db in MyData.mySellBioDB.Values)
        {
            // A shelf whose sellBio_bioID is "0" is empty and is skipped.
            if (db.sellBio_bioID.Equals("0"))
                continue;
            tempIDList.Add(db.id);
        }
        number = number > tempIDList.Count ? tempIDList.Count : number;
        for (int i = 0; i < number; i++)
        {
            // Shelf objects are found by child name equal to the shelf id. A shelf without a path
            // is skipped but still uses up one of the allowed sales.
            MySellBioScript script = sellBioTrans.Find(tempIDList[i].ToString()).GetComponent<MySellBioScript>();
            if (!script.isHavePath)
                continue;
            MyBiologyHome biologyHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(script.BioID);
            EarningsContrller.market_biologyHomeList.Add(biologyHome);
            SqliteMethodImplementation.GetInstance().DelMySellBio(script.id);
            Transform goPrefab = null;
            // If both points hold a child, the peoplePoint child is chosen because it is assigned
            // last. The chosen object is reparented and returned to the pool.
            if (script.fourPoint.childCount > 0)
            {
                goPrefab = script.fourPoint.GetChild(0);
            }
            if (script.peoplePoint.childCount > 0)
            {
                goPrefab = script.peoplePoint.GetChild(0);
            }
            goPrefab.SetParent(GameObject.FindWithTag("GameController").transform);
            MyPoolManager.instance.DelGameObject(goPrefab);
            script.BioID = "0";
            // The sale adds Price times Key_72 to the offline gold total, while the shelf's
            // MoneyNum is set to Price times its own beilv.
            EarningsContrller.gold += biologyHome.Price * Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_72]);
            script.MoneyNum = (int)(biologyHome.Price * script.beilv);
        }

    }

    void OpenUI()
    {
        MySceneInputController.Instance.OpenMyMarketMenue();
    }
}
