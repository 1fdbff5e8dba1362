/*
 * Runs three daily target-task slots and a four-tier super gift, keeping the shared
 * TargetTask_Value cache in step with the SQLite store. Awake parses gift config, loads the slots
 * and gift record, creates any missing ones once the player reaches the open level, then sets the
 * main-interface red hint. Game events report progress through UpdateOneTargetTask_ChangeNum,
 * which finds tasks by event type and event ID. A slot emptied to TaskID -1 counts down in Update
 * and is refilled by GetOneNewTargetTask. Most changes are written to the database and the cache,
 * then the open panel and red hint are refreshed.
 */
using UnityEngine;
using System.Collections.Generic;
public class TargetTaskManager : MonoBehaviour 
{
	/// <summary>
	/// Set in Awake, so it points at the most recently awakened manager.
	/// </summary>
	public static TargetTaskManager instance = null;

	public int targetTaskOpenLevel = 0;
	public Transform redHint;

	/// <summary>
	/// Compared against differences of MyTools.GetCurrentTimeStamp values, so it shares that
	/// function's units.
	/// </summary>
	private int refreshTime = 0;
	/// <summary>
	/// True while at least one slot is waiting for a new task; it gates the countdown loop in
	/// Update and is recomputed by every GetMyTargetTaskDB.
	/// </summary>
	public bool isHaveRefreshTT = false;

	public bool isOpenTTPanel = false;

	/// <summary>
	/// Index i holds the remaining wait of the slot whose Id is i + 1.
	/// </summary>
	public float[] countDown = new float[3];
	public bool[] isCountDown = new bool[3];	//1, 2, 3

