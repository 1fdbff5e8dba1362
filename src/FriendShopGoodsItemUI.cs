/*
 * Stores each named child of one shop slot, so the slot controller can toggle parts and set texts
 * without looking them up again. The slot root carries the tap Button. MaterialNumber,
 * MaterialNumberShader, PriceNumber, DiamondExpendButton and MaterialImage are each kept twice: as
 * a GameObject for showing and hiding, and as a component for content or clicks.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendShopGoodsItemUI
{
	public Transform FriendShopGoodsItem;
	public Button FriendShopGoodsItemButton;

	/// <summary>
	/// States 0 and 1 show shibie on its own, and state 2 shows it along with all the other
	/// children.
	/// </summary>
	public GameObject shibieGo;
	public GameObject ShaderGo;
	public GameObject MaterialImageGo;
	public GameObject PriceBgGo;
	public GameObject MaterialNumberShaderGo;
	public GameObject MaterialNumberGo;
	public GameObject PriceNumberGo;
	public GameObject DiamondExpendButtonGo;
	public GameObject LockImageGo;

	public Image MaterialImage;
	public Text MaterialNumberText;
	public Text MaterialNumberShaderText;
	public Text PriceNumberText;
	public Button DiamondExpendButton;

	/// <summary>
	/// Every lookup is a direct child of the slot root. If a child is missing, Find returns null
	/// and the next .gameObject or GetComponent call throws, so the prefab needs every named child.
	/// </summary>
	public FriendShopGoodsItemUI(Transform trans) {
		this.FriendShopGoodsItem = trans;
		this.FriendShopGoodsItemButton = this.FriendShopGoodsItem.GetComponent<Button> ();

		this.shibieGo = this.FriendShopGoodsItem.Find ("shibie").gameObject;
		this.ShaderGo = this.FriendShopGoodsItem.Find ("Shader").gameObject;
		this.MaterialImageGo = this.FriendShopGoodsItem.Find ("MaterialImage").gameObject;
		this.PriceBgGo = this.FriendShopGoodsItem.Find ("PriceBg").gameObject;
		this.MaterialNumberShaderGo = this.FriendShopGoodsItem.Find ("MaterialNumberShader").gameObject;
		this.MaterialNumberGo = this.FriendShopGoodsItem.Find ("MaterialNumber").gameObject;
		this.PriceNumberGo = this.FriendShopGoodsItem.Find ("PriceNumber").gameObject;
		this.DiamondExpendButtonGo = this.FriendShopGoodsItem.Find ("DiamondExpendButton").gameObject;
		this.LockImageGo = this.FriendShopGoodsItem.Find ("LockImage").gameObject;

		this.MaterialNumberShaderText = this.FriendShopGoodsItem.Find ("MaterialNumberShader").GetComponent<Text> ();
		this.MaterialNumberText = this.FriendShopGoodsItem.Find ("MaterialNumber").GetComponent<Text> ();
		this.PriceNumberText = this.FriendShopGoodsItem.Find ("PriceNumber").GetComponent<Text> ();
		this.DiamondExpendButton = this.FriendShopGoodsItem.Find ("DiamondExpendButton").GetComponent<Button> ();

		this.MaterialImage = this.FriendShopGoodsItem.Find ("MaterialImage").GetComponent<Image> ();
	}
}
