/*
 * Finds the choose-goods panel's parts from its root. The gray background acts as the large close
 * button. The small close button, the scroll view, the no-stock notice and the Animation that
 * plays the open animation all sit under ChooseGoods.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendShopChooseGoodsPanelUI
{
	public Transform FriendShopChooseGoodsPanel;
	public Transform ChooseGoods;
	public Animation ChooseGoodsAnim;
	public Button CloseButton_Big;
	public Button CloseButton_Small;
	public MyScrollViewNew ScrollView;
	public Transform Content;
	public GameObject FS_ChooseGoodsNotStock;

	public FriendShopChooseGoodsPanelUI(Transform trans)
	{
		this.FriendShopChooseGoodsPanel = trans;

		this.ChooseGoods = this.FriendShopChooseGoodsPanel.Find ("ChooseGoods");
		this.ChooseGoodsAnim = this.ChooseGoods.GetComponent<Animation> ();
		this.CloseButton_Big = this.FriendShopChooseGoodsPanel.Find ("GrayBackground").GetComponent<Button> ();
		this.CloseButton_Small = this.ChooseGoods.Find ("CloseButton_2").GetComponent<Button> ();
		this.ScrollView = this.ChooseGoods.Find ("ScrollView").GetComponent<MyScrollViewNew> ();
		// Content is found by a full path. It is the parent that AddItem fills with pooled
		// entries.
		this.Content = this.ChooseGoods.Find ("ScrollView/Viewport/Content");
		this.FS_ChooseGoodsNotStock = this.ChooseGoods.Find ("FS_ChooseGoodsNotStock").gameObject;
	}
}
