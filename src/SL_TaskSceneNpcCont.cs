/*
 * Drives a story-line task NPC placed in the scene. Init reads the NPC record and the current task
 * and progress from SL_TaskValue, adds its UI, finds the Spine child, positions it from a config
 * string and judges the task state. JudgeSL_TaskState maps the progress schedule (0, 1 or 2) and
 * the task types to an SL_TaskState, checking owned materials, currency or creatures for delivery
 * tasks. NpcStateShow stores that state in the singleton, and SL_TaskListenCallBack turns it into
 * overhead hint icons. Update keeps most NPCs on the stand animation and refreshes Spine
 * visibility each frame, and clicks are forwarded to SL_TaskManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using DG.Tweening;
using UnityEngine.SceneManagement;

/// <summary>
/// 主PVE——SL任务脚本
/// </summary>
public class SL_TaskSceneNpcCont : SL_TaskSceneAllContBase
{
    /// <summary>
    /// 当前npc状态
    /// </summary>
    private SL_TaskState currentSL_TaskState;

    public int npcID;
    /// <summary>
    /// Position string in the form "x*y*z_dir" or "x*y*z_dir_anchor", with coordinates in
    /// thousandths of a unit. "-1" means no position is given.
    /// </summary>
    public string npcPos;

    /// <summary>
    /// 聊天框显示时长
    /// </summary>
    protected float talkBoxShowTime = 3f;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init( int _npcID , string _npcPos )
    {
        npcID = _npcID;
        npcPos = _npcPos;
        // The dictionary indexer throws KeyNotFoundException if the id has no NPC record.
        myNpc = MyDictionary.dicMyNpcDate[npcID];

        mySL_TaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        mySL_Task = SL_TaskValue.GetInstance().myCurrentSL_Task;

        AddNpcUI();
        // The Spine child and its SkeletonAnimation are looked up here, after AddNpcUI and before
        // PosInit, because PosInit scales and animates them.
        npcSpineTrans = transform.GetChild( 0 );
        mySkeletonAnimation = npcSpineTrans.GetComponent<SkeletonAnimation>();

        PosInit();
        NpcStateShow();

        SpineShowOrHideControl();
    }

    private void OnEnable()
    {
        SpineShowOrHideControl();
    }

    /// <summary>
    /// 坐標初始化
    /// </summary>
    private void PosInit()
    {
        //脚本配置时 -1 时 代表,传送门、大树 等多个Npc没有位置设置给予
        if( npcPos.Equals( "-1" ) ) { return; }

        // Example: "1500*-2000*0_1" splits into posArr {1500, -2000, 0} and direction "1". That
        // gives position (1.5, -2, 0), using the skeleton's own facing.
        string[] posAndDirArr = npcPos.Split( '_' );
        Vector3 posVector= Vector3.zero;
        string[] posArr = posAndDirArr[ 0 ].Split( '*' );

        //0为 1位置   1为 左边还是右边
        if( posAndDirArr.Length <= 1 )
        {
            Debug.LogError( string.Format( "SL_TaskSceneNpcCont.PosInit() Error(NpcID 位置错误) npcPos = '{0}', mySL_TaskDB.taskID = '{1}', mySL_TaskDB.TaskSchedule = '{2}'" , npcPos , mySL_TaskDB.CurrentSL_TaskID , mySL_TaskDB.CurrentSL_TaskSchedule ) );
        }
        //位置-方向
        else if( posAndDirArr.Length == 2 )
        {
            posVector = new Vector3( (Convert.ToInt32( posArr[ 0 ] ) / 1000.0f ) , (Convert.ToInt32( posArr[ 1 ] ) / 1000.0f) , (Convert.ToInt32( posArr[ 2 ] ) / 1000.0f) );
        }
        //位置-方向-是否为商店的位置 位置  是特殊npc 依附于商店门口或者依附于喵森林的大树
        else if( posAndDirArr.Length == 3 )
        {
            if( posAndDirArr[ 2 ].Equals( "door" ) )
            {
                // With the "door" suffix, the coordinates are an offset from the map cell at
                // shopItemColumn - 2. With "tree" they are an offset from map cell 731.
                Vector3 shopPosVector = MyData.dicMap[ MyData.shopItemColumn - 2 ].MyVector3();

                Vector3 npcPosVector = new Vector3( ( Convert.ToInt32( posArr[ 0 ] ) / 1000.0f ) , ( Convert.ToInt32( posArr[ 1 ] ) / 1000.0f ) , ( Convert.ToInt32( posArr[ 2 ] ) / 1000.0f ) );

                posVector = shopPosVector + npcPosVector;
            }
            else if( posAndDirArr[ 2 ].Equals( "tree" ) )
            {
                Vector3 forestTreePosVector = MyData.dicMap[ 731 ].MyVector3();

                Vector3 npcPosVector = new Vector3( ( Convert.ToInt32( posArr[ 0 ] ) / 1000.0f ) , ( Convert.ToInt32( posArr[ 1 ] ) / 1000.0f ) , ( Convert.ToInt32( posArr[ 2 ] ) / 1000.0f ) );

                posVector = forestTreePosVector + npcPosVector;
            }
            else
            {
                // For an unknown anchor word the error is logged and posVector stays Vector3.zero.
                Debug.LogError( string.Format( "SL_TaskSceneNpcCont.PosInit() Error(NpcID 位置错误) npcPos = '{0}', mySL_TaskDB.taskID = '{1}', mySL_TaskDB.TaskSchedule = '{2}'" , npcPos , mySL_TaskDB.CurrentSL_TaskID , mySL_TaskDB.CurrentSL_TaskSchedule ) );
            }
        }
        else
        {
            Debug.LogError( string.Format( "SL_TaskSceneNpcCont.PosInit() Error(NpcID 位置错误) npcPos = '{0}', mySL_TaskDB.taskID = '{1}', mySL_TaskDB.TaskSchedule = '{2}'" , npcPos , mySL_TaskDB.CurrentSL_TaskID , mySL_TaskDB.CurrentSL_TaskSchedule ) );
        }

        //方向
        int npcDir = Convert.ToInt32( posAndDirArr[ 1 ] );

        //为 1 时直接使用骨骼中的方向
        if( npcDir != 1 )
        {
            // Any direction other than 1 mirrors the Spine child with a negative x scale. Nothing
            // in this class sets the scale back.
            Vector3 vec3 = new Vector3( -1 , 1 , 1 );
            npcSpineTrans.localScale = vec3;
        }
        //位置
        transform.position = posVector;

        //动作
        mySkeletonAnimation.loop = true;
        // Starts the looping "stand" animation.
        mySkeletonAnimation.AnimationName = "stand";
    }

    /// <summary>
    /// 刷新
    /// </summary>
    protected override void Update()
    {
        base.Update();

        //主手动画不被打断
        if( npcID != 1 && 
            npcID != 2 && 
            npcID != 3 && 
            npcID != 4 && 
            npcID != 5 && 
            npcID != 100037 && 
            npcID != 100068 )
        {
            // Every frame, all NPCs except ids 1 to 5, 100037 and 100068 are forced back to
            // "stand". Any other animation on them therefore lasts at most one frame. The listed
            // ids keep whatever animation is set.
            mySkeletonAnimation.AnimationName = "stand";
        }

        // Spine visibility is rechecked every frame, as well as on enable and at the end of Init.
        SpineShowOrHideControl();
    }

    /// <summary>
    /// 点击触发NPC
    /// </summary>
    public override void SL_TaskNpcTrigger()
    {
        base.SL_TaskNpcTrigger();

        // Base handling runs first, then the manager is notified.
        SL_TaskManager.Instance.SL_TaskNpcTrigger();//触发npc
    }

    #region 任务状态

    /// <summary>
    /// Npc该任务状态显示
    /// </summary>
    private void NpcStateShow()
    {
        // The judged state is written to the shared singleton, where readers such as the task list
        // items see it, and then it is displayed.
        SL_TaskValue.GetInstance().CurrentSL_TaskState = JudgeSL_TaskState();
        SL_TaskListenCallBack();
    }

    /// <summary>
    /// 判断剧情任务状态
    /// </summary>
    private SL_TaskState JudgeSL_TaskState()
    {
        // If no task or progress is loaded, the method logs and returns Null. The callback then
        // shows the wait-accept icon.
        if( mySL_TaskDB == null || mySL_Task == null )
        {
            Debug.LogError( "SL_Task NULL" );
            return SL_TaskState.Null;
        }

        // Schedule 0 means the task has not been accepted yet.
        if( mySL_TaskDB.CurrentSL_TaskSchedule == 0 )
        {
            return SL_TaskState.NotReceiveTask;
        }
        else if( mySL_TaskDB.CurrentSL_TaskSchedule == 1 )
        {
            //如果任务类型包含 3 
            if( Array.IndexOf( mySL_Task.SL_TaskType , 3 ) != -1 )
            {
                // In schedule 1, portal tasks (type 3) can finish at once.
                return SL_TaskState.CanFinish;
            }

            // For material or currency deliveries (22 or 24) and creature deliveries (23), only
            // deliver NPC type "b" checks holdings, and IsDeliverFinish == 1 means the reward is
            // ready. Example: type 22, type "b", IsDeliverFinish 0, a demand of 10 of a material
            // with 7 owned gives CanNotFinish.
            if( Array.IndexOf( mySL_Task.SL_TaskType , 24 ) != -1 || Array.IndexOf( mySL_Task.SL_TaskType , 22 ) != -1 )
            {
                if( mySL_Task.SL_DeliverTaskNpcType.Equals( "b" ) )
                {
                    return mySL_TaskDB.IsDeliverFinish == 1 ? SL_TaskState.FinishedCanReceiveReward : ( JudgeCommitCurOrMatTypeIsCanFinish() ? SL_TaskState.CanFinish : SL_TaskState.CanNotFinish );
                }
                else
                {
                    return SL_TaskState.CanFinish;
                }
            }
            else if( Array.IndexOf( mySL_Task.SL_TaskType , 23 ) != -1 )
            {
                if( mySL_Task.SL_DeliverTaskNpcType.Equals( "b" ) )
                {
                    return mySL_TaskDB.IsDeliverFinish == 1 ? SL_TaskState.FinishedCanReceiveReward : ( JudgeCommitBiologyTypeIsCanFinish() ? SL_TaskState.CanFinish : SL_TaskState.CanNotFinish );
                }
                else
                {
                    return SL_TaskState.CanFinish;
                }
            }
            // Any other schedule-1 task can finish.
            return SL_TaskState.CanFinish;
        }
        else if( mySL_TaskDB.CurrentSL_TaskSchedule == 2 )
        {
            //如果任务类型包含 3 
            if( Array.IndexOf( mySL_Task.SL_TaskType , 3 ) != -1 )
            {
                return SL_TaskState.CanFinish;
            }

            // Schedule 2 reverses the NPC-type rule. Type "b" goes straight to the reward state,
            // while other types check IsDeliverFinish and then holdings.
            if( Array.IndexOf( mySL_Task.SL_TaskType , 24 ) != -1 || Array.IndexOf( mySL_Task.SL_TaskType , 22 ) != -1 )
            {
                if( mySL_Task.SL_DeliverTaskNpcType.Equals( "b" ) )
                {
                    return SL_TaskState.FinishedCanReceiveReward;
                }
                return mySL_TaskDB.IsDeliverFinish == 1 ? SL_TaskState.FinishedCanReceiveReward : ( JudgeCommitCurOrMatTypeIsCanFinish() ? SL_TaskState.CanFinish : SL_TaskState.CanNotFinish );
            }
            else if( Array.IndexOf( mySL_Task.SL_TaskType , 23 ) != -1 )
            {
                if( mySL_Task.SL_DeliverTaskNpcType.Equals( "b" ) )
                {
                    return SL_TaskState.FinishedCanReceiveReward;
                }
                return mySL_TaskDB.IsDeliverFinish == 1 ? SL_TaskState.FinishedCanReceiveReward : ( JudgeCommitBiologyTypeIsCanFinish() ? SL_TaskState.CanFinish : SL_TaskState.CanNotFinish );
            }
            else
            {
                // Count-type tasks rely on CurrentTaskIsFinish_CountType, which starts as true in
                // SL_TaskValue.
                return SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType ? SL_TaskState.CanFinish : SL_TaskState.CanNotFinish;
            }
        }
        else
        {
            // Any other schedule value is logged and treated as Null.
            Debug.LogError( "mySL_TaskDB.CurrentSL_TaskSchedule Error Schedule = " + mySL_TaskDB.CurrentSL_TaskSchedule );
            return SL_TaskState.Null;
        }
    }

    /// <summary>
    /// 交付物资或者 是交付该玩家拥有的资源 判断是否可以招募
    /// </summary>
    private bool JudgeCommitCurOrMatTypeIsCanFinish()
    {
        // An empty demand list is only logged. The loop then runs zero times and the method
        // returns true.
        if( SL_TaskValue.GetInstance().listSL_TaskCommitDemand.Count == 0 )
        {
            Debug.LogError( "SL_TaskSceneNpcCont.JudgeCommitCurOrMatTypeIsCanFinish() Error(需求种类为零)" );
        }

        // Every demand must be met. The first shortfall or unknown demand type returns false.
        for( int i = 0 ; i < SL_TaskValue.GetInstance().listSL_TaskCommitDemand.Count ; ++i )
        {
            MySL_TaskCommitDemand comDemand = SL_TaskValue.GetInstance().listSL_TaskCommitDemand[ i ];
            //物资
            if( comDemand.DemandType.Equals( "material" ) )
            {
                // Material stock comes from dicMyMaterialsDB, so a material id with no entry
                // throws KeyNotFoundException.
                if( comDemand.DemandNumber > MyData.dicMyMaterialsDB[ comDemand.DemandID ] ) { return false; }
            }
            //货币
            else if( comDemand.DemandType.Equals( "currency" ) )
            {
                // Currency amounts come from MyTools.GetOneCurrencyTypeNum for the demand id.
                if( comDemand.DemandNumber > MyTools.GetOneCurrencyTypeNum( comDemand.DemandID ) ) { return false; }
            }
            else
            {
                Debug.LogError( string.Format( "SL_TaskSceneNpcCont.JudgeCommitCurOrMatTypeIsCanFinish() Error(类型错误) LS_TaskID = '{0}', dicCommitDemandType = '{1}'" , mySL_Task.SL_TaskID , comDemand.DemandType ) );

                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 交付生物 判断是否可以招募
    /// </summary>
    private bool JudgeCommitBiologyTypeIsCanFinish()
    {
        // Creature deliveries use only the first demand. Its DemandNumber is how many owned
        // creatures must match.
        if( SL_TaskValue.GetInstance().listSL_TaskCommitDemand.Count == 0 )
        {
            Debug.LogError( "SL_TaskSceneNpcCont.JudgeCommitBiologyTypeIsCanFinish() Error(需求种类为零)" );
        }

        //可以交付一类生物不同样式的配件  可种类不同 数量不同

        MySL_TaskCommitDemand comDemand = SL_TaskValue.GetInstance().listSL_TaskCommitDemand[ 0 ];

        //需求信息判断
        if( !comDemand.DemandType.Equals( "originalstylebiology" ) && !comDemand.DemandType.Equals( "attribute" ) )
        {
            // An unexpected demand type is only logged. Neither branch below matches it, so the
            // method ends by returning false.
            Debug.LogError( string.Format( "SL_TaskSceneNpcCont.JudgeCommitBiologyTypeIsCanFinish() Error(需求种类缺失) comDemand.DemandType = {0}" , comDemand.DemandType ) );
        }

        //遍历判断所有拥有的生物的总体数量和 配件是否满足条件
        List<MyBiologyHome> dicMyBioHome = SqliteMethodImplementation.GetInstance().GetAllMyBiologyHomeBioToIndent();

        //出战的生物够数量
        if( dicMyBioHome.Count < comDemand.DemandNumber )
        {
            // If there are fewer owned creatures than the demand count, the demand cannot be met,
            // so the scan is skipped.
            return false;
        }

        //有需求生物并且 满足数量
        int havDemNum = 0;

        if( comDemand.DemandType.Equals( "originalstylebiology" ) )
        {
            // For "originalstylebiology", a creature counts when its parts ids, joined with ','
            // and '|', equal the original style's parts string exactly.
            MyOriginalStyleBiology demOriginalStyleBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[ comDemand.DemandID ];

            for( int i = 0 ; i < dicMyBioHome.Count ; ++i )
            {
                string partIDStr = MyTools.DrawingIDToString( dicMyBioHome[ i ].PartsID , ',' , '|' );

                if( partIDStr.Equals( demOriginalStyleBiology.OriginalBiologyPartsID ) )
                {
                    ++havDemNum;//该生物有完成任务需要的生物
                }
            }

            // Example: a demand of 2 with three owned creatures, two of them matching, gives
            // havDemNum 2 and returns true.
            if( havDemNum >= comDemand.DemandNumber ) //如果该类生物数量大于等于 需求的数量
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if( comDemand.DemandType.Equals( "attribute" ) )
        {
            // For "attribute", DemandID is an index into the creature's attribute array from
            // GetOneBioSixAttributeNew. A creature counts when JudgeOneIndexValueIsMaxInArray
            // reports that index as the maximum.
            for( int i = 0 ; i < dicMyBioHome.Count ; ++i )//生物个数
            {
                //循环生物总个数
                int[] bioAttributeArr = MyTools.GetOneBioSixAttributeNew( dicMyBioHome[ i ].PartsID );

                bool isMax = MyTools.JudgeOneIndexValueIsMaxInArray( bioAttributeArr , comDemand.DemandID );

                if( isMax )
                {
                    ++havDemNum;//该生物有完成任务需要的生物
                }
            }

            if( havDemNum >= comDemand.DemandNumber )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        return false;
    }

    /// <summary>
    /// mySLTaskMgr 发送调用该方法
    /// </summary>
    public void SL_TaskListenCallBack()
    {
        // All state icons are reset first, so only the icon for the current state stays visible.
        RestoreTaskStateShow();

        switch( SL_TaskValue.GetInstance().CurrentSL_TaskState )
        {
            // Null shows the same wait-accept icon as NotReceiveTask.
            case SL_TaskState.Null:

                //挨着试验一下每个节点什么情况 是 npc 没有刷新标识
                npcTopHintUI.WaitAcceptState.gameObject.SetActive( true );
                break;

            //0=未接受任务     1= 已接受 达成条件，没有完成提交奖励    2= 已完成提交奖励
            case SL_TaskState.NotReceiveTask:
                npcTopHintUI.WaitAcceptState.gameObject.SetActive( true );

                break;
            //1=达成条件，没完成提交奖励   可以显示达成条件
            case SL_TaskState.CanNotFinish:
                npcTopHintUI.WaitFinishState.gameObject.SetActive( true );

                break;
            //1=达成条件，没完成提交奖励  可以显示提交奖励
            case SL_TaskState.CanFinish:
                npcTopHintUI.CanFinishState.gameObject.SetActive( true );

                break;
            //2= 已完成提交奖励
            case SL_TaskState.FinishedCanReceiveReward:
                // CanFinish and FinishedCanReceiveReward share the can-finish icon.
                npcTopHintUI.CanFinishState.gameObject.SetActive( true );
                break;

            default:
                // Any state not listed is logged, and no state icon is shown.
                Debug.LogError( "Error SL_TaskValue.GetInstance().CurrentSL_TaskState = " + SL_TaskValue.GetInstance().CurrentSL_TaskState );
                break;
        }
    }

    /// <summary>
    /// 恢复任务状态显示
    /// </summary>
    private void RestoreTaskStateShow()
    {
        // Turns the hint and its collider back on and hides the talk box and its collider. The
        // special hint objects are then chosen by NPC id.
        npcTopHintUI.SLTaskNpc_Hint.gameObject.SetActive( true );
        npcTopHintUI.TaskStateBg.gameObject.SetActive( true );
        npcTopHintUI.WaitAcceptState.gameObject.SetActive( false );
        npcTopHintUI.WaitFinishState.gameObject.SetActive( false );
        npcTopHintUI.CanFinishState.gameObject.SetActive( false );
        npcTopHintUI.TextBox.gameObject.SetActive( false );
        npcTopHintUI.Talk_talkBoxCollider.enabled = false;
        npcTopHintUI.SLTaskNpc_HintBoxCollider.enabled = true;

        //测试代码 ，如果为铁铁的任务显示特殊
        if( npcID == 100037 )
        {
            // NPC 100037 shows SLTaskNpc_DaniHint and turns off the normal hint collider.
            npcTopHintUI.SLTaskNpc_HintBoxCollider.enabled = false;
            npcTopHintUI.SLTaskNpc_DaniHint.gameObject.SetActive( true );
            npcTopHintUI.SLTaskNpc_JuShuHint.gameObject.SetActive( false );
        }
        //测试代码 ，如果为居数的任务显示特殊
        else if( npcID == 100068 )
        {
            // NPC 100068 shows SLTaskNpc_JuShuHint and also disables the Spine child's
            // PolygonCollider2D. Nothing in this class turns that collider back on.
            npcTopHintUI.SLTaskNpc_HintBoxCollider.enabled = false;

            //测试代码 ，如果为居数的任务显示特殊 精灵图碰撞器失效
            npcSpineTrans.GetComponent<PolygonCollider2D>().enabled = false;

            npcTopHintUI.SLTaskNpc_DaniHint.gameObject.SetActive( false );
            npcTopHintUI.SLTaskNpc_JuShuHint.gameObject.SetActive( true );
        }
        else
        {
            npcTopHintUI.SLTaskNpc_DaniHint.gameObject.SetActive( false );
            npcTopHintUI.SLTaskNpc_JuShuHint.gameObject.SetActive( false );
        }
    }

    /// <summary>
    /// 恢复正常状态显示
    /// </summary>
    public void RestoreNormalStateShow()
    {
        //测试代码 姐姐、弟弟 别的之前没有这样使用过
        if( transform.name.Equals( "Sister2018" ) || transform.name.Equals( "Brother2018" ) || transform.name.Equals( "Robot2018" ) )
        {
            // Only GameObjects named Sister2018, Brother2018 or Robot2018 switch from the task
            // hint to the talk collider. Any other name leaves the display unchanged.
            npcTopHintUI.SLTaskNpc_Hint.gameObject.SetActive( false );
            npcTopHintUI.Talk_talkBoxCollider.enabled = true;
            npcTopHintUI.SLTaskNpc_HintBoxCollider.enabled = false;
        }
    }
    #endregion
}
