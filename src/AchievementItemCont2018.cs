/*
 * Drives one row of the achievement list. Init binds the row's UI references, its saved progress
 * record and its static definition, then ShowInit draws the name, the progress text, the slider,
 * the tier stars, the reward icons and the receive button. Later changes arrive through the
 * CurrentNumber and CurrentLevel setters. A level change plays the shared claim animation at the
 * new star, waits for it to end, grants the rewards and draws the row again. The row keeps the
 * manager's counters IsCanReceiveAchNumber and CurrentFinishNumber in step with what it shows.
 * Init must run before either setter is used, because every other method reads myAchievement and
 * myAchievementDB.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class AchievementItemCont2018 : MonoBehaviour {
    public AchievementItemUI achievementItemUI;
    private int achId;
    private MyAchievementDB myAchievementDB;
    private MyAchievement myAchievement;
    /// <summary>
    /// currentNumber and currentLevel mirror the saved record's Number and Level. Level runs from 0
    /// to 3, where 3 means every tier is done. While the level is below 3 it indexes
    /// TargetNumberArray directly.
    /// </summary>
    private int currentNumber;
    private int currentLevel;

    /// <summary>
    /// Holds the progress as of the last draw, so ChangeNumber can detect the update that crosses
    /// the target rather than every update after it.
    /// </summary>
    private int oldNumber;
    /// <summary>
    /// Star of the tier just claimed; ChangeLevel sets it and IeChangeLevel reads it after its
    /// wait.
    /// </summary>
    private Transform currentLevelUpTrans;

    /// <summary>
    /// ShowInit fills this only when the reward dictionary has a "diamond" key; otherwise the
    /// previous value stays.
    /// </summary>
    public int diamondNum;
    /// <summary>
    /// Full size of the progress bar, passed to MyTools.ChangeSlider together with the 0 to 1 fill
    /// ratio.
    /// </summary>
    private Vector2 sliderMaxSize = new Vector2(458, 50);

    /// <summary> 序号 </summary>
    public int serialNumber;
    public AchievementItemUI AchievementItemUI {
        set{ achievementItemUI = value; }
        get{ return achievementItemUI; }
    }
    public int AchId {
        set { achId = value; }
        get { return achId; }
    }
    public MyAchievementDB MyAchievementDB
    {
        set { myAchievementDB = value; }
        get { return myAchievementDB; }
    }
    /// <summary>
    /// ShowInit writes the backing fields directly, so a full draw does not set off these setters'
    /// partial redraws and animations.
    /// </summary>
    public int CurrentNumber {
        set {
            currentNumber = value;
            ChangeNumber();
        }
        get { return currentNumber; }
    }
    /// <summary>
    /// The new level must be at least 1, because ChangeLevel reads star child currentLevel - 1.
    /// </summary>
    public int CurrentLevel {
        set {
            currentLevel = value;
            ChangeLevel();
        }
        get { return currentLevel; }
    }



    #region 管线函数
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="_achievementItemUI"></param>
    /// <param name="_achId"></param>
    /// <param name="_myAchievementDB"></param>
    public void Init(AchievementItemUI _achievementItemUI, int _achId, MyAchievementDB _myAchievementDB, int _serialNumber) {
        achievementItemUI = _achievementItemUI;
        achId = _achId;
        myAchievementDB = _myAchievementDB;
        // The static definition is looked up once here; an id missing from
        // MyDictionary.dicMyAchievement throws KeyNotFoundException.
        myAchievement = MyDictionary.dicMyAchievement[achId];
        serialNumber = _serialNumber;
        // Passing true skips the scale animation and the list refresh at the end of ShowInit.
        ShowInit(true);
    }

    private void ShowInit(bool isStart = false) {
        oldNumber = myAchievementDB.Number;
        currentLevel = myAchievementDB.Level;
        currentNumber = oldNumber = myAchievementDB.Number;
        //成就图标显示
        achievementItemUI.AchievementIDPic.sprite = MyPoolManager.instance.GetSprite(myAchievement.AchievementPicID);
        //成就文本显示
        int checkIndex = currentLevel;
        // A finished achievement (level 3) has no next tier, so the last tier's text and target
        // are shown. Level 0 gives index 0, level 2 gives index 2, and level 3 also gives index 2.
        if (currentLevel < 3)
        {
            checkIndex = currentLevel;
        }
        else
        {
            checkIndex = currentLevel - 1;
        }
        achievementItemUI.AchievementName.text = MyDictionary.dicMyAchLanguage[myAchievement.AchievementNameIDArray[checkIndex]][MyData.LanguageID];
        achievementItemUI.AchievementContent.text = string.Format(MyDictionary.dicMyAchLanguage[myAchievement.AchievementContentID][MyData.LanguageID], myAchievement.TargetNumberArray[checkIndex]);
        achievementItemUI.AchievementNumber.text = currentNumber + "/" + myAchievement.TargetNumberArray[checkIndex];
        // The float multiply avoids integer division, which would give 0 for 3 of 10. The clamp
        // keeps 15 of a target of 10 at a full bar.
        float value = Mathf.Clamp((currentNumber * 1f) / myAchievement.TargetNumberArray[checkIndex], 0, 1);
        Vector2 nv = MyTools.ChangeSlider(sliderMaxSize, value, 20f, 0.5f);
        achievementItemUI.SliderRect.sizeDelta = nv;
        // The button's children act as states: child 0 shows when the target is reached, child 2
        // when it is not, and child 1 stays hidden here.
        if (currentNumber >= myAchievement.TargetNumberArray[checkIndex])
        {
            achievementItemUI.ReceiveButton.transform.GetChild(0).gameObject.SetActive(true);
            achievementItemUI.ReceiveButton.transform.GetChild(1).gameObject.SetActive(false);
            achievementItemUI.ReceiveButton.transform.GetChild(2).gameObject.SetActive(false);
        }
        else
        {
            achievementItemUI.ReceiveButton.transform.GetChild(0).gameObject.SetActive(false);
            achievementItemUI.ReceiveButton.transform.GetChild(1).gameObject.SetActive(false);
            achievementItemUI.ReceiveButton.transform.GetChild(2).gameObject.SetActive(true);
        }
        // Each draw of a claimable row adds one to the manager's count. IeChangeLevel takes one
        // away before drawing again, so a row whose next tier is already met is counted once more.
        if (currentLevel < 3 && currentNumber >= myAchievement.TargetNumberArray[checkIndex])
        {
            AchievementMgr2018.Instance.IsCanReceiveAchNumber = AchievementMgr2018.Instance.IsCanReceiveAchNumber + 1;
        }
        // Stars below the level show their earned look (child 1) and the rest show child 0. For
        // example, level 2 lights stars 0 and 1.
        for (int i = 0; i < 3; i++)
        {
            Transform trans = achievementItemUI.Level.GetChild(i);
            if (i < currentLevel)
            {
                trans.GetChild(0).gameObject.SetActive(false);
                trans.GetChild(1).gameObject.SetActive(true);
            }
            else
            {
                trans.GetChild(0).gameObject.SetActive(true);
                trans.GetChild(1).gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < achievementItemUI.Reward.childCount; i++)
        {
            achievementItemUI.Reward.GetChild(i).gameObject.SetActive(false);
        }
        // Reward child 0 is kept for a portrait; it stays hidden when the id is null, empty or
        // "0".
        if (myAchievement.PortraitRewardID!= null && myAchievement.PortraitRewardID != string.Empty && myAchievement.PortraitRewardID != "0")
        {
            Transform reward = achievementItemUI.Reward.GetChild(0);
            reward.gameObject.SetActive(true);
            reward.Find("RewardType").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(myAchievement.PortraitRewardID);
        }
        int i2 = 1;
        // Only the first two entries, in the dictionary's enumeration order, get children 1 and 2.
        // RewardAnim walks the same order, so each grant flies from the icon that shows it.
        // Unknown keys keep the diamond sprite.
        foreach (string d in myAchievement.DicReward.Keys)
        {
            if (i2 > 2)
            {
                break;
            }
            string path = "DiamondSprite";
            switch (d)
            {
                case "diamond":
                    path = "DiamondSprite";
                    break;
                case "gold":
                    path = "GoldSprite";
                    break;
                case "exp":
                    path = "ExperienceSprite";
                    break;
                case "ticket1":
                    path = "ticket_common";
                    break;
                case "ticket2":
                    path = "ticket_good";
                    break;
                case "ticket3":
                    path = "ticket_great";
                    break;
                case "ticket4":
                    path = "ticket_legendary";
                    break;
                default:
                    break;
            }
            Transform reward = achievementItemUI.Reward.GetChild(i2++);
            reward.gameObject.SetActive(true);
            reward.Find("RewardType").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(path);
            reward.Find("Number").GetComponent<Text>().text = "x" + myAchievement.DicReward[d];
            if (d.Equals("diamond"))
            {
                diamondNum = myAchievement.DicReward[d];
            }
        }

        // At level 3 the row switches to its finished look, which also hides the rewards and the
        // receive button.
        if (currentLevel < 3)
        {
            ThisAchIsFinish(false);
        }
        else
        {
            ThisAchIsFinish(true);
        }

        // After a claim, a row with nothing left to claim plays its scale animation and then asks
        // the manager to refresh. A row whose next tier is already met stays as it is.
        if (!isStart)
        {
            if (!IsCanReceive())
            {
                achievementItemUI.AchievementItemAnim.Play("AchievementItemScale");
                StartCoroutine(IeReceiveRefresh());
            }
        }
    }

    /// <summary>
    /// Waits a fixed 0.2 seconds, then checks every frame until the scale animation ends before
    /// passing this row to the manager's ReceiveRefresh.
    /// </summary>
    IEnumerator IeReceiveRefresh() {
        yield return new WaitForSeconds(0.2f);
        while (achievementItemUI.AchievementItemAnim.isPlaying) {
            yield return null;
        }

        AchievementMgr2018.Instance.ReceiveRefresh(this);
    }

    /// <summary>
    /// Toggles the paired finished and unfinished objects. Passing true shows the completed
    /// background, slider, picture box, text background and label, and hides the reward row and the
    /// receive button.
    /// </summary>
    private void ThisAchIsFinish(bool isFinish) {
        achievementItemUI.UnfinishedItemBg.gameObject.SetActive(!isFinish);
        achievementItemUI.FinishedItemBg.gameObject.SetActive(isFinish);
        achievementItemUI.UnfinishedSliderBg.gameObject.SetActive(!isFinish);
        achievementItemUI.FinishedSliderBg.gameObject.SetActive(isFinish);
        achievementItemUI.FinishedAchievementPicBox.gameObject.SetActive(isFinish);
        achievementItemUI.FinishedTextBg.gameObject.SetActive(isFinish);

        achievementItemUI.RewardTextTrans.gameObject.SetActive(!isFinish);
        achievementItemUI.BioWorkCompletedTextTrans.gameObject.SetActive(isFinish);

        achievementItemUI.Reward.gameObject.SetActive(!isFinish);
        achievementItemUI.ReceiveButton.gameObject.SetActive(!isFinish);
    }

    /// <summary>
    /// The bar is redrawn only below level 3; at level 3 only the text changes, against the last
    /// target. The button switches to ready only on the update that crosses the target: with a
    /// target of 10, going from 8 to 12 switches it, but going from 12 to 14 does not.
    /// </summary>
    private void ChangeNumber() {
        int checkIndex;
        if (currentLevel < 3)
        {
            checkIndex = currentLevel;
            float value = Mathf.Clamp((currentNumber * 1f) / myAchievement.TargetNumberArray[checkIndex], 0, 1);
            Vector2 nv = MyTools.ChangeSlider(sliderMaxSize, value, 20f, 0.5f);
            achievementItemUI.SliderRect.sizeDelta = nv;
        }
        else
        {
            checkIndex = currentLevel - 1;
        }

        achievementItemUI.AchievementNumber.text = currentNumber + "/" + myAchievement.TargetNumberArray[checkIndex];
        if (currentNumber >= myAchievement.TargetNumberArray[checkIndex] && oldNumber < myAchievement.TargetNumberArray[checkIndex])
        {
            achievementItemUI.ReceiveButton.transform.GetChild(0).gameObject.SetActive(true);
            achievementItemUI.ReceiveButton.transform.GetChild(1).gameObject.SetActive(false);
            achievementItemUI.ReceiveButton.transform.GetChild(2).gameObject.SetActive(false);
        }
        oldNumber = myAchievementDB.Number;
    }

    private void ChangeLevel() {
        // The level already holds the new value, so currentLevel - 1 is the star just earned:
        // reaching level 1 picks star 0.
        currentLevelUpTrans = achievementItemUI.Level.GetChild(currentLevel - 1);
        AchievementMgr2018.Instance.ui.ReceiveAnim.transform.position = currentLevelUpTrans.position;
        AchievementMgr2018.Instance.ui.ReceiveAnimation.gameObject.SetActive(true);
        AchievementMgr2018.Instance.ui.ReceiveAnim.Play("OneAchReceiveAnim");

        StartCoroutine(IeChangeLevel());
    }

    /// <summary>
    /// Waits 0.4 seconds, then until the shared claim animation ends. It then lights the star,
    /// moves one from the claimable count to the finished count, grants the rewards and draws the
    /// row again with isStart false.
    /// </summary>
    IEnumerator IeChangeLevel() {
        yield return new WaitForSeconds(0.4f);
        while (AchievementMgr2018.Instance.ui.ReceiveAnim.isPlaying) {
            yield return null;
        }

        AchievementMgr2018.Instance.ui.ReceiveAnimation.gameObject.SetActive(false);
        currentLevelUpTrans.GetChild(0).gameObject.SetActive(false);
        currentLevelUpTrans.GetChild(1).gameObject.SetActive(true);
        AchievementMgr2018.Instance.CurrentFinishNumber = AchievementMgr2018.Instance.CurrentFinishNumber + 1;
        AchievementMgr2018.Instance.IsCanReceiveAchNumber = AchievementMgr2018.Instance.IsCanReceiveAchNumber - 1;
        RewardAnim();
        ShowInit(false);
    }

    /// <summary>
    /// Diamonds are doubled when the manager's isShare is set. Diamonds and gold go through
    /// MyGDEController's non-synchronizing changes, and experience calls PlayerUp when ExpUp
    /// returns true. Ticket keys grant nothing here. The loop stops after the second entry,
    /// matching the two icons drawn by ShowInit.
    /// </summary>
    private void RewardAnim() {
        int i2 = 1;
        foreach (string d in myAchievement.DicReward.Keys)
        {
            if (i2 > 2)
            {
                return;
            }
            int num = myAchievement.DicReward[d];
            Transform reward = achievementItemUI.Reward.GetChild(i2++).Find("RewardType");
            switch (d)
            {
                case "diamond":
                    if (AchievementMgr2018.Instance.isShare)
                    {
                        num *= 2;
                    }
                    MyGDEController.ChangeDiamondNotSynchronize(num);
                    MyTools.PickThing(reward, num, FlyType.diamond, true);
                    break;
                case "gold":
                    MyGDEController.ChangeGoldNotSynchronize(num);
                    MyTools.PickThing(reward, num, FlyType.gold, true);
                    break;
                case "exp":
                    MyTools.PickThing(reward, num, FlyType.exp, true);
                    bool isup = MyGDEController.ExpUp(num);
                    if (isup)
                    {
                        AchievementMgr2018.Instance.PlayerUp();
                    }
                    break;
                case "ticket1":
                    break;
                case "ticket2":
                    break;
                case "ticket3":
                    break;
                case "ticket4":
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// If the target is not reached, only a hint text is shown. Otherwise the manager stores the
    /// new level and updates the list, and one Achievement system task event is saved.
    /// </summary>
    public void Receive() {
        if (!IsCanReceive())
        {
            WaitOpenHint.Instance.TextHint("目标未达成");
            return;
        }
        AchievementManager.Instance.UpdateOneAchLevel(achId);
        MyTools.SaveDataBase_SystemTask(Task_EventType.Achievement, 1, -1);
    }

    /// <summary>
    /// Shows the name and target text of the tier at index beside go, whatever the row's current
    /// level is.
    /// </summary>
    public void HintInformationShow(GameObject go, int index) {
        string nameStr = MyDictionary.dicMyAchLanguage[myAchievement.AchievementNameIDArray[index]][MyData.LanguageID];
        string contentStr = string.Format(MyDictionary.dicMyAchLanguage[myAchievement.AchievementContentID][MyData.LanguageID], myAchievement.TargetNumberArray[index]);
        AllInformationPrompt2018.Instance.HintInformationShow(go.transform, nameStr, contentStr, 50, 40, -40, 1);
    }

    /// <summary>
    /// A row is claimable only below level 3 and with progress at least the current target. For
    /// example, 10 against a target of 10 is claimable, while a row at level 3 never is.
    /// </summary>
    public bool IsCanReceive() {
        if (currentLevel < 3)
        {
            if (currentNumber < myAchievement.TargetNumberArray[currentLevel])
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return false;
        }
    }
    #endregion
}
