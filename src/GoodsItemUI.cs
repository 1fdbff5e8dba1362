/*
 * Caches references to the child objects and components of one goods list entry, so callers can
 * toggle and fill them without repeated lookups. All lookups run once in the constructor, by fixed
 * child names. A renamed child leaves its field null, and for GoodsImage or GoodsTitle the next
 * GetComponent call then throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoodsItemUI
{
	public Transform GoodsItem_2018;											//商品item物体
	public Transform GoodsItem;													//具体商品item物体
	public Button GoodsItemButton;												//商品item按钮
	public Transform NotCollectedBgTrans;										//商品item描边物体
	public Transform CollectedBgTrans;											//商品item浅灰底物体
	public Transform GoodsImageTrans;											//商品图片物体
	public Image GoodsImage;													//商品图片
	public Transform NotCollectedTextTrans;										//商品未解锁文本物体
	public Transform GoodsTitleTrans;											//商品标题文本物体
	public Text GoodsTitle;														//商品标题文本
	public Transform NewImageTrans;												//商品NEW标识物体
	public Transform SelectedImageTrans;										//商品选择标识物体
	
	public GoodsItemUI(Transform trans)
	{
		GoodsItem_2018 = trans;
		// Every later lookup searches under this inner object, not under the passed root, so the
		// root must have a direct child named GoodsItem.
		GoodsItem = GoodsItem_2018.Find("GoodsItem");
		GoodsItemButton = GoodsItem.GetComponent<Button>();
		
		NotCollectedBgTrans = GoodsItem.Find("NotCollectedBg");
		CollectedBgTrans = GoodsItem.Find("CollectedBg");
		GoodsImageTrans = GoodsItem.Find("GoodsImage");
		GoodsImage = GoodsImageTrans.GetComponent<Image>();
		NotCollectedTextTrans = GoodsItem.Find("NotCollectedText");
		GoodsTitleTrans = GoodsItem.Find("GoodsTitle");
		GoodsTitle = GoodsTitleTrans.GetComponent<Text>();
		NewImageTrans = GoodsItem.Find("NewImage");
		SelectedImageTrans = GoodsItem.Find("SelectedImage");
	}
}
