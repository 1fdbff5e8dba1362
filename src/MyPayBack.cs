/*
 * On init, registers ReceiveUser for UserMsg socket replies, and ReceiveUser unregisters itself on
 * the first message. Each SendData call therefore listens for one reply. Awake stores the latest
 * instance.
 */
using UnityEngine;
using System.Security.Cryptography;
using proto;
using ResponseUserMsg = proto.ResponseUserMsg;

//充值回调
public class MyPayBack : Proxy<MyPayBack>
{

	public static MyPayBack instance;

	public static string IndentID;

	void Awake ()
	{
		instance = this;
	}

	public override void OnInit ()
	{
		base.OnInit ();
		//注册玩家信息。
		Singleton_CSharp<NetManager>.Instance.RegistSocketHandler<ResponseUserMsg.UserMsg> (ReceiveUser);

	}

	public override void OnReset ()
	{
	}

	public void SendData ()
	{
		OnInit ();
	}

	private void ReceiveUser (ResponseUserMsg.UserMsg value)
	{
		this.UnregisterSocketHandler<ResponseUserMsg.UserMsg> (ReceiveUser);
	}


	public void PayBack ()
	{
	}

}
