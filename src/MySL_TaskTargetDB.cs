/*
 * Serializable progress record for one task target: its type and event IDs, the required count,
 * the current count and an int finish value.
 */
using UnityEngine;

[System.Serializable]
public class MySL_TaskTargetDB
{
	private int sL_TaskTargetType;
	private int sL_TaskTargetEvent;
	private int sL_TaskTargetDemandNum;
	/// <summary>
	/// Nothing here compares this with SL_TaskTargetDemandNum or sets SL_TaskTargetIsFinish when
	/// they meet, so callers keep the two consistent.
	/// </summary>
	private int sL_TaskTargetCurrentNum;
	private int sL_TaskTargetIsFinish;

	public int SL_TaskTargetType
	{
		get
		{
			return sL_TaskTargetType;
		}

		set
		{
			sL_TaskTargetType = value;
		}
	}

	public int SL_TaskTargetEvent
	{
		get
		{
			return sL_TaskTargetEvent;
		}

		set
		{
			sL_TaskTargetEvent = value;
		}
	}

	public int SL_TaskTargetDemandNum
	{
		get
		{
			return sL_TaskTargetDemandNum;
		}

		set
		{
			sL_TaskTargetDemandNum = value;
		}
	}

	public int SL_TaskTargetCurrentNum
	{
		get
		{
			return sL_TaskTargetCurrentNum;
		}

		set
		{
			sL_TaskTargetCurrentNum = value;
		}
	}

	public int SL_TaskTargetIsFinish
	{
		get
		{
			return sL_TaskTargetIsFinish;
		}

		set
		{
			sL_TaskTargetIsFinish = value;
		}
	}
}
