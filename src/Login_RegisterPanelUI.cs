/*
 * Collects the registration panel's widgets by fixed child paths under the given root so
 * Login_RegisterPanel can use them directly. Transform.Find returns null for a missing path, so a
 * renamed or moved child makes the constructor throw.
 */
using UnityEngine;
using UnityEngine.UI;

public class Login_RegisterPanelUI
{
    public Transform Login_RegisterPanel;
    
    public Transform Register;
    public Animation RegisterAnim;
    public Button CloseButton_Big;
    public Button CloseButton_Small;
    public Button AcceptAgreementButton;
    public Button UserProtocolButton;
    public Button RegisterButton;
    public GameObject AAButton_YesImage;
    public Text AccountNumber_Text;
    public Text Password_Text;

    public Login_RegisterPanelUI(Transform trans)
    {
        Login_RegisterPanel = trans;
        
        Register = Login_RegisterPanel.Find("Register");
        RegisterAnim = Register.GetComponent<Animation>();
        // The large close button; its object name GrayBackground is also matched in
        // Login_RegisterPanel to skip sound and animation.
        CloseButton_Big = Login_RegisterPanel.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = Register.Find("CloseButton_2").GetComponent<Button>();
        AcceptAgreementButton = Register.Find("AcceptAgreementButton").GetComponent<Button>();
        UserProtocolButton = Register.Find("UserProtocolButton").GetComponent<Button>();
        RegisterButton = Register.Find("RegisterButton").GetComponent<Button>();
        AAButton_YesImage = AcceptAgreementButton.transform.Find("YesImage").gameObject;
        AccountNumber_Text = Register.Find("AccountNumber_InputField/Text").GetComponent<Text>();
        Password_Text = Register.Find("Password_InputField/Text").GetComponent<Text>();
    }
}
