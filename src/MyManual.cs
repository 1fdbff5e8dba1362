/*
 * Serializable record of a collected creature: its name, prototype bone id, parts id string and a
 * long timestamp, each with a pass-through property.
 */
using UnityEngine; 
using System;

[Serializable]
public class MyManual {

	//生物名字
	string manualName;

	//生物原型ID
	int boneID;

	//获取生物部件
	string partsID;

	//时间戳
	long timeStamp;
	public MyManual(){

	}
	public string ManualName{
		set{manualName=value;}
		get{return manualName;}
	}
	
	public int BoneID{
		set{boneID=value;}
		get{return boneID;}
	}

	public string PartsID{
		set{partsID=value;}
		get{return partsID;}
	}

	public long TimeStamp{
		set{timeStamp=value;}
		get{return timeStamp;}
	}
}
