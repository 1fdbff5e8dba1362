/*
 * Inspector-driven preview of the drawing reveal. Awake binds the panel under this object into a
 * GetDrawingUITest. Update then polls two flags and switches the panel to the FourFoot or Humanoid
 * layout. Each switch hides the old reveal objects, toggles the matching containers and starts two
 * coroutines: one lights the slots in turn with per-slot delays from timer_F or timer_H, and the
 * other triggers the Animator under the point container. AnimFinish is the shared gate that blocks
 * a new switch while the slots are still lighting.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class GetDrawingTest : MonoBehaviour
{
    public GetDrawingUITest getDrawingUI;
    public bool ShowFourFoot;
    public bool ShowFourHumanoid;
    /// <summary>
    /// When false, a switch only toggles objects and reopens the gate at once, without starting
    /// either coroutine.
    /// </summary>
    private bool isOpenAnim = true;

    /// <summary>
    /// Delay after each Humanoid slot, read at indices 0 to 5, so six entries are needed; the
    /// defaults add up to 0.5 s.
    /// </summary>
    public float[] timer_H = new float[] { 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0f };
    /// <summary>
    /// Delays for FourFoot slots 0 to 4, so five entries are needed; the defaults add up to 0.45 s.
    /// </summary>
    public float[] timer_F = new float[] { 0.1f, 0.1f, 0.1f, 0.05f, 0f };
    /// <summary>
    /// Update clears this before a switch, and IeGetGetBpAfter sets it again after its last wait.
    /// </summary>
    private bool AnimFinish = true;

    private int currentDrawingID;
    private string currentParts;
    private bool isCollectAll;
    private bool isCanUp;
    private Transform bioTrans;
    private Animator biologyAnimController;
    private Transform bioFace;
    private Transform face_cute;
    private bool isGetNewBp;
    private int boneID;
    private int currentGetBpIndex;
    private string currentGetBpLocation;

    void Awake()
    {
        getDrawingUI = new GetDrawingUITest(transform);//获取画集UI对象
    }
    private void Start()
    {

    }
    /// <summary>
    /// Each flag acts once and is then cleared. If both flags are set in the same frame, the
    /// FourFoot check closes the gate first, so the Humanoid flag stays set and fires on a later
    /// frame.
    /// </summary>
    private void Update()
    {
        if (ShowFourFoot && AnimFinish)
        {
            AnimFinish = false;
            Show_FourFoot();
            ShowFourFoot = false;
        }
        if (ShowFourHumanoid && AnimFinish)
        {
            AnimFinish = false;
            Show_Humanoid();
            ShowFourHumanoid = false;
        }
    }
    //显示4足粒界面
    void Show_FourFoot()
    {
        // Reveal objects from the previous run are hidden so the slots light up one by one again.
        HideAnim(1);
        // Root child 0 is shown for FourFoot and child 1 for Humanoid; Show_Humanoid swaps them.
        getDrawingUI.GD_GetDrawing.GetChild(0).gameObject.SetActive(true);
        getDrawingUI.GD_GetDrawing.GetChild(1).gameObject.SetActive(false);

        getDrawingUI.GD_HumanoidDrawingContent.gameObject.SetActive(false);
        getDrawingUI.GD_HumanoidPoint.gameObject.SetActive(false);
        getDrawingUI.GD_FourFootDrawingContent.gameObject.SetActive(true);
        getDrawingUI.GD_FourFootPoint.gameObject.SetActive(true);

        if (isOpenAnim)
        {
            // With the default delays, the gate reopens after 0.45 s, while the Animator trigger
            // waits 2.3 s.
            StartCoroutine(IeGetGetBpAfter(1));
            StartCoroutine(PlayBiologyAnim(1));
        }
        
        else AnimFinish = true;
    }
    //显示拟人界面
    void Show_Humanoid()
    {
        HideAnim(0);
        getDrawingUI.GD_GetDrawing.GetChild(1).gameObject.SetActive(true);
        getDrawingUI.GD_GetDrawing.GetChild(0).gameObject.SetActive(false);

        getDrawingUI.GD_HumanoidDrawingContent.gameObject.SetActive(true);
        getDrawingUI.GD_HumanoidPoint.gameObject.SetActive(true);
        getDrawingUI.GD_FourFootDrawingContent.gameObject.SetActive(false);
        getDrawingUI.GD_FourFootPoint.gameObject.SetActive(false);
        if (isOpenAnim)
        {
            StartCoroutine(IeGetGetBpAfter(0));
            StartCoroutine(PlayBiologyAnim(0));
        }
        else AnimFinish = true;
    }

    /// <summary>
    /// 0 selects the Humanoid dictionary and any other value selects FourFoot; keys 0 to Count−1
    /// match the keys the UI constructor assigns.
    /// </summary>
    void HideAnim(int boneID  )
    {
        if (boneID==0)
        {
            for (int i = 0; i < getDrawingUI.dicHumanoidDrawingItem.Count; i++)
            {
                getDrawingUI.dicHumanoidDrawingItem[i].GDA_GetDrawingAnimationGo.SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < getDrawingUI.dicFourFootDrawingItem.Count; i++)
            {
                getDrawingUI.dicFourFootDrawingItem[i].GDA_GetDrawingAnimationGo.SetActive(false);
            }
        }
      }

    /// <summary>
    /// 播放拼图亮起的动效
    /// </summary>
    IEnumerator IeGetGetBpAfter(int boneID)
    {
        int i = 5;
        if (boneID==0)
        {
            i = 6;
            // i counts down from 6, so 6 − i walks slots 0 to 5; on the third pass i is 4, so slot
            // 2 lights and then waits timer_H[2].
            while (i > 0)
            {
                var ui = getDrawingUI.dicHumanoidDrawingItem[6 - i];
                ui.GDA_GetDrawingAnimationGo.SetActive(true);
                ui.mySkeletonAnimator.SetInteger("GetDrawingLightSpine", 1);
                // The clip name comes from MyTools.GetDrawingAnimationName for this body index and
                // slot.
                ui.GDA_GetDrawingAnimation.Play(MyTools.GetDrawingAnimationName(boneID, 6 - i));

                yield return new WaitForSeconds(timer_H[6 - i]);
                i--;
            }
        }
        else
        {
            // The same countdown over five slots: 5 − i runs from 0 to 4, and each uses timer_F at
            // that index.
            i = 5;
            while (i > 0)
            {
                var ui = getDrawingUI.dicFourFootDrawingItem[5 - i];
                ui.GDA_GetDrawingAnimationGo.SetActive(true);
                ui.mySkeletonAnimator.SetInteger("GetDrawingLightSpine", 0);
                ui.GDA_GetDrawingAnimation.Play(MyTools.GetDrawingAnimationName(boneID, 5 - i));
                yield return new WaitForSeconds(timer_F[5 - i]);
                i--;
            }
        }

        AnimFinish = true;
    }


    /// <summary>
    /// Takes the Animator on child 1 of child 0 of the point container, waits, then sets AnimState
    /// to 101; it never touches AnimFinish.
    /// </summary>
    IEnumerator PlayBiologyAnim(int boneID)
    {
        if (boneID==0)
        {
            biologyAnimController = getDrawingUI.GD_HumanoidPoint.GetChild(0).GetChild(1).GetComponent<Animator>();
        }
        else
        {
            biologyAnimController = getDrawingUI.GD_FourFootPoint.GetChild(0).GetChild(1).GetComponent<Animator>();
        }

        yield return new WaitForSeconds(2.3f);//起始动画

        biologyAnimController.SetInteger("AnimState", 101);
    }
}


/// <summary>
/// 获得拼图界面
/// </summary>
public class GetDrawingUITest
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
    /// Keyed by slot index 0 to childCount−1; IeGetGetBpAfter needs keys 0–5 here and 0–4 in the
    /// FourFoot dictionary.
    /// </summary>
    public Dictionary<int, GetDrawingItemUITest> dicHumanoidDrawingItem = new Dictionary<int, GetDrawingItemUITest>();
    public Dictionary<int, GetDrawingItemUITest> dicFourFootDrawingItem = new Dictionary<int, GetDrawingItemUITest>();

    public GetDrawingUITest(Transform trans)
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
        // Each child of a content container is a slot, and its first child is the item; the slot
        // index serves as both the key and the sorting offset.
        for (int i = 0; i < GD_HumanoidDrawingContent.childCount; i++)
        {
            Transform t = GD_HumanoidDrawingContent.GetChild(i).GetChild(0);
            t.name = "GetDrawingItem";
            GetDrawingItemUITest a = new GetDrawingItemUITest(t,i);
            dicHumanoidDrawingItem.Add(i, a);
        }
        for (int i = 0; i < GD_FourFootDrawingContent.childCount; i++)
        {
            Transform t = GD_FourFootDrawingContent.GetChild(i).GetChild(0);
            t.name = "GetDrawingItem";
            GetDrawingItemUITest a = new GetDrawingItemUITest(t,i);
            dicFourFootDrawingItem.Add(i, a);
        }
    }
}
/// <summary>
/// 获得拼图界面的GetDrawing物体
/// </summary>
public class GetDrawingItemUITest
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


    public GetDrawingItemUITest(Transform trans , int i)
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


        // The reveal object must already exist under the item, with a Canvas on itself and an
        // Animator and MeshRenderer on child 1.
        Transform t = GetDrawingItem.Find("GetDrawingAnimation");
        GDA_GetDrawingAnimationGo = t.gameObject;
        GDA_GetDrawingAnimation = t.GetComponent<Animation>();
        GDA_DrawingImage = GDA_GetDrawingAnimationGo.transform.Find("DrawingImage").GetComponent<Image>();
        mySkeletonAnimator = GDA_GetDrawingAnimationGo.transform.GetChild(1).GetComponent<Animator>();
        // Slot 2 gets 305, so later slots draw above earlier ones, and the mesh keeps the same
        // order as its canvas.
        GDA_GetDrawingAnimationGo.transform.GetComponent<Canvas>().sortingOrder = 303+i;
        GDA_GetDrawingAnimationGo.transform.GetChild(1).GetComponent<MeshRenderer>().sortingOrder = 303+i;


    }
}
