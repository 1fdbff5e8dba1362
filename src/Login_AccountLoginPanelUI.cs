/*
 * Holds references to the account login panel's buttons, tick images and input texts, resolved
 * once from fixed child paths under the panel root. Login_AccountLoginPanel builds it in Awake and
 * reads these fields to wire events and update the display.
 */
using UnityEngine;
using UnityEngine.UI;

public class Login_AccountLoginPanelUI
{
    public Transform Login_AccountLoginPanel;
    public Transform AccountLogin;
    public Animation AccountLoginAnim;
    public Button CloseButton_Big;
    public Button CloseButton_Small;
    public Button RememberPasswordButton;
    public Button AutomaticLoginButton;
    public Button RegisterButton;
    public Button LoginButton;

    public GameObject RPButton_YesImage;
    public GameObject ALButton_YesImage;

    public Transform AccountNumber_InputField;
    public Text LG_InputAccountNumber;
    public Text AN_Text;

    public Transform Password_InputField;
    public Text LG_InputPassword;
    public Text P_Text;

    //构造函数
    public Login_AccountLoginPanelUI(Transform trans)
    {
        // The big close button is the GrayBackground on the root, while the other buttons sit
        // under AccountLogin. A missing path makes the chained GetComponent or .gameObject call
        // throw.
        this.Login_AccountLoginPanel = trans;
        AccountLogin = this.Login_AccountLoginPanel.Find("AccountLogin");
        AccountLoginAnim = AccountLogin.GetComponent<Animation>();
        CloseButton_Big = this.Login_AccountLoginPanel.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = AccountLogin.Find("CloseButton_2").GetComponent<Button>();
        RememberPasswordButton = AccountLogin.Find("RememberPasswordButton").GetComponent<Button>();
        AutomaticLoginButton = AccountLogin.Find("AutomaticLoginButton").GetComponent<Button>();
        RegisterButton = AccountLogin.Find("RegisterButton").GetComponent<Button>();
        LoginButton = AccountLogin.Find("LoginButton").GetComponent<Button>();

        // Each tick button needs a child named YesImage, which the panel shows or hides to mark
        // its state.
        RPButton_YesImage = RememberPasswordButton.transform.Find("YesImage").gameObject;
        ALButton_YesImage = AutomaticLoginButton.transform.Find("YesImage").gameObject;

        AccountNumber_InputField = AccountLogin.Find("AccountNumber_InputField");
        // Each input field has two texts: the LG_ prompt text and the child named Text. Register
        // empties the first and fills the second.
        LG_InputAccountNumber = AccountNumber_InputField.Find("LG_InputAccountNumber").GetComponent<Text>();
        AN_Text = AccountNumber_InputField.Find("Text").GetComponent<Text>();

        Password_InputField = AccountLogin.Find("Password_InputField");
        LG_InputPassword = Password_InputField.Find("LG_InputPassword").GetComponent<Text>();
        P_Text = Password_InputField.Find("Text").GetComponent<Text>();
    }
}
