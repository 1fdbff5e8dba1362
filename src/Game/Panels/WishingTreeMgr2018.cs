using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Hundred-Year Tree panel: three wishing wells (WishingWellItem2018) and the result panel
/// (Wishing_Once2018) that draws and grants the weighted reward.
/// </summary>
public class WishingTreeMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
    public static WishingTreeMgr2018 Instance;

    private Transform wishingTree;
    private Animation wishingTreeAnim;
    private Wishing_Once2018 wishing_Once2018;
    private List<WishingWellItem2018> listItem = new List<WishingWellItem2018>();
    private bool isOpen;

    protected override void OnInit()
    {
        base.OnInit();
        Instance = this;
        wishingTree = transform.Find("WishingTree");
        wishingTreeAnim = wishingTree.GetComponent<Animation>();
        Button closeBig = wishingTree.Find("CloseButton_Big").GetComponent<Button>();
        Button closeSmall = wishingTree.Find("CloseButton_Small").GetComponent<Button>();
        closeBig.onClick.AddListener(Close);
        closeSmall.onClick.AddListener(Close);

        // Table rows are paired with the wells in table order; well ids are 1 to 3.
        List<MyWishingTree> trees = new List<MyWishingTree>(MyDictionary.dicWishingTree.Values);
        Transform content = wishingTree.Find("WishingWellContent");
        for (int i = 0; i < MyDictionary.dicWishingWell.Count; i++)
        {
            WishingWellItem2018 item = content.GetChild(i).gameObject.AddComponent<WishingWellItem2018>();
            item.Init(i + 1, i < trees.Count ? trees[i] : null);
            item.WishButton.onClick.AddListener(item.Wishing);
            listItem.Add(item);
        }

        wishing_Once2018 = transform.Find("OnceWishing").gameObject.AddComponent<Wishing_Once2018>();
        wishing_Once2018.Init();
        wishing_Once2018.gameObject.SetActive(false);
    }

    void Awake()
    {
        if (!MyDictionary.dicOpenedUI.ContainsKey("WishingTreeMgr2018"))
        {
            MyDictionary.dicOpenedUI.Add("WishingTreeMgr2018", transform);
        }
        OpenAgain();
    }

    public void OpenAgain()
    {
        isOpen = true;
        MyCameraCollerNew.Instance.IsCameraMove = false;
        transform.localScale = Vector3.one;
        wishingTree.gameObject.SetActive(true);
        for (int i = 0; i < listItem.Count; i++)
        {
            listItem[i].RefreshLock();
        }
        wishingTreeAnim.Play("UIOpenAnimation");
    }

    private void Close()
    {
        isOpen = false;
        MyCameraCollerNew.Instance.IsCameraMove = true;
        // Scaled away at once; deactivated after the close animation unless reopened meanwhile.
        transform.localScale = Vector3.zero;
        StartCoroutine(IeClose_SetActive());
    }

    private IEnumerator IeClose_SetActive()
    {
        yield return new WaitForSeconds(0.5f);
        if (!isOpen)
        {
            wishingTree.gameObject.SetActive(false);
            wishing_Once2018.gameObject.SetActive(false);
            wishing_Once2018.isOpen = false;
        }
    }

    /// <summary>
    /// From a wish result: opens the drawing upgrade panel on the drawing that can go up a star.
    /// </summary>
    public void GoUpStar(int drawingID)
    {
        MyUpStarActivity2018.OpenDrawingID = drawingID;
        UIMgr.Instance.ShowUI("DrawingUpStarPrefab2018", typeof(MyUpStarActivity2018), "Canvas/MainCanvas/Panel", this, null, false);
        wishing_Once2018.gameObject.SetActive(false);
        wishing_Once2018.isOpen = false;
        Close();
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
