/*
 * Drives the red hint dot on the buy-egg button from free-egg pool timers. Awake parses two
 * '|'-separated config values: grade thresholds for opening pools and per-pool refresh intervals.
 * DataInit then reads each pool's last refresh stamp from SQLite and fills parallel remaining-time
 * and counting lists, one entry per interval. Update ticks the running timers each frame and shows
 * the dot when one ends.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class BuyEggRedListen : MonoBehaviour
{
    public static BuyEggRedListen Instance;
    private Transform BuyEggRedHintImage;
    /// <summary>
    /// Player grade needed for pools 0, 1 and 2; a lower grade leaves that pool idle.
    /// </summary>
    public int[] eggOpenLevel;
    private int freeEggNumber = 0;
    public List<float> listSurplusTime = new List<float>();
    public List<bool> listIsCountDown = new List<bool>();
    /// <summary>
    /// Refresh interval per pool in seconds; its length sets how many entries the timer lists get.
    /// </summary>
    public int[] flushTime;
    private Dictionary<int, int[]> dicEggPoolInfo = new Dictionary<int, int[]>();

    void Awake()
    {
        Instance = this;
        eggOpenLevel = Array.ConvertAll(MyDictionary.dicMyValue[MyValue.Key_37].Split('|'), s => int.Parse(s));
        BuyEggRedHintImage = transform.Find("MainButtons/MainButtons/BuyEggButton/RedHintImage");
        flushTime = Array.ConvertAll(MyDictionary.dicMyValue[MyValue.Key_38].Split('|'), s => int.Parse(s));
        DataInit();
    }
    public void DataInit()
    {
        freeEggNumber = 0;
        listSurplusTime.Clear();
        listIsCountDown.Clear();
        dicEggPoolInfo.Clear();
        dicEggPoolInfo = SqliteMethodImplementation.GetInstance().GetEggPoolInfo();
        for (int i = 0; i < flushTime.Length; i++)
        {
            bool isCountDown = false;
            float surplusTime = 0;
            // Only indices 0 to 2 are evaluated; any further interval entries stay at zero, not
            // counting, and are never counted as free.
            if (i <= 2)
            {
                if (i == 0 && MyData.player.Grade < eggOpenLevel[0])
                {
                    isCountDown = false;
                    surplusTime = 0;
                }
                else if (i == 1 && MyData.player.Grade < eggOpenLevel[1])
                {
                    isCountDown = false;
                    surplusTime = 0;
                }
                else if (i == 2 && MyData.player.Grade < eggOpenLevel[2])
                {
                    isCountDown = false;
                    surplusTime = 0;
                }
                else
                {
                    // Despite its name this is the time still remaining: interval minus time since
                    // dicEggPoolInfo[i][1]. With an interval of 3600 and a refresh 4000 s ago it
                    // is -400, so the egg is free; with a refresh 600 s ago it is 3000.
                    int costTime = flushTime[i] - (int)(MyTools.GetCurrentTimeStamp() - dicEggPoolInfo[i][1]);
                    
                    if (costTime <= 0)
                    {
                        isCountDown = false;
                        surplusTime = 0;
                        freeEggNumber++;
                    }
                    else
                    {
                        isCountDown = true;
                        surplusTime = costTime;
                    }
                }
            }
            listSurplusTime.Add(surplusTime);
            listIsCountDown.Add(isCountDown);
        }
        if (freeEggNumber <= 0)
        {
            BuyEggRedHintImage.gameObject.SetActive(false);
        }
        else
        {
            BuyEggRedHintImage.gameObject.SetActive(true);
        }
    }
    void Update()
    {
        for (int i = 0; i < listIsCountDown.Count; i++)
        {
            if (listIsCountDown[i] && listSurplusTime[i] > 0)
            {
                listSurplusTime[i] -= Time.deltaTime;
                if (listSurplusTime[i] <= 0)
                {
                    listIsCountDown[i] = false;
                    listSurplusTime[i] = 0;
                    // The callback turns the dot on directly; freeEggNumber is only read in
                    // DataInit.
                    freeEggNumber++;
                    FreeEggCallBack(i);
                }
            }
        }
    }

    /// <summary>
    /// free egg available
    /// </summary>
    /// <param name="indet"></param>
    private void FreeEggCallBack(int indet)
    {
        BuyEggRedHintImage.gameObject.SetActive(true);
    }
}
