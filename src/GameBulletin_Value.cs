/*
 * Holds bulletin counts and award data in one lazily created shared instance. Setters for the
 * three unseen or unreceived counts recompute NewNewsNumber as their sum, and setters for the
 * three totals recompute TotleNumber as theirs. A value written straight to either derived
 * property therefore lasts only until the next such set. CanReceiveMonthlyCardNumber feeds neither
 * sum.
 */
using System.Collections.Generic;

/// <summary>
///游戏公告 变量
/// </summary>
public class GameBulletin_Value
{
    private static GameBulletin_Value instance;
    /// <summary>
    /// Set true by GameBulletinMgr.Awake and false by its Close_2.
    /// </summary>
    public bool isOpenPanel = false;

    /// <summary>
    /// 游戏界面提示框，总条数，新消息条数；点击一个新消息，新子条数减一
    /// </summary>
    private int totleNumber;
    private int newNewsNumber;

    private int notLookBulletinNumber;
    private int allBulletinNumber;
    private int notLookActivityNumber;
    private int allActivityNumber;
    private int notReceivedAwardNumber;
    private int allAwardNumber;
    /// <summary>
    /// 当前领取月卡ID
    /// </summary>
    public int currentMonthlyCardID;
    /// <summary>
    /// ReceiveMonthlyCard sets this to 0 or 1, and the award tab badge adds it to the unreceived
    /// awards.
    /// </summary>
    private int canReceiveMonthlyCardNumber;

    /// <summary>
    /// 奖励ID，奖励数据
    /// </summary>
    public Dictionary<int, GameBulletinAwardData> dicGameBulletinAwardData = new Dictionary<int, GameBulletinAwardData>();
    /// <summary>
    /// Creates the instance on the first call and returns the same one afterwards.
    /// </summary>
    public static GameBulletin_Value GetInstance()
    {
        if (instance == null)
        {
            instance = new GameBulletin_Value();
        }
        return instance;
    }

    public int TotleNumber
    {
        get { return totleNumber; }
        set { totleNumber = value; }
    }

    /// <summary>
    /// 右上角红点数量  
    /// </summary>
    public int NewNewsNumber
    {
        get { return newNewsNumber; }
        set { newNewsNumber = value; }
    }

    /// <summary>
    /// 未查看公告数量
    /// </summary>
    public int NotLookBulletinNumber
    {
        get { return notLookBulletinNumber; }
        set
        {//改变时更新红点,因为红点区域覆盖公告按钮;增加时更新
            notLookBulletinNumber = value;
            // With 2 unseen bulletins, 1 unseen activity and 3 unreceived awards, NewNewsNumber
            // becomes 6.
            newNewsNumber = notLookBulletinNumber + notLookActivityNumber + notReceivedAwardNumber;
        }
    }
    /// <summary>
    /// 公告总数量
    /// </summary>
    public int AllBulletinNumber
    {
        get { return allBulletinNumber; }
        set
        {//改变时更新总数，因为该总数与子界面挂钩，子界面改变时更新主界面显示的条数
            allBulletinNumber = value;
            // For example, 4 bulletins, 2 activities and 3 awards give a TotleNumber of 9.
            TotleNumber = allBulletinNumber + allActivityNumber + allAwardNumber;
        }
    }

    /// <summary>
    /// 未查看活动数量
    /// </summary>
    public int NotLookActivityNumber
    {
        get { return notLookActivityNumber; }
        set
        {
            notLookActivityNumber = value;
            newNewsNumber = notLookBulletinNumber + notLookActivityNumber + notReceivedAwardNumber;
        }
    }
    /// <summary>
    /// 活动总数量
    /// </summary>
    public int AllActivityNumber
    {
        get { return allActivityNumber; }
        set
        {
            allActivityNumber = value;
            TotleNumber = allBulletinNumber + allActivityNumber + allAwardNumber;
        }
    }

    /// <summary>
    /// 未领取奖励数量
    /// </summary>
    public int NotReceivedAwardNumber
    {
        get { return notReceivedAwardNumber; }
        set
        {
            notReceivedAwardNumber = value;
            newNewsNumber = notLookBulletinNumber + notLookActivityNumber + notReceivedAwardNumber;
        }
    }

    /// <summary>
    /// 奖励总数量
    /// </summary>
    public int AllAwardNumber
    {
        get { return allAwardNumber; }
        set
        {
            allAwardNumber = value;
            TotleNumber = allBulletinNumber + allActivityNumber + allAwardNumber;
        }
    }
    /// <summary>
    /// 可领取的月卡数量
    /// </summary>
    public int CanReceiveMonthlyCardNumber
    {
        get { return canReceiveMonthlyCardNumber; }
        set
        {
            canReceiveMonthlyCardNumber = value;
        }
    }
}
