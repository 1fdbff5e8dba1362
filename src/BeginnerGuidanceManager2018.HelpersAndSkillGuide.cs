/*
 * Drives a first-run tutorial layer. It places the sister, brother and robot NPCs in the scene or
 * in UI, shows their speech boxes, and moves the camera, all from guidance table entries looked up
 * by guide ID. It also runs a two-step skill tutorial. Scene NPCs are pooled copies created on
 * first use. These copies hide or restore the regular sister2018, brother2018 and robot2018
 * objects by setting their scale to zero or back to 0.74. OnClickTriggerBeginner moves the
 * tutorial forward only when the click's type and ID match the step stored in
 * isStartTriggerBeginner, currentType and currentTargetBegID. Each Start step sets that stored
 * state, and the End step it leads to removes what the Start step showed.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;

public partial class BeginnerGuidanceManager2018 : MonoBehaviour
{
    #region 函数 - 设置Robot的Npc对象

    /// <summary>
    /// 设置Robot的Npc对象
    /// </summary>
    private void CreateRobot()
    {
        // Entry 3 of the NPC table supplies both the prefab and the vertical top-hint offset used
        // below, so the robot copy matches the robot's table row.
        MyNpc robotNpc = MyDictionary.dicMyNpcDate[3];                                              // 获取npc数据
        robotBeginner = MyPoolManager.instance.GetOnePrefab(robotNpc.npcPrefabID, npcPoint);        // 生成Npc对象
        // The pooled prefab keeps its first child (the visible body) inactive, so it is turned on
        // here; the root is hidden again at the end of the method.
        robotBeginner.GetChild(0).gameObject.SetActive(true);
        robotBeginner.name = "BeginnerRobot";
        // The BeginnerNpcUI wrapper gives later code (ChangeBeginnerNpcOrder,
        // OneSceneNpcTextBoxShow, BeginnerSceneNpcShow) named access to the body, the skeleton
        // animation and the speech parts.
        robotBeginnerUI = new BeginnerNpcUI(robotBeginner);                                         // 生成BeginnerNpcUI对象
        // 给Npc绑定TopHint
        Transform robotBeginnerTopHint = MyPoolManager.instance.GetOnePrefab("NpcTopHint", robotBeginner);
        // The pooled top hint may arrive with another scale, so it is reset to one before it
        // inherits the robot's 0.74 scale.
        robotBeginnerTopHint.localScale = Vector3.one;
        NpcTopHint sisterBeginnerTopHint = new NpcTopHint(robotBeginnerTopHint);
        robotBeginnerUI.BeginnerTopHint = sisterBeginnerTopHint;
        // The name shown above the robot comes from the language table for the current
        // MyData.LanguageID; a missing "RobotName" key or language entry throws here.
        TopHintInit(sisterBeginnerTopHint, MyDictionary.dicLanguageTable["RobotName"][MyData.LanguageID]);
        // 缩放Robot
        robotBeginner.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        // 设置TopHint的位置
        robotBeginnerTopHint.localPosition = new Vector3(robotBeginnerTopHint.localPosition.x, robotNpc.npcUIOffset_Y, robotBeginnerTopHint.localPosition.z);
        // 把Robot的组件显示在最上层
        robotBeginnerUI.Npc_Obj.GetComponent<MeshRenderer>().sortingOrder = 2000;
        // Every renderer of the robot and its hint gets order 2000, the same value TopHintInit
        // sets on the canvas, so the whole NPC draws above lower-ordered scene content until
        // ChangeBeginnerNpcOrder changes it.
        robotBeginnerUI.BeginnerTopHint.Npc_TopHint.gameObject.GetComponent<Canvas>().sortingOrder = 2000;
        robotBeginnerUI.BeginnerTopHint.TextBox.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2000;
        robotBeginnerUI.BeginnerTopHint.ExpressionBox.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2000;
        robotBeginnerUI.BeginnerTopHint.ExpressionSprite.transform.GetComponent<SpriteRenderer>().sortingOrder = 2000;
        // 隐藏
        robotBeginner.gameObject.SetActive(false);
    }

    #endregion

    #region 函数 - 设置Npc的部分组件

    /// <summary>
    /// 设置Npc的部分组件
    /// </summary>
    /// <param name="npcTopHint">npc组件</param>
    /// <param name="name">Npc的名字</param>
    private void TopHintInit(NpcTopHint npcTopHint, string name)
    {
        // Turning off the speech box collider keeps taps on the bubble from reaching its own
        // handler while the tutorial runs.
        npcTopHint.Talk_talkBoxCollider.enabled = false;                                        // 对话框
        SpriteRenderer _spRender = npcTopHint.TextBox.gameObject.GetComponent<SpriteRenderer>();
        // Sliced draw mode stretches the box to the fixed 3.43 by 1.5 size while its borders keep
        // their shape.
        _spRender.drawMode = SpriteDrawMode.Sliced;
        _spRender.size = new Vector2(3.43f, 1.5f);
        RectTransform _text = npcTopHint.TalkText.GetComponent<RectTransform>();                // 对话文本
        // The text rect is placed and sized to sit inside that 3.43 by 1.5 box; changing one
        // without the other lets text spill out.
        _text.anchoredPosition3D = new Vector3(0.003f, 0.07f, -0.0001f);
        _text.sizeDelta = new Vector2(294, 95);
        npcTopHint.Npc_TopHint.localScale = Vector3.one;                                        // Canvas组件加到父物体,'TopHintBox'
        Canvas _canvas = npcTopHint.Npc_TopHint.gameObject.GetComponent<Canvas>();              // 显示层级
        // overrideSorting makes this nested canvas use its own sortingOrder of 2000 instead of the
        // parent canvas's order.
        _canvas.overrideSorting = true;
        _canvas.sortingOrder = 2000;
        npcTopHint.NpcNameText.text = name;                                                     // Npc名字
        // The name plate and the talk root are both turned on, but the text box and expression box
        // stay as they are; OneSceneNpcTextBoxShow turns those on per line of dialogue.
        npcTopHint.NpcName.gameObject.SetActive(true);
        npcTopHint.Talk_talk.gameObject.SetActive(true);                                       // 显示NPC的对话框
        npcTopHint.Npc_TopHint.name = "NpcTopHint";
    }

    #endregion

    #region 函数 - 添加和设置Npc相关推荐
    /// <summary>
    /// 添加和设置UINpc
    /// </summary>
    private void AddUINpc()
    {
        // The robot used inside UI panels is a separate pooled instance from robotBeginner; it is
        // parked under UINpcPoint until UINpcShow moves it.
        robotUINpc = MyPoolManager.instance.GetOnePrefab("Robot2018", beginnerUI.UINpcPoint);               // 获取 Prefab
        robotUINpcSpine = robotUINpc.GetChild(0);                                                           // 设置根节点
        robotUINpcSpine.gameObject.SetActive(true);
        robotUINpc.name = "RobotUINpc";

        // robotSkeAni is cached so UINpcShow can set loop and animation name without looking up
        // the component again.
        robotSkeAni = robotUINpcSpine.GetComponent<SkeletonAnimation>();                                    // 获取Spine组件

        MeshRenderer _mesRen = robotUINpcSpine.GetComponent<MeshRenderer>();                                // 设置新手Npc在UI中的层级关系（强制设置到UI的层级）
        // Order 2001 is one above the 2000 used by the scene NPCs and their hints, so this UI
        // robot draws in front of them.
        _mesRen.sortingOrder = 2001;

        robotUINpcSpine.localPosition = new Vector3(0, 0, -1.0f);                                           // 设置Npc的位置
        // The root gets 120 on each axis; UINpcShow and UINpcHint only change the spine child's
        // scale, so this size stays for the life of the object.
        robotUINpc.localScale = new Vector3(120, 120, 120);                                                 // 缩放
    }

    #endregion

    #region 每次提示输出

    /// <summary>
    /// 点对点式的新手提示开启
    /// </summary>
    /// <param name="type">形状（方形 0 / 圆形 1）</param>
    private void BeginnerTransShow(int type, bool clickHintIsActive = false, bool buttonIsActive = false, bool box2DIsActive = true, bool beginnerBgIsActive = true)
    {
        // The overlay may be asked for before its components are found; Init runs once here if the
        // found flag is false or the root is still null.
        if (!isGetCom || beginnerUI.BeginnerTrans == null)
            Init();
        beginnerUI.BeginnerTrans.gameObject.SetActive(true);
        // The defaults show a background and the 2D box but no button or click hint;
        // IeTriggerBeginner_Skill_1 passes false for both of the last two to show only the
        // dialogue.
        beginnerUI.BeginnerBgGo.SetActive(beginnerBgIsActive);
        beginnerUI.BeginnerBox2DTrans.gameObject.SetActive(box2DIsActive);
        beginnerUI.BeginnerButtonTrans.gameObject.SetActive(buttonIsActive);
        beginnerUI.ClickHint.SetActive(clickHintIsActive);

        // type 0 makes the overlay image fully transparent and type 1 gives it alpha 70 of 255
        // (about 27% dark); any other value leaves the previous colour in place.
        switch (type)
        {
            case 0:
                beginnerUI.BeginnerImage.color = new Color32(0, 0, 0, 0);               // 设置透明
                break;
            case 1:
                beginnerUI.BeginnerImage.color = new Color32(0, 0, 0, 70 );             // 设置半透明
                break;
        }
    }

    private void BeginnerTransHide()
    {
        // ClickHint is not touched here, and the background flag is set back to true while the
        // root is hidden.
        beginnerUI.BeginnerTrans.gameObject.SetActive(false);
        beginnerUI.BeginnerBgGo.SetActive(true);
        beginnerUI.BeginnerBox2DTrans.gameObject.SetActive(false);
        beginnerUI.BeginnerButtonTrans.gameObject.SetActive(false);
    }

    /// <summary>
    /// 管理引导节点的子对象
    /// </summary>
    private void BeginnerUIChildHint()
    {
        // Hides both dialogue panels and all three pointing hands; end steps call this before
        // BeginnerTransHide so no hint stays on when the overlay reappears.
        beginnerUI.X_Left.gameObject.SetActive(false);
        beginnerUI.X_Right.gameObject.SetActive(false);
        beginnerUI.Hand_Left.gameObject.SetActive(false);
        beginnerUI.Hand_Right.gameObject.SetActive(false);
        beginnerUI.Hand_Top.gameObject.SetActive(false);
    }
    #endregion

    #region 函数 - 入侵场景文本相关

    #region 函数 - 显示当前场景的Npc
    /// <summary>
    /// 显示当前场景中的Npc
    /// </summary>
    /// <param name="bgID">引导ID</param>
    private void BeginnerSceneNpcShow(int bgID)
    {
        // A hint type other than 1 is only logged and the NPCs are still placed.
        if (MyDictionary.dicMyBeginnerGuidance[bgID].BG_HintType != 1)
        {
            Debug.LogError(string.Format("BeginnerGuidanceManager.BeginnerSceneNpcShow() Error(新手引导 提示类型) BG_HintType = '{0}',bgID = '{1}'", MyDictionary.dicMyBeginnerGuidance[bgID].BG_HintType, bgID));
        }
        // The three arrays are read in parallel by index i, so BG_NpcPos and BG_NpcAnimID need at
        // least as many entries as BG_NpcID.
        string[] _npcID = MyDictionary.dicMyBeginnerGuidance[bgID].BG_NpcID;            // 引导ID对应的NpcID 和 Npc位置
        string[] _npcPos = MyDictionary.dicMyBeginnerGuidance[bgID].BG_NpcPos;
        string[] _npcPosMax = MyDictionary.dicMyBeginnerGuidance[bgID].BG_NpcAnimID;
        for (int i = 0; i < _npcID.Length; i++)
        {
            int _thisNpcID = Convert.ToInt32(_npcID[i]);                                // NpcID
            // A position string such as "1500*-200*0_1" splits on '_' into a "x*y*z" part and a
            // facing part, and the first part splits on '*' into the three coordinates.
            string[] _npcPos_Dir = _npcPos[i].Split('_');                               // 0 型号(左右) / 1 方向(左右)
            Vector3 _thisNpcPos = Vector3.zero;
            string[] _npcPos_Pos = _npcPos_Dir[0].Split('*');

            if (_npcPos_Dir.Length <= 1)
            {
                Debug.LogError(string.Format("BeginnerGuidanceManager.BeginnerSceneNpcShow() Error(新手引导Npc 位置错误) npcPos = '{0}',bgID = '{1}'", _npcPos, bgID));
            }
            else if (_npcPos_Dir.Length == 2)
            {
                // Coordinates are stored in thousandths: "1500*-200*0" becomes world position
                // (1.5, -0.2, 0).
                _thisNpcPos = new Vector3(Convert.ToInt32(_npcPos_Pos[0]) / 1000.0f, Convert.ToInt32(_npcPos_Pos[1]) / 1000.0f, Convert.ToInt32(_npcPos_Pos[2]) / 1000.0f);
            }
            else
            {
                Debug.LogError(string.Format("BeginnerGuidanceManager.BeginnerSceneNpcShow() Error(NpcID 位置错误) npcPos = '{0}',bgID = '{1}'", _npcPos, bgID));
            }
            // A facing value of 1 keeps scale (1,1,1); any other value, e.g. 0, mirrors the body
            // with x = -1.
            int _thisNpcDir = Convert.ToInt32(_npcPos_Dir[1]);

            // IDs 1, 2 and 3 are the sister, brother and robot. Each branch creates its tutorial
            // copy on first use, then reuses it and sets the same scale, facing, position and
            // looping animation.
            if (_thisNpcID == 1)
            {
                Vector3 type = new Vector3();
                if (_thisNpcDir != 1)
                    type = new Vector3(-1, 1, 1);
                else
                    type = new Vector3(1, 1, 1);

                // CreateSister leaves the copy hidden, like CreateRobot, so it is turned on on the
                // next line.
                if (sisterBeginner == null)
                    CreateSister();                                             // 创建新的Sister
                sisterBeginner.gameObject.SetActive(true);                      // 显示新对象
                sisterBeginner.localScale = new Vector3(0.74f, 0.74f, 0.74f);   // 缩放新的新手Npc
                sisterBeginnerUI.Npc_Obj.localScale = type;                     // 方向
                sisterBeginnerUI.BeginnerNpcTrans.position = _thisNpcPos;       // 位置
                sisterBeginnerUI.MySkeletonAnimation.loop = true;               // 动画效果
                sisterBeginnerUI.MySkeletonAnimation.AnimationName = _npcPosMax[i];
                // 隐藏新的
                if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc != null)
                {
                    // When the task NPC dictionary exists but has no entry for this ID, the
                    // regular sister is shrunk to zero scale so only the tutorial copy is seen;
                    // BeginnerNpcHide gives it back its 0.74 scale.
                    if (!SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.ContainsKey(_thisNpcID)) // 当前NPC已经显示
                    {
                        sister2018.localScale = Vector3.zero;
                    }
                }
            }
            else if (_thisNpcID == 2)
            {
                Vector3 type = new Vector3();
                if (_thisNpcDir != 1)
                    type = new Vector3(-1, 1, 1);
                else
                    type = new Vector3(1, 1, 1);

                // Same steps as the sister branch, using the brother copy and brother2018.
                if (brotherBeginner == null)
                    CreateBrother();                                               // 创建新的brother
                brotherBeginner.gameObject.SetActive(true);
                brotherBeginner.localScale = new Vector3(0.74f, 0.74f, 0.74f);   // 缩放新的新手Npc
                brotherBeginnerUI.Npc_Obj.localScale = type;
                brotherBeginnerUI.BeginnerNpcTrans.position = _thisNpcPos;
                brotherBeginnerUI.MySkeletonAnimation.loop = true;
                brotherBeginnerUI.MySkeletonAnimation.AnimationName = _npcPosMax[i];
                // 隐藏新的
                if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc != null)
                {
                    if (!SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.ContainsKey(_thisNpcID)) // 当前NPC已经显示
                    {
                        brother2018.localScale = Vector3.zero;
                    }
                }
            }
            else if (_thisNpcID == 3)
            {
                Vector3 type = new Vector3();
                if (_thisNpcDir != 1)
                    type = new Vector3(-1, 1, 1);
                else
                    type = new Vector3(1, 1, 1);

                // Same steps again for the robot; CreateRobot builds the copy with all its
                // renderers at order 2000.
                if (robotBeginner == null)
                    CreateRobot();                                                  // 创建新的Robot
                robotBeginner.gameObject.SetActive(true);
                robotBeginner.localScale = new Vector3(0.74f, 0.74f, 0.74f);   // 缩放新的新手Npc
                robotBeginnerUI.Npc_Obj.localScale = type;
                robotBeginnerUI.BeginnerNpcTrans.position = _thisNpcPos;
                robotBeginnerUI.MySkeletonAnimation.loop = true;
                robotBeginnerUI.MySkeletonAnimation.AnimationName = _npcPosMax[i];
                // 隐藏新的
                if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc != null)
                {
                    if (!SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.ContainsKey(_thisNpcID)) // 当前NPC已经显示
                    {
                        robot2018.localScale = Vector3.zero;
                    }
                }
            }
            else
            {
                // An unknown NPC ID is logged and skipped, and the loop goes on with the next
                // entry.
                Debug.LogError(string.Format("BeginnerGuidanceManager.BeginnerSceneNpcShow() Error(NpcID 错误) _npcID = '{0}',bgID = '{1}'", _thisNpcID, bgID));
            }
        }
    }
    #endregion

    #region 隐藏当前场景的Npc
    /// <summary>
    /// 隐藏当前场景中的Npc
    /// </summary>
    private void BeginnerNpcHide()
    {
        // 还原新的角色
        if (targetBeginnerID >= 65)
        {
            // For guide IDs of 65 and above, each regular NPC that the task dictionary has no
            // entry for gets its 0.74 scale back. Each NPC is checked on its own, and nothing is
            // restored if the dictionary is null.
            if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc != null)
            {
                if (!SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.ContainsKey(1))
                {
                    sister2018.localScale = new Vector3(0.74f, 0.74f, 0.74f);
                }
            }
            if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc != null)
            {
                if (!SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.ContainsKey(2))
                {
                    brother2018.localScale = new Vector3(0.74f, 0.74f, 0.74f);
                }
            }
            if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc != null)
            {
                if (!SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.ContainsKey(3))
                {
                    robot2018.localScale = new Vector3(0.74f, 0.74f, 0.74f);
                }
            }
        }
        else
        {
            // For guide IDs below 65, all three regular NPCs are shrunk to zero scale.
            sister2018.localScale = Vector3.zero;
            brother2018.localScale = Vector3.zero;
            robot2018.localScale = Vector3.zero;
        }

        // The tutorial copies may not have been created yet, so each one is null-checked before it
        // is hidden; they stay in memory for reuse.
        if (sisterBeginner != null)
            sisterBeginner.gameObject.SetActive(false);
        if (brotherBeginner != null)
            brotherBeginner.gameObject.SetActive(false);
        if (robotBeginner != null)
            robotBeginner.gameObject.SetActive(false);
    }

    #endregion

    #region 改变Npc的显示层级
    /// <summary>
    /// 调整姐姐、人物的显示层级
    /// </summary>
    /// <param name="sisterOrder">姐姐的显示层级</param>
    /// <param name="brotherOrder">人物的显示层级</param>
    private void ChangeBeginnerNpcOrder(int sisterOrder , int brotherOrder, int robotOrder)
    {
        // All three tutorial NPCs must already exist. Each one gets a single order for its body
        // mesh, hint canvas, text box, expression box and expression sprite, so its parts stay
        // layered together.
        sisterBeginnerUI.Npc_Obj.GetComponent<MeshRenderer>().sortingOrder = sisterOrder;
        sisterBeginnerUI.BeginnerTopHint.Npc_TopHint.gameObject.GetComponent<Canvas>().sortingOrder = sisterOrder;
        sisterBeginnerUI.BeginnerTopHint.TextBox.gameObject.GetComponent<SpriteRenderer>().sortingOrder = sisterOrder;
        sisterBeginnerUI.BeginnerTopHint.ExpressionBox.gameObject.GetComponent<SpriteRenderer>().sortingOrder = sisterOrder;
        sisterBeginnerUI.BeginnerTopHint.ExpressionSprite.transform.GetComponent<SpriteRenderer>().sortingOrder = sisterOrder;

        brotherBeginnerUI.Npc_Obj.GetComponent<MeshRenderer>().sortingOrder = brotherOrder;
        brotherBeginnerUI.BeginnerTopHint.Npc_TopHint.gameObject.GetComponent<Canvas>().sortingOrder = brotherOrder;
        brotherBeginnerUI.BeginnerTopHint.TextBox.gameObject.GetComponent<SpriteRenderer>().sortingOrder = brotherOrder;
        brotherBeginnerUI.BeginnerTopHint.ExpressionBox.gameObject.GetComponent<SpriteRenderer>().sortingOrder = brotherOrder;
        brotherBeginnerUI.BeginnerTopHint.ExpressionSprite.transform.GetComponent<SpriteRenderer>().sortingOrder = brotherOrder;

        robotBeginnerUI.Npc_Obj.GetComponent<MeshRenderer>().sortingOrder = robotOrder;
        robotBeginnerUI.BeginnerTopHint.Npc_TopHint.gameObject.GetComponent<Canvas>().sortingOrder = robotOrder;
        robotBeginnerUI.BeginnerTopHint.TextBox.gameObject.GetComponent<SpriteRenderer>().sortingOrder = robotOrder;
        robotBeginnerUI.BeginnerTopHint.ExpressionBox.gameObject.GetComponent<SpriteRenderer>().sortingOrder = robotOrder;
        robotBeginnerUI.BeginnerTopHint.ExpressionSprite.transform.GetComponent<SpriteRenderer>().sortingOrder = robotOrder;
    }
    #endregion

    #region 改变相机

    private void ChangeCamera(int bgID)
    {
        // Camera position and orthographic size both come from the guide entry; RefreshCamera puts
        // back the values held in originCameraPointPos and originCameraSize.
        Vector3 _cameraPos = MyDictionary.dicMyBeginnerGuidance[bgID].BG_CameraPos;
        cameraPoint.position = _cameraPos;
        mycamera.orthographicSize = MyDictionary.dicMyBeginnerGuidance[bgID].BG_CameraSize;
    }

    private void RefreshCamera()
    {
        cameraPoint.position = this.originCameraPointPos;
        mycamera.orthographicSize = this.originCameraSize;
    }
    #endregion

    #region 显示当前场景中npc的对话内容
    /// <summary>
    /// 显示当前场景中npc的对话内容
    /// </summary>
    /// <param name="bgID">引导ID</param>
    private void OneSceneNpcTextBoxShow(int bgID)
    {
        // 从字典中取出对话
        string[] talkNpcID = MyDictionary.dicMyBeginnerGuidance[bgID].BG_TalkNpcID;
        // Talk NPC IDs and language IDs are parallel arrays read by the same index, so talkLangID
        // must have at least as many entries as talkNpcID.
        string[] talkLangID = MyDictionary.dicMyBeginnerGuidance[bgID].BG_TalkLangID;
        // No dialogue is shown if either array is empty or its first entry is "-1"; a "-1" later
        // in the list is logged and only that entry is skipped.
        if (talkNpcID.Length == 0 || talkLangID.Length == 0)
            return;
        if (talkNpcID[0].Equals("-1") || talkLangID[0].Equals("-1"))
            return;
        // 创建对话
        for (int i = 0; i < talkNpcID.Length; i++)
        {
            int _npcID = Convert.ToInt32(talkNpcID[i]);
            if (talkLangID[i].Equals("-1"))
            {
                Debug.LogError(string.Format("BeginnerGuidanceManager.OneSceneNpcTextBoxShow() 显示文本错误。 引导ID = '{0}', NpcID = '{1}', talkLangID = '{2}'", bgID, _npcID, talkLangID[i]));
                continue;
            }
            // For each NPC, language ID "0" shows the expression box. Any other ID is looked up in
            // the talk table for the current language and shown in the text box. For example, NPC
            // "2" with "0" shows only the brother's expression box.
            if (_npcID == 1)
            {
                if (talkLangID[i].Equals("0"))   // 显示表情
                    sisterBeginnerUI.BeginnerTopHint.ExpressionBox.gameObject.SetActive(true);
                else                           // 显示文字
                {
                    // The NPC's tutorial copy must exist, because this line uses its BeginnerUI
                    // wrapper.
                    string content = MyDictionary.dicMyBG_TalkLangID[talkLangID[i]][MyData.LanguageID];
                    sisterBeginnerUI.BeginnerTopHint.TalkText.text = content;
                    sisterBeginnerUI.BeginnerTopHint.TextBox.gameObject.SetActive(true);
                }
            }
            else if (_npcID == 2)
            {
                if (talkLangID[i].Equals("0"))   // 显示表情
                    brotherBeginnerUI.BeginnerTopHint.ExpressionBox.gameObject.SetActive(true);
                else                           // 显示文字
                {
                    string content = MyDictionary.dicMyBG_TalkLangID[talkLangID[i]][MyData.LanguageID];
                    brotherBeginnerUI.BeginnerTopHint.TalkText.text = content;
                    brotherBeginnerUI.BeginnerTopHint.TextBox.gameObject.SetActive(true);
                }
            }
            else if (_npcID == 3)
            {
                if (talkLangID[i].Equals("0"))   // 显示表情
                    robotBeginnerUI.BeginnerTopHint.ExpressionBox.gameObject.SetActive(true);
                else                           // 显示文字
                {
                    string content = MyDictionary.dicMyBG_TalkLangID[talkLangID[i]][MyData.LanguageID];
                    robotBeginnerUI.BeginnerTopHint.TalkText.text = content;
                    robotBeginnerUI.BeginnerTopHint.TextBox.gameObject.SetActive(true);
                }
            }
            else
            {
                Debug.LogError(string.Format("BeginnerGuidanceManager.BeginnerSceneNpcShow() Error(NpcID 错误) _npcID = '{0}',bgID = '{1}'", _npcID, bgID));
            }
        }
    }
    #endregion

    #region 隐藏当前场景中npc的对话内容
    /// <summary>
    /// 隐藏当前场景中npc的对话
    /// </summary>
    private void SceneNpcTextBoxHide()
    {
        // Text boxes are hidden for all three NPCs, but expression boxes only for the sister and
        // brother, so a robot expression box turned on above stays on.
        sisterBeginnerUI.BeginnerTopHint.TextBox.gameObject.SetActive(false);
        brotherBeginnerUI.BeginnerTopHint.TextBox.gameObject.SetActive(false);
        robotBeginnerUI.BeginnerTopHint.TextBox.gameObject.SetActive(false);

        sisterBeginnerUI.BeginnerTopHint.ExpressionBox.gameObject.SetActive(false);
        brotherBeginnerUI.BeginnerTopHint.ExpressionBox.gameObject.SetActive(false);
    }
    #endregion

    #endregion

    #region 函数 - UINpc

    #region 函数 - UINpc 显示
    /// <summary>
    /// 引导中UI的Npc显示
    /// </summary>
    /// <param name="bgID">引导ID</param>
    private void UINpcShow(int bgID, Transform parent)
    {
        // Unlike BeginnerSceneNpcShow, this check expects hint type 2 and logs through
        // DebugLogError, but it still goes on when the type differs.
        if (MyDictionary.dicMyBeginnerGuidance[bgID].BG_HintType != 2)
        {
            DebugLogError(string.Format("BeginnerGuidanceManager.BeginnerSceneNpcShow() Error(新手引导 提示类型) BG_HintType = '{0}',bgID = '{1}'", MyDictionary.dicMyBeginnerGuidance[bgID].BG_HintType, bgID));
        }

        string[] _npcID = MyDictionary.dicMyBeginnerGuidance[bgID].BG_NpcID;            // 引导ID对应的NpcID 和 Npc位置
        string[] _npcPos = MyDictionary.dicMyBeginnerGuidance[bgID].BG_NpcPos;
        string[] _npcPosMax = MyDictionary.dicMyBeginnerGuidance[bgID].BG_NpcAnimID;
        for (int i = 0; i < _npcID.Length; i++)
        {
            int _thisNpcID = Convert.ToInt32(_npcID[i]);                                // NpcID
            string[] _npcPos_Dir = _npcPos[i].Split('_');                               // 0 型号(左右) / 1 方向(左右)
            Vector3 _thisNpcPos = Vector3.zero;
            string[] _npcPos_Pos = _npcPos_Dir[0].Split('*');

            if (_npcPos_Dir.Length <= 1)
            {
                DebugLogError(string.Format("BeginnerGuidanceManager.BeginnerSceneNpcShow() Error(新手引导Npc 位置错误) npcPos = '{0}',bgID = '{1}'", _npcPos, bgID));
            }
            else if (_npcPos_Dir.Length == 2)
            {
                _thisNpcPos = new Vector3(Convert.ToInt32(_npcPos_Pos[0]) / 1000.0f, Convert.ToInt32(_npcPos_Pos[1]) / 1000.0f, Convert.ToInt32(_npcPos_Pos[2]) / 1000.0f);
            }
            else
            {
                DebugLogError(string.Format("BeginnerGuidanceManager.BeginnerSceneNpcShow() Error(NpcID 位置错误) npcPos = '{0}',bgID = '{1}'", _npcPos, bgID));
            }
            int _thisNpcDir = Convert.ToInt32(_npcPos_Dir[1]);

            // Position and facing are parsed as in BeginnerSceneNpcShow, but the coordinates set a
            // local position under the given parent instead of a world position.
            Vector3 type = new Vector3();
            if (_thisNpcDir != 1)
                type = new Vector3(-1, 1, 1);
            else
                type = new Vector3(1, 1, 1);

            // Every entry moves the same UI robot, so with several entries the last one sets its
            // final parent, position, facing and animation.
            robotUINpc.SetParent(parent);
            robotUINpc.localPosition = _thisNpcPos;
            robotUINpcSpine.localScale = type;                     // 方向
            robotSkeAni.loop = true;                               // 动画效果
            robotSkeAni.AnimationName = _npcPosMax[i];
        }
    }
    #endregion

    #region 函数 - UINpc 隐藏
    private void UINpcHint()
    {
        // The robot is only reparented back to UINpcPoint when it is elsewhere. It then gets local
        // position (1,1,1) and an unmirrored spine scale; its animation is left as it was.
        if (robotUINpc.parent != beginnerUI.UINpcPoint)
        {
            robotUINpc.SetParent(beginnerUI.UINpcPoint);
            robotUINpc.localPosition = Vector3.one;
            robotUINpcSpine.localScale = new Vector3(1, 1, 1);
        }
    }
    #endregion
    #endregion

    #region 函数 -真正的新手引导

    #region 函数 - 对话框文字
    /// <summary>
    /// 对话框文字
    /// </summary>
    /// <returns></returns>
    private string GetOneUITalk()
    {
        // Uses only the first talk language ID of the current target guide, looked up for the
        // current language.
        return MyDictionary.dicMyBG_TalkLangID[MyDictionary.dicMyBeginnerGuidance[targetBeginnerID].BG_TalkLangID[0]][MyData.LanguageID];
    }
    #endregion

    #region 函数 - 生物对应的图纸ID
    /// <summary>
    /// 根据种族ID获取图纸ID
    /// </summary>
    /// <returns></returns>
    private int GetOneBeginnerDrawingID()
    {
        // Type 0 reads the first drawing ID column and any other type the second, so unexpected
        // types fall back to the second column.
        if (getBioType.Equals(0))    // 狗
            return MyDictionary.dicMyBeginnerGuidance[targetBeginnerID].BG_DrawingID_Type_0;
        else                        // 猫
            return MyDictionary.dicMyBeginnerGuidance[targetBeginnerID].BG_DrawingID_Type_1;
    }
    #endregion

    #region 函数 - 保存当前的图纸ID到蛋池
    private void SaveDrawingID()
    {
        // Type 0 stores the bioID_1 drawing list and creature, and any other type the bioID_2 set,
        // matching the branch choice in GetOneBeginnerDrawingID.
        if (getBioType.Equals(0))
        {
            for (int i = 0; i < bioID_1_DrawingID.Length; i++)
            {
                int _id = bioID_1_DrawingID[i];
                // Each drawing ID is written twice, once to the egg pool and once through
                // InsertDate, in the order listed in the array.
                SqliteMethodImplementation.GetInstance().InsertDrawingToEggPool(_id);
                SqliteMethodImplementation.GetInstance().InsertDate(_id);
            }
            // The creature ID is recorded before the home entry is added, and the home entry is
            // stamped with the current time in the Rest state.
            SqliteMethodImplementation.GetInstance().AddBioID(bioID_1);
            SqliteMethodImplementation.GetInstance().AddOneBiologyAtHome("1|金毛犬", 1, "1054501,1054501,1054601,1054301,1054501,1054501,1054201,1054101"
                                                                        , MyTools.GetCurrentTimeStamp(), 0, 12, 0, 0, MyBiologyHomeBioState.Rest, 0, 0, "0", 0, 0, 0);
        }
        else
        {
            for (int i = 0; i < bioID_2_DrawingID.Length; i++)
            {
                int _id = bioID_2_DrawingID[i];
                SqliteMethodImplementation.GetInstance().InsertDrawingToEggPool(_id);
                SqliteMethodImplementation.GetInstance().InsertDate(_id);
            }
            SqliteMethodImplementation.GetInstance().AddBioID(bioID_2);
            SqliteMethodImplementation.GetInstance().AddOneBiologyAtHome("1|约克夏", 1, "1055501,1055501,1055601,1055301,1055501,1055501,1055201,1055101"
                                                                        , MyTools.GetCurrentTimeStamp(), 0, 12, 0, 0, MyBiologyHomeBioState.Rest, 0, 0, "0", 0, 0, 0);
        }
    }
    #endregion

    #region 函数 - 外部的触发方法

    /// <summary>
    /// 消化按钮触发新手引导
    /// </summary>
    /// <param name="type">类型</param>
    /// <param name="currentID">随机到的ID</param>
    public void OnClickTriggerBeginner(string type, int currentID)
    {
        // A click advances the tutorial only when a sequence is active, a step is set, and both
        // the click type and ID match the current step; anything else returns without a change.
        if (!isStartTriggerBeginner)
            return;
        if (currentTargetBegID == -1)
            return;
        if (!currentType.Equals(type))
            return;
        if (currentTargetBegID != currentID)
            return;

        // Each sequence ends its current step and starts the next one, and the last step only
        // ends. For example, ("skill", 1) ends step 1 and starts step 2, which sets
        // currentTargetBegID to 2 so only ("skill", 2) is accepted next.
        switch (currentType)
        {
            case "skill":
                switch (currentTargetBegID)
                {
                    case 1:
                        EndTriggerBeginner_Skill_1();
                        StartTriggerBeginner_Skill_2();
                        break;
                    case 2:
                        EndTriggerBeginner_Skill_2();
                        break;
                }
                break;
            case "popularity_1":
                switch (currentTargetBegID)
                {
                    case 1:
                        EndTriggerBeginner_Popularity_1();
                        this.StartTriggerBeginner_Popularity_2();
                        break;
                    case 2:
                        EndTriggerBeginner_Popularity_2();
                        StartTriggerBeginner_Popularity_3();
                        break;
                    case 3:
                        EndTriggerBeginner_Popularity_3();
                        break;
                }
                break;
            case "popularity_2":
                switch (currentTargetBegID)
                {
                    case 1:
                        this.EndTriggerBeginner_Popularity2_1();
                        this.StartTriggerBeginner_Popularity2_2();
                        break;
                    case 2:
                        EndTriggerBeginner_Popularity2_2();
                        StartTriggerBeginner_Popularity2_3();
                        break;
                    case 3:
                        this.EndTriggerBeginner_Popularity2_3();
                        break;
                }
                break;
        }
    }
    #endregion

    #region 索引4-技能引导
    public void StartTriggerBeginner_Skill()
    {
        // A stored isGetFirstSkill value of 2 skips the skill tutorial and clears the step state,
        // so OnClickTriggerBeginner ignores every click; any other value starts step 1.
        if (MyData.dicMySingleData["isGetFirstSkill"] != 2)
        {
            StartTriggerBeginner_Skill_1();
            isStartTriggerBeginner = true;
            currentType = "skill";
        }
        else
        {
            isStartTriggerBeginner = false;
            currentTargetBegID = -1;
            currentType = string.Empty;
        }
    }

    #region 索引4-引导1-技能
    /// <summary>
    /// 使用技能引导1-消化生物
    /// </summary>
    private void StartTriggerBeginner_Skill_1()
    {
        // 开启引导页面
        BeginnerTransShow(0, false, false);
        StartCoroutine(this.IeTriggerBeginner_Skill_1());
        // The step ID is set after the coroutine starts; the coroutine's first yield comes before
        // it uses any step state, so the order is safe to keep.
        currentTargetBegID = 1;
    }

    private IEnumerator IeTriggerBeginner_Skill_1()
    {
        // Table index 1 holds the skill sequence, and entry 1 is its first step.
        MyTargetBeginnerGuidance tbg = MyDictionary.dicMyTargetBeginnerGuidance[1][1];

        // Waits until the skill panel exists, then eight more frames before placing the dialogue
        // over it.
        while (ProBioGetSkillPanel.instance == null)
        {
            yield return null;
        }
        for (int i = 0; i < 8; i++)
        {
            yield return null;
        }

        // The overlay is shown again with the 2D box and background off, so only the left dialogue
        // and NPC appear over the skill panel.
        BeginnerTransShow(0, false, false, false, false);
        // 开启左侧对话
        beginnerUI.X_Left.gameObject.SetActive(true);
        // The left dialogue is placed at (-532, -56) in local space for this step; step 2 moves it
        // to (56, -380).
        beginnerUI.X_Left.localPosition = new Vector3(-532, -56, 0);
        beginnerUI.X_LeftTalkText.text = MyDictionary.dicMyBG_TalkLangID[tbg.BG_TalkLangID][MyData.LanguageID];
        // 首次引导姐姐 Npc文本
        TargetBeginnerNpc(beginnerUI.X_LeftNpcPoint);
    }

    private void EndTriggerBeginner_Skill_1()
    {
        // 取消所有提示
        BeginnerUIChildHint();
        // Hints are cleared before the overlay root is hidden, and the UI robot is then returned
        // to UINpcPoint.
        BeginnerTransHide();
        // 取消UINpc
        UINpcHint();
    }

    #endregion

    #region 索引4-引导2-技能
    /// <summary>
    /// 使用技能引导2-显示'孵化中'图纸
    /// </summary>
    private void StartTriggerBeginner_Skill_2()
    {
        // Closing the production panel first keeps it from staying open under the task window this
        // step opens.
        if (ProductionBiologyMgr2018.Instance != null)
        {
            ProductionBiologyMgr2018.Instance.Close_1(true);
        }
        // 开启引导页面
        BeginnerTransShow(0, false, false);
        StartCoroutine(this.IeTriggerBeginner_Skill_2());
        currentTargetBegID = 2;
    }

    private IEnumerator IeTriggerBeginner_Skill_2()
    {
        // Entry 2 of the skill sequence sets the camera focus and zoom before the step's UI
        // appears.
        MyTargetBeginnerGuidance tbg = MyDictionary.dicMyTargetBeginnerGuidance[1][2];   // 从字典取值(类型索引,引导ID)
        cameraPoint.position = tbg.BG_CameraPos;                                        // 摄像机对焦
        mycamera.orthographicSize = tbg.BG_CameraSize;                                  // 摄像机缩放
        yield return null;
        // One frame passes after the camera moves before the digest panel is closed through
        // MainTask.
        MySceneInputController.Instance.MainTask();                                     // 关闭'消化'界面
        // 开启系统任务窗
        while (SystemTaskMgr.instance == null)
        {
            yield return null;
        }
        // The task window may be created later, so the loop waits for its instance; the flag is
        // set before the short wait and the call that finds the button.
        SystemTaskMgr.instance.IsShowOtherWindow = true;
        yield return new WaitForSeconds(0.1f);
        // isHave is false when the commit button cannot be found; the step still runs its setup
        // and then ends itself at the bottom of the coroutine.
        bool isHave = SystemTaskMgr.instance.TargetBeginnerSkill_2();
        // Waits for the task window animation to finish so the button's position is final before
        // the hand is placed.
        while (SystemTaskMgr.instance.systemTaskUI.systemTaskAnim.isPlaying)
        {
            yield return null;
        }
        // The button's original parent and sibling index are stored in fields before it is moved,
        // so where it came from in the hierarchy is still known.
        currentTransform = SystemTaskMgr.instance.systemTaskUI.commitButton.transform;                         // 获取孵化按钮对象
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        yield return new WaitForSeconds(0.05f);                                                   // 开启引导左侧对话
        // Reparenting under OtherButtonParent lifts the button above the overlay so it can still
        // be tapped.
        currentTransform.SetParent(beginnerUI.OtherButtonParent);                                       // 孵化按钮的显示层级
        // 设置Hand
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // The hand is first moved to the button's world position, then its local z is set to zero
        // and it is shifted 80 units right, next to the button.
        beginnerUI.Hand_Right.position = SystemTaskMgr.instance.systemTaskUI.commitButton.transform.position;
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0) + new Vector3(80, 0, 0);
        // 设置Text
        beginnerUI.X_Left.gameObject.SetActive(true);
        // 设置位置
        beginnerUI.X_Left.localPosition = new Vector3(56, -380, 0);
        beginnerUI.X_LeftTalkText.text = MyDictionary.dicMyBG_TalkLangID[tbg.BG_TalkLangID][MyData.LanguageID];
        // 孵化姐姐 Npc文本
        TargetBeginnerNpc(beginnerUI.X_LeftNpcPoint);
        // 如果没有找到孵化按钮则退出新手引导
        if (!isHave)
        {
            // With no button found, the step ends right after it was set up, so the tutorial does
            // not wait on a button that is missing.
            EndTriggerBeginner_Skill_2();
        }
    }
    #endregion

    #endregion 索引4-结束
    #endregion
}
