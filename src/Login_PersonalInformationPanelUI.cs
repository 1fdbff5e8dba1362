/*
 * Holds references to the personal information panel's close, gender and OK buttons and the two
 * gender tick images. Each is resolved once from fixed child paths under the panel root, for
 * Login_PersonalInformationPanel to wire and toggle.
 */
using UnityEngine;
using UnityEngine.UI;

public class Login_PersonalInformationPanelUI
{
    public Transform Login_PersonalInformationPanel;
    public Transform PersonalInformation;
    public Animation PersonalInformationAnim;
    public Button CloseButton_Big;
    public Button CloseButton_Small;
    public Button IAmManButton;
    public Button IAmWomanButton;
    public Button OkButton;

    public GameObject ManButton_YesImage;
    public GameObject WomanButton_YesImage;

    //构造函数
    public Login_PersonalInformationPanelUI(Transform trans)
    {
        this.Login_PersonalInformationPanel = trans;
        PersonalInformation = this.Login_PersonalInformationPanel.Find("PersonalInformation");
        PersonalInformationAnim = PersonalInformation.GetComponent<Animation>();
        // The big close button is the GrayBackground on the root. The others sit under
        // PersonalInformation, and a missing path throws on the chained call.
        CloseButton_Big = this.Login_PersonalInformationPanel.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = PersonalInformation.Find("CloseButton_2").GetComponent<Button>();
        IAmManButton = PersonalInformation.Find("IAmManButton").GetComponent<Button>();
        IAmWomanButton = PersonalInformation.Find("IAmWomanButton").GetComponent<Button>();
        OkButton = PersonalInformation.Find("OkButton").GetComponent<Button>();

        // Each gender button needs a YesImage child, which the panel toggles so that only one is
        // visible.
        ManButton_YesImage = IAmManButton.transform.Find("YesImage").gameObject;
        WomanButton_YesImage = IAmWomanButton.transform.Find("YesImage").gameObject;
    }
}
