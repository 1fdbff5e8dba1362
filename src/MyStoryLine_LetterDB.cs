/*
 * Serializable record tying a letter ID to a long obtain time and an int seen value, with plain
 * get/set properties.
 */
using UnityEngine;

[System.Serializable]
public class MyStoryLine_LetterDB
{
	//信件ID
	private int letterID;
	//获得时间
	private long obtainTime;
	//0未看，1看过
	private int isSee;

	public int LetterID
	{
		get
		{
			return letterID;
		}

		set
		{
			letterID = value;
		}
	}

	public long ObtainTime
	{
		get
		{
			return obtainTime;
		}

		set
		{
			obtainTime = value;
		}
	}

	public int IsSee
	{
		get
		{
			return isSee;
		}

		set
		{
			isSee = value;
		}
	}
}
