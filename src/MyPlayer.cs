/*
 * Serializable in-memory player profile, reached elsewhere as MyData.player. It holds identity and
 * contact strings, account name and password, display fields, and integer progress and currency
 * values. MyGDEController changes Gold, Diamond, Friendship, Grade and Experience on this object
 * and then writes them to SQLite, so setting a property alone changes only memory.
 */
using System;
using UnityEngine;

[Serializable]
public class MyPlayer
{

		//玩家id
		string playerID;

		//玩家电话
		string playerPhone;
		
		//玩家QQ号
		string playerQQ;
		
		//玩家微信号
		string playerWeiChart;
		
		//玩家昵称
		string nickName;
		
		//等级
		int grade;

		//金币
		int gold;

		//钻石
		int diamond;

		//声望
		int popularity;

		//经验
		int experience;
		
		//玩家图片
		string playerPic;

		//友情度
		int friendship;
		
		//玩家邀请码
		string playerInvitationCode;

		//账户名
		string userName;

		//密码
		string password;

		//signature
		string signature;
		//sex
		string sex;

		int like;		

	
	public MyPlayer(){
	}

	public string PlayerID{
			set{playerID=value;}
			get{return playerID;}
	}

	public string PlayerInvitationCode{
		set{playerInvitationCode=value;}
		get{return playerInvitationCode;}
	}

	public string UserName{
		set{userName=value;}
		get{return userName;}
	}

	public string Password{
		set{password=value;}
		get{return password;}
	}

	public string PlayerPhone{
			set{playerPhone=value;}
			get{return playerPhone;}
	}
	
	public string PlayerQQ{
			set{playerQQ=value;}
			get{return playerQQ;}
	}
	
	public string PlayerWeiChart{
			set{playerWeiChart=value;}
			get{return playerWeiChart;}
	}
	
	public string NickName{
			set{nickName=value;}
			get{return nickName;}
	}
	
	public int Grade{
			set{grade=value;}
			get{return grade;}
	}
	
	/// <summary>
	/// Experience holds progress within the current grade. ExpUp subtracts the level requirement on
	/// each level-up, so this is not a lifetime total.
	/// </summary>
	public int Experience{
			set{experience=value;}
			get{return experience;}
	}
	
	/// <summary>
	/// Diamond and Gold accept any int, including negative values; the setters apply no bounds.
	/// </summary>
	public int Diamond{
			set{diamond=value;}
			get{return diamond;}
	}
	
	public int Gold {
			set{gold=value;}
			get{return gold;}
	}
	
	public string PlayerPic{
			set{playerPic=value;}
			get{return playerPic;}
	}
	
	public int Popularity{
					set{popularity=value;}
					get{return popularity;}
		}
	
	public int Friendship{
					set{friendship=value;}
					get{return friendship;}
		}

	public string Signature{
		set{signature=value;}
		get{return signature;}
	}

	public string Sex{
		set{sex=value;}
		get{return sex;}
	}

	public int Like{
		set{like=value;}
		get{return like;}
	}

}
