/*
 * Dialogue record for one NPC: its id, name and list of lines. TextAll is null until assigned,
 * since the constructor creates no list.
 */
using UnityEngine; 
using System.Collections.Generic; 

public class MyNpcTalk {

	//NPCID
	private int npcID;

	//NPCName
	private string npcName;
	
	//text
	private List<string> textAll;
	public MyNpcTalk(){
	
	}


	public int NpcID{
		set{npcID=value;}
		get{return npcID;}
	}

	public string NpcName{
		set{npcName=value;}
		get{return npcName;}
	}

	public List<string> TextAll{
		set{textAll=value;}
		get{return textAll;}
	}
}
