/// <summary>
/// Holds the seven-day reward state shared across the game in one lazily created instance: the
/// reward table data, the player's saved reward data, the current day count since the start and
/// whether today's reward is claimable. The properties only store and return these values.
/// </summary>
public class SevendayReward_Value
{
    static SevendayReward_Value instance;

    public static SevendayReward_Value GetInstance()
    {
        if (instance == null)
        {
            instance = new SevendayReward_Value();
        }
        return instance;
    }

    public SevendayRewardDB sevendayRewardDB = new SevendayRewardDB();   //数据表信息储存
    public MySevendayReward mySevendayReward = new MySevendayReward();   //储存的用户数据

    int startToNowDay;    //开始到现在的天数,所在的天数

    bool isCanGetReward_Today;  //今日是否可以领取奖励;

    public int StartToNowDay
    {
        get { return startToNowDay; }
        set { startToNowDay = value; }
    }
    public bool IsCanGetReward_Today
    {
        get { return isCanGetReward_Today; }
        set { isCanGetReward_Today = value; }
    }
}
