/*
 * Plain record of an NPC ID, an attribute, and highTalk and lowTalk string arrays.
 */
using UnityEngine;

public class MyShoppingNpc
{
	//NPC表ID
	public int npcID;
	public int attribute;
	//高好感礼物谈话
	public string[] highTalk;
	//低好感礼物谈话
	public string[] lowTalk;
}
