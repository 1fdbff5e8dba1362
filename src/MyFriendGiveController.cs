/*
 * Drives a give panel. Writing State plays an open or close animation on the first child, and
 * clicking the panel's own Button closes it. A close click counts only while isCanClick is true;
 * the click clears the flag, and it is set again after the close clip's length has passed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class MyFriendGiveController : MonoBehaviour
{
    public static MyFriendGiveController instance = null;

    private Image image;
    private Button btnBackGround;

    public static bool isAlreadySendHeart;

    //状态，0关闭，其他为打开
    private int state;

    /// <summary>
    /// The setter acts on every write, even when the value is unchanged: 0 closes and any other
    /// number opens.
    /// </summary>
    public int State
    {
        set
        {
            state = value;
            if (state == 0)
            {
                HintUI();

            }
            else
            {
                OpenUI();
            }
        }
        get
        {
            return state;
        }
    }

    private void Awake()
    {
        btnBackGround = this.GetComponent<Button>();
        btnBackGround.onClick.AddListener(() =>
        {  
            if (isCanClick)
            {
                State = 0;
                isCanClick = false;
            }
        });
    }

    // Use this for initialization
    void Start()
    {
        

    }
    void OpenUI()
    {
        image = this.gameObject.GetComponent<Image>();
        gameObject.SetActive(true);
        // Color32 with alpha 0 makes the panel's own Image fully transparent.
        image.color = new Color32(0, 0, 0, 0);
       
        this.transform.GetChild(0).GetComponent<Animation>().Play("FriendMainGiveLoveOpen");

    }

    /// <summary>
    /// 传入参数0,为关闭界面
    /// </summary>
    /// 
    bool isCanClick=true;
    void HintUI()
    {
        this.transform.GetChild(0).GetComponent<Animation>().Play("FriendMainGiveLoveClose");       
        StartCoroutine("CloseUIOver");

    }

    /// <summary>
    /// 关闭协成
    /// </summary>
    /// <returns></returns>
    IEnumerator CloseUIOver()
    {
        // The wait equals the clip length, so the object hides and clicks work again only after
        // the close animation has played.
        yield return new WaitForSeconds(this.transform.GetChild(0).GetComponent<Animation>().GetClip("FriendMainGiveLoveClose").length);
        this.gameObject.SetActive(false);
        isCanClick = true;
    }
}
