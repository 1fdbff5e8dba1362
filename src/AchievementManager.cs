/*
 * Owns the saved progress of every achievement as records keyed by achievement id. Awake loads
 * them from the database and adds records for ids in the static table that have none yet. Progress
 * arrives as (typeID, eventID) pairs, which MyDictionary.dicMyAchievementID maps to an id. Each
 * change is written to the record and the database, and passed to AchievementMgr2018 when it
 * exists. Crossing the current tier's target can show a hint and raises the claimable count. A
 * claim raises the level, stores it and starts the list's level animation.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchievementManager : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so the last instance to wake replaces any earlier one.
    /// </summary>
    public static AchievementManager Instance;
    public Dictionary<int, MyAchievementDB> dicMyAchievementDB = new Dictionary<int, MyAchievementDB>();
    public int finishAchievementID = -1;

    private void Awake() {
        Instance = this;
        dicMyAchievementDB = SqliteMethodImplementation.GetInstance().GetMyAchievement_All();
        // Achievements of the table that the save does not hold yet start at number 0, level 0.
        List<MyAchievementDB> listNew = new List<MyAchievementDB>();
        foreach (int id in MyDictionary.dicMyAchievement.Keys) {
            if (!dicMyAchievementDB.ContainsKey(id)) {
                listNew.Add(new MyAchievementDB { Id = id });
            }
        }
        // The table is read again after the insert so the dictionary also holds the stored records
        // for the new ids.
        if (listNew.Count > 0) {
            SqliteMethodImplementation.GetInstance().AddOneNewAchievement(listNew);
            dicMyAchievementDB = SqliteMethodImplementation.GetInstance().GetMyAchievement_All();
        }
    }

    /// <summary>
    /// Opens the achievement view through MainInterfaceNew after the Awake calls have run.
    /// </summary>
    void Start() {
        MainInterfaceNew.Instance.GoAchievement();
    }

    /// <summary>
    /// Adds changeNumber to the progress, stores it and updates the list. The crossing test uses
    /// the unclaimed level: with a target of 10, going from 9 to 11 shows the hint and counts once,
    /// while 11 to 13 does neither.
    /// </summary>
    private void UpdateOneAch_ChangeNum(int id, int changeNumber) {
        int oldNum = dicMyAchievementDB[id].Number;
        int newNum = oldNum + changeNumber;
        dicMyAchievementDB[id].Number = newNum;
        SqliteMethodImplementation.GetInstance().UpdateOneAchNumber(id, dicMyAchievementDB[id].Number);

        if (AchievementMgr2018.Instance != null) {
            AchievementMgr2018.Instance.ChangeNumber(id, newNum);
        }
        int checkLevel = dicMyAchievementDB[id].Level;
        if (checkLevel < 3)
        {
            int checkNumber = MyDictionary.dicMyAchievement[id].TargetNumberArray[checkLevel];
            if (newNum >= checkNumber && oldNum < checkNumber)
            {
                // The popup appears only when the player's grade reaches the value stored under
                // MyValue.Key_120; the claimable count rises either way.
                if (MyData.player.Grade >= System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_120]))
                {
                    TaskFinishHint.Instance.TextHint(string.Format(MyDictionary.dicLanguageTable["Achieve_1"][MyData.LanguageID], MyDictionary.dicMyAchLanguage[MyDictionary.dicMyAchievement[id].AchievementNameIDArray[checkLevel]][MyData.LanguageID]));
                }
                if (AchievementMgr2018.Instance != null)
                {
                    AchievementMgr2018.Instance.IsCanReceiveAchNumber = AchievementMgr2018.Instance.IsCanReceiveAchNumber + 1;
                }
            }
        }
    }

    /// <summary>
    /// An unknown typeID or eventID is dropped without a log.
    /// </summary>
    public void UpdateOneAch_ChangeNum(string typeID, int eventID, int changeNumber) {
        if (!MyDictionary.dicMyAchievementID.ContainsKey(typeID)) {
            return;
        }
        if (!MyDictionary.dicMyAchievementID[typeID].ContainsKey(eventID)) {
            return;
        }
        int id = MyDictionary.dicMyAchievementID[typeID][eventID];
        UpdateOneAch_ChangeNum(id, changeNumber);
    }

    /// <summary>
    /// Keeps only a higher value: a newNumber of 5 when 7 is stored changes nothing. Otherwise it
    /// follows the same store, notify and crossing steps as the additive update.
    /// </summary>
    private void UpdateOneAch_NewNum(int id, int newNumber) {
        int oldNum = dicMyAchievementDB[id].Number;
        if (newNumber <= oldNum)
        {
            return;
        }

        dicMyAchievementDB[id].Number = newNumber;
        SqliteMethodImplementation.GetInstance().UpdateOneAchNumber(id, dicMyAchievementDB[id].Number);

        if (AchievementMgr2018.Instance != null)
        {
            AchievementMgr2018.Instance.ChangeNumber(id, newNumber);
        }

        int checkLevel = dicMyAchievementDB[id].Level;
        if (checkLevel < 3)
        {
            int checkNumber = MyDictionary.dicMyAchievement[id].TargetNumberArray[checkLevel];
            if (newNumber >= checkNumber && oldNum < checkNumber)
            {
                if (MyData.player.Grade >= System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_120]))
                {
                    TaskFinishHint.Instance.TextHint(string.Format(MyDictionary.dicLanguageTable["Achieve_1"][MyData.LanguageID], MyDictionary.dicMyAchLanguage[MyDictionary.dicMyAchievement[id].AchievementNameIDArray[checkLevel]][MyData.LanguageID]));
                }
                if (AchievementMgr2018.Instance != null)
                {
                    AchievementMgr2018.Instance.IsCanReceiveAchNumber = AchievementMgr2018.Instance.IsCanReceiveAchNumber + 1;
                }
            }
        }
    }

    public void UpdateOneAch_NewNum(string typeID, int eventID, int newNumber) {
        if (!MyDictionary.dicMyAchievementID.ContainsKey(typeID)) {
            return;
        }
        if (!MyDictionary.dicMyAchievementID[typeID].ContainsKey(eventID)) {
            return;
        }
        int id = MyDictionary.dicMyAchievementID[typeID][eventID];
        UpdateOneAch_NewNum(id, newNumber);
    }

    /// <summary>
    /// Expects AchievementMgr2018.Instance to exist. The finish count is read before ChangeLevel
    /// and saved plus one, which is the total including this claim. The list's own
    /// CurrentFinishNumber rises only when the row's level animation ends.
    /// </summary>
    public void UpdateOneAchLevel(int id) {
        int oldLevel = dicMyAchievementDB[id].Level;
        // Level 3 is the cap; a claim beyond it only logs an error.
        if (oldLevel >= 3) {
            Debug.LogError("成就等级出现错误！");
            return;
        }
        int newlevel = oldLevel + 1;
        dicMyAchievementDB[id].Level = newlevel;
        SqliteMethodImplementation.GetInstance().UpdateOneAchLevel(id, dicMyAchievementDB[id].Level);

        int oldFinishNumber = AchievementMgr2018.Instance.CurrentFinishNumber;
        AchievementMgr2018.Instance.ChangeLevel(id, newlevel);
        MyTools.SaveDataBase_Achievement(AchievementType.FinishAchievementNumber.ToString(), oldFinishNumber + 1, 0, 1);
    }

    /// <summary>
    /// Unlike the progress overloads, this one logs unknown keys as errors.
    /// </summary>
    public void UpdateOneAchLevel(string typeID, int eventID) {
        if (!MyDictionary.dicMyAchievementID.ContainsKey(typeID))
        {
            Debug.LogError("成就错误类型 typeID = " + typeID);
             return;
        }
        if (!MyDictionary.dicMyAchievementID[typeID].ContainsKey(eventID))
        {
            Debug.LogError("成就错误事件 eventID = " + eventID);
            return;
        }
        int id = MyDictionary.dicMyAchievementID[typeID][eventID];
        UpdateOneAchLevel(id);
    }
}
