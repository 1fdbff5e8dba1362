/*
 * Caches references to the login screen's child objects and components so other code can use them
 * without searching the hierarchy again. It also fills the login button, skip and logging-in
 * labels from the language table for the current language. The constructor resolves every
 * reference from fixed child paths under the given transform, so it must run before LanguageInit,
 * which reads the cached buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginGameUI
{
    public Transform LoginGameTrans;
    public GameObject StartingInterface1080;    //比1080的话,白色背景图
    public GameObject StartingInterface1440;
    public Transform Title;
    public Animator TitleAni;
    public Transform SliderTrans;
    public Slider Slider;
    public Text Value;//文字提示
    public Transform LoginButtons;
    public Button AccountLoginBtn;
    public Button GuestLoginBtn;
    public Button WeCharLoginBtn;
    public Button QQLoginBtn;
    public Text HintText;       //提示用户
    public Transform PianTou;
    public Button SkipButton;
    public GameObject Login_ing;
    /// <summary>
    /// Each lookup uses a fixed path relative to trans. If a path is absent, Find returns null and
    /// the following .gameObject or GetComponent call throws, so renaming a child in the hierarchy
    /// needs the matching path changed here.
    /// </summary>
    public LoginGameUI(Transform trans)
    {
        LoginGameTrans = trans;
        StartingInterface1080 = LoginGameTrans.Find("StartingInterface/StartingInterfaceLess1080").gameObject;
        // The field named 1440 holds the object under the path ending Greater1080, paired with the
        // Less1080 object above.
        StartingInterface1440 = LoginGameTrans.Find("StartingInterface/StartingInterfaceGreater1080").gameObject;
        Title = LoginGameTrans.Find("StartingInterface/Title");
        TitleAni = Title.GetComponent<Animator>();
        SliderTrans = LoginGameTrans.Find("Slider");
        Slider = SliderTrans.GetComponent<Slider>();
        Value = LoginGameTrans.Find("Slider/Value").GetComponent<Text>();
        LoginButtons = LoginGameTrans.Find("LoginButtons");
        AccountLoginBtn = LoginButtons.Find("AccountLoginBtn").GetComponent<Button>();
        GuestLoginBtn = LoginButtons.Find("GuestLoginBtn").GetComponent<Button>();
        WeCharLoginBtn = LoginButtons.Find("WeCharLoginBtn").GetComponent<Button>();
        QQLoginBtn = LoginButtons.Find("QQLoginBtn").GetComponent<Button>();
        HintText = LoginGameTrans.Find("Hint/HintText").GetComponent<Text>();
        PianTou = LoginGameTrans.Find("PianTou");
        SkipButton = PianTou.Find("SkipButton").GetComponent<Button>();
        Login_ing = LoginGameTrans.Find("Login_ing").gameObject;
    }
    public void LanguageInit()
    {
        // Each login button must have at least two children, each with its own label of the same
        // name. Both children get the same localized string: i is 0 for the first child and 1 for
        // the second.
        for (int i = 0; i < 2; i++)
        {
            // Text is looked up by key first, then indexed by MyData.LanguageID, so every key used
            // here must exist in the table.
            AccountLoginBtn.transform.GetChild(i).Find("LG_AccountLogin").GetComponent<Text>().text = MyDictionary.dicLanguageTable["LG_AccountLogin"][MyData.LanguageID];
            GuestLoginBtn.transform.GetChild(i).Find("LG_GuestLogin").GetComponent<Text>().text = MyDictionary.dicLanguageTable["LG_GuestLogin"][MyData.LanguageID];
            WeCharLoginBtn.transform.GetChild(i).Find("LG_WeCharLogin").GetComponent<Text>().text = MyDictionary.dicLanguageTable["LG_WeCharLogin"][MyData.LanguageID];
            QQLoginBtn.transform.GetChild(i).Find("LG_QQLogin").GetComponent<Text>().text = MyDictionary.dicLanguageTable["LG_QQLogin"][MyData.LanguageID];
        }
        SkipButton.transform.Find("Skip").GetComponent<Text>().text = MyDictionary.dicLanguageTable["SL_Skip"][MyData.LanguageID];
        Login_ing.transform.Find("LG_Login_ing").GetComponent<Text>().text = MyDictionary.dicLanguageTable["LG_Login_ing"][MyData.LanguageID];
    }
}
