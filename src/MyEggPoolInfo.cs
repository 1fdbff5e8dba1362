/*
 * Cost record for one pool, keyed by PoolID: the diamond price, the ticket count and the wait
 * before a free draw, each an int with no validation.
 */
using UnityEngine; 

public class MyEggPoolInfo {
	
		//轮盘池子ID
		private int poolID;

		//花费钻石
		private int money;

		//花费抽奖券
		private int ticketNum;

		//免费需要
		private int needTime;


		public MyEggPoolInfo(){
		
		}

		public int PoolID{
			set{poolID=value;}
			get{return poolID;}
		}

		public int Money{
			set{money=value;}
			get{return money;}
		}

		public int TicketNum{
			set{ticketNum=value;}
			get{return ticketNum;}
		}

		public int NeedTime{
			set{needTime=value;}
			get{return needTime;}
		}

}
