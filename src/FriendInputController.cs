/*
 * Routes taps in the friend scene to actions chosen by the tapped object's name prefix, the text
 * before its first underscore. The handler is attached to the TapRecognizer on the
 * "GameController"-tagged object 0.1 seconds after Awake, and it is detached again in OnDisable.
 * Tapping a "Collect" object destroys it, raises pickNum, sends that total in a PICK request, and
 * grants gold and possibly a diamond. Tapping "FriendPickLove" removes the heart's parent, stores
 * one more given heart and raises friendship. Tapping "FriendShop" opens the shop UI.
 */
using DG.Tweening;
using proto;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FriendInputController : BaseUI, UIMgr.ILoadUIListener
{
	public static FriendInputController Instance;
	TapRecognizer tapRecognizer;

	int downFingerNum;

	void Awake()
	{
		Instance = this;
		tapRecognizer = GameObject.FindWithTag("GameController").GetComponent<TapRecognizer>();
		OpenInput();
	}

	void OnDisable()
	{
		CloseInput();
	}

	public void OpenInput()
	{
		StartCoroutine(_OpenInput());
	}

	/// <summary>
	/// Taps in the first 0.1 s after Awake are not handled; each OpenInput call adds one more
	/// subscription, and each CloseInput call removes one.
	/// </summary>
	IEnumerator _OpenInput()
	{
		yield return new WaitForSeconds(0.1f);
		tapRecognizer.OnGesture += On_Tap;
	}

	public void CloseInput()
	{
		tapRecognizer.OnGesture -= On_Tap;
		downFingerNum = 0;
	}

	private void On_Tap(TapGesture gesture)
	{
		// Taps that hit no object are ignored.
		if (gesture.Selection == null) { return; }
		currentClickObj = gesture.Selection;
		// Only the text before the first underscore is matched, so "Collect_105" and "Collect_106"
		// both reach OnClick_Rubbish; a name with no underscore is matched whole.
		switch (currentClickObj.name.Split('_')[0])
		{
			case "Collect": OnClick_Rubbish(currentClickObj); break;
			case "FriendPickLove": OnClick_Heart(currentClickObj); break;
			case "FriendShop": FriendShop(); break;
		}
	}

	GameObject currentClickObj;

	void OnClick_Rubbish(GameObject obj)
	{
		Destroy(currentClickObj);
		// pickNum is a running total and the request carries the total, not an increment: the
		// third pick sends number 3.
		pickNum++;
		MyFriendHome2018Activity.instance.userFriends.pickState = pickNum;
		proto.RequestUser.RequestLoveAndLike request = new proto.RequestUser.RequestLoveAndLike();
		request.friendID = MyData.friendID;
		request.number = pickNum;
		request.playerID = MyData.player.PlayerID;
		request.type = proto.RequestUser.RequestLoveAndLike.ReqType.PICK;
		VelbenoInterfaceimpl.Instance.UpdateData(request);
		PickThingsGetGold();
	}

	void OnClick_Heart(GameObject obj)
	{
		// The parent object is destroyed, which removes the tapped heart along with it.
		Destroy(currentClickObj.transform.parent.gameObject);

		// Only giveHeart is incremented; all four counters for this friend are then written back
		// together.
		var pick = MyData.myFriendInteraction[MyData.friendID].pickTrash;
		var give = ++MyData.myFriendInteraction[MyData.friendID].giveHeart;
		var like = MyData.myFriendInteraction[MyData.friendID].like;
		var heart = MyData.myFriendInteraction[MyData.friendID].heart;
		SqliteMethodImplementation.GetInstance().FriendInteractionUpdate(MyData.friendID, pick, give, like, heart);

		MyData.player.Friendship++;
		MyGDEController.ChangeFriendShip();
	}

	#region 商店
	void FriendShop()
	{
		UIMgr.Instance.ShowUI("FriendShopPrefab2018", typeof(FriendShopPrefab2018Mgr), "Canvas/MainCanvas/Prompt", this);
	}
	#endregion 商店

	#region 捡垃圾获得奖励

	public int pickNum;

	void PickThingsGetGold()
	{
		MyData.player.Gold += System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_101]);
		MyGDEController.ChangeGold();
		WaitOpenHint.Instance.TextHint("得到10金币");
		// The diamond roll happens only while pickNum is below the Key_104 value. A diamond is
		// granted when MyTools.GetNewNumber(100) returns less than the Key_103 value.
		int twoNum = System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_104]);
		if (pickNum < twoNum)
		{
			int newNum = MyTools.GetNewNumber(100);
			int one = System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_103]);
			if (newNum < one)
			{
				PickThingsGetDiamond();
			}
		}
	}

	void PickThingsGetDiamond()
	{
		MyData.player.Diamond += System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_102]);
		MyGDEController.ChangeDiamond();
		WaitOpenHint.Instance.TextHint("得到1钻石");
	}
	#endregion 捡垃圾获得奖励
	public void Failure() { }
	public void FiniSh(BaseUI ui) { }
	void GameEnroll()
	{
		UIMgr.Instance.ShowUI("InterfaceNotOpen2018", typeof(InterfaceNotOpen2018), "Canvas/MainCanvas/Panel", this);
		InterfaceNotOpen2018.ImageName = "GameImage";
	}
}