	void Awake()
	{
		instance = this;
		isOpenTTPanel = false;

		targetTaskOpenLevel = System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_21]);
		refreshTime = System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_26]);

		// Groups are split on '|', items on '&', and each item is "ticketID*ticketNumber"; the
		// group index becomes the key, so "5*2&7*1|9*3" gives key 0 two gifts and key 1 one gift.
		string[] str = MyDictionary.dicMyValue[MyValue.Key_116].Split('|'); 
		for (int i = 0; i < str.Length; i++)
		{
			string[] strr = str[i].Split('&');

			if(!TargetTask_Value.GetInstance ().dicMyTTSuperGift.ContainsKey (i))
			{
				List<MyTTSuperGift> tempMyList = new List<MyTTSuperGift> ();
				TargetTask_Value.GetInstance().dicMyTTSuperGift.Add (i, tempMyList);
			}

			for (int j = 0; j < strr.Length; j++)
			{
				string[] strrr = strr [j].Split ('*');
				MyTTSuperGift tempSG = new MyTTSuperGift ();
				tempSG.ticketID = System.Convert.ToInt32 (strrr [0]);
				tempSG.ticketNumber = System.Convert.ToInt32 (strrr [1]);

				TargetTask_Value.GetInstance ().dicMyTTSuperGift [i].Add (tempSG);
			}
		}

       
		// Read from the main interface, so MainInterfaceNew.Instance must already exist when this
		// Awake runs.
		redHint = MainInterfaceNew.Instance.targetTaskRedImageHint;

		// Order matters: the init check counts loaded slots and tests the loaded gift record for
		// null, and the red hint reads both.
		GetMyTargetTaskDB ();
		GetMyTargetTaskSuperGiftDB ();
		TargetTaskDBInitJudge();
		MainInterfaceRedListen ();
	}

	void Update()
	{
		if (MyData.player.Grade < targetTaskOpenLevel)
		{
			return;
		}


		if (isHaveRefreshTT) 
		{
			for (int i = 0; i < isCountDown.Length; i++) 
			{
				if (!isCountDown [i]) 
				{
					continue;
				}

				// When a countdown reaches zero the slot is refilled; the reload inside
				// GetOneNewTargetTask clears isCountDown for a filled slot, or restarts a full
				// wait if no task was available.
				countDown [i] -= Time.deltaTime;
				if (countDown [i] <= 0f) 
				{
					GetOneNewTargetTask (i + 1);

					if (isOpenTTPanel && TargetTaskMgr2018.instance != null)
					{
						// Panel children are ordered by slot, so child i shows the slot with Id i
						// + 1.
						Transform currentTaskContent = TargetTaskMgr2018.instance.targetTaskUI.DailyTaskContent.GetChild (i);
						TargetTaskItemContent tempTTIC = currentTaskContent.GetComponent<TargetTaskItemContent> ();
						if (tempTTIC != null)
						{
							tempTTIC.DataInit ();
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Adds changeNumber to the task matching the event and clamps at DemandNum: current 3, change
	/// 4, demand 5 gives 7, stored as 5 with the finished flag set, and the hint shows "5/5".
	/// Returns early below the open level, for an unknown type or ID, or when the task is already
	/// finished.
	/// </summary>
	public void UpdateOneTargetTask_ChangeNum(int eventType, int changeNumber, int eventID = -1)
	{
		if (MyData.player.Grade < targetTaskOpenLevel)
		{
			return;
		}

		if (!TargetTask_Value.GetInstance().dicMyTargetTaskEvent.ContainsKey (eventType))
		{
			return;
		}
		if (!TargetTask_Value.GetInstance ().dicMyTargetTaskEvent [eventType].ContainsKey (eventID)) 
		{
			return;
		}

		if (TargetTask_Value.GetInstance ().dicMyTargetTaskEvent [eventType] [eventID].TargetIsFinish == 1) 
		{
			return;
		}

		MyTools.Log (string.Format ("TargetTaskManager. UpdateOneTargetTask_ChangeNum() eventType = '{0}', changeNumber = '{1}', eventID = {2}", eventType, changeNumber, eventID));
        // The event index holds the same objects as dicMyTargetTaskDB (the type is a class, since
        // null is returned for it elsewhere), so the updates through dicMyTargetTaskDB below also
        // change this entry.
        MyTargetTaskDB old = TargetTask_Value.GetInstance ().dicMyTargetTaskEvent [eventType] [eventID];
		int tempNumber = old.CurrentFinishNum + changeNumber;

		MyTargetTask targetTask = MyDictionary.dicMyTargetTask [old.TaskID];

		if (tempNumber >= old.DemandNum)
		{
			tempNumber = old.DemandNum;

			SqliteMethodImplementation.GetInstance ().UpdateMyTargetTaskDB_Target (old.Id, tempNumber, 1);

			TargetTask_Value.GetInstance ().dicMyTargetTaskDB [old.Id].CurrentFinishNum = tempNumber;
			TargetTask_Value.GetInstance ().dicMyTargetTaskDB [old.Id].TargetIsFinish = 1;

			// The boolean tells the hint whether the target was just completed.
			TaskFinishHint.Instance.TextHint (string.Format (MyDictionary.dicLanguageTable [targetTask.TaskTargetLangID] [MyData.LanguageID], targetTask.TargetNumber), true, tempNumber + "/" + old.DemandNum);
        }
		else
		{
			SqliteMethodImplementation.GetInstance ().UpdateMyTargetTaskDB_Target (old.Id, tempNumber, 0);

			TargetTask_Value.GetInstance ().dicMyTargetTaskDB [old.Id].CurrentFinishNum = tempNumber;



			TaskFinishHint.Instance.TextHint (string.Format (MyDictionary.dicLanguageTable [targetTask.TaskTargetLangID][MyData.LanguageID], targetTask.TargetNumber), false, tempNumber + "/" + old.DemandNum);
		}

		if (isOpenTTPanel && TargetTaskMgr2018.instance != null) 
		{
			// Slot Ids start at 1, so the panel child index is Id - 1.
			Transform currentTaskContent = TargetTaskMgr2018.instance.targetTaskUI.DailyTaskContent.GetChild (old.Id - 1);
			TargetTaskItemContent tempTTIC = currentTaskContent.GetComponent<TargetTaskItemContent> ();
			if (tempTTIC != null) 
			{
				tempTTIC.DataBaseRefresh ();
			}
		}

        MainInterfaceRedListen();
    }

	/// <summary>
	/// The total count grows without limit, while the current count stops at 12, the highest gift
	/// threshold checked in MainInterfaceRedListen; at 12 only the total still rises.
	/// </summary>
	public void UpdateCurrentFinishedTTNumber()
	{

		TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_totalFinishTaskNum++;
		if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum < 12) 
		{
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum++;
		}

		SqliteMethodImplementation.GetInstance ().UpdateTTSuperGift (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB);

		if (isOpenTTPanel && TargetTaskMgr2018.instance != null)
		{
			TargetTaskMgr2018.instance.RefreshSuperGift ();
		}

		MainInterfaceRedListen ();
	}

	/// <summary>
	/// Rebuilds both caches from the database. Slot keys are used as array indices key - 1, so Ids
	/// must be 1 to 3.
	/// </summary>
	public void GetMyTargetTaskDB()
	{
		isHaveRefreshTT = false;

		TargetTask_Value.GetInstance ().dicMyTargetTaskDB.Clear ();
		TargetTask_Value.GetInstance ().dicMyTargetTaskEvent.Clear ();
		TargetTask_Value.GetInstance ().dicMyTargetTaskDB = SqliteMethodImplementation.GetInstance ().GetTargetTaskDB ();
		// On a null or empty result the event index has already been cleared and no countdown
		// runs.
		if (TargetTask_Value.GetInstance ().dicMyTargetTaskDB == null || TargetTask_Value.GetInstance ().dicMyTargetTaskDB.Count == 0) 
		{
			return;
		}
		else
		{
			foreach (int key in TargetTask_Value.GetInstance ().dicMyTargetTaskDB.Keys)
			{
				if (TargetTask_Value.GetInstance ().dicMyTargetTaskDB [key].TaskID == -1) 
				{
					// Remaining wait is refreshTime minus time elapsed since the slot emptied:
					// refreshTime 600 with 200 elapsed leaves 400; if more than 600 elapsed the
					// value is negative and Update refills the slot on the next frame.
					countDown [key - 1] = refreshTime - (MyTools.GetCurrentTimeStamp () - TargetTask_Value.GetInstance ().dicMyTargetTaskDB [key].StartWaitTimeStamp);
					isCountDown [key - 1] = true;

					isHaveRefreshTT = true;
				}
				else
				{
					isCountDown [key - 1] = false;

					countDown [key - 1] = 0f;

					if (!TargetTask_Value.GetInstance ().dicMyTargetTaskEvent.ContainsKey (TargetTask_Value.GetInstance ().dicMyTargetTaskDB [key].EventType)) 
					{
						Dictionary<int, MyTargetTaskDB> tempMyTargetTaskDBDic = new Dictionary<int, MyTargetTaskDB> ();
						TargetTask_Value.GetInstance ().dicMyTargetTaskEvent.Add (
							TargetTask_Value.GetInstance ().dicMyTargetTaskDB [key].EventType, tempMyTargetTaskDBDic);
					}
					// Dictionary.Add throws on a repeated EventID within one EventType;
					// GetTargetTask_New only picks pairs not already held.
					TargetTask_Value.GetInstance ().dicMyTargetTaskEvent [TargetTask_Value.GetInstance ().dicMyTargetTaskDB [key].EventType].Add (
						TargetTask_Value.GetInstance ().dicMyTargetTaskDB [key].EventID, TargetTask_Value.GetInstance ().dicMyTargetTaskDB [key]);
				}
			}
		}
	}

	public void GetMyTargetTaskSuperGiftDB()
	{
		TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB = SqliteMethodImplementation.GetInstance ().GetTTSuperGift ();
	}

	/// <summary>
	/// Creates the three slots when fewer than three rows exist and creates the gift record when
	/// none exists; does nothing below the open level.
	/// </summary>
	private void TargetTaskDBInitJudge()
	{
		if (MyData.player.Grade < targetTaskOpenLevel)
		{
			return;
		}

		if (TargetTask_Value.GetInstance ().dicMyTargetTaskDB == null || TargetTask_Value.GetInstance ().dicMyTargetTaskDB.Count < 3) 
		{
			int tempID = 1;
			for (int i = 0; i < 3; i++)
			{
				MyTargetTaskDB newTask = GetTargetTask_New (tempID);

				SqliteMethodImplementation.GetInstance ().AddTargetTask (newTask);

				// Reloading after each insert puts the new task's event into the index, so the
				// next pick cannot choose the same event.
				GetMyTargetTaskDB ();

				tempID++;
			}
		}


		if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB == null) 
		{
			// A fresh record starts at zero counts with all four gifts unclaimed and is inserted
			// into the database.
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB = new MyTargetTaskSuperGiftDB ();
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum = 0;
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_totalFinishTaskNum = 0;
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_1 = 0;
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_2 = 0;
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_3 = 0;
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_4 = 0;

			SqliteMethodImplementation.GetInstance ().AddTTSuperGift (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB);
		}
	}

	/// <summary>
	/// Fills slot id with a new task, or, when no task is eligible, puts the slot back into a full
	/// wait.
	/// </summary>
	public void GetOneNewTargetTask(int id)
	{
		MyTargetTaskDB newTask = GetTargetTask_New (id);
		if (newTask == null)
		{
			RefreshOneTargetTask (id);
			return;
		}

		SqliteMethodImplementation.GetInstance ().UpdateMyTargetTaskDB_New (newTask);

		GetMyTargetTaskDB ();

		MainInterfaceRedListen ();
	}

	/// <summary>
	/// A task is eligible when its OpenLevel is at most the player's grade and its (EventType,
	/// EventID) pair is not held by any active slot; returns null when none qualify. Rewards are
	/// the grade's base times the task's coefficient, e.g. base 100 × 1.5 = 150, so dicTaskExpBase
	/// must contain the current grade.
	/// </summary>
	private MyTargetTaskDB GetTargetTask_New(int id)
	{
		List<int> cannotSameList = new List<int> ();

		foreach (int key in MyDictionary.dicMyTargetTask.Keys) 
		{
			MyTargetTask tempTask = MyDictionary.dicMyTargetTask [key];

			if (tempTask.OpenLevel <= MyData.player.Grade)
			{
				if (!TargetTask_Value.GetInstance ().dicMyTargetTaskEvent.ContainsKey (tempTask.EventType))
				{
					cannotSameList.Add (key);
				}
				else
				{
					if (!TargetTask_Value.GetInstance ().dicMyTargetTaskEvent [tempTask.EventType].ContainsKey (tempTask.EventID))
					{
						cannotSameList.Add (key);
					}
				}
			}
		}

		if (cannotSameList.Count == 0) 
        {
			return null;
		}

		// The integer overload excludes the upper bound, giving an index from 0 to Count - 1.
		int id_index = Random.Range (0, cannotSameList.Count);
		int taskID = cannotSameList [id_index];

		MyTargetTask tempMyTargetTask = MyDictionary.dicMyTargetTask [taskID];

		MyTargetTaskDB tempTaskDB = new MyTargetTaskDB ();
		tempTaskDB.Id = id;	//已接受任务, 【1, 2, 3】为任务栏任务
		tempTaskDB.TaskID = taskID;
		tempTaskDB.EventType = tempMyTargetTask.EventType;
		tempTaskDB.EventID = tempMyTargetTask.EventID;
		tempTaskDB.CurrentFinishNum = 0; //已操作
		tempTaskDB.DemandNum = tempMyTargetTask.TargetNumber;
		tempTaskDB.TargetIsFinish = 0; //未完成
		tempTaskDB.StartWaitTimeStamp = 1500000000;
		tempTaskDB.ExpNumber = System.Convert.ToInt32 (MyDictionary.dicTaskExpBase [MyData.player.Grade].TargetTaskExpBase * tempMyTargetTask.ExpCoefficient);		//任务经验
		tempTaskDB.GoldNumber = System.Convert.ToInt32 (MyDictionary.dicTaskExpBase [MyData.player.Grade].TargetTaskGoldBase * tempMyTargetTask.GoldCoefficient);		//任务金币
		tempTaskDB.DiamondNumber = 0;	//任务钻石

		return tempTaskDB;
	}

	/// <summary>
	/// Empties the slot by storing TaskID -1 with the current time, so the reload starts its
	/// countdown from the full refreshTime.
	/// </summary>
	public void RefreshOneTargetTask(int id)
	{
		MyTargetTaskDB newTask = new MyTargetTaskDB ();
		newTask.Id = id;
		newTask.TaskID = -1;	//任务编号
		newTask.EventType = -1;	//任务类型
		newTask.EventID = -1;
		newTask.CurrentFinishNum = 0; //已操作
		newTask.DemandNum = 0;
		newTask.TargetIsFinish = 0; //未完成
		newTask.StartWaitTimeStamp = MyTools.GetCurrentTimeStamp();
		newTask.ExpNumber = 0;		//任务经验
		newTask.GoldNumber = 0;		//任务金币
		newTask.DiamondNumber = 0;	//任务钻石

		SqliteMethodImplementation.GetInstance ().UpdateMyTargetTaskDB_New (newTask);

		GetMyTargetTaskDB ();

		MainInterfaceRedListen ();
	}

	/// <summary>
	/// Gift IDs 0 to 3 map to claim flags 1 to 4; any other ID changes no flag but the record is
	/// still saved.
	/// </summary>
	public void UpdateTTSuperGiftID(int giftID)
	{
		if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB == null) 
		{
			return;
		}

		switch (giftID) 
		{
		case 0:
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_1 = 1;
			break;
		case 1:
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_2 = 1;
			break;
		case 2:
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_3 = 1;
			break;
		case 3:
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_4 = 1;
			break;
		default:
			break;
		}

		// Once all four gifts are claimed, the current count and flags reset to start a new cycle,
		// while the total count is kept.
		if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_1 == 1 &&
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_2 == 1 &&
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_3 == 1 &&
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_4 == 1) 
		{
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum = 0;
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_1 = 0;
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_2 = 0;
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_3 = 0;
			TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_4 = 0;
		}

		SqliteMethodImplementation.GetInstance ().UpdateTTSuperGift (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB);

		if (isOpenTTPanel && TargetTaskMgr2018.instance != null) 
		{
			TargetTaskMgr2018.instance.RefreshSuperGift ();
		}

		MainInterfaceRedListen ();
	}

	/// <summary>
	/// Clears only the cached total; nothing is written to the database here.
	/// </summary>
	public void UpdateTTSuperGift_TotalFinishNum()
	{
		if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB == null) 
		{
			return;
		}

		TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_totalFinishTaskNum = 0;

		if (isOpenTTPanel && TargetTaskMgr2018.instance != null) 
		{
			TargetTaskMgr2018.instance.RefreshTotalTaskFinishNum ();
		}
	}

	/// <summary>
	/// Gifts are claimed in order, so only the first unclaimed tier is tested against its threshold
	/// of 3, 6, 9 or 12: with gift 1 claimed and a current count of 5, tier 2 needs 6 and shows no
	/// hint. Failing that, any occupied slot with a finished task lights the hint; below the open
	/// level it stays hidden.
	/// </summary>
	public void MainInterfaceRedListen()
	{
		bool isShowHint = false;

		if (MyData.player.Grade >= targetTaskOpenLevel) 
		{
			isShowHint = false;

			//判定超级礼包
			if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB != null) 
			{
				if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_1 == 0) 
				{
					if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum >= 3) 
					{
						isShowHint = true;
					}
				} 
				else if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_2 == 0) 
				{
					if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum >= 6) 
					{
						isShowHint = true;
					}
				} 
				else if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_3 == 0) 
				{
					if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum >= 9) 
					{
						isShowHint = true;
					}
				} 
				else if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_4 == 0) 
				{
					if (TargetTask_Value.GetInstance ().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum >= 12) 
					{
						isShowHint = true;
					}
				}
			}


			//判定每日任务
			if (!isShowHint) 
			{
				foreach (int key in TargetTask_Value.GetInstance().dicMyTargetTaskDB.Keys) 
				{
					if (TargetTask_Value.GetInstance ().dicMyTargetTaskDB [key].TaskID == -1) 
					{
						continue;
					}
					if (TargetTask_Value.GetInstance ().dicMyTargetTaskDB [key].TargetIsFinish == 1)
					{
						isShowHint = true;
					}
				}
			}
		}

		redHint.gameObject.SetActive (isShowHint);
	}

	/// <summary>
	/// Re-running the init check on level-up creates the slots and gift record once the player
	/// reaches the open level.
	/// </summary>
	public void PlayerUpEvent()
	{
		TargetTaskDBInitJudge ();
	}

	void OnApplicationPause(bool isPause)
	{
		if (isPause) 
		{
		} 
		else 
		{
			// On resume the reload recomputes countdowns from stored timestamps, so time spent
			// paused is counted.
			GetMyTargetTaskDB ();

			if (isOpenTTPanel && TargetTaskMgr2018.instance != null) 
			{
				// Each of the three panel slots is reinitialised from the reloaded data.
				for (int i = 0; i < 3; i++) 
				{
					Transform currentTaskContent = TargetTaskMgr2018.instance.targetTaskUI.DailyTaskContent.GetChild (i);
					TargetTaskItemContent tempTTIC = currentTaskContent.GetComponent<TargetTaskItemContent> ();
					if (tempTTIC != null) 
					{
						tempTTIC.DataInit ();
					}
				}
			}
		}
	}
}
