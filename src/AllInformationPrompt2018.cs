/*
 * Shows one tooltip-style prompt panel over a target Transform, picking one of six pooled panel
 * variants by prompt type and by where the target falls on screen. The three HintInformationShow
 * overloads arrange their texts and store the offsets, then Show picks the variant, creates and
 * caches its AllInformationPrompt2018UI wrapper on first use, positions, sizes and fills it, and
 * plays the show clip. Update keeps the root on the target while shown. Show, Hide and the two
 * coroutines share isCanPlayHideAnim: a Hide within 0.15 s of Show deactivates at once, a later
 * one plays the hide clip and deactivates six frames on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AllInformationPrompt2018 : MonoBehaviour {
    /// <summary>
    /// Set in Awake to whichever instance woke last, and used as the static entry point by callers.
    /// </summary>
    public static AllInformationPrompt2018 Instance;

    /// <summary>顶部</summary>
    private Vector3 vecTop = new Vector3(0, 80, 0);
    /// <summary>左部</summary>
    private Vector3 vecLeft = new Vector3(100, 0, 0);
    /// <summary>右部</summary>
    private Vector3 vecRight = new Vector3(-100, 0, 0);

    /// <summary>当前弹出框ID</summary>
    private string currentShowID;

    /// <summary>
    /// Cache of panel wrappers keyed by variant ID such as "Type_1_TopContent"; each variant is
    /// fetched from the pool once, parented under this object, and reused on later shows.
    /// </summary>
    private Dictionary<string, AllInformationPrompt2018UI> dicInforTransUI = new Dictionary<string, AllInformationPrompt2018UI>();

    //页面是否弹出
    private bool isShow = false;
    //当前选中的物体位置
    private Transform currentChooseGo;
    //是否可以关物体
    private bool isCanPlayHideAnim;

    void Awake() {
        Instance = this;

        // The host object gets this fixed name whatever it was called before Awake.
        transform.name = "AllInformationPrompt";
    }

    void Update() {
        // While shown, the root follows the target every frame so the panel stays on a moving
        // object; the side offset lives on the panel's AnimCont child, not on the root.
        if (isShow) {
            //保证弹出框在目标物体上
            transform.position = currentChooseGo.position;
        }
    }

    /// <summary>显示提示框</summary>
    /// <param name="trans">目标物体(提示框位置为目标物位置)</param>
    /// <param name="content_1">弹出框文字</param>
    /// <param name="type">弹出框类型</param>
    /// <param name="topPosY">弹出框距离顶部(离物体偏移)，默认60</param>
    /// <param name="rightPosX">弹出框距离右边(离物体偏移)，默认100</param>
    /// <param name="leftPosX">弹出框距离左边(离物体偏移)，默认-100</param>
    /// <param name="uiWidthCoefficient">弹出框的长度系数</param>
    public void HintInformationShow(Transform trans, string content_1, string content_3, string content_2, string content_4, AllInforPromptType type,
        int topPosY = 60, int rightPosX = 100, int leftPosX = -100, float uiWidthCoefficient = 1) {
        // A null target returns before the stored offsets are touched, so nothing is shown and the
        // previous offsets stay.
        if (trans == null) return;

        // These overwrite the field initializers on every call, so each show uses the offsets
        // passed in that call; with the defaults left becomes (-100,0,0) and right (100,0,0).
        vecTop = new Vector3(0, topPosY, 0);
        vecLeft = new Vector3(leftPosX, 0, 0);
        vecRight = new Vector3(rightPosX, 0, 0);

        // This signature lists content_3 before content_2, while Show takes content_2 first; the
        // values are handed to Show by name, not by position.
        Show(trans, content_1,content_2, content_3, content_4, type, uiWidthCoefficient);
    }
    /// <summary>显示提示框</summary>
    /// <param name="myMaterial">材料类</param>
    public void HintInformationShow(MyMaterial myMaterial, Transform trans, int topPosY = 60, int rightPosX = 100, int leftPosX = -100, float uiWidthCoefficient = 1) {
        // Each text is read from the language table under the current MyData.LanguageID; the level
        // line formats the type ID plus one, so a MaterialtTypeID of 0 shows as level 1.
        string des1 = MyDictionary.dicLanguageTable[myMaterial.MaterialNameID][MyData.LanguageID];
        string des3 = string.Format(MyDictionary.dicLanguageTable["Level"][MyData.LanguageID],(myMaterial.MaterialtTypeID + 1));
        string des2 = MyDictionary.dicLanguageTable[myMaterial.MaterialDescription][MyData.LanguageID];
        string des4 = MyDictionary.dicLanguageTable[myMaterial.MaterialPath][MyData.LanguageID];
        // des2 fills the content_3 parameter and des3 fills content_2, so through Show the
        // description reaches Content_3_Text and the root Text, and the level reaches
        // Content_2_Text; this form is always type_2.
        HintInformationShow(trans, des1, des2, des3, des4, AllInforPromptType.type_2, topPosY, rightPosX, leftPosX, uiWidthCoefficient);
    }
    /// <summary>显示提示框</summary>
    /// <param name="content_1">弹出框文字</param>
    public void HintInformationShow(Transform trans,string content_1,string content_3, int topPosY = 60, int rightPosX = 100, int leftPosX = -100, float uiWidthCoefficient = 1) {
        // Two-text form: content_1 and content_3 are shown, the other two slots get empty strings,
        // and the type is always type_1, whose Content_2 and Content_4 objects are hidden when the
        // variant is first created.
        HintInformationShow(trans, content_1, content_3,string.Empty, string.Empty, AllInforPromptType.type_1, topPosY, rightPosX, leftPosX, uiWidthCoefficient);
    }

    
    /// <summary>隐藏提示框</summary>
    public void HintInformationHide() {
        Hide();
    }

    //---------------------------------演示框显示消失------------------------------------------
    /// <summary>显示提示框</summary>
    /// <param name="trans">提示框位置为目标物体位置</param>
    /// <param name="content_1">弹出框内容1</param>
    /// <param name="content_2">弹出框内容2</param>
    /// <param name="content_3">弹出框内容3</param>
    /// <param name="content_4">弹出框内容4</param>
    /// <param name="type">弹出框类型</param>
    /// <param name="uiWidthCoefficient">弹出框长度缩小系数</param>
    public virtual void Show(Transform trans, string content_1, string content_2, string content_3, string content_4, AllInforPromptType type, float uiWidthCoefficient) {
        // Cancels a pending ie or ieHide from an earlier call, so a late ieHide cannot switch off
        // the panel shown here and an old timer cannot arm the hide animation early.
        StopAllCoroutines();

        // Switching off every active child leaves only the variant chosen below visible, even when
        // it differs from the previous one.
        for (int i = 0; i < transform.childCount; i++) {
            if (transform.GetChild(i).gameObject.activeSelf) {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        isCanPlayHideAnim = false;
        currentChooseGo = trans;
        transform.position = trans.position;

        // Side selection on a 1920x1080 screen: x below 192 uses the Right variant, x above 1728
        // the Left one; otherwise y above 810 picks Left when x exceeds 864 and Right when not;
        // anything else uses Top.
        Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);
        //类型1
        if (type.Equals(AllInforPromptType.type_1)) {
            if (screenPos.x < Screen.width * 0.1f) {
                currentShowID = "Type_1_RightContent";
            } else if (screenPos.x > Screen.width * 0.9f) {
                currentShowID = "Type_1_LeftContent";
            } else if (screenPos.y > (Screen.height * 0.75f)) {
                if (screenPos.x > Screen.width * 0.45f) {
                    currentShowID = "Type_1_LeftContent";
                } else {
                    currentShowID = "Type_1_RightContent";
                }
            } else {
                currentShowID = "Type_1_TopContent";
            }
            // First use of a variant: it is fetched from the pool under this transform, wrapped,
            // cached and left inactive until filled below; type 1 variants also hide their second
            // and fourth content objects once, here.
            if (!dicInforTransUI.ContainsKey(currentShowID)) {
                Transform obj_P = MyPoolManager.instance.GetGameObj(currentShowID, transform).transform;
                obj_P.name = currentShowID;

                AllInformationPrompt2018UI infor_persion_UI = new AllInformationPrompt2018UI(obj_P);
                dicInforTransUI.Add(currentShowID, infor_persion_UI);

                infor_persion_UI.Content_2_Go.SetActive(false);
                infor_persion_UI.Content_4_Go.SetActive(false);

                obj_P.gameObject.SetActive(false);
            }
          //类型2
        } else if (type.Equals(AllInforPromptType.type_2)) {
            if (screenPos.x < Screen.width * 0.1f) {
                currentShowID = "Type_2_RightContent";
            } else if (screenPos.x > Screen.width * 0.9f) {
                currentShowID = "Type_2_LeftContent";
            } else if (screenPos.y > Screen.height * 0.75f) {
                if (screenPos.x > Screen.width * 0.45f) {
                    currentShowID = "Type_2_LeftContent";
                } else {
                    currentShowID = "Type_2_RightContent";
                }
            } else {
                currentShowID = "Type_2_TopContent";
            }
            if (!dicInforTransUI.ContainsKey(currentShowID)) {
                Transform obj_M = MyPoolManager.instance.GetGameObj(currentShowID,transform).transform;
                obj_M.name = currentShowID;

                AllInformationPrompt2018UI infor_mater_UI = new AllInformationPrompt2018UI(obj_M);
                dicInforTransUI.Add(currentShowID, infor_mater_UI);

                obj_M.gameObject.SetActive(false);
            }
        }
        //设置位置
        switch (currentShowID) {
            case "Type_1_TopContent":
            case "Type_2_TopContent":
                dicInforTransUI[currentShowID].AnimCont.localPosition = vecTop;
                break;
            case "Type_1_LeftContent":
            case "Type_2_LeftContent":
                dicInforTransUI[currentShowID].AnimCont.localPosition = vecLeft;
                break;
            case "Type_1_RightContent":
            case "Type_2_RightContent":
                dicInforTransUI[currentShowID].AnimCont.localPosition = vecRight;
                break;
            default:
                break;
        }
        //长度系数计算
        if (type.Equals(AllInforPromptType.type_1))
            dicInforTransUI[currentShowID].rectTransform.sizeDelta = new Vector2(280 * uiWidthCoefficient, dicInforTransUI[currentShowID].rectTransform.sizeDelta.y);
        else
            dicInforTransUI[currentShowID].rectTransform.sizeDelta = new Vector2(350 * uiWidthCoefficient, dicInforTransUI[currentShowID].rectTransform.sizeDelta.y);

        //显示文字
        dicInforTransUI[currentShowID].trans_Text.text = content_3;
        // With the root Text set to content_3 just above, all five text fields are filled; an
        // empty string just blanks its slot.
        dicInforTransUI[currentShowID].Content_1_Text.text = content_1;
        dicInforTransUI[currentShowID].Content_2_Text.text = content_2;
        dicInforTransUI[currentShowID].Content_3_Text.text = content_3;
        dicInforTransUI[currentShowID].Content_4_Text.text = content_4;
        dicInforTransUI[currentShowID].transform.gameObject.SetActive(true);
        // Every variant plays clips by these same names, so each variant's Animation on AnimCont
        // must hold them.
        dicInforTransUI[currentShowID].animation.Play("InforPromptTopShow");

        isShow = true;

        // Arms the animated hide path after 0.15 s; until then Hide deactivates instantly.
        StartCoroutine(ie());
    }
    private IEnumerator ie() {
        yield return new WaitForSeconds(0.15f);
        isCanPlayHideAnim = true;
    }

    /// <summary>隐藏弹出框</summary>
    public virtual void Hide() {
        // Clearing isShow first stops Update from moving the root while it hides.
        isShow = false;
        // Before the 0.15 s timer fires, every child is switched off at once without the hide
        // clip.
        if (!isCanPlayHideAnim) {
            for (int i = 0; i < transform.childCount; i++) {
                if (transform.GetChild(i).gameObject.activeSelf) {
                    transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        } else {
            // This branch runs only after a Show has set currentShowID; the hide clip plays and
            // ieHide defers the deactivation.
            if (dicInforTransUI.ContainsKey(currentShowID))
                dicInforTransUI[currentShowID].animation.Play("InforPromptTopHide");
            StartCoroutine(ieHide());
        }
        // Resetting here sends a second Hide before the next Show down the instant branch.
        isCanPlayHideAnim = false;
    }
    private IEnumerator ieHide() {
        // Waits six frames so the hide clip can play, then switches off every active child.
        int ii = 0;
        while (ii < 6) {
            ii++;
            yield return null;
        }
        for (int i = 0; i < transform.childCount; i++) {
            if (transform.GetChild(i).gameObject.activeSelf) {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Pausing hides the prompt through the normal Hide rules; resuming does nothing, so it stays
    /// hidden.
    /// </summary>
    private void OnApplicationPause(bool isPause) {
        if (isPause) {
            Hide();
        } else {
        }
    }


}

/// <summary>
/// Wrapper over one pooled prompt variant: the root RectTransform and Text, the AnimCont child that
/// carries the offset and the Animation, and four content children each held as GameObject and
/// Text. Children are found by name, so a prefab lacking AnimCont or a Content_n child makes
/// construction throw.
/// </summary>
public class AllInformationPrompt2018UI {

    public Transform transform;
    public RectTransform rectTransform;
    public Text trans_Text;

    public Transform AnimCont;
    public Animation animation;

    public GameObject Content_1_Go;
    public Text Content_1_Text;

    public GameObject Content_2_Go;
    public Text Content_2_Text;

    public GameObject Content_3_Go;
    public Text Content_3_Text;

    public GameObject Content_4_Go;
    public Text Content_4_Text;

    public AllInformationPrompt2018UI(Transform trans) {
        transform = trans;
        trans_Text = trans.GetComponent<Text>();
        rectTransform = trans.GetComponent<RectTransform>();
        AnimCont = transform.Find("AnimCont");
        animation = AnimCont.GetComponent<Animation>();
        Content_1_Go = AnimCont.Find("Content_1").gameObject;
        Content_1_Text = Content_1_Go.GetComponent<Text>();
        Content_2_Go = AnimCont.Find("Content_2").gameObject;
        Content_2_Text = Content_2_Go.GetComponent<Text>();
        Content_3_Go = AnimCont.Find("Content_3").gameObject;
        Content_3_Text = Content_3_Go.GetComponent<Text>();
        Content_4_Go = AnimCont.Find("Content_4").gameObject;
        Content_4_Text = Content_4_Go.GetComponent<Text>();
    }
}

/// <summary>
/// Lookup helper for a hierarchy with Top, Right and Left children, each holding a TopContent,
/// RightContent or LeftContent object with Title and Content texts; here the Animation is read from
/// the side object itself, not from its content child.
/// </summary>
public class AllInformationPromptUI {

    public Transform type_1_top;
    public Transform type_1_TopContentTrans;
    public Text type_1_TopContent;
    public Text type_1_topTitle;
    public Text type_1_topContent;
    public Animation type_1_topAnimation;

    public Transform type_1_RightContentTrans;
    public Text type_1_RightContent;
    public Transform type_1_right;
    public Text type_1_rightTitle;
    public Text type_1_rightContent;
    public Animation type_1_rightAnimation;

    public Transform type_1_LeftContentTrans;
    public Text type_1_LeftContent;
    public Transform type_1_left;
    public Text type_1_leftTitle;
    public Text type_1_leftContent;
    public Animation type_1_leftAnimation;

    public AllInformationPromptUI(Transform trans) {
        type_1_top = trans.Find("Top");
        type_1_TopContentTrans = type_1_top.Find("TopContent");
        type_1_TopContent = type_1_TopContentTrans.GetComponent<Text>();
        type_1_topTitle = type_1_TopContentTrans.Find("Title").GetComponent<Text>();
        type_1_topContent = type_1_TopContentTrans.Find("Content").GetComponent<Text>();
        type_1_topAnimation = type_1_top.GetComponent<Animation>();

        type_1_right = trans.Find("Right");
        type_1_RightContentTrans = type_1_right.Find("RightContent");
        type_1_RightContent = type_1_RightContentTrans.GetComponent<Text>();
        type_1_rightTitle = type_1_RightContentTrans.Find("Title").GetComponent<Text>();
        type_1_rightContent = type_1_RightContentTrans.Find("Content").GetComponent<Text>();
        type_1_rightAnimation = type_1_right.GetComponent<Animation>();

        type_1_left = trans.Find("Left");
        type_1_LeftContentTrans = type_1_left.Find("LeftContent");
        type_1_LeftContent = type_1_LeftContentTrans.GetComponent<Text>();
        type_1_leftTitle = type_1_LeftContentTrans.Find("Title").GetComponent<Text>();
        type_1_leftContent = type_1_LeftContentTrans.Find("Content").GetComponent<Text>();
        type_1_leftAnimation = type_1_left.GetComponent<Animation>();
    }
}
