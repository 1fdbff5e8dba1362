/*
 * Serializable record of one owned creature. It stores its ID, skeleton and parts IDs, state,
 * rarity, lock flag, price and skill. It also records where and since when it works for its owner
 * or for a friend, when it was made and when its rest ends. All members are plain get/set pairs
 * with no checks, so keeping the work fields consistent with BiologyState is up to the callers.
 */
using System;

[Serializable]
public class MyBiologyHome
{
	private string
		biologyID;
	private int
		boneID;				
	private string
		partsID;				
	private MyBiologyHomeBioState
		biologyState;			
	private int
		selfWorkingBuildingID;		
	/// <summary>
	/// All time values here are longs, and this class neither sets them nor converts their units.
	/// </summary>
	private long
		selfStartWorkTimeStamp;		
	private int
		rare;					
	private string
		friendID;				
	private int
		friendWorkingBuildingID;	
	private long
		friendStartWorkTimeStamp;		
	private long 
		madeTimeStamp;			
	/// <summary>
	/// An int rather than a bool, and no value range is enforced for it here.
	/// </summary>
	private int
		_lock;			        	
	private long
		restoreEndTimeStamp;
	//生物所花费的金币.
	private int
		price;
	//生物所拥有的饲养技能ID
	private int skillID;
	//生物ID
	public string BiologyID {
		get {
			return biologyID;
		}
		set {
			biologyID = value;
		}
	}
	//骨架ID
	public int BoneID {
		get {
			return boneID;
		}
		set {
			boneID = value;
		}
	}
	//四肢ID
	public string PartsID {
		get {
			return partsID;
		}
		set {
			partsID = value;
		}
	}
	//生物的状态
	public MyBiologyHomeBioState BiologyState {
		get {
			return biologyState;
		}
		set {
			biologyState = value;
		}
	}
	//生物工作的建筑ID
	public int SelfWorkingBuildingID {
		get {
			return selfWorkingBuildingID;
		}
		set {
			selfWorkingBuildingID = value;
		}
	}
	//生物开始工作的时间戳
	public long SelfStartWorkTimeStamp {
		get {
			return selfStartWorkTimeStamp;
		}
		set {
			selfStartWorkTimeStamp = value;
		}
	}
	//生物的珍贵度
	public int Rare {
		get {
			return rare;
		}
		set {
			rare = value;
		}
	}
	//好友生物ID
	public string FriendID {
		get {
			return friendID;
		}
		set {
			friendID = value;
		}
	}
	//好友生物工作的建筑ID
	public int FriendWorkingBuildingID {
		get {
			return friendWorkingBuildingID;
		}
		set {
			friendWorkingBuildingID = value;
		}
	}
	//好友生物开始工作的时间戳
	public long FriendStartWorkTimeStamp {
		get {
			return friendStartWorkTimeStamp;
		}
		set {
			friendStartWorkTimeStamp = value;
		}
	}
	//生成生物的时间戳
	public long MadeTimeStamp {
		get {
			return madeTimeStamp;
		}
		set {
			madeTimeStamp = value;
		}
	}
	//生物是否上锁
	public int _Lock {
		get {
			return _lock;
		}
		set {
			_lock = value;
		}
	}
	//恢复结束的时间戳
	public long RestoreEndTimeStamp {
		get {
			return restoreEndTimeStamp;
		}
		set {
			restoreEndTimeStamp = value;
		}
	}
	//生物所花费的金币.
	public int Price {
		get {
			return price;
		}
		set {
			price = value;
		}
	}
	//生物所拥有的饲养技能ID
	public int SkillID {
		get {
			return skillID;
		}
		set {
			skillID = value;
		}
	}
}
