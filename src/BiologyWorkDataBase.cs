/*
 * Serializable record of one small area's creature-work session. It holds the open and work
 * states, the level, the number of runs done at that level and the start timestamp. It also holds
 * the chosen creatures, their snapshots taken before work and the reward totals. Every property
 * passes the value straight through with no validation, so keeping the fields consistent with each
 * other is up to the callers.
 */
using System.Collections.Generic;
using System;

[Serializable]
public class BiologyWorkDataBase {
	private int
		smallAreaID;			//小区域ID
	private BiologyWorkState
		openState;			//小区域开放状态
	private BiologyWorkState
		workState;			//小区域工作状态
	private int
		level;				//小区域等级
	/// <summary>
	/// Nothing in this class resets this count when Level changes.
	/// </summary>
	private int
		completionNumber_Level;	//该等级时已完成的生物工作次数
	private long
		startWorkTimeStamp;		//开始工作的时间戳
	/// <summary>
	/// The getter returns this same instance, so any edit made through DicBioItemBioID changes the
	/// record itself. The setter can replace it with null.
	/// </summary>
	private Dictionary<int, string>// <选择生物ID :出击生物的ID>
	dicBioItemBioID;
	private Dictionary<string, MyBiologyHome>
	dicMyBiologyHomeBio;			//开始工作前的生物信息
	private int
		attributeD_Value;		//属性D的数值
	private int
		rareProIncrement;		//珍贵度条件增加的概率
	private int
		rewardGoldNumber;   	//产出的金币数
	private int
		rewardExpNumber;   	//产出的经验值数
	private Dictionary<int, int >
	dicRewardNumber;	//所有物品的信息(包含描述信息)<奖励物质的ID：总共得到该物质的数量>
	private int
		additional;				//加成

	/// <summary>
	/// Only the three dictionaries are created. Every other field keeps its type's default value,
	/// so the getters never return null dictionaries until a setter replaces one.
	/// </summary>
	public BiologyWorkDataBase ()
	{
		dicBioItemBioID = new Dictionary<int, string> ();
		dicMyBiologyHomeBio = new Dictionary<string, MyBiologyHome> ();
		dicRewardNumber = new Dictionary<int, int> ();
	}

	public int SmallAreaID {
		get {
			return smallAreaID;
		}
		set {
			smallAreaID = value;
		}
	}

	public BiologyWorkState OpenState {
		get {
			return openState;
		}
		set {
			openState = value;
		}
	}

	public BiologyWorkState WorkState {
		get {
			return workState;
		}
		set {
			workState = value;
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

	public int CompletionNumber_Level {
		get {
			return completionNumber_Level;
		}
		set {
			completionNumber_Level = value;
		}
	}

	public long StartWorkTimeStamp {
		get {
			return startWorkTimeStamp;
		}
		set {
			startWorkTimeStamp = value;
		}
	}
	public Dictionary<int, string> DicBioItemBioID {
		get {
			return dicBioItemBioID;
		}
		set {
			dicBioItemBioID = value;
		}
	}
	public Dictionary<string, MyBiologyHome> DicMyBiologyHomeBio {
		get {
			return dicMyBiologyHomeBio;
		}
		set {
			dicMyBiologyHomeBio = value;
		}
	}
	public int AttributeD_Value {
		get {
			return attributeD_Value;
		}
		set {
			attributeD_Value = value;
		}
	}
	public int RareProIncrement {
		get {
			return rareProIncrement;
		}
		set {
			rareProIncrement = value;
		}
	}

	public int RewardGoldNumber {
		get {
			return rewardGoldNumber;
		}
		set {
			rewardGoldNumber = value;
		}
	}
	
	public int RewardExpNumber {
		get {
			return rewardExpNumber;
		}
		set {
			rewardExpNumber = value;
		}
	}
	
	public Dictionary<int, int> DicRewardNumber {
		get {
			return dicRewardNumber;
		}
		set {
			dicRewardNumber = value;
		}
	}

	public int Additional {
		get {
			return additional;
		}
		set {
			additional = value;
		}
	}
}
