/*
 * Holds target-task data in one lazily created shared instance: task records by int key, a nested
 * per-key task map, the super-gift record whose finished count the panel shows, and super-gift
 * lists by int key.
 */
using System.Collections.Generic;
using UnityEngine;


public class TargetTask_Value  {

    static TargetTask_Value instance;

    public Dictionary<int, MyTargetTaskDB> dicMyTargetTaskDB = new Dictionary<int, MyTargetTaskDB>();

    public Dictionary<int, Dictionary<int, MyTargetTaskDB>> dicMyTargetTaskEvent = new Dictionary<int, Dictionary<int, MyTargetTaskDB>>();
    public MyTargetTaskSuperGiftDB myTargetTaskSuperGiftDB = new MyTargetTaskSuperGiftDB();
    public Dictionary<int, List<MyTTSuperGift>> dicMyTTSuperGift = new Dictionary<int, List<MyTTSuperGift>> ();

    /// <summary>
    /// Creates the instance on the first call and returns that same object afterwards.
    /// </summary>
    public static  TargetTask_Value GetInstance()
    {
        if(instance==null)
            instance= new TargetTask_Value();
        return instance;
    }

}
/*
 *
 * 任务配置表的结构：
 * {key ID; value MyTargetTaskDB()} 保存配置表中TargetTaskItemSO.sos的所有数据。key 是 ID 的值，value是装TargetTaskItemSO.sos的 ID对象。
 *
 */
