/*
 * Holds one demand as a string type, an int ID and a required count, each behind a plain get/set
 * property without checks.
 */
using UnityEngine;

public class MySL_TaskCommitDemand
{
	private string demandType;
	private int demandID;
	private int demandNumber;

	public string DemandType
	{
		get
		{
			return demandType;
		}

		set
		{
			demandType = value;
		}
	}

	public int DemandID
	{
		get
		{
			return demandID;
		}

		set
		{
			demandID = value;
		}
	}

	public int DemandNumber
	{
		get
		{
			return demandNumber;
		}

		set
		{
			demandNumber = value;
		}
	}
}
