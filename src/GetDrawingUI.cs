/*
 * Binds the drawing panel hierarchy into fields. GetDrawingUI looks up the panel's named children,
 * then fills each slot under the Humanoid and FourFoot containers with a pooled GetDrawingItem and
 * wraps it in a GetDrawingItemUI. That constructor in turn takes a pooled GetDrawingAnimation for
 * the item and sets its sorting order from the slot index. MyPoolManager.instance must therefore
 * be ready before GetDrawingUI is constructed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 获得拼图界面
/// </summary>
public class GetDrawingUI
{
    public Transform GD_GetDrawing;
    public Image GD_NeedChange_Bg;
    public Transform GD_HumanoidDrawingContent;
    public Transform GD_FourFootDrawingContent;
    public Text GD_BiologyName;
    public Outline[] GD_BiologyNameOutline;
    public Text GD_Level;
    public Transform GD_FourFootPoint;
    public Transform GD_HumanoidPoint;
    /// <summary>
    /// Keyed by slot index 0 to childCount−1; the FourFoot dictionary follows the same scheme for
    /// its own container.
    /// </summary>
    public Dictionary<int, GetDrawingItemUI> dicHumanoidDrawingItem = new Dictionary<int, GetDrawingItemUI>();
    public Dictionary<int, GetDrawingItemUI> dicFourFootDrawingItem = new Dictionary<int, GetDrawingItemUI>();

    public GetDrawingUI(Transform trans)
    {
        GD_GetDrawing = trans;
        GD_NeedChange_Bg = GD_GetDrawing.Find("NeedChange_Bg").GetComponent<Image>();
        GD_HumanoidDrawingContent = GD_GetDrawing.Find("HumanoidDrawingContent");
        GD_FourFootDrawingContent = GD_GetDrawing.Find("FourFootDrawingContent");
        GD_BiologyName = GD_GetDrawing.Find("BiologyName").GetComponent<Text>();
        GD_BiologyNameOutline = GD_GetDrawing.Find("BiologyName").GetComponents<Outline>();
        GD_Level = GD_GetDrawing.Find("Level").GetComponent<Text>();
        GD_FourFootPoint = GD_GetDrawing.Find("FourFootPoint");
        GD_HumanoidPoint = GD_GetDrawing.Find("HumanoidPoint");
        // One pooled item is requested per slot, with the slot transform passed in, and is given a
        // fixed name; its index becomes both the dictionary key and the sorting offset.
        for (int i = 0; i < GD_HumanoidDrawingContent.childCount; i++)
        {
            var t = MyPoolManager.instance.GetGameObj("GetDrawingItem", GD_HumanoidDrawingContent.GetChild(i)).transform;
            t.name = "GetDrawingItem";
            GetDrawingItemUI a = new GetDrawingItemUI(t,i);
            dicHumanoidDrawingItem.Add(i, a);
        }
        for (int i = 0; i < GD_FourFootDrawingContent.childCount; i++)
        {
            var t = MyPoolManager.instance.GetGameObj("GetDrawingItem", GD_FourFootDrawingContent.GetChild(i)).transform;
            t.name = "GetDrawingItem";
            GetDrawingItemUI a = new GetDrawingItemUI(t,i);
            dicFourFootDrawingItem.Add(i, a);
        }
    }
}
/// <summary>
/// 获得拼图界面的GetDrawing物体
/// </summary>
public class GetDrawingItemUI
{
    public Transform GetDrawingItem;
    public GameObject CFX4Stars_1;
    public GameObject Light_1;
    public GameObject NewImage;
    public GameObject UpImage;
    public GameObject ChangeNumber;
    public Animation ChangeNumberAnimation;
    public Text ChangeNumberText;
    public GameObject Drawing;
    public Image DrawingImage;
    public Text Number;
    public Outline[] NumberOutline;

    public GameObject GDA_GetDrawingAnimationGo;
    public Animation GDA_GetDrawingAnimation;
    public Image GDA_DrawingImage;
    public Animator mySkeletonAnimator;


    public GetDrawingItemUI(Transform trans , int i)
    {
        GetDrawingItem = trans;
        CFX4Stars_1 = GetDrawingItem.Find("CFX4Stars_1").gameObject;
        Light_1 = GetDrawingItem.Find("Light_1").gameObject;

        Drawing = GetDrawingItem.Find("Drawing").gameObject;
        DrawingImage = Drawing.transform.Find("DrawingImage").GetComponent<Image>();
        Number = Drawing.transform.Find("Number").GetComponent<Text>();
        NewImage = Drawing.transform.Find("NewImage").gameObject;
        UpImage = Drawing.transform.Find("UpImage").gameObject;
        NumberOutline = Drawing.transform.Find("Number").GetComponents<Outline>();
        ChangeNumber = Drawing.transform.Find("ChangeNumber").gameObject;
        ChangeNumberAnimation = ChangeNumber.GetComponent<Animation>();
        ChangeNumberText = ChangeNumber.transform.Find("ChangeNumberText").GetComponent<Text>();


        // The reveal object comes from the pool with the item transform passed in, rather than
        // being found among existing children.
        Transform t =  MyPoolManager.instance.GetGameObj("GetDrawingAnimation", GetDrawingItem).transform;
        t.name = "GetDrawingAnimation";
        GDA_GetDrawingAnimationGo = t.gameObject;
        GDA_GetDrawingAnimation = t.GetComponent<Animation>();
        GDA_DrawingImage = GDA_GetDrawingAnimationGo.transform.Find("DrawingImage").GetComponent<Image>();
        // The pooled prefab must carry a Canvas on its root and an Animator and MeshRenderer on
        // child 1.
        mySkeletonAnimator = GDA_GetDrawingAnimationGo.transform.GetChild(1).GetComponent<Animator>();
        // Both get 303 + i; slot 4 gets 307, so higher slots draw above lower ones.
        GDA_GetDrawingAnimationGo.transform.GetComponent<Canvas>().sortingOrder = 303+i;
        GDA_GetDrawingAnimationGo.transform.GetChild(1).GetComponent<MeshRenderer>().sortingOrder = 303+i;


    }
}
