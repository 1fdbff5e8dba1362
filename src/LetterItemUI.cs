/*
 * Caches the child objects and components of one letter list entry, found once in the constructor
 * by fixed names under an inner LetterItem object. It follows the goods entry layout and adds a
 * LetterState image. A missing LetterImage, LetterState or LetterTitle child leaves a null
 * transform, and the next GetComponent call then throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class LetterItemUI
{
	public Transform LetterItem_2018;											//来信item物体
	public Transform LetterItem;												//具体来信item物体
	public Button LetterItemButton;												//来信item按钮
	public Transform NotCollectedBgTrans;										//来信item描边物体
	public Transform CollectedBgTrans;											//来信item浅灰底物体
	public Transform LetterImageTrans;											//来信图片物体
	public Image LetterImage;													//来信图片
	public Transform LetterStateTrans;											//来信状态部件物体
	public Image LetterStateImage;												//来信状态部件
	public Transform NotCollectedTextTrans;										//来信未解锁文本物体
	public Transform LetterTitleTrans;											//来信标题文本物体
	public Text LetterTitle;													//来信标题文本
	public Transform NewImageTrans;												//来信NEW标识物体
	public Transform SelectedImageTrans;										//来信选择标识物体
	
	public LetterItemUI(Transform trans)
	{
		LetterItem_2018 = trans;
		// Every later lookup searches this inner object, so the passed root must have a direct
		// child named LetterItem.
		LetterItem = LetterItem_2018.Find("LetterItem");
		LetterItemButton = LetterItem.GetComponent<Button>();

		NotCollectedBgTrans = LetterItem.Find("NotCollectedBg");
		CollectedBgTrans = LetterItem.Find("CollectedBg");
		LetterImageTrans = LetterItem.Find("LetterImage");
		LetterImage = LetterImageTrans.GetComponent<Image>();
		LetterStateTrans = LetterItem.Find("LetterState");
		LetterStateImage = LetterStateTrans.GetComponent<Image>();
		NotCollectedTextTrans = LetterItem.Find("NotCollectedText");
		LetterTitleTrans = LetterItem.Find("LetterTitle");
		LetterTitle = LetterTitleTrans.GetComponent<Text>();
		NewImageTrans = LetterItem.Find("NewImage");
		SelectedImageTrans = LetterItem.Find("SelectedImage");
	}
}
