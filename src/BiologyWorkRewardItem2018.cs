/*
 * Describes one possible reward material of a work area: its ID, chance, base amount, added amount
 * and its material record. The string constructor fills all of these from one '*'-separated entry.
 */
using UnityEngine;
using System;

public class BiologyWorkRewardItem2018
{
	private int
		rewardMaterialID;				//奖励物质ID
	private int
		rewardMaterialPro;				//奖励物质的概率
	private int
		rewardMaterialBasicsNum;		//奖励物质基础数量
	private int
		rewardMaterialAddNum;			//奖励物质增加数量
	private MyMaterial
		material;					//该物质的信息(包含描述信息)

	public BiologyWorkRewardItem2018 ()
	{
	}

	/// <summary>
	/// Expects at least four '*'-separated integers in the order ID, chance, base amount, added
	/// amount. For example, "7*50*3*1" gives ID 7, chance 50, base 3 and added 1. Fewer fields
	/// throw IndexOutOfRangeException, and a non-numeric field throws FormatException.
	/// </summary>
	public BiologyWorkRewardItem2018 (string materialInformation)
	{
		rewardMaterialID = 
			Convert.ToInt32 (materialInformation.Split ('*') [0]);
		rewardMaterialPro = 
			Convert.ToInt32 (materialInformation.Split ('*') [1]);
		rewardMaterialBasicsNum = 
			Convert.ToInt32 (materialInformation.Split ('*') [2]);
		rewardMaterialAddNum = 
			Convert.ToInt32 (materialInformation.Split ('*') [3]);
		// The lookup uses the ID parsed just above, so it must stay after that assignment.
		material = 
			MyDictionary.dicMaterial [rewardMaterialID];
	}

	public int RewardMaterialID {
		get {
			return rewardMaterialID;
		}
		set {
			rewardMaterialID = value;
		}
	}

	public int RewardMaterialPro {
		get {
			return rewardMaterialPro;
		}
		set {
			rewardMaterialPro = value;
		}
	}

	public int RewardMaterialBasicsNum {
		get {
			return rewardMaterialBasicsNum;
		}
		set {
			rewardMaterialBasicsNum = value;
		}
	}

	public int RewardMaterialAddNum {
		get {
			return rewardMaterialAddNum;
		}
		set {
			rewardMaterialAddNum = value;
		}
	}

	public MyMaterial Material {
		get {
			return material;
		}
		set {
			material = value;
		}
	}
}
