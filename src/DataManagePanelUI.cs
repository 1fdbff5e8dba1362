/*
 * Finds the data panel's controls once, by fixed child paths under the panel root. The controls
 * fall into three views: Open for login, DataManage for editing values and DebugPanel for the log.
 * GrayBackground sits behind them as the large close area.
 */
using UnityEngine;
using UnityEngine.UI;


public class DataManagePanelUI
{
    public Button CloseButton_Big;

    public Transform Open;
    public InputField OpenInputField;
    public Button OKButton;
    public Button DebugButton;

    public Transform DataManage;
    public Text OldText;
    public InputField DataManageInputField;
    public Button ReviseButton;

    public Button CloseButton_Small;
    public Transform ItemContent;
    public Text CurrentName;

    public Transform DebugPanel;
    public Text DebugText;
    public Button DebugCloseButton;
    public Button CleanButton;


    public DataManagePanelUI(Transform trans)
    {
        CloseButton_Big = trans.Find("GrayBackground").GetComponent<Button>();

        // The login view holds the account field, the OK button and the debug button, so the log
        // can be opened without leaving this view.
        Open = trans.Find("Open");
        OpenInputField = Open.Find("Image_3/InputField").GetComponent<InputField>();
        OKButton = Open.Find("OKButton").GetComponent<Button>();
        DebugButton = Open.Find("DebugButton").GetComponent<Button>();

        DataManage = trans.Find("DataManage");
        OldText = DataManage.Find("Image_1/OldText").GetComponent<Text>();
        DataManageInputField = DataManage.Find("Image_2/InputField").GetComponent<InputField>();
        ReviseButton = DataManage.Find("ReviseButton").GetComponent<Button>();
        ItemContent = DataManage.Find("ScrollView/Viewport/ItemContent");
        CloseButton_Small = DataManage.Find("CloseButton").GetComponent<Button>();
        CurrentName = DataManage.Find("CurrentName").GetComponent<Text>();

        // DebugPanel is a child of the root rather than of either view, so it can be shown over
        // whichever view is active.
        DebugPanel = trans.Find("DebugPanel");
        DebugText = DebugPanel.Find("DebugScroll/Viewport/DebugText").GetComponent<Text>();
        DebugCloseButton = DebugPanel.Find("CloseButton").GetComponent<Button>();
        CleanButton = DebugPanel.Find("CleanButton").GetComponent<Button>();
    }
}
