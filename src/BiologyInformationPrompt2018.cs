/*
 * Shows one pooled panel of biology stats beside a target Transform and keeps it there while
 * shown. HintInformationShow builds the panel and its BiologyInformationPrompt2018UI wrapper on
 * first use, stores the offset, then calls Show, which writes the attribute numbers and two
 * percentage values and plays the show clip. Hide deactivates at once within 0.15 s of Show,
 * otherwise plays the hide clip and deactivates six frames later; Show cancels any pending timer
 * first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BiologyInformationPrompt2018 : MonoBehaviour {
    public static BiologyInformationPrompt2018 instance;
    /// <summary>
    /// Created lazily by HintInformationShow; Show and the animated Hide branch expect it to exist
    /// already.
    /// </summary>
    public BiologyInformationPrompt2018UI bip2018UI;

    //页面是否弹出
    private bool isShow = false;
    //当前选中的物体位置
    private Transform currentChooseGo;
    //是否可以关物体
    private bool isCanPlayHideAnim;

    /// <summary>右部</summary>
    private Vector3 vecRight = new Vector3(-100, 0, 0);

    /// <summary>
    /// Suffix added to both time values, so 12.5 is shown as "12.5%".
    /// </summary>
    private string str = "%";

    void Awake() {
        instance = this;

        transform.name = "BiologyInformationPrompt";
    }

    void Update() {
        if (isShow) {
            //保证弹出框在目标物体上
            transform.position = currentChooseGo.position;
        }
    }

    /// <summary>显示提示框</summary>
    /// <param name="trans">目标物体(提示框位置为目标物位置)</param>
    /// <param name="attribute">属性数组</param>
    /// <param name="ProductTimeNumber">属性时间数</param>
    /// <param name="CollectIntervalNumber">间隔时间数</param>
    /// <param name="rightPosX">弹出框距离右边(离物体偏移)，默认160</param>
    public void HintInformationShow(Transform trans, int[] attribute, float ProductTimeNumber=0, float CollectIntervalNumber = 0, int rightPosX = 160) {
        if (trans == null) return;

        if (bip2018UI == null) {
            // The pooled object is named before the wrapper is built because the wrapper finds it
            // under this transform by the name BiologyInformation.
            Transform obj = MyPoolManager.instance.GetGameObj("BiologyInformation", transform).transform;
            obj.name = "BiologyInformation";

            bip2018UI = new BiologyInformationPrompt2018UI(transform);
        }

        // Replaces the field initializer, so with the default argument the panel sits at (160,0,0)
        // from the root.
        vecRight = new Vector3(rightPosX, 0, 0);

        Show(trans, attribute, ProductTimeNumber,CollectIntervalNumber);
    }
    /// <summary>隐藏提示框</summary>
    public void HintInformationHide() {
        Hide();
    }

    //---------------------------------演示框显示消失------------------------------------------
    /// <summary>显示提示框</summary>
    /// <param name="trans">目标物体(提示框位置为目标物位置)</param>
    /// <param name="attribute">属性数组</param>
    /// <param name="ProductTimeNumber">属性时间数</param>
    /// <param name="CollectIntervalNumber">间隔时间数</param>
    public virtual void Show(Transform trans, int[] attribute, float ProductTimeNumber=0, float CollectIntervalNumber = 0) {
        // Cancels a pending ie or ieHide so an earlier hide cannot switch off the panel shown
        // here.
        StopAllCoroutines();

        isCanPlayHideAnim = false;
        currentChooseGo = trans;
        transform.position = trans.position;

        bip2018UI.BiologyInformation.localPosition = vecRight;

        // Only as many slots as the array holds are written, so the rest keep their previous
        // numbers; more than six entries would index past the six Text slots.
        for (int i = 0; i < attribute.Length; i++) {
            bip2018UI.AttributeNumText[i].text = attribute[i].ToString();
        }
        bip2018UI.ProductTimeNumber.text = ProductTimeNumber.ToString() + str;
        bip2018UI.CollectIntervalNumber.text = CollectIntervalNumber.ToString() + str;

        bip2018UI.BiologyInformation.gameObject.SetActive(true);
        bip2018UI.BiologyInformationAnim.Play("InforPromptTopShow");

        isShow = true;

        StartCoroutine(ie());
    }
    private IEnumerator ie() {
        yield return new WaitForSeconds(0.15f);
        isCanPlayHideAnim = true;
    }

    /// <summary>隐藏弹出框</summary>
    public virtual void Hide() {
        isShow = false;
        if (!isCanPlayHideAnim) {
            // The null checks let Hide run before any show; the animated branch is reached only
            // after Show, when bip2018UI exists.
            if (bip2018UI != null && bip2018UI.BiologyInformation != null)
                if (bip2018UI.BiologyInformation.gameObject.activeSelf)
                    bip2018UI.BiologyInformation.gameObject.SetActive(false);
        } else {
            bip2018UI.BiologyInformationAnim.Play("InforPromptTopHide");
            StartCoroutine(ieHide());
        }
        isCanPlayHideAnim = false;
    }
    private IEnumerator ieHide() {
        // Waits six frames for the hide clip, then deactivates the panel.
        int ii = 0;
        while (ii < 6) {
            ii++;
            yield return null;
        }
        if (bip2018UI.BiologyInformation.gameObject.activeSelf)
            bip2018UI.BiologyInformation.gameObject.SetActive(false);
    }

    private void OnApplicationPause(bool isPause) {
        if (isPause) {
            // Forcing the flag false makes a pause always take the instant branch rather than the
            // hide clip.
            isCanPlayHideAnim = false;
            Hide();
        } else {
        }
    }


}

/// <summary>
/// Wrapper found by name under the prompt root: the BiologyInformation panel, its Animation, six
/// attribute number Texts taken in order from AttributeNum's first six children, and the two time
/// Texts.
/// </summary>
public class BiologyInformationPrompt2018UI {

    public Transform BiologyInformation;
    public Animation BiologyInformationAnim;
    public Text[] AttributeNumText = new Text[6];
    public Text ProductTimeNumber;
    public Text CollectIntervalNumber;

    public BiologyInformationPrompt2018UI(Transform trans) {
        BiologyInformation = trans.Find("BiologyInformation");
        BiologyInformationAnim = BiologyInformation.GetComponent<Animation>();
        Transform attributeNum = BiologyInformation.Find("AttributeNum");
        for (int i = 0; i < 6; i++) {
            AttributeNumText[i] = attributeNum.GetChild(i).GetComponent<Text>();
        }
        ProductTimeNumber = BiologyInformation.Find("ProductTimeNumber").GetComponent<Text>();
        CollectIntervalNumber = BiologyInformation.Find("CollectIntervalNumber").GetComponent<Text>();

        LanguageInit();
    }

    /// <summary>
    /// Labels are written once at construction from the current MyData.LanguageID, so a later
    /// language change does not relabel an existing panel; the six attribute names take their keys
    /// from MyData.biologyAttNameLanguageID in child order.
    /// </summary>
    private void LanguageInit() {
        Transform attributeName = BiologyInformation.Find("AttributeName");
        for (int i = 0; i < 6; i++) {
            attributeName.GetChild(i).GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
        }
        BiologyInformation.Find("WorkAttributeName_WorkingTime").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WorkAttributeName_WorkingTime"][MyData.LanguageID];
        BiologyInformation.Find("WorkAttributeName_CollectInterval").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WorkAttributeName_CollectInterval"][MyData.LanguageID];
    }
}
