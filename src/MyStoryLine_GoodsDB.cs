/*
 * Serializable record tying a goods ID to a long obtain time and an int seen value, with unchecked
 * properties.
 */
using UnityEngine;

[System.Serializable]
public class MyStoryLine_GoodsDB
{
	private int goodsID;
	private long obtainTime;
	private int isSee;//0未看，1看过

	public int GoodsID
	{
		get
		{
			return goodsID;
		}

		set
		{
			goodsID = value;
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
