/*
 * Base MonoBehaviour for story-task scene objects, holding the NPC data, the top hint UI and the
 * Spine references that subclasses fill. AddNpcUI builds the overhead name and hint UI from a
 * pooled prefab and offsets it per NPC. SpineShowOrHideControl turns the Spine object on or off by
 * whether the object is on screen. SL_TaskNpcTrigger and Update are empty hooks for subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using System;

public class SL_TaskSceneAllContBase : MonoBehaviour
{
    public NpcTopHint npcTopHintUI;
    public MyNpc myNpc;
    public MySL_TaskDB mySL_TaskDB;
    public MySL_Task mySL_Task;

    /// <summary>
    /// 拥有SpineUI对象的Transform
    /// </summary>
    protected Transform npcSpineTrans;
    /// <summary>
    /// 拥有动画UI属性的变量
    /// </summary>
    protected SkeletonAnimation mySkeletonAnimation;
    /// <summary>
    /// npc头顶对话框UI对象
    /// </summary>
    protected GameObject topHintGo;
    /// <summary>
    /// Npc屏幕内判断左下坐标
    /// </summary>
    protected Vector3 screenOffset_LeftDown = new Vector3(-1.2f, -0.3f, 0f);
    /// <summary>
    /// Npc屏幕内判断右上坐标
    /// </summary>
    protected Vector3 screenOffset_RightUp = new Vector3(1.2f, 3.0f, 0f);
    /// <summary>
    /// 用来判断Spine显隐状态是否上来就要进行控制
    /// </summary>
    private bool isSpineShowOrHideControlStart = true;
    public string objName = string.Empty;
    /*-------------------------------------函数--------------------------------------*/
    public virtual void SL_TaskNpcTrigger()
    {

    }

    protected virtual void Update()
    {

    }

    /// <summary>
    /// Npc头顶的UI对象进行初始化
    /// </summary>
    protected virtual void AddNpcUI()
    {
        // objName is set before the early return so SpineShowOrHideControl can match the three
        // special names.
        objName = transform.name;
        if (transform.name.Equals("Sister2018") || transform.name.Equals("Brother2018") || transform.name.Equals("Robot2018"))
        {
            // These three objects reuse their own NpcTopHint child and get no pooled hint, name
            // text or offsets.
            npcTopHintUI = new NpcTopHint(transform.Find("NpcTopHint"));
            return;
        }
        Transform topHintTrans1 = transform.Find("NpcTopHint");
        if (topHintTrans1 != null)
        {
            // Any existing hint is destroyed first so the object ends up with only the pooled one.
            GameObject.Destroy(topHintTrans1.gameObject);
        }
        Transform topHintTrans = MyPoolManager.instance.GetOnePrefab("NpcTopHint", transform);
        npcTopHintUI = new NpcTopHint(topHintTrans);
        // UI名字坐标偏移
        transform.GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 0;
        topHintTrans.localScale = Vector3.one;
        Canvas c = topHintTrans.GetComponent<Canvas>();
        c.overrideSorting = true;
        c.sortingOrder = 0;
        npcTopHintUI.NpcNameText.text = MyDictionary.dicLanguageTable[myNpc.npcName][MyData.LanguageID];
        npcTopHintUI.NpcName.gameObject.SetActive(true);
        topHintTrans.name = "NpcTopHint";

        // 特殊处理加菲、艾玛对话框高度
        if (myNpc.npcID == 100037)
        {
            npcTopHintUI.NpcName.localPosition = new Vector3(-1.54f, 6.51f, -20f);
            npcTopHintUI.TextBox.localPosition = new Vector3(-1.45f, 7.81f, -20);
            npcTopHintUI.SLTaskNpc_Hint.localPosition = new Vector3(-1.5f, 4.32f, -0.01f);
        }
        else if (myNpc.npcID == 100068)
        {
            npcTopHintUI.NpcName.localPosition = new Vector3(0, 7.4f, -20f);
            npcTopHintUI.TextBox.localPosition = new Vector3(0.2f, 8.6f, -20);
            npcTopHintUI.SLTaskNpc_Hint.localPosition = new Vector3(0f, 5.1f, -0.01f);
        }
        else
        {
            topHintTrans.localPosition = new Vector3(topHintTrans.localPosition.x, myNpc.npcUIOffset_Y, topHintTrans.localPosition.z);
            // The hint moves to npcUIOffset_Y and its collider offset drops by that amount, e.g.
            // offset 2.5 and collider y 1 gives -1.5.
            npcTopHintUI.SLTaskNpc_HintBoxCollider.offset = new Vector2(npcTopHintUI.SLTaskNpc_HintBoxCollider.offset.x, npcTopHintUI.SLTaskNpc_HintBoxCollider.offset.y - myNpc.npcUIOffset_Y);
        }

        topHintGo = topHintTrans.gameObject;
    }
    /// <summary>
    /// spineUI对象(npc附加NPC时是第一个子物体，biology附加时是第0个子物体)显隐控制
    /// </summary>
    public virtual void SpineShowOrHideControl()
    {
        if (npcSpineTrans == null)
        {
            return;
        }
        // 给尤娜一个不让屏幕内控制显隐的特权
        if (objName.Equals("Sister2018") || objName.Equals("Brother2018") || objName.Equals("Robot2018"))
        {
            return;
        }
        // SetActive runs only when the state changes, so this is cheap to call every frame.
        if (MyTools.JudgeTransInTheScreen(this.transform, screenOffset_LeftDown, screenOffset_RightUp))
        {
            if (npcSpineTrans.gameObject.activeSelf == false)
            {
                npcSpineTrans.gameObject.SetActive(true);
            }
        }
        else
        {
            if (npcSpineTrans.gameObject.activeSelf == true)
            {
                npcSpineTrans.gameObject.SetActive(false);
            }
        }
    }
}
