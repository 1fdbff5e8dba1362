/*
 * Keeps the bulletin counts in GameBulletin_Value and drives the main-screen badge. On Awake, and
 * again through UpEvent or GetRefreshAwardMessage, DataInit works out whether a monthly card can
 * be claimed and reloads the award mails from the local database. While the bulletin panel is
 * closed, Update polls the server every 300 seconds for the mail count; a count above the stored
 * total triggers a full list fetch, whose reply ends up back in DataInit.
 */
using UnityEngine;

public class GameBulletinManager : MonoBehaviour
{
	public static GameBulletinManager instance;

	//距离下次检测的时间
	public float refreshTime;
	void Awake()
	{
		// Other classes reach this component through the static instance, so only the last one to
		// wake is used.
		instance = this;
		DataInit();
	}

	private void Update()
	{
		RefreshAwardData();
	}
	//打开游戏数据初始化从数据库获取
	void DataInit()
	{
		//获取当前月卡ID并判断是否有月卡可领取
		if(!MyData.dicMySingleData.ContainsKey("GB_MonthlyCardTestID"))
		{
			// Seeds the card ID with 3201 when the key is missing, because the next lines read the
			// key directly.
			SqliteMethodImplementation.GetInstance().AddAssetsNum("GB_MonthlyCardTestID", 3201);
		}	
		// Reset before the check, so a rerun of DataInit cannot keep a stale 1.
		GameBulletin_Value.GetInstance().CanReceiveMonthlyCardNumber = 0; 
		GameBulletin_Value.GetInstance().currentMonthlyCardID= System.Convert.ToInt32(MyData.dicMySingleData["GB_MonthlyCardTestID"]);

		// -1 means no current card; any other ID must exist in dicMonthlyCardTest, or the lookup
		// throws.
		if (MyData.dicMySingleData["GB_MonthlyCardTestID"]!= -1)
		{
			MonthlyCardTest monthlyCardTest = MyDictionary.dicMonthlyCardTest[GameBulletin_Value.GetInstance().currentMonthlyCardID];

			if(monthlyCardTest.openLevel<= MyData.player.Grade)
			{
				GameBulletin_Value.GetInstance().CanReceiveMonthlyCardNumber = 1;
			}
		}

		//获取奖励列表数据储存
		GameBulletin_Value.GetInstance().NotReceivedAwardNumber = 0;
		GameBulletin_Value.GetInstance().AllAwardNumber = 0;
		GameBulletin_Value.GetInstance().dicGameBulletinAwardData = SqliteMethodImplementation.GetInstance().GetGameBulletinAwardData();
		// AllAwardNumber is the stored mail count that GetNumberAwardNumberMessage compares with
		// the server's count.
		GameBulletin_Value.GetInstance().AllAwardNumber = GameBulletin_Value.GetInstance().dicGameBulletinAwardData.Count;
		foreach (var item in GameBulletin_Value.GetInstance().dicGameBulletinAwardData.Values)
		{
			if(item.receiveState==0)
			{
				GameBulletin_Value.GetInstance().NotReceivedAwardNumber++;
			}
		}

		//判断显示主界面
		JudgeMainInterfaceShow();
	}

	//主界面红点显示判断
	public void JudgeMainInterfaceShow()
	{
		if (MainInterfaceNew.Instance == null)
		{
			return;
		}
		// NewNewsNumber is not set in this class, only read here.
		int number = GameBulletin_Value.GetInstance().CanReceiveMonthlyCardNumber + GameBulletin_Value.GetInstance().NewNewsNumber;

		if (number > 0)
		{
			if (MainInterfaceNew.Instance.ui.GameBulletin_NewBg.activeSelf == false)
			{
				MainInterfaceNew.Instance.ui.GameBulletin_NewBg.SetActive(true);
			}

			// The badge is capped; for example, a total of 150 shows "99".
			if (number > 99)
			{
				MainInterfaceNew.Instance.ui.GameBulletin_NewNumber.text ="99";
			}
			else
			{
				MainInterfaceNew.Instance.ui.GameBulletin_NewNumber.text = number.ToString();
			}
			
		}
		else
		{
			if (MainInterfaceNew.Instance.ui.GameBulletin_NewBg.activeSelf == true)
			{
				MainInterfaceNew.Instance.ui.GameBulletin_NewBg.SetActive(false);
			}

		}
	}


	public void UpEvent()
	{
		DataInit();
	}
	/// <summary>
	/// 刷新奖励更新数据
	/// </summary>
	void RefreshAwardData()
	{
		if (GameBulletin_Value.GetInstance().isOpenPanel)
		{
			return;
		}
		refreshTime += Time.deltaTime;

		// 5*60 is 300 seconds. Subtracting rather than zeroing keeps the overshoot; for example,
		// 300.02 sends a request and leaves 0.02. The timer is paused, not reset, while the panel
		// is open.
		if (refreshTime > 5*60)
		{
			//向服务器发送请求
			SendRefreshAwardNumberMessage();

			refreshTime -= 5*60;
		}
	}

	void SendRefreshAwardNumberMessage()
	{
		Singleton_CSharp<GB_AwardNumberMessage>.Instance.SendData();
	}

	public void GetNumberAwardNumberMessage(int messageNum)
	{
		// Only a server count above the stored total fetches the list; an equal or lower count
		// does nothing.
		if(messageNum>GameBulletin_Value.GetInstance().AllAwardNumber)
		{
			SendRefreshAwardMessage();
		}
	}


	void SendRefreshAwardMessage()
	{
		Singleton_CSharp<GB_AwardMessage>.Instance.SendData();
	}

	public void GetRefreshAwardMessage()
	{
		DataInit();
	}
}
