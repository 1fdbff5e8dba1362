/*
 * Decides whether the scene's order hint shows nothing, a can-not-commit icon or a can-commit icon
 * by checking every material and biology order slot. Requests set a flag, and Update runs the
 * check at most once per refreshTime while listening is on. Material slots are checked first, and
 * a finishable one ends the check early. The sprite and transform are rewritten only when the
 * computed state differs from the last one shown. Everything is skipped below player grade 6.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyIndentTaskListen2018 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recently awakened instance.
    /// </summary>
    public static MyIndentTaskListen2018 Instance;

    public MySceneIndentTask2018UI SceneIndentTaskUI;
    // 开启监听
    public bool isOpenListen = true;
    public bool IsOpenListen
    {
        get { return isOpenListen; }
        set { isOpenListen = value; }
    }
    // 开始监听标志
    private bool isStartListen;
    /// <summary>
    /// Set by the Listen_ methods and cleared after each check runs, so several requests within one
    /// interval lead to a single check.
    /// </summary>
    public bool IsStartListen
    {
        get { return isStartListen; }
        set { isStartListen = value; }
    }
    // 刷新倒计时
    public float refreshCountDown;
    // 刷新间隔
    private float refreshTime = 1f;
    // 场景订单状态
    public int currentShowIndentTaskState = -1;
    // 订单可提交赋值
    private Sprite indent_canNotCommit;
    private Sprite indent_canCommit;

    // 材料ID
    private string[] materialID = { "material1", "material2", "material3", "material4", "material5", "material6", "material7", "material8", "material11", "material12", "material13", "material21", "material22", "material23", "material31", "material32", "material33", "material41", "material42", "material43", "material51", "material52", "material53", "material54", "material55", "material56" };

    void Awake()
    {
        Instance = this;

        SceneIndentTaskUI = new MySceneIndentTask2018UI(transform.Find("OtherBuilding/IndentTask"));

        indent_canNotCommit = MyPoolManager.instance.GetSprite("indent_canNotCommit");
        indent_canCommit = MyPoolManager.instance.GetSprite("indent_canCommit");
        // The first check reloads both order lists from the database before evaluating them.
        OnceIndentTaskListen(true);

        // The hint stays hidden for players below grade 6, matching the early return in
        // OnceIndentTaskListen.
        if (MyData.player.Grade < 6)
        {
            SceneIndentTaskUI.IndentHint.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // The timer keeps growing while nothing is pending, so a request after one second or more
        // of quiet runs on the next frame.
        refreshCountDown += Time.deltaTime;

        if (isOpenListen)
        {
            if (isStartListen && refreshCountDown >= refreshTime)
            {
                OnceIndentTaskListen();
                refreshCountDown = 0f;
                isStartListen = false;
            }
        }
    }

    /// <summary>
    /// 启动监听
    /// </summary>
    public void Listen_MaterialNumChange()
    {
        // Only sets the flag; the check itself waits for Update.
        isStartListen = true;
    }

    /// <summary>
    /// 进入建筑时启动一次
    /// </summary>
    public void Listen_StartOnce()
    {
        // Same as Listen_MaterialNumChange: the check is deferred to Update.
        isStartListen = true;
    }

    /// <summary>
    /// 监听
    /// </summary>
    public void OnceIndentTaskListen(bool isCloseIndentTaskInterface = false)
    {
        // 如果功能没开启
        if (MyData.player.Grade < 6)
        {
            // Below grade 6, neither the state nor the hint is touched.
            return;
        }

        int currentIndentState = 0;

        if (isCloseIndentTaskInterface)
        {
            // Passing true reloads both lists from the database before checking.
            currentIndentState = OnceIndentTaskListen_2();
        }
        else
        {
            currentIndentState = OnceIndentTaskListen_1();
        }

        // The hint is redrawn only when the state changes.
        if (currentIndentState != currentShowIndentTaskState)
        {
            currentShowIndentTaskState = currentIndentState;

            switch (currentShowIndentTaskState)
            {
                case 0:         // 无任务
                    SceneIndentTaskUI.IndentHint.gameObject.SetActive(false);
                    break;
                case 1:         // 有任务、不可提交
                    SceneIndentTaskUI.IndentHint.gameObject.SetActive(true);
                    SceneIndentTaskUI.IndentTaskStateSprite.sprite = indent_canNotCommit;
                    // Each sprite gets its own scale and offset so the icons sit correctly on the
                    // building.
                    SceneIndentTaskUI.IndentTaskStateSprite.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                    SceneIndentTaskUI.IndentTaskStateSprite.transform.localPosition = new Vector3(0, 0.12f, -0.001f);
                    break;
                case 2:         // 有任务、可提交
                    SceneIndentTaskUI.IndentHint.gameObject.SetActive(true);
                    SceneIndentTaskUI.IndentTaskStateSprite.sprite = indent_canCommit;
                    SceneIndentTaskUI.IndentTaskStateSprite.transform.localScale = new Vector3(2f, 2f, 2f);
                    SceneIndentTaskUI.IndentTaskStateSprite.transform.localPosition = new Vector3(0, 0, -0.001f);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 订单是否有可以完成
    /// </summary>
    private int OnceIndentTaskListen_1()
    {
        // 材料
        int mat = MatIndIsCanFinRefresh();
        // A finishable material order returns 2 at once, which skips the biology check and its
        // warehouse refresh.
        if (mat == 2)
        {
            return 2;
        }

        // 生物
        int bio = BioIndIsCanFinRefresh();
        if (bio == 2)
        {
            return 2;
        }

        // 判断
        if (mat == 0 && bio == 0)
        {
            // 0 only when neither kind has a slot whose wait is over; otherwise at least one order
            // exists, but none can be finished.
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// 订单是否有可以完成 2
    /// </summary>
    private int OnceIndentTaskListen_2()
    {
        // Both lists are reloaded from the database through the manager before the evaluation.
        IndentTaskManager.instance.GetMatIndent_DataBase();
        IndentTaskManager.instance.GetBioIndent_DataBase();
        return OnceIndentTaskListen_1();
    }

    /// <summary>
    /// 材料订单完成情况刷新
    /// </summary>
    /// <returns>材料订单是否可以完成</returns>
    private int MatIndIsCanFinRefresh()
    {
        // 0 means no slot has finished waiting, 1 means orders exist but none can be finished, and
        // 2 means at least one can be finished.
        int result = 0;

        for (int i = 0; i < IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase.Count; i++)
        {
            int nowTimeStamp = Convert.ToInt32(MyTools.GetCurrentTimeStamp() - IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase[i].TimeStamp);
            // Same countdown as the order item: the configured wait minus seconds elapsed since
            // the slot's timestamp.
            int countDown = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_15]) - nowTimeStamp;

            // 计时没有结束
            if (countDown > 0)
            {
                // A slot still counting down contributes nothing, so only counting slots leave the
                // result at 0.
                continue;
            }

            // 不存在订单
            if (IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase[i].NpcID == -1)
            {
                // A placeholder slot gets an order generated here, so the check below sees real
                // demands.
                IndentTaskManager.instance.GetNewMaterialIndent(IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase[i]);
            }

            // 订单是否可以完成判断
            bool isCanFinishTask = true;
            // As in the item's check, an empty demand counts as finishable, and every demanded ID
            // must exist in dicMyMaterialsDB.
            foreach (int r in IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase[i].DicMaterialDemand.Keys)
            {
                if (IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase[i].DicMaterialDemand[r] > MyData.dicMyMaterialsDB[r])
                {
                    isCanFinishTask = false;
                    break;
                }
            }

            // 有订单可以完成
            if (isCanFinishTask)
            {
                // The first finishable slot settles the answer, so the remaining slots are not
                // checked or generated.
                result = 2;
                break;
            }
            // 有订单但是无法完成
            else
            {
                // This keeps 1 unless a later slot turns out finishable.
                result = 1;
            }
        }

        return result;
    }

    /// <summary>
    /// 生物订单完成情况刷新
    /// </summary>
    /// <returns>生物订单是否可以完成</returns>
    public int BioIndIsCanFinRefresh()
    {
        int result = 0;

        // 刷新生物仓库生物
        IndentTaskManager.instance.RefreshMyBiologyHomeBioDB();
        // The warehouse is refreshed once and the same list is reused for every biology slot.
        List<MyBiologyHome> lmbh = IndentTaskManager.instance.GetMyBiologyHomeBioDB();

        for (int c = 0; c < IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase.Count; c++)
        {
            int nowTimeStamp = Convert.ToInt32(MyTools.GetCurrentTimeStamp() - IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase[c].TimeStamp);
            int countDown = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_75]) - nowTimeStamp;

            // 计时没有结束
            if (countDown > 0)
            {
                continue;
            }

            // 不存在订单
            if (IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase[c].NpcID == -1)
            {
                IndentTaskManager.instance.GetNewBiologyIndent(IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase[c]);
            }

            // 订单是否可以完成判断
            Indent_BioIndent_DataBase ibdb = IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase[c];
            // Evaluated like the item's biology check, but only the count is kept and no creature
            // IDs are collected.
            bool isCanFinishTask = false;
            int satiftyDemandBioNumber = 0;

            for (int i = 0; i < lmbh.Count; i++)
            {
                // 骨骼条件
                if (ibdb.BoneIDDemand != -1)
                {
                    if (lmbh[i].BoneID != ibdb.BoneIDDemand)
                    {
                        continue;
                    }
                }

                // 图纸条件
                if (ibdb.DrawingIDDemand != -1)
                {
                    // Integer division by 100 compares the leading digits, e.g. a demand of 1203
                    // matches part 1220.
                    int rs = ibdb.DrawingIDDemand / 100;
                    if (!Array.Exists(lmbh[i].PartsID.Split(','), p => int.Parse(p) / 100 == rs))
                    {
                        continue;
                    }
                }

                // 六(属性)项条件
                if (!ibdb.AttributeDemand.Equals("-1"))
                {
                    string[] s_attDemand = ibdb.AttributeDemand.Split('|');
                    // The '|'-separated thresholds are checked position by position against the
                    // creature's attribute array.
                    int[] att = Array.ConvertAll<string, int>(s_attDemand, int.Parse);

                    int[] sixAttr = MyTools.GetOneBioSixAttributeNew(lmbh[i].PartsID);

                    bool isBidding = true;
                    for (int j = 0; j < att.Length; j++)
                    {
                        if (sixAttr[j] < att[j])
                        {
                            isBidding = false;
                            break;
                        }
                    }

                    if (!isBidding)
                    {
                        continue;
                    }
                }

                // 图纸出处条件
                if (!ibdb.OriginDrawingDemand.Equals("-1"))
                {
                    Dictionary<string, int> dicDrawOrigin = new Dictionary<string, int>();

                    string[] s_dicDrawOrigin = ibdb.OriginDrawingDemand.Split('|');
                    for (int j = 0; j < s_dicDrawOrigin.Length; j++)
                    {
                        string[] s_dic_2 = s_dicDrawOrigin[j].Split('*');
                        // The "style*count" pairs must not repeat a style, since Add throws on a
                        // duplicate key.
                        dicDrawOrigin.Add(s_dic_2[0], Convert.ToInt32(s_dic_2[1]));
                    }

                    string[] parts = lmbh[i].PartsID.Split(',');
                    int[] iPart = Array.ConvertAll<string, int>(parts, int.Parse);

                    Dictionary<string, int> dicParts = new Dictionary<string, int>();
                    for (int j = 0; j < iPart.Length; j++)
                    {
                        string style = MyTools.DrawingStyle(iPart[j]);
                        if (dicParts.ContainsKey(style))
                        {
                            dicParts[style]++;
                        }
                        else
                        {
                            dicParts.Add(style, 1);
                        }
                    }

                    // Each required style must appear on at least the required number of parts.
                    bool isBidding = true;
                    foreach (string key in dicDrawOrigin.Keys)
                    {
                        if (!dicParts.ContainsKey(key))
                        {
                            isBidding = false;
                            break;
                        }
                        if (dicParts[key] < dicDrawOrigin[key])
                        {
                            isBidding = false;
                            break;
                        }
                    }

                    if (!isBidding)
                    {
                        continue;
                    }
                }

                satiftyDemandBioNumber++;
            }

            // E.g. 1 matching creature against a demand of 2 leaves this slot unfinishable.
            if (satiftyDemandBioNumber < ibdb.BiologyNumDemand)
            {
                isCanFinishTask = false;
            }
            else
            {
                isCanFinishTask = true;
            }

            // 有订单可以完成
            if (isCanFinishTask)
            {
                // The first finishable biology slot ends the loop with 2.
                result = 2;
                break;
            }
            // 有订单但是无法完成
            else
            {
                result = 1;
            }
        }

        return result;
    }

    #region 地图编辑制作时调用的

    /// <summary>
    /// 隐藏指南针
    /// </summary>
    public void MapEdit_Hint()
    {
        // Scaling to zero hides the hint without changing its active state, so
        // OnceIndentTaskListen's SetActive calls leave it invisible until MapEdit_Show.
        SceneIndentTaskUI.IndentHint.localScale = Vector3.zero;
    }

    /// <summary>
    /// 展示指南针
    /// </summary>
    public void MapEdit_Show()
    {
        // Restores a visible size of half scale.
        SceneIndentTaskUI.IndentHint.localScale = new Vector3(0.5f, 0.5f, 0.5f);
    }

    #endregion
}
