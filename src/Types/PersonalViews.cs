/*
 * Resolves the personal-information popup into typed fields and localizes its fixed labels. The
 * constructor walks down from trans. It first finds the close controls and the three tab buttons
 * with their divider lines, then each of the three panels under PersonalInformation, each read
 * through a short local alias. LanguageInit scans every Text under PersonalInformation and
 * rewrites the qualifying labels from MyDictionary.dicLanguageTable, reading MyData.LanguageID
 * again on each call. PI_InviteItemUI separately wraps one row of the invitation list.
 */
using UnityEngine;
using UnityEngine.UI;

// The personal information panel: three tabs (information, settings, invitation rewards).
public class PersonalInformation2018UI
{
    public Button CloseButton_Big;
    public Transform PersonalInformation;
    public Animation PersonalInformationAnim;
    public Button CloseButton_Small;
    public Button PersonalInformationButton;
    public Button SetUpButton;
    public Button InviteGiftButton;
    public GameObject Line1;
    public GameObject Line2;

    public Transform PI_PersonalInforPanel;
    public Button PI_PlayerPortraitButton;
    public Image imageHead;
    public Text PI_PlayerNameText;
    public Text PI_PlayerIDText;
    public Text PI_PlayerLevelText;
    public Text PI_PlayerExpText;
    public Transform PI_Slider;
    public Text PI_PlayerSignatureText;
    public Text LikeNumberText;
    public Button PI_RenameButton;
    public Button PI_CopyButton;
    public Button PI_WriteSignatureButton;
    public Button PI_CheckLikeButton;
    public Button PI_LikeLevelRewardButton;
    public Button PI_ManButton;
    public GameObject PI_ManButtonYesImage;
    public Button PI_WomanButton;
    public GameObject PI_WomanButtonYesImage;

    public Transform SU_SetUpPanel;
    public Button SU_SetUpMusicButton;
    public Button SU_SetUpSoundButton;
    public Button SU_EveryOneCanWriteMessageButton;
    public GameObject SU_EOCWMB_YesImage;
    public Button SU_FriendCanWriteMessageButton;
    public GameObject SU_FCWMB_YesImage;
    public Button SU_CanNotWriteMessageButton;
    public GameObject SU_CNWMB_YesImage;
    public Button SU_SetUpPushButton;
    public Button SU_AboutUsButton;
    public Button SU_BindingPhoneButton;
    public Button SU_BindingQQButton;
    public Button SU_BindingWeChatButton;
    public Button SU_ObtainGiftButton;
    public Button SU_LogoutButton;

    public Transform InvitationRewardPanel;
    public Transform IR_InviteListContent;
    public Text PI_BindingInviteCodeName;
    public Text PI_BindingInviteCodeID;
    public Text PlayerName;
    public Text ID;
    public Button BindingInviteCodeButton;
    public Text PI_GoBinding_Sel;
    public Text PI_GoBinding_UnSel;

