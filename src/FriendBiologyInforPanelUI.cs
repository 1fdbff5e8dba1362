/*
 * Resolves the detail popup's child objects by fixed path names. The constructor throws if any of
 * these paths are missing from the prefab.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendBiologyInforPanelUI
{
    public Transform FriendBiologyInforPanel;
    public Transform FriendBiologyInfor;
    public Animation FriendBiologyInforAnim;
    public Button CloseButton;

    public Transform UpContent;

    public Transform DownContent;
    public Text FB_LeaveBiologyHint;
    public Button LeaveButton;
    public Button FightingButton;

    public FriendBiologyInforPanelUI(Transform trans)
    {
        FriendBiologyInforPanel = trans;
        FriendBiologyInfor = FriendBiologyInforPanel.Find("FriendBiologyInfor");
        FriendBiologyInforAnim = FriendBiologyInfor.GetComponent<Animation>();

        // The backdrop object "GrayBackground" acts as the close button. The controller skips
        // sounds and animations for any object with that name.
        CloseButton = FriendBiologyInforPanel.Find("GrayBackground").GetComponent<Button>();

        UpContent = FriendBiologyInfor.Find("UpContent");

        DownContent = FriendBiologyInfor.Find("DownContent");
        FB_LeaveBiologyHint = DownContent.Find("FB_LeaveBiologyHint").GetComponent<Text>();
        LeaveButton = DownContent.Find("LeaveButton").GetComponent<Button>();
        FightingButton = DownContent.Find("FightingButton").GetComponent<Button>();
    }
    
}
