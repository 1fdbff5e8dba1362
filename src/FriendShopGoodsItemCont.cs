/*
 * Sets one shop slot's look from a state number. State 0 is a locked slot with a diamond button.
 * State 1 is an empty slot, labelled for stocking only when at home. State 2 is a stocked slot
 * with fixed numbers. Init must run before ShowInit, because the state methods use the references
 * it stores.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendShopGoodsItemCont : MonoBehaviour
{
	public FriendShopGoodsItemUI friendShopGoodsItemUI;
	/// <summary>
	/// Holds the last state given to ShowInit, and the manager reads it to choose what a tap does.
	/// A value outside 0 to 2 is still stored, but it changes nothing on screen.
	/// </summary>
	public int itemstate;
	public int materialID;

	public void Init()
	{
		friendShopGoodsItemUI = new FriendShopGoodsItemUI (this.transform);
	}

	public void ShowInit (int state)
	{
		itemstate = state;

		switch (state) {
		case 0:
			State_0_Show ();
			break;
		case 1:
			State_1_Show ();
			break;
		case 2:
			State_2_Show ();
			break;
		default:
			break;
		}
	}

	void State_0_Show ()
	{
		// Each state first hides or shows every child and then sets only the parts it needs. That
		// way a state can be applied over any earlier one.
		for (int i = 0; i < this.transform.childCount; i++) {
			this.transform.GetChild (i).gameObject.SetActive (false);
		}
		
		friendShopGoodsItemUI.shibieGo.gameObject.SetActive (true);
		friendShopGoodsItemUI.DiamondExpendButtonGo.gameObject.SetActive (true);
		friendShopGoodsItemUI.LockImageGo.gameObject.SetActive (true);
	}

	void State_1_Show ()
	{
		for (int i = 0; i < this.transform.childCount; i++) {
			this.transform.GetChild (i).gameObject.SetActive (false);
		}
		
		friendShopGoodsItemUI.shibieGo.gameObject.SetActive (true);
		friendShopGoodsItemUI.MaterialNumberGo.gameObject.SetActive (true);
		friendShopGoodsItemUI.MaterialNumberShaderGo.gameObject.SetActive (true);
		// The stocking label appears only in the player's own home. When visiting, both texts are
		// blanked.
		if (MyData.inMyHome == true) {
			friendShopGoodsItemUI.MaterialNumberText.text = "上货";
			friendShopGoodsItemUI.MaterialNumberShaderText.text = "上货";
		} else {
			friendShopGoodsItemUI.MaterialNumberText.text = string.Empty;
			friendShopGoodsItemUI.MaterialNumberShaderText.text = string.Empty;
		}
	}

	void State_2_Show ()
	{
		for (int i = 0; i < this.transform.childCount; i++) {
			this.transform.GetChild (i).gameObject.SetActive (true);
		}

		friendShopGoodsItemUI.DiamondExpendButtonGo.gameObject.SetActive (false);
		friendShopGoodsItemUI.LockImageGo.gameObject.SetActive (false);

		friendShopGoodsItemUI.MaterialNumberText.text = "100";
		friendShopGoodsItemUI.MaterialNumberShaderText.text = "100";
		friendShopGoodsItemUI.PriceNumberText.text = "200";
		// The material ID is the third underscore-separated part of the sprite name, so a sprite
		// named a_b_12 gives 12. A name with fewer than two underscores throws
		// IndexOutOfRangeException, and a part that is not a number throws FormatException.
		materialID = System.Convert.ToInt32 (friendShopGoodsItemUI.MaterialImage.sprite.name.Split ('_') [2]);
	}
}
