/*
 * Configuration of one small work area at one level. It sets the number of runs needed to upgrade,
 * the reward items and their unlock levels, and the gold and experience yield. It also sets the
 * creature slot count and slot unlock levels, the attribute, skeleton and rarity rules, and the
 * work and rest times. Only dicReward is created in the constructor, so every array stays null
 * until assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class MySmallArea2018
{
	//2018版新增
	private int
		smallAreaID;			//小区域ID
	private int
		level;				        //等级
	private int
		upDemandWorkNumber;   	//升级需要做的工作的次数
	private int[]
		rewardItemOpenLevel;		//奖励物品开放等级
	private int
		goldRewardNumber;   	//产出的金币数
	private int
		expRewardNumber;   	//产出的经验值数
	/// <summary>
	/// Values are BiologyWorkRewardItem2018 entries, whose string constructor parses '*'-separated
	/// fields.
	/// </summary>
	private Dictionary <int, BiologyWorkRewardItem2018> dicReward;	//所有物品的信息(包含描述信息)
	//2018版新增
	private int
		biologyItemOpenNum;		//生物项开放数量
	/// <summary>
	/// Nothing ties this array's length to biologyItemOpenNum.
	/// </summary>
	private int[]
		bioItemOpenLevel;			//生物位开放级别
	private int[]
		bioAttributeDemand;		//生物属性需求
	private int
		bioBoneIdDemand;			//生物骨架ID需求
	private int
		attributeD_value;		//属性D的数值
	private int
		proSelfIncrement;		//自身条件增加的概率
	private int
		workTime;				//工作时间
	private int
		restoreTime;				//休整时间
	/// <summary>
	/// An array here, unlike the single int RareProIncrement in BiologyWorkDataBase and
	/// BiologyWorkSelectedBio2018.
	/// </summary>
	private int[]
		rareProIncrement;		//珍贵度概率增加

	public MySmallArea2018 ()
	{
		dicReward = new Dictionary<int, BiologyWorkRewardItem2018> ();
	}

	public int[] BioAttributeDemand {
		get {
			return bioAttributeDemand;
		}
		set {
			bioAttributeDemand = value;
		}
	}

	public int BioBoneIdDemand {
		get {
			return bioBoneIdDemand;
		}
		set {
			bioBoneIdDemand = value;
		}
	}

	public int AttributeD_value {
		get {
			return attributeD_value;
		}
		set {
			attributeD_value = value;
		}
	}

	public int ProSelfIncrement {
		get {
			return proSelfIncrement;
		}
		set {
			proSelfIncrement = value;
		}
	}

	public int[] RareProIncrement {
		get {
			return rareProIncrement;
		}
		set {
			rareProIncrement = value;
		}
	}

	public int BiologyItemOpenNum {
		get {
			return biologyItemOpenNum;
		}
		set {
			biologyItemOpenNum = value;
		}
	}
	
	public int[] BioItemOpenLevel {
		get {
			return bioItemOpenLevel;
		}
		set {
			bioItemOpenLevel = value;
		}
	}
	
	public int SmallAreaID {
		get {
			return smallAreaID;
		}
		set {
			smallAreaID = value;
		}
	}
	public int Level {
		get {
			return level;
		}
		set {
			level = value;
		}
	}

	public int UpDemandWorkNumber {
		get {
			return upDemandWorkNumber;
		}
		set {
			upDemandWorkNumber = value;
		}
	}

	public int[] RewardItemOpenLevel {
		get {
			return rewardItemOpenLevel;
		}
		set {
			rewardItemOpenLevel = value;
		}
	}

	public int GoldRewardNumber {
		get {
			return goldRewardNumber;
		}
		set {
			goldRewardNumber = value;
		}
	}

	public int ExpRewardNumber {
		get {
			return expRewardNumber;
		}
		set {
			expRewardNumber = value;
		}
	}

	public Dictionary<int, BiologyWorkRewardItem2018> DicReward {
		get {
			return dicReward;
		}
		set {
			dicReward = value;
		}
	}

	public int WorkTime {
		get {
			return workTime;
		}
		set {
			workTime = value;
		}
	}

	public int RestoreTime {
		get {
			return restoreTime;
		}
		set {
			restoreTime = value;
		}
	}
}
