/*
 * Drives the display states of one production slot in the biology maker: not open, empty, waiting,
 * and producing. Each public method starts a coroutine that switches ProBioLocationUI child
 * objects on or off and plays timed animations. The delays match those animations, so the order of
 * the steps matters. dicMaterialExpend holds the materials that a job uses. MakeBioExpend uses it
 * to write reduced stock amounts to the database, and IeStartWait uses it to show one icon for
 * each material. isWait is true only between StartWait and a later StartMaking or EndMaking.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class ProBioLocaCont2018 : MonoBehaviour
{

    Animation productingStateAnim;
    public ProBioLocationUI ProBioLocationUI;
    /// <summary>
    /// The key is a material ID and the value is the amount that the job uses.
    /// </summary>
    Dictionary<int, int> dicMaterialExpend = new Dictionary<int, int>();


  

    float delayTime;
    public bool isWait;

    #region 操作对象的接口

    public Dictionary<int, int> DicMaterialExpend
    {
        get { return dicMaterialExpend; }
        // The entries are copied into the existing dictionary, so later changes to the dictionary
        // passed in do not affect this one.
        set
        {
            dicMaterialExpend.Clear();
            foreach (int key in value.Keys)
            {
                dicMaterialExpend.Add(key, value[key]);
            }
        }
    }

    #endregion 操作对象的接口

    #region 公有方法

    //生成机弹出时要打开位置
    public void OpenLocation()
    {
        StartCoroutine(IeOpenLocation());
    }
    IEnumerator IeOpenLocation()
    {
        ProBioLocationUI.NotOpenState.gameObject.SetActive(false);
        ProBioLocationUI.NoneState.gameObject.SetActive(true);
        ProBioLocationUI.NoneStateAnim.Play("ProBioLocaNotToNone");
        yield return new WaitForSeconds(0.8f);
    }

    /// <summary>
    /// 删除Machine下的材料
    /// </summary>
    public void MakeBioExpend()
    {
        // Each remaining amount is clamped at zero: holding 10 and using 3 stores 7, while holding
        // 5 and using 7 stores 0. Every key must exist in MyData.dicMyMaterialsDB, or the lookup
        // throws.
        List<MyMaterialsDB> MyMaterialsDBList = new List<MyMaterialsDB>();
        foreach (int key in dicMaterialExpend.Keys)
        {
            MyMaterialsDB mymaterialsdb = new MyMaterialsDB();

            mymaterialsdb.materialID = key;
            if (dicMaterialExpend[key] >= MyData.dicMyMaterialsDB[key])
            {
                mymaterialsdb.number = 0;
            }
            else
            {
                mymaterialsdb.number = MyData.dicMyMaterialsDB[key] - dicMaterialExpend[key];
            }
            MyMaterialsDBList.Add(mymaterialsdb);

        }
        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(MyMaterialsDBList);
    }

    public void StartWait(float _delayTime)
    {
        // delayTime is read when the coroutine reaches its first wait, and StartCoroutine runs
        // that part at once, so a later call cannot change this wait.
        isWait = true;
        delayTime = _delayTime;
        StartCoroutine(IeStartWait());
    }


    IEnumerator IeStartWait()
    {
        yield return new WaitForSeconds(delayTime);
        ProBioLocationUI.NoneState.gameObject.SetActive(false);
        ProBioLocationUI.WaitState.gameObject.SetActive(true);
        ProBioLocationUI.WaitStateAnim.Play("ProBioStartWait1");
        yield return new WaitForSeconds(0.35f);
        // One pooled icon is shown for each material, 0.1 s apart; three materials add 0.3 s
        // before the closing animations.
        foreach (int key in dicMaterialExpend.Keys)
        {
            GameObject go = MyPoolManager.instance.GetGameObj("MaterialsImage", ProBioLocationUI.MaterialsAnim);
            go.transform.GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[key].MaterialPic);
            go.transform.GetChild(0).GetComponent<Text>().text = "x" + dicMaterialExpend[key];
            yield return new WaitForSeconds(0.1f);
        }
        yield return new WaitForSeconds(0.1f);
        ProBioLocationUI.WaitStateAnim.Play("ProBioStartWait2");
        yield return new WaitForSeconds(0.2f);
        ProBioLocationUI.WaitStateAnim.Play("ProBioStartWait3");
        yield return new WaitForSeconds(0.6f);
        //等待动画播放完后清空消耗材料的显示
        for (int i = ProBioLocationUI.MaterialsAnim.childCount - 1; i >= 0;i--)
        {
            Destroy(ProBioLocationUI.MaterialsAnim.GetChild(i).gameObject);
        }
    }



    public void StartMaking(float _delayTime)
    {
        isWait = false;
        delayTime = _delayTime;
        StartCoroutine(IeStartMaking());
    }

    IEnumerator IeStartMaking()
    {
        yield return new WaitForSeconds(delayTime);
        ProBioLocationUI.NoneState.gameObject.SetActive(false);
        ProBioLocationUI.ProductingState.gameObject.SetActive(true);
        ProBioLocationUI.ProductingStateAnim.Play("ProBioStartMaking");
        // The button is looked up now, but it is only shown after the start animation has had 0.52
        // s, together with the other producing widgets.
        Transform acctrans = ProBioLocationUI.ProductingState.Find("AccelerateButton");
        yield return new WaitForSeconds(0.52f);
        ProBioLocationUI.ProductingState.Find("ScreenMask").gameObject.SetActive(true);
        ProBioLocationUI.Slider.gameObject.SetActive(true);
        ProBioLocationUI.ProductingState.Find("FrontBg").gameObject.SetActive(true);
        ProBioLocationUI.ProductingState.Find("Time").gameObject.SetActive(true);
        acctrans.gameObject.SetActive(true);
        // The wait visuals stay until this point, so the swap to the producing view has no empty
        // frame.
        ProBioLocationUI.WaitState.gameObject.SetActive(false);
    }

    /// <summary>
    /// 制作结束～
    /// </summary>
    public void EndMaking()
    {
        isWait = false;
        StartCoroutine(IeEndMaking());
    }

    IEnumerator IeEndMaking()
    {
        // The producing widgets are hidden at once. The whole producing state stays active for the
        // 0.6 s end animation and is turned off only afterwards.
        ProBioLocationUI.ProductingState.Find("ScreenMask").gameObject.SetActive(false);
        ProBioLocationUI.Slider.gameObject.SetActive(false);
        ProBioLocationUI.ProductingState.Find("FrontBg").gameObject.SetActive(false);
        ProBioLocationUI.ProductingState.Find("Time").gameObject.SetActive(false);
        ProBioLocationUI.ProductingState.Find("AccelerateButton").gameObject.SetActive(false);
        ProBioLocationUI.ProductingStateAnim.Play("ProBioEndMaking");
        yield return new WaitForSeconds(0.6f);
        ProBioLocationUI.ProductingState.gameObject.SetActive(false);
    }
    #endregion 公有方法

}
