/*
 * Shows up to four clickable hint items along the main screen's right edge, each tied to an NPC.
 * Init registers the static instance and builds the items from the pool, keyed 0 to 3 in dicItem:
 * 0 for the task NPC, 1 for MakeBio, 2 for CapBus and 3 for TraBus. Show methods activate an item;
 * those that set text also size its click collider to the text's length. Hide methods deactivate
 * the item. A click reaches the matching manager's CheckNpc only while the base class's
 * isCanExecuteClickEvent is true, and each accepted click clears that flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class MainInterfaceRightHint : ButtonOnClickAnimBase
{
    /// <summary>
    /// Set by Init only while still null, so a later Init on another object keeps the first
    /// instance.
    /// </summary>
    public static MainInterfaceRightHint instance;

    /// <summary>
    /// Filled once by AddItem. The Show and Hide methods index it directly, so Init must run before
    /// any of them.
    /// </summary>
    public Dictionary<int, MainInterfaceRightHintUI> dicItem = new Dictionary<int, MainInterfaceRightHintUI>();

    public void Init()
    {
        if (instance == null)
        {
            instance = this;
        }
        AddItem();
    }

    /// <summary>
    /// Creates four pooled items under this transform, names each after its key, and leaves all of
    /// them inactive.
    /// </summary>
    void AddItem()
    {
        Transform tempTrans = MyPoolManager.instance.GetGameObj("MainInterfaceRightHintItem", this.transform).transform;
        tempTrans.name = "0";
        MainInterfaceRightHintUI tempMIRHUI = new MainInterfaceRightHintUI(tempTrans);
        dicItem.Add(0, tempMIRHUI);
        tempMIRHUI.itemButton.onClick.AddListener(OnClickST_Task);

        AddDownUpAndExitEvent(tempMIRHUI.itemButton);

        // Item 0 gets no text here; ST_TaskShow writes its text each time it is shown.
        tempTrans.gameObject.SetActive(false);

        string tempContent = string.Empty;
        for (int i = 1; i <= 3; i++)
        {
            Transform itemTrans = MyPoolManager.instance.GetGameObj("MainInterfaceRightHintItem", this.transform).transform;
            itemTrans.name = i.ToString();
            MainInterfaceRightHintUI itemUI = new MainInterfaceRightHintUI(itemTrans);
            dicItem.Add(i, itemUI);
            switch (i)
            {
                case 1:
                    itemUI.itemButton.onClick.AddListener(OnClickMakeBio);
                    tempContent = MyDictionary.dicLanguageTable["MainHintMakeBio"][MyData.LanguageID];
                    break;
                case 2:
                    itemUI.itemButton.onClick.AddListener(OnClickCaptainBusinessman);
                    tempContent = MyDictionary.dicLanguageTable["MainHintCapBus"][MyData.LanguageID];
                    break;
                // Item 3's text is written by TraBusShow each time it is shown.
                case 3:
                    itemUI.itemButton.onClick.AddListener(OnClickTravelBusinessman);
                    break;
            }
            AddDownUpAndExitEvent(itemUI.itemButton);
            itemUI.itemText.text = tempContent;
            itemUI.content.text = tempContent;
            int count = tempContent.Length;
            // Collider width is a base of 100 plus 40 per character, at a fixed height of 85. For
            // example, a 6-character hint gives 100 + 40 * 6 = 340.
            itemUI.collider2D.size = new Vector2(100 + 40 * count, 85);
            itemUI.itemTextSizeFitter.SetLayoutHorizontal();
            itemTrans.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Formats the MainHintST_Task template with the localized name of the NPC whose ID is given.
    /// The NPC's npcName is itself used as a language key.
    /// </summary>
    public void ST_TaskShow(int npcID)
    {
        string tempContent = string.Format(MyDictionary.dicLanguageTable["MainHintST_Task"][MyData.LanguageID], MyDictionary.dicLanguageTable[MyDictionary.dicMyNpcDate[npcID].npcName][MyData.LanguageID]);
        dicItem[0].itemText.text = tempContent;
        dicItem[0].content.text = tempContent;
        int count = tempContent.Length;
        dicItem[0].collider2D.size = new Vector2(100 + 40 * count, 85);
        // The item is activated, fitted now, and fitted again one frame later by IeST_TaskShow.
        dicItem[0].item.gameObject.SetActive(true);
        dicItem[0].itemTextSizeFitter.SetLayoutHorizontal();
        StartCoroutine(IeST_TaskShow());
    }

    IEnumerator IeST_TaskShow()
    {
        // Waits a single frame before repeating the fit done in ST_TaskShow.
        yield return null;
        dicItem[0].itemTextSizeFitter.SetLayoutHorizontal();
    }

    public void ST_TaskHide()
    {
        dicItem[0].item.gameObject.SetActive(false);
    }

    /// <summary>
    /// 是否旅行商人捣乱
    /// </summary>
    bool isTraBusOpen;

    void OnClickST_Task()
    {
        // Acts only while the base flag allows it. Clearing the flag makes further clicks on any
        // hint item do nothing until the flag is set true again.
        if (isCanExecuteClickEvent)
        {
            // When no task manager exists, the call is skipped but the click is still consumed.
            if (SL_TaskManager.Instance != null)
            {
                SL_TaskManager.Instance.CheckNpc();
            }
            isCanExecuteClickEvent = false;
        }
    }

    //生物NPC
    public void MakeBioShow()
    {
        dicItem[1].item.gameObject.SetActive(true);
    }
    public void MakeBioHide()
    {
        dicItem[1].item.gameObject.SetActive(false);
    }
    //船长商人
    public void CapBusShow()
    {
        dicItem[2].item.gameObject.SetActive(true);
    }
    public void CapBusHide()
    {
        dicItem[2].item.gameObject.SetActive(false);
    }

    //旅行商人
    public void TraBusShow(bool isShow)
    {
        // While isTraBusOpen is true, further calls are ignored, even with a different isShow,
        // until TraBusHide clears the flag.
        if (isTraBusOpen)
        {
            return;
        }
        string tempContent = string.Empty;
        // isShow only chooses the text: MainHintTraBus_1 when true, MainHintTraBus_2 when false.
        // The item is shown either way.
        if (isShow)
        {
            tempContent = MyDictionary.dicLanguageTable["MainHintTraBus_1"][MyData.LanguageID];
        }
        else
        {
            tempContent = MyDictionary.dicLanguageTable["MainHintTraBus_2"][MyData.LanguageID];
        }
        dicItem[3].itemText.text = tempContent;
        dicItem[3].content.text = tempContent;
        int count = tempContent.Length;
        dicItem[3].collider2D.size = new Vector2(100 + 40 * count, 85);
        dicItem[3].item.gameObject.SetActive(true);
        dicItem[3].itemTextSizeFitter.SetLayoutHorizontal();
        isTraBusOpen = true;
        StartCoroutine(IeTraBusShow());
    }

    IEnumerator IeTraBusShow()
    {
        yield return null;
        dicItem[3].itemTextSizeFitter.SetLayoutHorizontal();
    }

    public void TraBusHide()
    {
        dicItem[3].item.gameObject.SetActive(false);
        isTraBusOpen = false;
    }

    /// <summary>
    /// Same guard and flag handling as OnClickST_Task, routed to SceneProBioBuilding2018.
    /// </summary>
    void OnClickMakeBio()
    {
        if (isCanExecuteClickEvent)
        {
            if (SceneProBioBuilding2018.Instance != null)
            {
                SceneProBioBuilding2018.Instance.CheckNpc();
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Same guard and flag handling, routed to CaptainBusinessmanManager.
    /// </summary>
    void OnClickCaptainBusinessman()
    {
        if (isCanExecuteClickEvent)
        {
            if (CaptainBusinessmanManager.Instance != null)
            {
                CaptainBusinessmanManager.Instance.CheckNpc();
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Same guard and flag handling, routed to TravelBusinessmanManager.
    /// </summary>
    void OnClickTravelBusinessman()
    {
        if (isCanExecuteClickEvent)
        {
            if (TravelBusinessmanManager.Instance != null)
            {
                TravelBusinessmanManager.Instance.CheckNpc();
            }
            isCanExecuteClickEvent = false;
        }
    }
}


/// <summary>
/// Wraps one pooled hint item. The root holds a Text and a ContentSizeFitter; its Bg child holds
/// the Button and BoxCollider2D; Icon and Content are further children.
/// </summary>
public class MainInterfaceRightHintUI
{
    public Transform item;
    public Text itemText;
    public Button itemButton;
    public BoxCollider2D collider2D;

    public Transform icon;
    /// <summary>
    /// Receives the same string as itemText wherever MainInterfaceRightHint sets an item's text.
    /// </summary>
    public Text content;
    public ContentSizeFitter itemTextSizeFitter;

    public MainInterfaceRightHintUI(Transform trans)
    {
        item = trans;
        itemText = item.GetComponent<Text>();
        itemButton = item.Find("Bg").GetComponent<Button>();
        collider2D = item.Find("Bg").GetComponent<BoxCollider2D>();

        icon = item.Find("Icon");
        content = item.Find("Content").GetComponent<Text>();
        itemTextSizeFitter = item.GetComponent<ContentSizeFitter>();
    }
}
