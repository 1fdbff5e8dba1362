/*
 * Looks up the agreement panel's animation and buttons by fixed child names under the given root
 * for Login_UserAgreementPanel. A missing child makes Transform.Find return null and the
 * constructor throw.
 */
using UnityEngine;
using UnityEngine.UI;

public class Login_UserAgreementPanelUI {
    public Transform Login_UserAgreementPanel;
    
    public Transform UserAgreement;
    public Animation UserAgreementAnim;
    public Button CloseButton_Big;
    public Button CloseButton_Small;
    public Button AcceptButton;
    
    public Login_UserAgreementPanelUI(Transform trans)
    {
        Login_UserAgreementPanel = trans;
        
        UserAgreement = Login_UserAgreementPanel.Find("UserAgreement");
        UserAgreementAnim = UserAgreement.GetComponent<Animation>();
        // Named GrayBackground, which the panel skips for sound and animation.
        CloseButton_Big = Login_UserAgreementPanel.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = UserAgreement.Find("CloseButton_2").GetComponent<Button>();
        AcceptButton = UserAgreement.Find("AcceptButton").GetComponent<Button>();
    }
}
