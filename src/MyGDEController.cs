/*
 * Static helpers save player changes: each puts attribute names with values from MyData.player
 * into a dictionary for MyUpdatePlayerAttribute. The plain Change methods save a value the caller
 * has already changed and then refresh MainInterfaceNew; the NotSynchronize methods that take
 * changeNum add it first and skip that refresh. ExpUp adds experience, handles one level-up,
 * resizes the experience bar and saves grade and experience.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MyGDEController : MonoBehaviour {

	/// <summary>
	/// 改变玩家钱币相关
	/// </summary>
	public static void ChangeGold(){
		// Saves the gold already held in MyData.player, so the caller must apply the change before
		// calling; nothing is added here.
		Dictionary<string,object> dic=new Dictionary<string,object>();
		dic.Add("gold",MyData.player.Gold);
		SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);

		MainInterfaceNew.Instance.Synchronize();
		if(SL_TaskListen.Instance!=null){
			SL_TaskListen.Instance.SL_TaskListen_CurrencyChange();
		}
	}

	public static void ChangeGoldNotSynchronize(int changeNum){
		// Applies the signed change in memory first: gold 500 with changeNum -120 saves 380, and
		// the interface is not synchronized.
		MyData.player.Gold+=changeNum;
		Dictionary<string,object> dic=new Dictionary<string,object>();
		dic.Add("gold",MyData.player.Gold);
		SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);
		if(SL_TaskListen.Instance!=null){
			SL_TaskListen.Instance.SL_TaskListen_CurrencyChange();
		}
	}

	/// <summary>
	/// 改变玩家钻石相关
	/// </summary>
	public static void ChangeDiamond(){
		Dictionary<string,object> dic=new Dictionary<string,object>();
		dic.Add("diamond",MyData.player.Diamond);
		SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);

		MainInterfaceNew.Instance.Synchronize();
	}

	public static void ChangeDiamondNotSynchronize(int changeNum){
		MyData.player.Diamond+=changeNum;
		Dictionary<string,object> dic=new Dictionary<string,object>();
		dic.Add("diamond",MyData.player.Diamond);
		SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);
	}

	/// <summary>
	/// 改变玩家声望相关
	/// </summary>
	public static void ChangePopularity(){
		Dictionary<string,object> dic=new Dictionary<string,object>();
		dic.Add("popularity",MyData.player.Popularity);
		SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);

		MainInterfaceNew.Instance.Synchronize();
	}

	public static void ChangePopularityNotSynchronize(){
		Dictionary<string,object> dic=new Dictionary<string,object>();
		dic.Add("popularity",MyData.player.Popularity);
		SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);
	}

	/// <summary>
	/// 改变玩家友情度相关
	/// </summary>
	public static void ChangeFriendShip(){
		Dictionary<string,object> dic=new Dictionary<string,object>();
		dic.Add("friendship",MyData.player.Friendship);
		SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);

		MainInterfaceNew.Instance.Synchronize();
	}

	public static void ChangeFriendShipNotSynchronize(int changeNum){
		MyData.player.Friendship+=changeNum;
		Dictionary<string,object> dic=new Dictionary<string,object>();
		dic.Add("friendship",MyData.player.Friendship);
		SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);
	}

	/// <summary>
	/// 改变类优卷
	/// </summary>
	/// <param name="ticketID">Ticket I.</param>
	/// <param name="number">Number.</param>
	public static void ChangTicket(string ticketID,int number){
		
		// Passes number through unchanged, whereas the int overload below sends the current count
		// plus a change.
		SqliteMethodImplementation.GetInstance().UpdateAssetsNum(ticketID,number);
	}

	public static void ChangTicket(int ticketID,int changeNumber){
		MyCurrency myCurrency=MyDictionary.dicMyCurrency[ticketID];
		int num=MyData.dicMySingleData[myCurrency.NameLangID];
		// Sends current plus change under the PicID key: 5 tickets with changeNumber -2 sends 3.
		// Indexing throws KeyNotFoundException if either lookup key is absent.
		SqliteMethodImplementation.GetInstance().UpdateAssetsNum(myCurrency.PicID,num+changeNumber);
	}

	//增加经验值
	static Vector2 expSliderMaxSize=new Vector2(318,41);//经验条最初的值

	public static bool ExpUp(int exp){
		bool result=false;//标识是否需要进行升级逻辑判断

		// This is the requirement for the current grade. A negative value returns false before the
		// experience is added, so nothing is saved.
		int playUpExp=MyDictionary.dicPlayerUpLevel[MyData.player.Grade].PlayExp;
		if(playUpExp<0){
			return false;
		}
		MyData.player.Experience+=exp;
		int surplusExp=0;
		float expRatio=0;
		// Handles at most one level per call. With requirement 100, experience 90 and exp 150, the
		// total is 240 and 140 is left over; the ratio 1.4 clamps to a full bar, and 140 stays
		// stored.
		if(MyData.player.Experience>=playUpExp){
			//升级
			MyData.player.Grade++;
			//玩家升级则判断任务事件
			SL_TaskManager.Instance.RefreshSL_Task();
			//玩家升级则修改成就
			MyTools.SaveDataBase_Achievement(AchievementType.PlayLevel.ToString(),MyData.player.Grade,0,1);

			if(TravelBusinessmanManager.Instance!=null){
				// Fires the merchant event only when the new grade equals the Key_121 value
				// exactly; Grade is raised above, so every listener here sees the new level.
				if(MyData.player.Grade==Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_121])){
					TravelBusinessmanManager.Instance.PlayerUpEvent();
				}
			}

			if(MainInterfaceNew.Instance!=null){
				MainInterfaceNew.Instance.ButtonUnlockShowCont();
			}
			if(GameBulletinManager.instance!=null){
				GameBulletinManager.instance.UpEvent();
			}
			if(BuyEggRedListen.Instance!=null){
				BuyEggRedListen.Instance.DataInit();
			}
			MainInterfaceNew.Instance.OpenPlayerUpLevel();

			// The ratio divides by the old level's requirement, because playUpExp was read before
			// Grade changed.
			surplusExp=MyData.player.Experience-playUpExp;
			expRatio=surplusExp*1.0f/playUpExp;

			expRatio=Mathf.Clamp(expRatio,0,1);
			Vector2 tempV2=MyTools.ChangeSlider(expSliderMaxSize,expRatio,10f,0.8f);
			MainInterfaceNew.main_Slider.sizeDelta=tempV2;
			MyData.player.Experience=surplusExp;
			result=true;
		}else{
			// Below the requirement, the fill is experience over requirement: 40 of 100 gives 0.4.
			expRatio=MyData.player.Experience*1.0f/playUpExp;
			Vector2 tempV2=MyTools.ChangeSlider(expSliderMaxSize,expRatio,10f,0.8f);
			MainInterfaceNew.main_Slider.sizeDelta=tempV2;
			result=false;
		}

		Dictionary<string,object> dic=new Dictionary<string,object>();
		dic.Add("grade",MyData.player.Grade);
		dic.Add("experience",MyData.player.Experience);
		SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);

		MainInterfaceNew.Instance.SynchronizeExp();
		return result;
	}
}
