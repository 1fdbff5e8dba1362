/*
 * Finds the stall window's parts from its root. The gray background serves as the large close
 * button. The small close button, the slot container, the gold button with its number text, and
 * both title texts sit under FriendShop.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendShopPrefab2018UI
{
	public Transform FriendShopPrefab2018;
	public Transform FriendShop;
	public Button CloseButton_Big;
	public Button CloseButton_Small;
	/// <summary>
	/// AddItemCont gives every direct child of this container a slot controller, so only slot
	/// objects should be placed here.
	/// </summary>
	public Transform FriendShopGoodsItemContent;

	public Button GoldButton;
	public Text GoldNumber;

	public Text FriendShopTitleShader;
	public Text FriendShopTitle;

	public FriendShopPrefab2018UI(Transform trans)
	{
		this.FriendShopPrefab2018 = trans;

		this.FriendShop = this.FriendShopPrefab2018.Find ("FriendShop");
		this.CloseButton_Big = this.FriendShopPrefab2018.Find ("GrayBackground").GetComponent<Button> ();
		this.CloseButton_Small = this.FriendShop.Find ("CloseButton").GetComponent<Button> ();
		this.FriendShopGoodsItemContent = this.FriendShop.Find ("FriendShopGoodsItemContent");

		this.GoldButton = this.FriendShop.Find ("GoldButton").GetComponent<Button> ();
		// GoldNumber is found under the gold button, not under FriendShop.
		this.GoldNumber = this.GoldButton.transform.Find ("GoldNumber").GetComponent<Text> ();

		this.FriendShopTitleShader = this.FriendShop.Find ("FriendShopTitleShader").GetComponent<Text> ();
		this.FriendShopTitle = this.FriendShop.Find ("FriendShopTitle").GetComponent<Text> ();
	}
}