    public PersonalInformation2018UI(Transform trans)
    {
        // The GrayBackground node beside PersonalInformation doubles as the outer close button.
        CloseButton_Big = trans.Find("GrayBackground").GetComponent<Button>();
        PersonalInformation = trans.Find("PersonalInformation");
        // The popup's Animation is on PersonalInformation itself, which is the parent of the tabs
        // and of all three panels.
        PersonalInformationAnim = PersonalInformation.GetComponent<Animation>();
        CloseButton_Small = PersonalInformation.Find("CloseButton").GetComponent<Button>();
        PersonalInformationButton = PersonalInformation.Find("Tabs/PersonalInformationButton").GetComponent<Button>();
        SetUpButton = PersonalInformation.Find("Tabs/SetUpButton").GetComponent<Button>();
        InviteGiftButton = PersonalInformation.Find("Tabs/InviteGiftButton").GetComponent<Button>();
        // Line1 and Line2 are kept as GameObjects, the form SetActive works on, rather than as
        // components.
        Line1 = PersonalInformation.Find("Tabs/Line1").gameObject;
        Line2 = PersonalInformation.Find("Tabs/Line2").gameObject;

        PI_PersonalInforPanel = PersonalInformation.Find("PI_PersonalInforPanel");
        // pi only shortens the paths below; the panel itself stays in PI_PersonalInforPanel.
        Transform pi = PI_PersonalInforPanel;
        PI_PlayerPortraitButton = pi.Find("PlayerPortraitButton").GetComponent<Button>();
        imageHead = pi.Find("PlayerPortraitButton/imageHead").GetComponent<Image>();
        PI_PlayerNameText = pi.Find("PlayerNameText").GetComponent<Text>();
        PI_PlayerIDText = pi.Find("PlayerIDText").GetComponent<Text>();
        PI_PlayerLevelText = pi.Find("PlayerLevelText").GetComponent<Text>();
        PI_PlayerExpText = pi.Find("PlayerExpText").GetComponent<Text>();
        // This is kept as a Transform; no Slider component is fetched here.
        PI_Slider = pi.Find("Slider");
        PI_PlayerSignatureText = pi.Find("PlayerSignatureText").GetComponent<Text>();
        LikeNumberText = pi.Find("LikeNumberText").GetComponent<Text>();
        PI_RenameButton = pi.Find("RenameButton").GetComponent<Button>();
        PI_CopyButton = pi.Find("CopyButton").GetComponent<Button>();
        PI_WriteSignatureButton = pi.Find("WriteSignatureButton").GetComponent<Button>();
        PI_CheckLikeButton = pi.Find("CheckLikeButton").GetComponent<Button>();
        PI_LikeLevelRewardButton = pi.Find("LikeLevelRewardButton").GetComponent<Button>();
        PI_ManButton = pi.Find("ManButton").GetComponent<Button>();
        // Each gender button has its own YesImage. The constructor only finds them and makes
        // neither one visible.
        PI_ManButtonYesImage = pi.Find("ManButton/YesImage").gameObject;
        PI_WomanButton = pi.Find("WomanButton").GetComponent<Button>();
        PI_WomanButtonYesImage = pi.Find("WomanButton/YesImage").gameObject;

        SU_SetUpPanel = PersonalInformation.Find("SU_SetUpPanel");
        Transform su = SU_SetUpPanel;
        SU_SetUpMusicButton = su.Find("SetUpMusicButton").GetComponent<Button>();
        SU_SetUpSoundButton = su.Find("SetUpSoundButton").GetComponent<Button>();
        SU_EveryOneCanWriteMessageButton = su.Find("EveryOneCanWriteMessageButton").GetComponent<Button>();
        // Each of the three message-permission buttons carries its own YesImage, and nothing here
        // keeps exactly one of them shown.
        SU_EOCWMB_YesImage = su.Find("EveryOneCanWriteMessageButton/YesImage").gameObject;
        SU_FriendCanWriteMessageButton = su.Find("FriendCanWriteMessageButton").GetComponent<Button>();
        SU_FCWMB_YesImage = su.Find("FriendCanWriteMessageButton/YesImage").gameObject;
        SU_CanNotWriteMessageButton = su.Find("CanNotWriteMessageButton").GetComponent<Button>();
        SU_CNWMB_YesImage = su.Find("CanNotWriteMessageButton/YesImage").gameObject;
        SU_SetUpPushButton = su.Find("SetUpPushButton").GetComponent<Button>();
        SU_AboutUsButton = su.Find("AboutUsButton").GetComponent<Button>();
        SU_BindingPhoneButton = su.Find("BindingPhoneButton").GetComponent<Button>();
        SU_BindingQQButton = su.Find("BindingQQButton").GetComponent<Button>();
        SU_BindingWeChatButton = su.Find("BindingWeChatButton").GetComponent<Button>();
        SU_ObtainGiftButton = su.Find("ObtainGiftButton").GetComponent<Button>();
        SU_LogoutButton = su.Find("LogoutButton").GetComponent<Button>();

        InvitationRewardPanel = PersonalInformation.Find("InvitationRewardPanel");
        Transform ir = InvitationRewardPanel;
        // The invite list content is reached through the full scroll-view path, so renaming the
        // scroll view or its Viewport breaks this lookup.
        IR_InviteListContent = ir.Find("InviteListScrollView/Viewport/InviteListContent");
        PI_BindingInviteCodeName = ir.Find("BindingInviteCodeName").GetComponent<Text>();
        PI_BindingInviteCodeID = ir.Find("BindingInviteCodeID").GetComponent<Text>();
        PlayerName = ir.Find("PlayerName").GetComponent<Text>();
        ID = ir.Find("ID").GetComponent<Text>();
        BindingInviteCodeButton = ir.Find("BindingInviteCodeButton").GetComponent<Button>();
        // The button has separate GoBinding texts under its unselectedImage and selectedImage
        // children. Both need the same text for the label to read correctly in either state.
        PI_GoBinding_UnSel = ir.Find("BindingInviteCodeButton/unselectedImage/GoBinding").GetComponent<Text>();
        PI_GoBinding_Sel = ir.Find("BindingInviteCodeButton/selectedImage/GoBinding").GetComponent<Text>();
    }

    // Static labels are named after their language key and sit under each panel's AllText.
    public void LanguageInit()
    {
        // Passing true includes inactive children, so labels on tabs that are hidden right now get
        // translated as well.
        foreach (Text label in PersonalInformation.GetComponentsInChildren<Text>(true))
        {
            // A Text qualifies only if its direct parent is named AllText and its own object name
            // is a table key. ContainsKey guards the indexer, which would otherwise throw on a
            // missing key. For example, a Text named after a key under
            // PI_PersonalInforPanel/AllText is rewritten, while the same Text placed under Tabs is
            // left unchanged.
            if (label.transform.parent.name.Equals("AllText") && MyDictionary.dicLanguageTable.ContainsKey(label.name))
                label.text = MyDictionary.dicLanguageTable[label.name][MyData.LanguageID];
        }
    }
}

public class PI_InviteItemUI
{
    /// <summary>
    /// One row of the invitation list; each row holds both an invite button and a receive button.
    /// </summary>
    public Button InviteButton;
    public Button ReceiveButton;

    public PI_InviteItemUI(Transform trans)
    {
        InviteButton = trans.Find("InviteButton").GetComponent<Button>();
        ReceiveButton = trans.Find("ReceiveButton").GetComponent<Button>();
    }
}
