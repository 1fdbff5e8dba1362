/*
 * Serializable counters for finished tasks plus four separate int claim values, one for each gift,
 * all public and unchecked.
 */
using System;
using UnityEngine;

[Serializable]
public class MyTargetTaskSuperGiftDB
{
    public int tt_currentFinishTaskNum;		//当前完成的任务数量
    public int tt_totalFinishTaskNum;		//统计总完成任务数量
    public int tt_SuperGiftIsReceive_1;		//大礼包1是否领取1:领取，0：未领取
    public int tt_SuperGiftIsReceive_2;		//大礼包2是否领取1:领取，0：未领取
    public int tt_SuperGiftIsReceive_3;		//大礼包3是否领取1:领取，0：未领取
    public int tt_SuperGiftIsReceive_4;		//大礼包4是否领取1:领取，0：未领取
}
