/*
 * Caches one super gift button item's children by fixed path and localizes its one static label.
 * Transform.Find returns null for a missing path, so a renamed child makes this constructor throw
 * when it reads gameObject or calls GetComponent.
 */
using UnityEngine;
using UnityEngine.UI;

public class TT_SuperGiftButtonItemUI
{


    public Transform TT_SuperGiftButtonItem;
    public Button TT_SuperGiftButton;
    public GameObject Light;
    public GameObject SuperGift_State1; //没完成的界面
    public GameObject SuperGift_State2; //已经完成的界面
    public GameObject SuperGift_State3; //已经领取过了的界面
    public GameObject TarT_Received;    //已经获得了文本

    public GameObject TopHint; //提示奖励的面板
    public Animation TopHintAnim;
    public RectTransform Background;
    public Text Title;     //标题
    public Text TicketNumber_1; //第一套物体的数量
    public Image TicketImage_1; //第一套物体的图片

    public Text TicketNumber_2; //第二套物体的数量
    public Image TicketImage_2; //第二套物体的图片

    public TT_SuperGiftButtonItemUI(Transform trans)
    {
        TT_SuperGiftButtonItem = trans;

        TT_SuperGiftButton = TT_SuperGiftButtonItem.Find("TT_SuperGiftButton").GetComponent<Button>();
        Light = TT_SuperGiftButtonItem.Find("TT_SuperGiftButton/Light").gameObject;

        SuperGift_State1 = TT_SuperGiftButtonItem.Find("TT_SuperGiftButton/SuperGift_State1").gameObject;
        SuperGift_State2 = TT_SuperGiftButtonItem.Find("TT_SuperGiftButton/SuperGift_State2").gameObject;
        SuperGift_State3 = TT_SuperGiftButtonItem.Find("TT_SuperGiftButton/SuperGift_State3").gameObject;
        TarT_Received = TT_SuperGiftButtonItem.Find("TT_SuperGiftButton/TarT_Received").gameObject;

        TopHint = TT_SuperGiftButtonItem.Find("TopHint").gameObject;
        // The hint panel is a sibling of the button, not a child; it must carry the Animation
        // component itself.
        TopHintAnim = TopHint.transform.GetComponent<Animation>();
        Background = TopHint.transform.Find("Background").GetComponent<RectTransform>();
        Title = TopHint.transform.Find("Background/Title").GetComponent<Text>();
        TicketNumber_1 = TopHint.transform.Find("Background/TicketNumber_1").GetComponent<Text>();
        // Each ticket icon sits under its number text, so toggling the number text also shows or
        // hides the icon.
        TicketImage_1 = TopHint.transform.Find("Background/TicketNumber_1/TicketImage").GetComponent<Image>();
        TicketNumber_2 = TopHint.transform.Find("Background/TicketNumber_2").GetComponent<Text>();
        TicketImage_2 = TopHint.transform.Find("Background/TicketNumber_2/TicketImage").GetComponent<Image>();

        LanguageInit();
    }


    void LanguageInit()
    {
        // Localized once, for the language current at construction; TarT_Received must carry a
        // Text component.
        TarT_Received.GetComponent<Text>().text = MyDictionary.dicLanguageTable["TarT_Received"][MyData.LanguageID];
    }
}
