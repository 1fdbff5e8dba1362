/*
 * One row of draw chances for a pool and chest level, plus the level and diamonds needed to unlock
 * it. The five chance fields are plain ints, and nothing here checks that they are non-negative or
 * that they sum to any total.
 */
using UnityEngine; 

public class MyEggProbability {
	//轮盘池子ID
	private int poolID;

	//宝箱等级（轮盘池子的下面需要有个文件来表示那些属性）
	private int eggLevel;

	//消耗物资宝箱概率
	private int assetProbability;

	//消耗白色宝箱概率
	private int waitProbability;

	//消耗绿色宝箱概率
	private int greenProbability;

	//消耗蓝色宝箱概率
	private int blueProbability;

	//消耗橙色宝箱概率
	private int orangeProbability;

	//解锁等级
	private int limitLevel;

	//解锁需要钻石
	private int limitDiamond;


	public MyEggProbability(){
		
	}

	public int PoolID{
		set{poolID=value;}
		get{return poolID;}
	}

	public int EggLevel{
		set{eggLevel=value;}
		get{return eggLevel;}
	}

	public int AssetProbability{
		set{assetProbability=value;}
		get{return assetProbability;}
	}

	/// <summary>
	/// WhiteProbability reads and writes the field named waitProbability, which the field comments
	/// describe as the white chest chance.
	/// </summary>
	public int WhiteProbability{
		set{waitProbability=value;}
		get{return waitProbability;}
	}

	public int GreenProbability{
		set{greenProbability=value;}
		get{return greenProbability;}
	}

	public int BlueProbability{
		set{blueProbability=value;}
		get{return blueProbability;}
	}

	public int OrangeProbability{
		set{orangeProbability=value;}
		get{return orangeProbability;}
	}

	public int LimitLevel{
		set{limitLevel=value;}
		get{return limitLevel;}
	}

	public int LimitDiamond{
		set{limitDiamond=value;}
		get{return limitDiamond;}
	}
}
