/*
 * Shows the player's popularity tier, its NPC cap, the progress to the next tier and the unlocks
 * of the current and next tiers. Awake locks camera movement, builds a PopularityPanelUI, fills it
 * through ShowInit and plays the open animation. The close listeners are added only after a short
 * coroutine delay. Closing restores camera movement and destroys the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopularityPanelCont : ButtonOnClickAnimBase
{
    public PopularityPanelUI ui;
    public int currentPop;

    void Awake()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
        ui = new PopularityPanelUI(transform);
        // The panel is hidden while ShowInit fills it and shown again afterwards, so the open
        // animation plays on an already populated panel.
        if (ui.Popularity.gameObject.activeSelf)
            ui.Popularity.gameObject.SetActive(false);
        ShowInit();
        ui.Popularity.gameObject.SetActive(true);
        ui.PopularityAnim.Play("UIOpenAnimation");
        StartCoroutine(AddButtonEvent());
    }

    IEnumerator AddButtonEvent()
    {
        // Waits ten frames before adding the close listeners, so clicks during the open animation
        // have nothing to call.
        for (int i = 0; i < 10; i++)
            yield return null;
        ui.CloseBtn_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseBtn_Big);
        ui.CloseBtn_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseBtn_Small);
    }


    void ShowInit()
    {
        currentPop = MyData.player.Popularity;
        int targetPopID = 0;
        // The loop keeps the last tier whose PopularityNum the player has reached, so it needs the
        // values enumerated in ascending threshold order. For example, thresholds 0, 10 and 30
        // with popularity 25 give the tier with threshold 10. If no threshold is reached the id
        // stays 0, so the table needs an entry with id 0.
        foreach (var item in MyDictionary.dicMyPopularity.Values)
        {
            if (currentPop >= item.PopularityNum)
                targetPopID = item.Id;
        }
        MyPopularity targetPop = MyDictionary.dicMyPopularity[targetPopID];
        MyPopularity nextPop = null;
        // The next tier is the id one higher. When it is absent the player is at the top tier and
        // nextPop stays null.
        if (MyDictionary.dicMyPopularity.ContainsKey(targetPopID + 1))
            nextPop = MyDictionary.dicMyPopularity[targetPopID + 1];
        // Values below 10 are shown as 10 in the first number text; the second number always shows
        // the real value.
        if (currentPop<10)
            ui.PopularityNum_1.text = "10";
        else
            ui.PopularityNum_1.text = currentPop.ToString();
        ui.PopularityNum_2.text = currentPop.ToString();
        ui.NpcNum.text = targetPop.SceneNpcMaxNumber.ToString();

        // At the top tier the remaining-points icon and number are hidden, and the highest-tier
        // marker is shown instead.
        if (nextPop == null)
        {
            ui.PopularityUnlockHint_3.text = MyDictionary.dicLanguageTable["PopularityUnlockHint_3_1"][MyData.LanguageID];
            ui.PopularityUnlockHint_3_SF.SetLayoutHorizontal();
            ui.UnlockHint_3_IconGo.gameObject.SetActive(false);
            ui.PopularityNum3.gameObject.SetActive(false);
            ui.PopularityCurrentNum.text = currentPop.ToString();
            ui.HighestShowGo.SetActive(true);
        }
        else
        {
            ui.PopularityUnlockHint_3.text = MyDictionary.dicLanguageTable["PopularityUnlockHint_3"][MyData.LanguageID];
            ui.PopularityUnlockHint_3_SF.SetLayoutHorizontal();
            ui.UnlockHint_3_IconGo.gameObject.SetActive(true);
            ui.PopularityNum3.gameObject.SetActive(true);
            // For example, popularity 25 with a next threshold of 30 shows "25/30" and 5 points
            // remaining.
            ui.PopularityCurrentNum.text = currentPop + "/" + nextPop.PopularityNum;
            ui.PopularityNum3.text = (nextPop.PopularityNum - currentPop).ToString();
            ui.HighestShowGo.SetActive(false);
        }

        if (targetPop.listUnlock.Count < 1)
        {
            ui.PopularityUnlockNone_1.SetActive(true);
        }
        else
        {
            ui.PopularityUnlockNone_1.SetActive(false);
            for (int i = 0; i < targetPop.listUnlock.Count; i++)
            {
                // Each entry is a pooled object with a new PopularityUnlockItemCont added. Its
                // image button is given this panel's press handling, so ButtonDownAnim can open
                // the entry's hint.
                GameObject item = MyPoolManager.instance.GetGameObj("PopularityUnlockItem", ui.UnlockItemContent_1);
                PopularityUnlockItemCont itemCont = item.AddComponent<PopularityUnlockItemCont>();
                itemCont.Init(targetPop.listUnlock[i]);
                AddDownUpAndExitEvent(itemCont.ui.UnlockImageBtn); 
            }
            // Dragging is enabled only above five entries: six unlocks can be dragged, five
            // cannot.
            if (targetPop.listUnlock.Count > 5)
                ui.UnlockItemScroll_1.is_Drag = true;
            else
                ui.UnlockItemScroll_1.is_Drag = false;
        }

        // The second list stays empty both at the top tier and when the next tier has no unlocks.
        if (nextPop == null || nextPop.listUnlock.Count < 1)
        {
            ui.PopularityUnlockNone_2.SetActive(true);
        }
        else
        {
            ui.PopularityUnlockNone_2.SetActive(false);
            for (int i = 0; i < nextPop.listUnlock.Count; i++)
            {
                GameObject item = MyPoolManager.instance.GetGameObj("PopularityUnlockItem", ui.UnlockItemContent_2);
                PopularityUnlockItemCont itemCont = item.AddComponent<PopularityUnlockItemCont>();
                itemCont.Init(nextPop.listUnlock[i]);
                AddDownUpAndExitEvent(itemCont.ui.UnlockImageBtn);
            }
            if (nextPop.listUnlock.Count > 5)
                ui.UnlockItemScroll_2.is_Drag = true;
            else
                ui.UnlockItemScroll_2.is_Drag = false;
            Debug.Log(ui.UnlockItemScroll_2.is_Drag);
        }
            
    }

    void Close()
    {
        // Clearing the base-class flag keeps a repeated click from closing again before the
        // deferred Destroy takes effect.
        if (isCanExecuteClickEvent)
        {
            Close_1();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Closes without the click check and re-enables the camera movement that Awake turned off.
    /// </summary>
    public void Close_1()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        Destroy(gameObject);
    }



    protected override void ButtonDownAnim(GameObject go)
    {
        if (go == null)
            return;
        // Pressing an unlock image opens that entry's hint; the item controller sits on the
        // image's parent.
        if (go.name.Equals("UnlockImage"))
        {
            go.transform.parent.GetComponent<PopularityUnlockItemCont>().InformationHint();
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
            anim.Play("ButtonOnclickDown");
    }

    protected override void ButtonUpAnim(GameObject go)
    {
        if (go == null)
            return;
        if (go.name.Equals("UnlockImage"))
        {
            AllInformationPrompt2018.Instance.HintInformationHide();
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
            anim.Play("ButtonOnclickUp");
    }
}
