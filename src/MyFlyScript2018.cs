/*
 * Flies a reward icon into its counter on the top bar. Fly picks the target child of the object
 * tagged TopPlayerInformation according to FlyType, and reparents the icon there while keeping its
 * world position. It then sets the icon's label to a plus sign and the amount, tweens it linearly
 * to the target's origin over the given time, and destroys it when the tween completes. FlyType
 * values not listed do nothing.
 */
using UnityEngine;
using proto;
using DG.Tweening;



public class MyFlyScript2018 : MonoBehaviour {

	/// <summary>
	/// Set on each Fly call; each tween reads it at the moment it is created.
	/// </summary>
	float doTweenTime;

	public void Fly(Transform trans,int getNum,FlyType type,float time = 1f,string ticketPicID = ""){
		doTweenTime = time;
		switch (type) {
		case FlyType.gold:
			GoldFly (trans, getNum);
			break;
		case FlyType.diamond:
			DiamondFly (trans, getNum);
			break;
		case FlyType.exp:
			ExpFlyFly (trans, getNum);
			break;
		case FlyType.ticket:
			TicketFlyFly (trans, getNum, ticketPicID);
			break;
		default:
			break;
		}
	}

	private void GoldFly(Transform trans,int getNum){
		trans.SetParent(GameObject.FindGameObjectWithTag ("TopPlayerInformation").transform.Find ("GoldImage"));
		trans.localScale = Vector3.one;
		DestoryGameObj (trans,getNum,"gold");
	}
	private void DiamondFly(Transform trans,int getNum){
		trans.SetParent(GameObject.FindGameObjectWithTag ("TopPlayerInformation").transform.Find ("DiamondImage"));
		trans.localScale = Vector3.one;
		DestoryGameObj (trans,getNum,"diamond");
	}
	private void ExpFlyFly(Transform trans,int getNum){
		trans.SetParent(GameObject.FindGameObjectWithTag ("TopPlayerInformation").transform.Find ("exp"));
		trans.localScale = Vector3.one;
		DestoryGameObj (trans, getNum,"exp");
	}
	private void TicketFlyFly(Transform trans,int getNum,string ticketPicID){
		trans.GetComponent<UnityEngine.UI.Image> ().sprite = MyPoolManager.instance.GetSprite (ticketPicID);
		trans.SetParent(GameObject.FindGameObjectWithTag ("TopPlayerInformation").transform.Find ("Egg"));
		trans.localScale = Vector3.one;
		DestoryGameObj (trans, getNum,"ticket");
	}

	/// <summary>
	/// For example, getNum 5 writes +5 to the first child's Text. Moving to local zero lands the
	/// icon on the target's pivot.
	/// </summary>
	private void DestoryGameObj(Transform trans,int getNum,string type){
		trans.GetChild (0).GetComponent<UnityEngine.UI.Text> ().text = "+" + getNum;
		Tweener t = trans.DOLocalMove (Vector3.zero, doTweenTime, false).SetEase (Ease.Linear);
		t.OnComplete (() => {
			Destroy (trans.gameObject);
		});
	}


}
