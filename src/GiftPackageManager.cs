/*
 * Runs a repeating gift-package cycle: each cycle starts with a wait phase, then an appear phase
 * in which the package can be bought, and when the cycle ends a different unlocked package is
 * drawn at random. The cycle's start timestamp and package id are stored through
 * SqliteMethodImplementation and mirrored in GiftPackage_Value, while cycleDuration tracks elapsed
 * time in memory. Startup, resume from background, the skip button and purchase each rewrite the
 * stored start so that both stay consistent. Update advances the cycle each frame, pushes
 * whole-second countdowns to MainInterfaceNew and, when the panel is open, to GiftPackageMgr2018
 * through GiftPackage_Value, and switches the panel's view when the phase changes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GiftPackageManager : MonoBehaviour 
{

	public static GiftPackageManager Instance;
	public GiftPackageTime giftPackageTime;
	/// <summary>
	/// Time elapsed in the current cycle. Update adds Time.deltaTime to it, and startup and resume
	/// add timestamp differences. Values up to GP_WaitDuration are the wait phase, values above it
	/// are the appear phase, and values above GP_CycleLength start a new cycle.
	/// </summary>
	public float cycleDuration;
	/// <summary>
	/// Scratch list of eligible package ids, refilled before each random draw.
	/// </summary>
	private List<int> listCanBuyGiftPackageID = new List<int>();
	/// <summary>
	/// Last countdown value sent to the main interface. A real countdown is always at least 1, so
	/// -10 can never match it and the first Update always syncs.
	/// </summary>
	public int mainFaceTime = -10;
	/// <summary>
	/// True while Update is in the wait phase; the first appear-phase frame uses it to switch views
	/// once and then clears it.
	/// </summary>
	private bool isEnterWait;
	/// <summary>
	/// 记录进入后台的时间戳
	/// </summary>
	private long pauseStartTime;
	/// <summary>
	/// 记录进入前台的时间戳
	/// </summary>
	private long pauseEndTime;
	/// <summary>
	/// 计算后台所用时间
	/// </summary>
	private float backstageTime;

	/// <summary>
	/// Fly-animation entries for the current package's currency rewards;
	/// GiftPackageMgr2018.RefreshShow rebuilds them and GetGift_Ok plays them.
	/// </summary>
	public List<GetObject_Class> listGetRewardAnim = new List <GetObject_Class>();

	void Awake () 
	{
		Instance = this;
		giftPackageTime = new GiftPackageTime();
		// The row must exist before the next line reads it, and GetGiftPackageTime needs
		// MyGiftPackageDB loaded. GetGiftPackageTime may roll to a new package, so the package
		// definition is looked up only afterwards.
		DataBase_First();
		GiftPackage_Value.GetInstance().MyGiftPackageDB = SqliteMethodImplementation.GetInstance().GetGiftPackage();
		GetGiftPackageTime();
		GiftPackage_Value.GetInstance().MyGiftPackage = MyDictionary.dicMyGiftPackage[GiftPackage_Value.GetInstance().MyGiftPackageDB.GiftPackageId];
	}

	/// <summary>
	/// 首次进入游戏赋初值
	/// </summary>
	private void DataBase_First ()
	{
		MyGiftPackageDB gpDb = SqliteMethodImplementation.GetInstance().GetGiftPackage();
		// With no stored package, or id 0, one is drawn at random from those unlocked at the
		// player's grade and its cycle starts now. At least one package must be unlocked for the
		// list indexing to succeed.
		if(gpDb == null || gpDb.GiftPackageId == 0)
		{
			foreach(int key in MyDictionary.dicMyGiftPackage.Keys)
			{
				if(MyDictionary.dicMyGiftPackage[key].UnlockLevel <= MyData.player.Grade)
				{
					listCanBuyGiftPackageID.Add(key);
				}
			}

			int number = listCanBuyGiftPackageID[MyTools.GetNewNumber(listCanBuyGiftPackageID.Count)];
			SqliteMethodImplementation.GetInstance().AddGiftPackage(number,MyTools.GetCurrentTimeStamp());
		}
	}

	/// <summary>
	/// 获取礼包的周期时间
	/// </summary>
	private void GetGiftPackageTime ()
	{
		// Elapsed time since the stored cycle start. Example with GP_CycleLength 100 and
		// GP_WaitDuration 30: an elapsed 20 stays in this cycle's wait phase, and an elapsed 45 is
		// in its appear phase.
		int timeDifference = System.Convert.ToInt32(MyTools.GetCurrentTimeStamp() - GiftPackage_Value.GetInstance().MyGiftPackageDB.CycleStartTimeStamp);
		if(timeDifference < giftPackageTime.GP_CycleLength)
		{
			cycleDuration = timeDifference;
			if(cycleDuration < giftPackageTime.GP_WaitDuration)
			{
				MainInterfaceNew.Instance.GiftPackageWaitShow();
			}
			else
			{
				MainInterfaceNew.Instance.GiftPackageAppearShow();
			}
		}
		else
		{
			// Whole cycles that passed while the game was closed are dropped: an elapsed 250
			// becomes 50, a new package is drawn and the stored start becomes now - 50. The saved
			// start and cycleDuration then describe the same point in the new cycle.
			timeDifference %= giftPackageTime.GP_CycleLength;
			int number = GetCanBuyGiftPackageID();
			SqliteMethodImplementation.GetInstance().UpdateGiftPackage(number,MyTools.GetCurrentTimeStamp() - timeDifference);
			GiftPackage_Value.GetInstance().MyGiftPackageDB = SqliteMethodImplementation.GetInstance().GetGiftPackage();
			cycleDuration = timeDifference;
			if(cycleDuration < giftPackageTime.GP_WaitDuration)
			{
				MainInterfaceNew.Instance.GiftPackageWaitShow();
			}
			else
			{
				MainInterfaceNew.Instance.GiftPackageAppearShow();
			}
		}
	}

	void Update () 
	{
		cycleDuration += Time.deltaTime;
		// Only strictly past the cycle length is a new cycle opened; that frame then does nothing
		// else.
		if(cycleDuration > giftPackageTime.GP_CycleLength)
		{
			OpenNewCycle();
			return;
		}
		if(cycleDuration > giftPackageTime.GP_WaitDuration)
		{
			// Countdown to the cycle's end in whole seconds, found by truncating and adding 1:
			// with GP_CycleLength 100 and cycleDuration 57.3 it is 43. Syncing only when the value
			// changes sends one update per second rather than one per frame.
			if(mainFaceTime != (int)(giftPackageTime.GP_CycleLength - cycleDuration) + 1)
			{
				mainFaceTime = (int)(giftPackageTime.GP_CycleLength - cycleDuration) + 1;
				MainInterfaceNew.Instance.GiftPackageTimeSync(mainFaceTime);
				if(GiftPackage_Value.GetInstance().IsOpeningGiftPanel)
				{
					GiftPackage_Value.GetInstance().AppearSurplusTime = mainFaceTime;
				}
			}
			// On the first frame after the wait phase ends, an open panel is reopened on its buy
			// view (type 1) and the main interface switches to its appear display.
			if(isEnterWait)
			{
				if(GiftPackage_Value.GetInstance().IsOpeningGiftPanel)
				{
					GiftPackageMgr2018.Instance.OpenAgain(1);
				}
				MainInterfaceNew.Instance.GiftPackageAppearShow();
				isEnterWait = false;
			}
		}
		else
		{
			// Countdown to the end of the wait phase, computed the same way. While the panel is
			// open, the GiftPackage_Value setter forwards it to the panel's wait view.
			isEnterWait = true;
			if(mainFaceTime != (int)(giftPackageTime.GP_WaitDuration - cycleDuration) + 1)
			{
				mainFaceTime = (int)(giftPackageTime.GP_WaitDuration - cycleDuration) + 1;
				MainInterfaceNew.Instance.GiftPackageTimeSync(mainFaceTime);
				if(GiftPackage_Value.GetInstance().IsOpeningGiftPanel)
				{
					GiftPackage_Value.GetInstance().WaitSurplusTime = mainFaceTime;
				}
			}
		}
	}

	/// <summary>
	/// 打开新的周期数
	/// </summary>
	private void OpenNewCycle ()
	{
		// Draws a package other than the current one, stores it with a start of now and resets the
		// timer. The definition is reloaded after the DB read so that RefreshShow displays the new
		// package.
		int number = GetCanBuyGiftPackageID();
		SqliteMethodImplementation.GetInstance().UpdateGiftPackage(number,MyTools.GetCurrentTimeStamp());
		GiftPackage_Value.GetInstance().MyGiftPackageDB = SqliteMethodImplementation.GetInstance().GetGiftPackage();
		cycleDuration = 0;

		GiftPackage_Value.GetInstance().MyGiftPackage = MyDictionary.dicMyGiftPackage[GiftPackage_Value.GetInstance().MyGiftPackageDB.GiftPackageId];
		MainInterfaceNew.Instance.GiftPackageWaitShow();
		// An open panel is refreshed and returned to its wait view.
		if(GiftPackage_Value.GetInstance().IsOpeningGiftPanel)
		{
			GiftPackageMgr2018.Instance.RefreshShow();
			GiftPackageMgr2018.Instance.OpenAgain(0);
		}
		
	}

	/// <summary>
	/// 随机拿到一个可以购买礼包的ID
	/// </summary>
	private int GetCanBuyGiftPackageID ()
	{
		// Eligible packages are those unlocked at the player's grade, excluding the stored id, so
		// consecutive cycles never repeat a package. At least one other unlocked package is needed
		// for the indexing to succeed.
		listCanBuyGiftPackageID.Clear();

		foreach(int key in MyDictionary.dicMyGiftPackage.Keys)
		{
			if(MyDictionary.dicMyGiftPackage[key].UnlockLevel <= MyData.player.Grade && key != GiftPackage_Value.GetInstance().MyGiftPackageDB.GiftPackageId)
			{
				listCanBuyGiftPackageID.Add(key);
			}
		}

		return listCanBuyGiftPackageID[MyTools.GetNewNumber(listCanBuyGiftPackageID.Count)];
	}

	/// <summary>
	/// 点击立即结束按钮后改变数据库的时间
	/// </summary>
	public void Immediatel ()
	{
		// Skips the wait phase by setting cycleDuration to its end and moving the stored start
		// back by GP_WaitDuration, so a reload computes the same position. The next Update crosses
		// the strict greater-than check and shows the buy view.
		cycleDuration = giftPackageTime.GP_WaitDuration;
		SqliteMethodImplementation.GetInstance().UpdateGiftPackage(GiftPackage_Value.GetInstance().MyGiftPackageDB.GiftPackageId,MyTools.GetCurrentTimeStamp() - giftPackageTime.GP_WaitDuration);
		GiftPackage_Value.GetInstance().MyGiftPackageDB = SqliteMethodImplementation.GetInstance().GetGiftPackage();
	}

	/// <summary>
	/// 支付礼包
	/// </summary>
	public void OpenGiftPackagePaySdk ()
	{
		GiftPackagePaymentCompletion();
	}

	/// <summary>
	/// 购买礼包成功之后，执行
	/// </summary>
	public void GiftPackagePaymentCompletion ()
	{
		#region 给玩家一个礼包

		// Index 0 is the main gift, and indexes 1 to 4 read the incidental gifts keyed 0 to 3, so
		// DicIncidentalGift must hold those four keys.
		for(int i = 0; i < 5; i ++)
		{
			GiftPackage_Gift ggg;
			if(i == 0)
			{
				ggg = GiftPackage_Value.GetInstance().MyGiftPackage.MainGift;
			}
			else
			{
				ggg = GiftPackage_Value.GetInstance().MyGiftPackage.DicIncidentalGift[i - 1];
			}
			switch(ggg.GiftType)
			{
			case "currency":
				MyCurrency mmm = MyDictionary.dicMyCurrency[ggg.GiftId];
				Dictionary<string,object> jjjj = new Dictionary<string, object>();
				// Currency id 1 goes to gold, 2 to diamonds, 4 to 7 to the ticket counter for that
				// id, and 8 to friendship; any other id grants nothing.
				switch(mmm.Id)
				{
				case 1:
					MyGDEController.ChangeGoldNotSynchronize(ggg.GiftNumber);
					break;
				case 2:
					MyGDEController.ChangeDiamondNotSynchronize(ggg.GiftNumber);
					break;
					case 4:
				case 5:
				case 6:
				case 7:
					MyGDEController.ChangTicket(mmm.Id,ggg.GiftNumber);
					break;
				case 8:
					MyGDEController.ChangeFriendShipNotSynchronize(ggg.GiftNumber);
					break;
				default: 
					break;
				}
				break;
			case "material":
				MyMaterial hhh = MyDictionary.dicMaterial[ggg.GiftId];
				int jjj = hhh.MaterialtID;
				// The new material count is the current count in MyData.dicMyMaterialsDB plus the
				// gift amount, so the material id must already have an entry there.
				SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(jjj,(MyData.dicMyMaterialsDB[jjj] + ggg.GiftNumber));
				break;
			case "bp":
				
				MyDrawing vvv = MyDictionary.dicDraw[ggg.GiftId];
				
				break;
			case "decor":
				break;
			case "ornament":
				break;
			case "wallDecoration":
				break;
			case "floor":
				break;
			case "wallPaper":
				break;
			case "orderDecor":
				break;
			case "sisterClothes":
				break;
			case "brotherClothes":
				break;
			case "biology":
				break;
			default:
				break;
			}
		}
		#endregion
		// The next package is drawn while MyGiftPackageDB still holds the bought one, so the
		// bought package is excluded. MyGiftPackageDB and MyGiftPackage are not reloaded here, so
		// the received view keeps showing the bought gifts until GetGift_Ok.
		int number = GetCanBuyGiftPackageID();
		SqliteMethodImplementation.GetInstance().UpdateGiftPackage(number,MyTools.GetCurrentTimeStamp());

		cycleDuration = 0;
		MainInterfaceNew.Instance.GiftPackageWaitShow();

		MyTools.SaveDataBase_Achievement(AchievementType.BuyBigGiftBag.ToString(),1,0,0);

		// Switches the open panel to its received-gifts view (type 2).
		GiftPackageMgr2018.Instance.OpenAgain(2);
	}

	public void GetGift_Ok ()
	{
		// Called from the received view's OK button. It reloads the package written at purchase,
		// plays the fly animations for the bought package's rewards, and only then lets
		// RefreshShow clear and rebuild the list for the new package.
		GiftPackage_Value.GetInstance().MyGiftPackageDB = SqliteMethodImplementation.GetInstance().GetGiftPackage();
		GiftPackage_Value.GetInstance().MyGiftPackage = MyDictionary.dicMyGiftPackage[GiftPackage_Value.GetInstance().MyGiftPackageDB.GiftPackageId];

		for(int i = 0; i < listGetRewardAnim.Count; i ++)
		{
			MyTools.PickThing(listGetRewardAnim[i].flyParent,listGetRewardAnim[i].number,listGetRewardAnim[i].type,true);
		}

		if(GiftPackageMgr2018.Instance != null)
			GiftPackageMgr2018.Instance.RefreshShow();
		MainInterfaceNew.Instance.Synchronize();
	}

	private void OnApplicationPause(bool isPause) 
	{
		if(isPause)
		{
			pauseStartTime = MyTools.GetCurrentTimeStamp();
		}
		else
		{
			// A resume with no recorded pause start is ignored; resetting the start to 0 below
			// makes each pause count only once.
			if(pauseStartTime == 0)
			{
				return;
			}
			pauseEndTime = MyTools.GetCurrentTimeStamp();
			backstageTime = System.Convert.ToInt32(pauseEndTime - pauseStartTime);
			pauseStartTime = 0;
			// A negative span, where the resume timestamp comes before the pause timestamp, leaves
			// the timer untouched.
			if(backstageTime < 0)
			{
				return;
			}
			PauseOpenShowInit();
		}
	}

	/// <summary>
	/// 1.判断cycle数
	/// 2.生成数据，修改数据库
	/// 3.刷新界面
	/// </summary>
	private void PauseOpenShowInit ()
	{
		cycleDuration += backstageTime;
		bool isOpen = GiftPackage_Value.GetInstance().IsOpeningGiftPanel;
		int isOpenType = GiftPackage_Value.GetInstance().IsOpenType;

		if(cycleDuration > giftPackageTime.GP_CycleLength)
		{
			// Example with GP_CycleLength 100: cycleDuration 90 plus 35 away gives 125, which
			// wraps to 25, and the new package's start is stored as now - 25.
			cycleDuration = cycleDuration % giftPackageTime.GP_CycleLength;
			int number = GetCanBuyGiftPackageID();
			SqliteMethodImplementation.GetInstance().UpdateGiftPackage(number,MyTools.GetCurrentTimeStamp() - System.Convert.ToInt32(cycleDuration));
			GiftPackage_Value.GetInstance().MyGiftPackageDB = SqliteMethodImplementation.GetInstance().GetGiftPackage();
			
			GiftPackage_Value.GetInstance().MyGiftPackage = MyDictionary.dicMyGiftPackage[GiftPackage_Value.GetInstance().MyGiftPackageDB.GiftPackageId];

			if(cycleDuration < giftPackageTime.GP_WaitDuration)
			{
				MainInterfaceNew.Instance.GiftPackageWaitShow();
			}
			else
			{
				MainInterfaceNew.Instance.GiftPackageAppearShow();
			}

			// The panel's contents belong to the old package, so the panel is closed, and a
			// received-gifts panel also resyncs the main interface. isEnterWait is cleared because
			// the display was already chosen here.
			if(isOpen)
			{
				if(isOpenType == 2)
				{
					MainInterfaceNew.Instance.Synchronize();
				}
				GiftPackageMgr2018.Instance.Close_1();
			}
			isEnterWait = false;
		}
		else
		{
			// In the same cycle, a received-gifts panel is closed, and a panel whose view no
			// longer matches the phase is reopened on the matching one: wait (0) or buy (1).
			if(isOpen && isOpenType == 2)
			{
				MainInterfaceNew.Instance.Synchronize();
				GiftPackageMgr2018.Instance.Close_1();
			}
			if(cycleDuration < giftPackageTime.GP_WaitDuration)
			{
				MainInterfaceNew.Instance.GiftPackageWaitShow();
				if(isOpen && isOpenType == 1)
				{
					GiftPackageMgr2018.Instance.OpenAgain(0);
				}
			}
			else
			{
				if(isOpen && isOpenType == 0)
				{
					GiftPackageMgr2018.Instance.OpenAgain(1);
				}
				MainInterfaceNew.Instance.GiftPackageAppearShow();
			}
		}
		// Cleared so that the span is added only once.
		backstageTime = 0;
	}
	
}
