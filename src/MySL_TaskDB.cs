/*
 * Serializable record of one task's saved state: its ID, a schedule stage, an int finish value,
 * and reward gold and experience amounts. Every property stores its value unchanged, so any int is
 * accepted, including negative rewards.
 */
using UnityEngine;

[System.Serializable]
public class MySL_TaskDB
{
	private int currentSL_TaskID;
	private int currentSL_TaskSchedule;
	/// <summary>
	/// This is kept as an int, not a bool, and nothing here limits it to 0 or 1.
	/// </summary>
	private int isDeliverFinish;
	private int rewardGoldNumber;
	private int rewardExpNumber;

	public int CurrentSL_TaskID
	{
		get
		{
			return currentSL_TaskID;
		}

		set
		{
			currentSL_TaskID = value;
		}
	}

	public int CurrentSL_TaskSchedule
	{
		get
		{
			return currentSL_TaskSchedule;
		}

		set
		{
			currentSL_TaskSchedule = value;
		}
	}

	public int IsDeliverFinish
	{
		get
		{
			return isDeliverFinish;
		}

		set
		{
			isDeliverFinish = value;
		}
	}

	public int RewardGoldNumber
	{
		get
		{
			return rewardGoldNumber;
		}

		set
		{
			rewardGoldNumber = value;
		}
	}

	public int RewardExpNumber
	{
		get
		{
			return rewardExpNumber;
		}

		set
		{
			rewardExpNumber = value;
		}
	}
}
