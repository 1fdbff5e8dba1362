/*
 * Holds references to a share panel and its buttons, found by child path under the root transform
 * given to the constructor. It is a plain class, not a component, so it does no work of its own.
 * The root must contain a SharePanel child that has every named button under it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class SharePanel2018UI
{
    public Transform SharePanel2018;

    public Transform SharePanel;
    public Button CloseButton_Small;
    public Button LastButton;
    public Button NextButton;
    public Button WeCharButton;
    public Button MomentsButton;
    public Button QQButton;
    public Button MicroblogButton;
    public SharePanel2018UI(Transform trans)
    {
        SharePanel2018 = trans;

        SharePanel = SharePanel2018.Find("SharePanel");
        // Every button path here is looked up relative to SharePanel, not relative to the root.
        CloseButton_Small = SharePanel.Find("CloseButton_2").GetComponent<Button>();
        LastButton = SharePanel.Find("LastButton").GetComponent<Button>();
        NextButton = SharePanel.Find("NextButton").GetComponent<Button>();
        WeCharButton = SharePanel.Find("ShareTargetButtons/WeCharButton").GetComponent<Button>();
        MomentsButton = SharePanel.Find("ShareTargetButtons/MomentsButton").GetComponent<Button>();
        QQButton = SharePanel.Find("ShareTargetButtons/QQButton").GetComponent<Button>();
        MicroblogButton = SharePanel.Find("ShareTargetButtons/MicroblogButton").GetComponent<Button>();
    }
}
