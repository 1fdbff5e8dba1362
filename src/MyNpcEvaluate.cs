/*
 * Serializable comment record linking a booth id and an NPC id to comment text; the comment time
 * is kept as a string, not a timestamp.
 */
using UnityEngine; 
using System;

[Serializable]
public class MyNpcEvaluate {

	//馆位ID
	private int boothID;

	//NpcID
	private int npcID;

	//评论内容
	private string content;

	//评论时间
	private string time;

	public MyNpcEvaluate(){

	}

	public int BoothID{
		set{boothID=value;}
		get{return boothID;}
	}

	public int NpcID{
		set{npcID=value;}
		get{return npcID;}
	}

	public string Content{
		set{content=value;}
		get{return content;}
	}

	public string Time{
		set{time=value;}
		get{return time;}
	}
}
