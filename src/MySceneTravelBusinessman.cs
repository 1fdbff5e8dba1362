/*
 * Drives a wandering merchant NPC that alternates between walking to a randomly chosen waypoint
 * and standing there for a random time. Init must run first: it loads the waypoint table, caches
 * the Spine animation and scales the object. TravelBusinessmanShow places it and starts walking.
 * FixedUpdate then switches between StandUpdate and MoveController on the isStand flag. Movement
 * pauses while the merchant panel is open or IsStartBrginner is true.
 */
using Spine;
using System;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;

public class MySceneTravelBusinessman : MySceneNpcControllerBase
{
    public static MySceneTravelBusinessman Instance;

    int targetPointIndex;

    float timer;
    int standTimeBase;      //站立时间基础(s)
    int standTimeVolatility;//站立时间波动(s)

    Dictionary<int, Vector3> dicPoint;

    List<int> listPoint = new List<int>();

    int currentPointIndex = -1;

    bool isStand;

    bool isStartBrginner;
    /// <summary>
    /// Setting this to true restarts standing with a new random standTime. FixedUpdate then returns
    /// early, so the stand timer does not advance until the flag is cleared.
    /// </summary>
    public bool IsStartBrginner
    {
        get { return isStartBrginner; }
        set
        {
            isStartBrginner = value;
            if (isStartBrginner)
            {
                StandStart();
            }
        }
    }
    public void Init(MyNpc _myNpc)
    {
        Instance = this;

        myNpc = _myNpc;

        standTimeBase = 10;
        standTimeVolatility = 6;

        transform.localScale = new Vector3(0.74f, 0.74f, 0.74f);

        dicPoint = MyDictionary.dicTravelBusinessman_Point;
        foreach (var item in dicPoint.Keys)
        {
            listPoint.Add(item);
        }

        npcSpineTrans = transform.GetChild(0);

        npcSpineTrans.gameObject.SetActive(true);

        speedCoefficient *= myNpc.npcSpeedCoefficient;

        mySkeletonAnimation = npcSpineTrans.GetComponent<SkeletonAnimation>();
        mySkeletonAnimation.loop = true;

        topHintGo = transform.GetChild(1).gameObject;

        NpcUILocalPosInit();
    }

    protected override void FixedUpdate()
    {
        SpineShowOrHideControl();
        // The animation name is applied before the early returns, so changes made by
        // PanelOpenStart show even while movement is paused.
        mySkeletonAnimation.AnimationName = animationName;

        if (IsStartBrginner)
        {
            return;
        }
        if (Businessman_ValueShow.GetInstance().IsOpenTravelBusinessmanPanel)
        {
            return;
        }

        if (isStand)
        {
            StandUpdate();
        }
        else
        {
            MoveController();
        }
    }
    void MoveController()
    {
        float k = Vector3.Distance(transform.position, dicPoint[targetPointIndex]);

        if (k < 0.1f)
        {
            //到达特定位置
            //播放站立动画
            StandStart();
            return;
        }

        // The offset is divided by the distance to give a unit direction, then scaled, so each
        // tick moves a fixed speedCoefficient toward the target. Arrival is caught once within
        // 0.1.
        Vector2 vec2 = (dicPoint[targetPointIndex] - transform.position) / k * speedCoefficient;
        // z is set to the new y divided by 10, e.g. y = 3 gives z = 0.3.
        Vector3 endPos = new Vector3(transform.position.x + vec2.x, transform.position.y + vec2.y, (transform.position.y + vec2.y) / 10);

        // A vector with NaN components compares unequal to itself under Unity's equality, so such
        // a step is skipped instead of written to the transform.
        if (endPos != endPos)
        {
            return;
        }
        transform.position = endPos;
    }

    /// <summary>
    /// 打开摆摊界面时调用
    /// </summary>
    public void PanelOpenStart()
    {
        animationName = "stand";
    }
    public void PanelOpenEnd()
    {
        if (isStand)
        {
            animationName = "stand";
        }
        else
        {
            animationName = "walk";
        }
    }
    void StandStart()
    {
        animationName = "stand";
        standTime = RandomWaitTime();
        isStand = true;
    }
    void StandUpdate()
    {
        timer += Time.deltaTime;
        if (timer > standTime)
        {
            timer = 0;
            StandEnd();
        }
    }
    void StandEnd()
    {
        currentPointIndex = targetPointIndex;
        targetPointIndex = RandomPointIndex();

        // The sprite is mirrored with x scale -1 when heading right and left at 1 when heading
        // left.
        if (dicPoint[targetPointIndex].x > transform.position.x)
        {
            //朝右走
            npcSpineTrans.localScale = new Vector3(-1, 1, 1);
        }
        else
        {
            //朝左走
            npcSpineTrans.localScale = new Vector3(1, 1, 1);
        }

        animationName = "walk";
        isStand = false;
    }
    public void TravelBusinessmanShow()
    {
        currentPointIndex = RandomPointIndex();
        transform.position = dicPoint[currentPointIndex];
        targetPointIndex = RandomPointIndex();

        // StandEnd makes the first random pick the current point and draws a new target that
        // differs from it. It also sets facing and the walk animation.
        StandEnd();
        timer = 0;
        gameObject.SetActive(true);
    }
    public void TravelBusinessmanHint()
    {
        // Clearing the current point means the next Show can pick any waypoint.
        currentPointIndex = -1;
        gameObject.SetActive(false);
    }
    int RandomPointIndex()
    {
        // Rerolls recursively until the pick differs from currentPointIndex.
        int index = listPoint[MyTools.GetNewNumber(listPoint.Count)];
        if (index == currentPointIndex)
        {
            return RandomPointIndex();
        }
        return index;
    }
    /// <summary>
    /// 站立时间 = 站立时间基础(s) +- 站立时间波动(s)
    /// </summary>
    /// <returns></returns>
    int RandomWaitTime()
    {
        int volatilityTime = MyTools.GetNewNumber(standTimeVolatility);
        int [] value = new int[2];
        value[0] = volatilityTime;
        value[1] = volatilityTime * -1;
        // One of the two array entries is chosen with GetNewNumber(2). For example, if the
        // volatility roll is 4, the result is 10 + 4 = 14 or 10 - 4 = 6.
        return standTimeBase + value[MyTools.GetNewNumber(2)];

    }
}
