/*
 * Base for one day's entry in the seven-day list. Init stores the day and resolves its reward
 * record; the two hooks are empty virtual methods.
 */
using UnityEngine;

public class SevendayRewardItemBase : MonoBehaviour {

    /// <summary>
    /// Read by the reward panels' Init to find the day's reward.
    /// </summary>
    public int day_ID;

    public MySevendayRewardBase sdrBase;

    public virtual void Init(int day_ID)
    {
        this.day_ID = day_ID;
        sdrBase = MyDictionary.dicMySevendayRewardBase[SevendayReward_Value.GetInstance().mySevendayReward.DicReward[day_ID]];
    }

    public virtual void NewDayRefresh() {
        
    }

    public virtual void ReceiveCallBack() { 

    }


}
