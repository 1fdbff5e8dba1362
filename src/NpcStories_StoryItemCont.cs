/*
 * Holds one story row. ShowInit binds a story record, fills the localized text and the date, and
 * marks the row as shown. Pos_Listen compares the row's Up and Down markers with two bounds taken
 * from the manager's UI. It hides the StoryItem content when the row is out of range and, the
 * first time an unseen story comes into range, reports it to NpcStoriesManager.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class NpcStories_StoryItemCont : MonoBehaviour
{

    public NpcStories_StoryItemUI storyItemUI;

    public MyNpcStoriesDB myNpcStoriesDB;
    public MyNpcStories myNpcStories;

    /// <summary>
    /// isShow mirrors the GameObject's active state, and isSee records whether this story has been
    /// reported as seen.
    /// </summary>
    private bool isShow;
    private bool isSee;

    private Transform itemPosJudgeUp;
    private Transform itemPosJudgeDown;

    public bool IsShow
    {
        get
        {
            return isShow;
        }

        // Showing renames the object to the story's Id and reads myNpcStories, so set it to true
        // only after ShowInit has assigned that field.
        set
        {
            isShow = value;
            gameObject.SetActive(isShow);
            if (isShow)
            {
                transform.name = myNpcStories.Id;
            }
            else
            {
                transform.name = "0";
            }
        }
    }

    public void Init(NpcStories_StoryItemUI _storyItemUI)
    {
        storyItemUI = _storyItemUI;
        itemPosJudgeUp = NpcStoriesMgr2018.Instance.npcStories2018UI.ItemPosJudgeUp;
        itemPosJudgeDown = NpcStoriesMgr2018.Instance.npcStories2018UI.ItemPosJudgeDown;
    }

    public void ShowInit(MyNpcStoriesDB _myNpcStoriesDB)
    {
        myNpcStoriesDB = _myNpcStoriesDB;
        // Any nonzero IsSee counts as seen.
        isSee = myNpcStoriesDB.IsSee == 0 ? false : true;
        myNpcStories = MyDictionary.dicMyNpcStories[myNpcStoriesDB.Id];

        storyItemUI.NpcStories_StoryItemText.text = MyDictionary.dicMyNpcStories_Language[myNpcStories.Content_LangID][MyData.LanguageID];
        storyItemUI.StoryContent.text = MyDictionary.dicMyNpcStories_Language[myNpcStories.Content_LangID][MyData.LanguageID];
        storyItemUI.StoryTitle.text = MyDictionary.dicMyNpcStories_Language[myNpcStories.Title_LangID][MyData.LanguageID];

        IsShow = true;
        storyItemUI.GetTime.text = MyTools.GetYMD_2(myNpcStoriesDB.GetTimeStamp);

        // Unseen stories show the new badge, and the time text moves to x 278 instead of 321.
        if (isSee == false)
        {
            storyItemUI.GetTime.transform.localPosition = new Vector3(278, 17, 0);
            storyItemUI.NewImage.gameObject.SetActive(true);
        }
        else
        {
            storyItemUI.GetTime.transform.localPosition = new Vector3(321, 17, 0);
            storyItemUI.NewImage.gameObject.SetActive(false);
        }

    }

    public void Pos_Listen()
    {
        if (IsShow == false) return;
        // The row is out of range when its bottom marker is above the upper bound or its top
        // marker is below the lower bound. World y grows upward.
        if (storyItemUI.Down.position.y > itemPosJudgeUp.position.y || storyItemUI.Up.position.y < itemPosJudgeDown.position.y)
        {
            // The content is only toggled when its state changes, so repeated scroll checks do no
            // redundant SetActive calls.
            if (storyItemUI.StoryItem.gameObject.activeSelf) storyItemUI.StoryItem.gameObject.SetActive(false);
        }
        else
        {
            // isSee is set first, so SeeOneNpcStory is called at most once per bind. A later
            // ShowInit reloads the flag from the record.
            if (isSee == false)
            {
                isSee = true;
                NpcStoriesManager.Instance.SeeOneNpcStory(myNpcStoriesDB.Id);
            }
            if (storyItemUI.StoryItem.gameObject.activeSelf == false) storyItemUI.StoryItem.gameObject.SetActive(true);
        }
    }
}
