/*
 * Configuration for one target task: an ID, an opening level, a target text ID, an event type and
 * ID, a required count, an icon ID, and float coefficients for experience and gold. Values go
 * straight through the properties. How the coefficients are applied is decided by callers, not
 * here.
 */
using UnityEngine;

public class MyTargetTask {
	private int targetTaskID;//目标任务编号
	private int openLevel;//开放等级
	private string taskTargetLangID;//任务目标
	private int eventType;//事件类型
	private int eventID;//事件ID
	private int targetNumber;//目标数量
	private string targetTaskIconID;//目标任务Icon
	/// <summary>
	/// This is a float, unlike the int counts, so fractional values such as 1.5 can be stored.
	/// </summary>
	private float expCoefficient;//经验值系数
	private float goldCoefficient;//金币系数

	public int TargetTaskID
	{
		get
		{
			return targetTaskID;
		}

		set
		{
			targetTaskID = value;
		}
	}

	public int OpenLevel
	{
		get
		{
			return openLevel;
		}

		set
		{
			openLevel = value;
		}
	}

	public string TaskTargetLangID
	{
		get
		{
			return taskTargetLangID;
		}

		set
		{
			taskTargetLangID = value;
		}
	}

	public int EventType
	{
		get
		{
			return eventType;
		}

		set
		{
			eventType = value;
		}
	}

	public int EventID
	{
		get
		{
			return eventID;
		}

		set
		{
			eventID = value;
		}
	}

	public int TargetNumber
	{
		get
		{
			return targetNumber;
		}

		set
		{
			targetNumber = value;
		}
	}

	public string TargetTaskIconID
	{
		get
		{
			return targetTaskIconID;
		}

		set
		{
			targetTaskIconID = value;
		}
	}

	public float ExpCoefficient
	{
		get
		{
			return expCoefficient;
		}

		set
		{
			expCoefficient = value;
		}
	}

	public float GoldCoefficient
	{
		get
		{
			return goldCoefficient;
		}

		set
		{
			goldCoefficient = value;
		}
	}
}
