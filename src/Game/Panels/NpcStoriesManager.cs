using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the player's NPC stories (人物物语) grouped by NPC with their unread counts, adds the
/// stories that story-line rewards unlock, marks them read, and drives the main-screen red dot.
/// </summary>
public class NpcStoriesManager : MonoBehaviour
{
    public static NpcStoriesManager Instance;

    void Awake()
    {
        Instance = this;
        NpcStories_Value.GetInstance().dicMyNpcStoriesDB_NpcID = new Dictionary<int, List<MyNpcStoriesDB>>();
        NpcStories_Value.GetInstance().dicMyNpcStoriesNewNum_NpcID = new Dictionary<int, int>();
        List<MyNpcStoriesDB> stories = SqliteMethodImplementation.GetInstance().GetMyNpcStories();
        // Oldest first, as obtained.
        stories.Sort((x, y) => x.GetTimeStamp.CompareTo(y.GetTimeStamp));
        for (int i = 0; i < stories.Count; i++)
        {
            AddToValue(stories[i]);
        }
        JudgeMainInterfaceRedHint();
    }

    private void AddToValue(MyNpcStoriesDB story)
    {
        NpcStories_Value value = NpcStories_Value.GetInstance();
        int npcID = MyDictionary.dicMyNpcStories[story.Id].NpcID;
        if (!value.dicMyNpcStoriesDB_NpcID.ContainsKey(npcID))
        {
            value.dicMyNpcStoriesDB_NpcID.Add(npcID, new List<MyNpcStoriesDB>());
            value.dicMyNpcStoriesNewNum_NpcID.Add(npcID, 0);
        }
        value.dicMyNpcStoriesDB_NpcID[npcID].Add(story);
        if (story.IsSee == 0)
        {
            value.dicMyNpcStoriesNewNum_NpcID[npcID]++;
        }
    }

    /// <summary>A story unlocked by a story-line reward: saved unread and the red dot shown.</summary>
    public void AddOneNpcStory(string id)
    {
        if (MyData.sqliteDIC.dic_myNpcStories.ContainsKey(id))
        {
            return;
        }
        SqliteMethodImplementation.GetInstance().AddMyNpcStories(id, MyTools.GetCurrentTimeStamp(), 0);
        MyNpcStoriesDB story = new MyNpcStoriesDB();
        story.Id = id;
        story.GetTimeStamp = MyData.sqliteDIC.dic_myNpcStories[id].GetTimeStamp;
        story.IsSee = 0;
        AddToValue(story);
        JudgeMainInterfaceRedHint();
    }

    /// <summary>A story scrolled into view: saved as read and its NPC's unread count drops.</summary>
    public void SeeOneNpcStory(string id)
    {
        int npcID = MyDictionary.dicMyNpcStories[id].NpcID;
        List<MyNpcStoriesDB> list = NpcStories_Value.GetInstance().dicMyNpcStoriesDB_NpcID[npcID];
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Id.Equals(id) && list[i].IsSee == 0)
            {
                list[i].IsSee = 1;
                NpcStories_Value.GetInstance().dicMyNpcStoriesNewNum_NpcID[npcID]--;
                SqliteMethodImplementation.GetInstance().UpdateMyNpcStories(id);
                break;
            }
        }
    }

    /// <summary>Shows the main-screen red dot while any story is unread.</summary>
    public void JudgeMainInterfaceRedHint()
    {
        bool isShow = false;
        foreach (int num in NpcStories_Value.GetInstance().dicMyNpcStoriesNewNum_NpcID.Values)
        {
            if (num > 0)
            {
                isShow = true;
                break;
            }
        }
        MainInterfaceNew.Instance.NpcStoriesRedImageHint.gameObject.SetActive(isShow);
        MainInterfaceNew.Instance.AllRedImageHint("NpcStories", isShow);
    }
}
