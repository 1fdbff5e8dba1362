/*
 * Holds the parts of one entry in the choose-goods list. Given the entry's root transform, the
 * constructor finds the GoodsItem child and its Button, then the image, name and stock-number
 * texts under it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FS_ChooseGoodsItemUI
{
	public Transform FS_ChooseGoodsItem;

	public Transform GoodsItem;
	public Button GoodsItemButtton;
	public Image GoodsImage;
	public Text GoodsName;
	public Text FS_StockNumber;

	public FS_ChooseGoodsItemUI(Transform trans)
	{
		this.FS_ChooseGoodsItem = trans;

		this.GoodsItem = this.FS_ChooseGoodsItem.Find ("GoodsItem");
		this.GoodsItemButtton = this.GoodsItem.GetComponent<Button> ();
		this.GoodsImage = this.GoodsItem.Find ("GoodsImage").GetComponent<Image> ();
		this.GoodsName = this.GoodsItem.Find ("GoodsName").GetComponent<Text> ();
		this.FS_StockNumber = this.GoodsItem.Find ("FS_StockNumber").GetComponent<Text> ();
	}
}
