/*
 * Fills and refreshes the scrolling story list for the selected NPC, reusing story item objects
 * stored in dicStoryItemCont by position. Init takes references from the manager's UI, hooks
 * scrolling to ItemListen and pre-builds 30 items over several frames. Open then shows either the
 * list or the empty-state panel. ShowItem hides the old items, adds more when there are too few,
 * fills the first dbCount items and, after a short delay, checks which are in range.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

public class NpcStories_StoriesCont : MonoBehaviour {

    private Transform RP_NpcStoriesScrollTrasn;
    private MyScrollViewNew RP_NpcStoriesScroll;
    private Transform RP_NpcStoriesContent;
    private Transform RP_NoneStories;

    /// <summary>
    /// Keys run from 0 upward in creation order. ShowItem looks up one entry per child of the
    /// content, so entries and children must stay in step.
    /// </summary>
    private Dictionary<int, NpcStories_StoryItemCont> dicStoryItemCont = new Dictionary<int, NpcStories_StoryItemCont>();

    private NpcStories_NpcItemCont currentNpcItemCont;
    public int npcID;//当前故事按钮的NPCid
    private int dbCount;//当前故事数量

    private string str_StoryItem = "NpcStories_StoryItem";

    public void Init()
    {
        RP_NpcStoriesScrollTrasn = NpcStoriesMgr2018.Instance.npcStories2018UI.RP_NpcStoriesScrollTrasn;
        RP_NpcStoriesScroll = NpcStoriesMgr2018.Instance.npcStories2018UI.RP_NpcStoriesScroll;
        RP_NpcStoriesContent = NpcStoriesMgr2018.Instance.npcStories2018UI.RP_NpcStoriesContent;
        RP_NoneStories = NpcStoriesMgr2018.Instance.npcStories2018UI.RP_NoneStories;
        // Every scroll movement rechecks the range of all filled items.
        RP_NpcStoriesScroll.onValueChanged.AddListener((data) => { ItemListen(); });

        StartCoroutine(IeAddItem());
    }

    private IEnumerator IeAddItem()
    {
        // Yields after items 0, 4, 8 and so on up to 28, so the 30 items are built over eight
        // frames.
        for(int i=0;i<30;i++)
        {
            Transform item = MyPoolManager.instance.GetGameObj(str_StoryItem, RP_NpcStoriesContent).transform;
            NpcStories_StoryItemCont itemCount = item.gameObject.AddComponent<NpcStories_StoryItemCont>();
            NpcStories_StoryItemUI itemUI = new NpcStories_StoryItemUI(item);
            itemCount.Init(itemUI);
            dicStoryItemCont.Add(i, itemCount);
            // Hiding deactivates the item and renames it "0" without touching any story data.
            itemCount.IsShow = false;
            if (i % 4 == 0) yield return null;
        }
    }



    /// <summary>
    /// Reads myNpc, so this needs a slot that was initialised with a real NPC id.
    /// </summary>
    public void Open(NpcStories_NpcItemCont _currentNpcItemCont)
    {
        currentNpcItemCont = _currentNpcItemCont;
        npcID = currentNpcItemCont.myNpc.npcID;
        if (NpcStories_Value.GetInstance().dicMyNpcStoriesDB_NpcID.ContainsKey(npcID) && NpcStories_Value.GetInstance().dicMyNpcStoriesDB_NpcID[npcID].Count > 0)
        {
            RP_NpcStoriesScrollTrasn.gameObject.SetActive(true);
            RP_NoneStories.gameObject.SetActive(false);
            ShowItem();
        }
        else
        {
            RP_NpcStoriesScrollTrasn.gameObject.SetActive(false);
            RP_NoneStories.gameObject.SetActive(true);
        }
    }

    private void ShowItem()
    {
        // Moves the content back to its origin so the refilled list starts at its beginning.
        RP_NpcStoriesContent.localPosition = Vector3.zero;

        int childCount = RP_NpcStoriesContent.childCount;
        if (childCount > 0)
        {
            // Hides every item left over from the previous NPC; items that are already hidden are
            // skipped.
            for (int i = 0; i < childCount; i++)
            {
                if (dicStoryItemCont[i].IsShow) dicStoryItemCont[i].IsShow = false;
            }
        }
        dbCount = NpcStories_Value.GetInstance().dicMyNpcStoriesDB_NpcID[npcID].Count;
        // Example: with 30 children and 34 stories, 4 items keyed 30 to 33 are created. With 20
        // stories nothing is added and items 20 to 29 stay hidden.
        if (dbCount > childCount)
        {
            for (int i = 0; i < dbCount - childCount; i++)
            {
                Transform item = MyPoolManager.instance.GetGameObj(str_StoryItem, RP_NpcStoriesContent).transform;
                NpcStories_StoryItemCont itemCount = item.gameObject.AddComponent<NpcStories_StoryItemCont>();
                NpcStories_StoryItemUI itemUI = new NpcStories_StoryItemUI(item);
                itemCount.Init(itemUI);
                dicStoryItemCont.Add(childCount + i, itemCount);

                // New items stay inactive until ShowInit shows them.
                item.gameObject.SetActive(false);
            }
        }
        // ShowInit sets IsShow to true, so only the first dbCount items become visible, in the
        // same order as the NPC's record list.
        for (int i = 0; i < dbCount; i++) dicStoryItemCont[i].ShowInit(NpcStories_Value.GetInstance().dicMyNpcStoriesDB_NpcID[npcID][i]);
        RP_NpcStoriesContent.gameObject.SetActive(false);
        RP_NpcStoriesContent.gameObject.SetActive(true);

        StartCoroutine(IeOpenPos_Listen());
    }

    IEnumerator IeOpenPos_Listen()
    {
        // ItemListen runs once about 0.02 seconds after the refill, without waiting for a scroll
        // event.
        yield return new WaitForSeconds(0.02f);
        ItemListen();
    }

    /// <summary>
    /// Only the first dbCount items are checked. Any item beyond that is hidden, and Pos_Listen
    /// would return at once for it.
    /// </summary>
    public void ItemListen()//检测有没有东西进入范围
    {
        for (int i = 0; i < dbCount; i++)
        {
            dicStoryItemCont[i].Pos_Listen();
        }
    }
}
