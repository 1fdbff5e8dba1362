/*
 * Serializable record of one pool's id, level and long timestamp, set through plain property
 * accessors after empty construction.
 */
using System;

[Serializable]
public class MyEggPool {

	//池子ID
	private int id;

	//池子等级
	private int level;

	//时间戳
	private long timeStemp;

	public MyEggPool(){

	}

	public int Id{
		set{id=value;}
		get{return id;}
	}

	public int Level{
		set{level=value;}
		get{return level;}
	}

	public long TimeStemp{
		set{timeStemp=value;}
		get{return timeStemp;}
	}
}
