using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drawing upgrade (star-up) panel: one MyUpStartActivityItem per original-style creature; an item
/// opens the creature's detail, where its drawings go up a star or a quality.
/// </summary>
public class MyUpStarActivity2018 : BaseUI, UIMgr.ILoadUIListener
{
    public static MyUpStarActivity2018 instance;
    /// <summary>
    /// Set by a caller before opening: the detail of the creature that owns this drawing opens at
    /// once. -1 opens the plain list.
    /// </summary>
    public static int OpenDrawingID = -1;

    private Transform bioContent;
    private List<MyUpStartActivityItem> listItem = new List<MyUpStartActivityItem>();

    protected override void OnInit()
    {
        base.OnInit();
        instance = this;
        bioContent = transform.Find("DrawingUpgrade/DrawingUpgradeBioScroll/Viewport/DrawingUpgradeBioContent");
        transform.Find("DrawingUpgrade/CloseButton").GetComponent<Button>().onClick.AddListener(Close);

        List<int> collected = new List<int>(SqliteMethodImplementation.GetInstance().ArrayBio());
        foreach (MyOriginalStyleBiology bio in MyDictionary.dicMyOriginalStyleBiology.Values)
        {
            MyUpStartActivityItem item = MyPoolManager.instance.GetGameObj("DrawingUpBioItem2018", bioContent).AddComponent<MyUpStartActivityItem>();
            item.myOriginalStyleBiology = bio;
            item.colletList = collected;
            listItem.Add(item);
        }
    }

    // The items wake when the panel is first shown, so they are drawn here rather than in OnInit.
    void Start()
    {
        Fflush();
        if (OpenDrawingID == -1)
        {
            return;
        }
        string picName = MyDictionary.dicDraw[OpenDrawingID].DrawingPic;
        OpenDrawingID = -1;
        for (int i = 0; i < listItem.Count; i++)
        {
            if (System.Array.IndexOf(listItem[i].myOriginalStyleBiology.OriginalBiologyPartsID.Split('|'), picName) != -1)
            {
                listItem[i].OnClickItem();
                break;
            }
        }
    }

    void OnEnable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
        MainInterfaceNew.Instance.AllButtonHide();
    }

    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        MainInterfaceNew.Instance.AllButtonShow();
    }

    /// <summary>
    /// Refreshes every item from the saved drawings and chips (after an upgrade or a detail closes).
    /// </summary>
    public void Fflush()
    {
        List<int> collected = new List<int>(SqliteMethodImplementation.GetInstance().ArrayBio());
        for (int i = 0; i < listItem.Count; i++)
        {
            listItem[i].colletList = collected;
            listItem[i].UpdateShow();
        }
    }

    /// <summary>End of the upgrade animation: the list shows the new stars.</summary>
    public void PlayOver()
    {
        Fflush();
    }

    public void Close()
    {
        Velbeno_Tools.Util.OpenBigMapInputController();
        UIMgr.Instance.DestroyUI(name);
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
