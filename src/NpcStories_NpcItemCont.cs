/*
 * Drives one NPC portrait slot in the stories screen. Init either hides the slot, shows a grey
 * placeholder, or loads the NPC's picture and localized name. For a real NPC it then reads the
 * shared new-story counts in NpcStories_Value to toggle the badge. JudgeNewImageShow can be called
 * again later to refresh that badge.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class NpcStories_NpcItemCont : MonoBehaviour {

    public NpcStories_NpcPortraitItemUI npcPortraitItemUI;
    public MyNpc myNpc;
    public int npcID;
    public int itemID;
    public bool isHaveNew;

    public void Init(NpcStories_NpcPortraitItemUI _npcPortraitItemUI, int _npcID, int _itemID)
    {
        npcPortraitItemUI = _npcPortraitItemUI;
        npcID = _npcID;
        // An id of 0 hides the whole slot. An id of -1 shows the NpcStories_wenhao sprite tinted
        // grey, with no name or badge. Neither branch sets myNpc or itemID.
        if (npcID == 0)
        {
            npcPortraitItemUI.NpcPortraitItem.gameObject.SetActive(false);
        }
        else if (npcID == -1)
        {
            npcPortraitItemUI.NpcPortrait.sprite = MyPoolManager.instance.GetSprite("NpcStories_wenhao");
            npcPortraitItemUI.NpcPortrait.color = new Color32(140, 140, 140, 255);
            npcPortraitItemUI.NpcPortrait.transform.localPosition = Vector3.zero;
            npcPortraitItemUI.NpcPortrait.transform.localScale = Vector3.one;
            npcPortraitItemUI.NpcName.gameObject.SetActive(false);
            npcPortraitItemUI.NewImage.gameObject.SetActive(false);
        }
        else
        {
            // The dictionary indexer throws KeyNotFoundException if the id is absent from
            // dicMyNpcDate.
            myNpc = MyDictionary.dicMyNpcDate[npcID];

            itemID = _itemID;

            ShowInit();
        }
    }

    private void ShowInit()
    {
        npcPortraitItemUI.NpcPortrait.sprite = MyPoolManager.instance.GetSprite(myNpc.npcPic);
        npcPortraitItemUI.NpcName.text = MyDictionary.dicLanguageTable[myNpc.npcName][MyData.LanguageID];
        JudgeNewImageShow();
    }

    public void JudgeNewImageShow()
    {
        // Empty slots, placeholder slots and slots without an NPC record always report no news,
        // and their badge is left untouched.
        if(npcID == 0 || npcID == -1 || myNpc == null)
        {
            isHaveNew = false;
            return;
        }

        // A missing key counts the same as zero, so only a positive count shows the badge.
        if (NpcStories_Value.GetInstance().dicMyNpcStoriesNewNum_NpcID.ContainsKey(myNpc.npcID) && NpcStories_Value.GetInstance().dicMyNpcStoriesNewNum_NpcID[myNpc.npcID] > 0)
        {
            isHaveNew = true;
            npcPortraitItemUI.NewImage.gameObject.SetActive(true);
        }
        else
        {
            isHaveNew = false;
            npcPortraitItemUI.NewImage.gameObject.SetActive(false);
        }
    }
}
