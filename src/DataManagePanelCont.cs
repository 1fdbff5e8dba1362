/*
 * Runs a panel, opened by typing an account name, for viewing and overwriting player values and
 * for reading a shared debug log. Awake builds the UI wrapper, blocks camera movement and shows
 * the login view. When OK is pressed and the typed account matches user, the list is filled with
 * one item per editable value. Tapping an item stores its controller in cont, and Show copies the
 * current value into the texts. Revise parses the input, writes the value through the data layer
 * and calls Show again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class DataManagePanelCont : MonoBehaviour
{
    public static DataManagePanelCont instance;
    /// <summary>
    /// Static, so log entries outlive this panel and are shared by every instance until CleanDebug
    /// clears them.
    /// </summary>
    public static List<string> listDebug = new List<string>();

    public DataManagePanelUI ui;
    public string eventType;
    public string eventID;
    /// <summary>
    /// The item last tapped; it stays null until a list button is pressed, and ReviseButton does
    /// nothing in that case.
    /// </summary>
    public DataManageButtonItemCont cont;

    /// <summary>
    /// Both OkButton and OpenDebug require the login field to equal this string exactly, using
    /// case-sensitive ordinal Equals.
    /// </summary>
    public string user = "YOUR_ADMIN_ACCOUNT";


    void Awake()
    {
        // Camera movement stays blocked while the panel is open and is turned back on only in
        // Close.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        instance = this;

        ui = new DataManagePanelUI(transform);
        // The panel starts on the login view; the data view appears only after OkButton finds a
        // matching account.
        ui.Open.gameObject.SetActive(true);
        ui.DataManage.gameObject.SetActive(false);

        AddButtonEvent();
    }


    private void AddButtonEvent()
    {
        ui.CloseButton_Big.onClick.AddListener(Close);
        ui.CloseButton_Small.onClick.AddListener(Close);
        ui.OKButton.onClick.AddListener(OkButton);
        ui.ReviseButton.onClick.AddListener(ReviseButton);

        ui.DebugButton.onClick.AddListener(OpenDebug);
        ui.DebugCloseButton.onClick.AddListener(CloseDebug);
        ui.CleanButton.onClick.AddListener(CleanDebug);
    }
    private void Close()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        Destroy(gameObject);
    }
    private void OkButton()
    {
        if (ui.OpenInputField.text.Equals(user))
        {
            ShowDataManage();
        }
        else
        {
            WaitOpenHint.Instance.TextHint("账号错误");
        }
    }
    private void ItenButton(Button btn)
    {
        // The clicked button's object carries the item controller added in ShowDataManage, which
        // supplies the event type and ID.
        cont = btn.transform.GetComponent<DataManageButtonItemCont>();
        Show();
    }
    private void Show()
    {
        switch (cont.eventType)
        {
            case "exp":
                ui.OldText.text = MyData.player.Experience.ToString();
                ui.DataManageInputField.text = MyData.player.Experience.ToString();
                ui.CurrentName.text = "经验";
                break;
            case "level":
                ui.OldText.text = MyData.player.Grade.ToString();
                ui.DataManageInputField.text = MyData.player.Grade.ToString();
                ui.CurrentName.text = "等级";
                break;
            case "gold":
                ui.OldText.text = MyData.player.Gold.ToString();
                ui.DataManageInputField.text = MyData.player.Gold.ToString();
                ui.CurrentName.text = "金币";
                break;
            case "diamond":
                ui.OldText.text = MyData.player.Diamond.ToString();
                ui.DataManageInputField.text = MyData.player.Diamond.ToString();
                ui.CurrentName.text = "钻石";
                break;
            // The batch entries show the current count of material 1 (material 11 for the work
            // batch) as a sample and pre-fill 1000 as the new value.
            case "allMaterialBuild":
                ui.OldText.text = MyData.dicMyMaterialsDB[1].ToString();
                ui.DataManageInputField.text = "1000";
                ui.CurrentName.text = "所有建筑材料";
                break;
            case "allMaterialWork":
                ui.OldText.text = MyData.dicMyMaterialsDB[11].ToString();
                ui.DataManageInputField.text = "1000";
                ui.CurrentName.text = "所有打工材料";
                break;
            case "material":
                ui.OldText.text = MyData.dicMyMaterialsDB[cont.eventID].ToString();
                ui.DataManageInputField.text = MyData.dicMyMaterialsDB[cont.eventID].ToString();
                // The display name is the material's name key looked up in the language table for
                // the current language.
                ui.CurrentName.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[cont.eventID].MaterialNameID][MyData.LanguageID];
                break;
        }
    }
    private void ReviseButton()
    {
        if (cont == null)
            return;
        string revise = ui.DataManageInputField.text;
        // Only the characters 0 through 9 pass, so a minus sign, a space or a decimal point
        // rejects the input with a hint before any value changes.
        char[] chars = revise.ToCharArray();
        bool isNumber = true;
        for (int i = 0; i < chars.Length; i++)
        {
            if (chars[i] < '0' || chars[i] > '9')
            {
                isNumber = false;
                break;
            }
        }
        if (!isNumber)
        {
            WaitOpenHint.Instance.TextHint("非数字类型");
            return;
        }
        int v = Convert.ToInt32(revise);
        var dic = new Dictionary<string, object>();
        switch (cont.eventType)
        {
            // Experience and grade are written to MyData.player first, then saved through
            // MyUpdatePlayerAttribute with a one-entry dictionary keyed experience or grade; both
            // cases end with SynchronizeExp.
            case "exp":
                MyData.player.Experience = v;
                dic.Add("experience", MyData.player.Experience);
                SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);
                MainInterfaceNew.Instance.SynchronizeExp();
                break;
            case "level":
                MyData.player.Grade = v;
                dic.Add("grade", MyData.player.Grade);
                SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);
                MainInterfaceNew.Instance.SynchronizeExp();
                break;
            case "gold":
                MyData.player.Gold = v;
                // Gold and diamond go through MyGDEController instead of the Sqlite update, after
                // the new value is already on MyData.player.
                MyGDEController.ChangeGold();
                break;
            case "diamond":
                MyData.player.Diamond = v;
                MyGDEController.ChangeDiamond();
                break;
            case "material":
                //材料的
                SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(cont.eventID, v);
                break;
            case "allMaterialBuild":
                // Iterates every material defined in MyDictionary.dicMaterial, not only the owned
                // ones; keys below 10 form the build batch. With keys 1, 2, 11 and 12 and an input
                // of 500, materials 1 and 2 are set to 500.
                foreach (int n in MyDictionary.dicMaterial.Keys)
                {
                    if (n < 10)
                    {
                        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(n, v);
                    }
                }
                break;
            case "allMaterialWork":
                // Keys above 10 form the work batch; in the same example, materials 11 and 12 are
                // set.
                foreach (int n in MyDictionary.dicMaterial.Keys)
                {
                    if (n > 10)
                    {
                        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(n, v);
                    }
                }
                break;
        }
        Show();
    }
    private void OpenDebug()
    {
        if (ui.OpenInputField.text.Equals(user))
        {
            // Each log entry becomes one line, colored by its index modulo 3: entries 0 and 3 are
            // black, 1 is red and 2 is blue, and each line ends with a run of semicolons and a
            // newline.
            string allText = string.Empty;
            for (int i = 0; i < listDebug.Count; i++)
            {
                if (i % 3 == 0)
                {
                    allText += "<color=black>" + listDebug[i] + "</color>;;;;;;;;;;\n";
                }
                else if (i % 3 == 1)
                {
                    allText += "<color=red>" + listDebug[i] + "</color>;;;;;;;;;;\n";
                }
                else
                {
                    allText += "<color=#0000ffff>" + listDebug[i] + "</color>;;;;;;;;;;\n";
                }
            }
            ui.DebugText.text = allText;
            ui.DebugPanel.gameObject.SetActive(true);
            ui.DebugText.transform.localPosition = Vector3.zero;

            StartCoroutine(IeOpenDebug());

        }
        else
        {
            WaitOpenHint.Instance.TextHint("账号错误");
        }
    }
    //临时方案调整位置
    private System.Collections.IEnumerator IeOpenDebug()
    {
        yield return null;
        // Waiting one frame lets the new text be laid out before the ContentSizeFitter is asked to
        // size it horizontally.
        ui.DebugText.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
    }
    private void CloseDebug()
    {
        ui.DebugPanel.gameObject.SetActive(false);
    }
    private void CleanDebug()
    {
        // Clears the shared static list as well, so reopening the log shows nothing until new
        // entries are added.
        listDebug.Clear();
        ui.DebugText.text = string.Empty;
    }
    /// <summary>
    /// 开启改数据界面
    /// </summary>
    private void ShowDataManage()
    {
        // Each entry takes a pooled DataManageButtonItem under ItemContent and gets a new
        // controller component; its listener passes the item's own button to ItenButton, which
        // reads the controller back from that button.
        DataManageButtonItemCont _cont = MyPoolManager.instance.GetGameObj("DataManageButtonItem", ui.ItemContent).AddComponent<DataManageButtonItemCont>();
        _cont.Init("exp", 0);
        _cont.ui.ItemButton.onClick.AddListener(() =>
        {
            ItenButton(_cont.ui.ItemButton);
        });
        //等级
        DataManageButtonItemCont _cont_1 = MyPoolManager.instance.GetGameObj("DataManageButtonItem", ui.ItemContent).AddComponent<DataManageButtonItemCont>();
        _cont_1.Init("level", 0);
        _cont_1.ui.ItemButton.onClick.AddListener(() =>
        {
            ItenButton(_cont_1.ui.ItemButton);
        });
        //金币

        DataManageButtonItemCont _cont_2 = MyPoolManager.instance.GetGameObj("DataManageButtonItem", ui.ItemContent).AddComponent<DataManageButtonItemCont>();
        _cont_2.Init("gold", 0);
        _cont_2.ui.ItemButton.onClick.AddListener(() =>
        {
            ItenButton(_cont_2.ui.ItemButton);
        });
        //钻石
        DataManageButtonItemCont _cont_3 = MyPoolManager.instance.GetGameObj("DataManageButtonItem", ui.ItemContent).AddComponent<DataManageButtonItemCont>();
        _cont_3.Init("diamond", 0);
        _cont_3.ui.ItemButton.onClick.AddListener(() =>
        {
            ItenButton(_cont_3.ui.ItemButton);
        });
        //所有建筑材料
        DataManageButtonItemCont _cont_5 = MyPoolManager.instance.GetGameObj("DataManageButtonItem", ui.ItemContent).AddComponent<DataManageButtonItemCont>();
        _cont_5.Init("allMaterialBuild", 0);
        _cont_5.ui.ItemButton.onClick.AddListener(() =>
        {
            ItenButton(_cont_5.ui.ItemButton);
        });
        //所有打工材料
        DataManageButtonItemCont _cont_6 = MyPoolManager.instance.GetGameObj("DataManageButtonItem", ui.ItemContent).AddComponent<DataManageButtonItemCont>();
        _cont_6.Init("allMaterialWork", 0);
        _cont_6.ui.ItemButton.onClick.AddListener(() =>
        {
            ItenButton(_cont_6.ui.ItemButton);
        });
        //材料
        foreach (int num in MyData.dicMyMaterialsDB.Keys)
        {
            DataManageButtonItemCont cont = MyPoolManager.instance.GetGameObj("DataManageButtonItem", ui.ItemContent).AddComponent<DataManageButtonItemCont>();
            cont.Init("material", num);
            cont.ui.ItemButton.onClick.AddListener(() =>
            {
                ItenButton(cont.ui.ItemButton);
            });
        }
        // Switching views hides the login view, so OkButton cannot be pressed again to add a
        // second set of items.
        ui.Open.gameObject.SetActive(false);
        ui.DataManage.gameObject.SetActive(true);
    }
}
