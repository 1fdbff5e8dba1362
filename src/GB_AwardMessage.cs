/*
 * Requests the player's full award-mail list and, on the reply, rebuilds
 * MyData.sqliteDIC.dic_GameBulletinAwardData from scratch. SendData registers the reply handler
 * through OnInit and sends a request carrying the player ID. ReceiveUser copies each mail into a
 * GameBulletinAwardData and splits its award string into reward entries. It then asks
 * GameBulletinManager to reload its data.
 */
using UnityEngine;
using proto;
using RequestUser = proto.RequestUser;
using System;

public class GB_AwardMessage : Proxy<GB_AwardMessage>
{
	public override void OnInit()
	{
		base.OnInit();

		// The handler is added on every OnInit call, and SendData calls OnInit each time.
		Singleton_CSharp<NetManager>.Instance.RegistSocketHandler<RequestUser.AwardEmailList>(ReceiveUser);
	}

	public void SendData()
	{
		// Registers the reply handler before sending, so the reply has a receiver.
		OnInit();

		RequestUser.RequestAwardEmail person = new RequestUser.RequestAwardEmail();
		person.playerID = MyData.player.PlayerID;

		SendSocket(person);
	}

	void ReceiveUser(RequestUser.AwardEmailList value)
	{
		// The handler removes itself first, so it stays registered only from a SendData call to
		// its reply.
		this.UnregisterSocketHandler<RequestUser.AwardEmailList>(ReceiveUser);

		// Replaces the dictionary rather than clearing it, so mails missing from this reply are
		// dropped.
		MyData.sqliteDIC.dic_GameBulletinAwardData = new System.Collections.Generic.Dictionary<int, GameBulletinAwardData>();

		for (int i = 0; i < value.email.Count; i++)
		{
			GameBulletinAwardData gameBulletinAwardData = new GameBulletinAwardData();

			gameBulletinAwardData.id = value.email[i].id;
			gameBulletinAwardData.title = value.email[i].headline;
			gameBulletinAwardData.createTime = System.Convert.ToInt64(value.email[i].createtime);
			gameBulletinAwardData.pastTime = System.Convert.ToInt64(value.email[i].pasttime);
			gameBulletinAwardData.content = value.email[i].content;
			gameBulletinAwardData.signature = value.email[i].signature;
			gameBulletinAwardData.award = value.email[i].awared;
			gameBulletinAwardData.lookState = value.email[i].lookstate;
			gameBulletinAwardData.receiveState = value.email[i].getstate;

			GameBulletinAwardData.AwardData awardRewardData;
			// The award string holds '|'-separated entries of three '*'-separated parts; for
			// example "1*abc*5|2*x*3" yields two AwardData entries, the first with typeID 1,
			// eventID "abc" and number 5.
			string[] receviewReward = gameBulletinAwardData.award.Split('|');
			for (int j = 0; j < receviewReward.Length; j++)
			{
				string[] str = receviewReward[j].Split('*');
				// An entry such as "1*2" has only two parts and is skipped, as is the single empty
				// piece that an empty award string splits into.
				if (str.Length < 3)
				{
					continue;
				}
				if(str[0] == string.Empty| str[1] == string.Empty | str[2] == string.Empty)
				{
					continue;
				}

				awardRewardData = new GameBulletinAwardData.AwardData();

				// A non-numeric first or third part, such as "a*b*5", makes Convert.ToInt32 throw;
				// the entry is logged and skipped, and the mail's other entries are kept.
				try
				{
					awardRewardData.typeID = System.Convert.ToInt32(str[0]);
					awardRewardData.eventID = str[1];
					awardRewardData.number = System.Convert.ToInt32(str[2]);
				}
				catch (Exception e)
				{
					UnityEngine.Debug.LogError(" MyData.sqliteDIC.dic_GameBulletinAwardData 错误 ：" + e);
					continue;
				}

				gameBulletinAwardData.listAwardData.Add(awardRewardData);
			}
			
			// Dictionary.Add throws on a repeated id, so two mails with the same id would end the
			// loop.
			MyData.sqliteDIC.dic_GameBulletinAwardData.Add(gameBulletinAwardData.id, gameBulletinAwardData);
		}

		// Runs only after every mail has been stored.
		GameBulletinManager.instance.GetRefreshAwardMessage();
	}

}
