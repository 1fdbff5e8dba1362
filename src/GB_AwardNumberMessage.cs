/*
 * Asks the server how many award mails the player has and passes the number to
 * GameBulletinManager, which decides whether to fetch the full list. It follows the same pattern
 * as the award-list request: SendData registers the handler through OnInit, and the handler
 * removes itself once its reply arrives.
 */
using UnityEngine;
using proto;
using RequestUser = proto.RequestUser;

public class GB_AwardNumberMessage : Proxy<GB_AwardNumberMessage>
{
	public override void OnInit()
	{
		base.OnInit();

		Singleton_CSharp<NetManager>.Instance.RegistSocketHandler<RequestUser.ResponseEmailNum>(ReceiveUser);
	}

	public void SendData()
	{
		OnInit();

		RequestUser.RequestEmailNum person = new RequestUser.RequestEmailNum();
		person.playerID = MyData.player.PlayerID;

		SendSocket(person);
	}

	void ReceiveUser(RequestUser.ResponseEmailNum value)
	{
		this.UnregisterSocketHandler<RequestUser.ResponseEmailNum>(ReceiveUser);
		GameBulletinManager.instance.GetNumberAwardNumberMessage(value.number);
	}

}
