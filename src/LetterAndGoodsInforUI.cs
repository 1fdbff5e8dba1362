/*
 * Resolves every control of one information popup from a root transform. The popup has a shared
 * close button and two parallel panels, one for letters and one for goods. Each panel has an
 * animation, an image, a share button, a title and a scrollable text body. The constructor does
 * all lookups once, by fixed child names and paths, so the fields are ready as soon as it returns.
 * A missing child makes the chained GetComponent or Find call throw during construction.
 */
using UnityEngine;
using UnityEngine.UI;

public class LetterAndGoodsInforUI
{
	public Transform InformationPrompt;										//提示父物体
	public Button CloseButton;												//关闭信息展示按钮

	public Transform LetterInformation;										//来信信息展示物体
	public Animation LetterInformationAnim;									//来信信息展示动画
	public Image LetterImage;												//来信信息图片
	public Image LetterType;												//来信类型图片
	public Button Letter_ShareButton;										//来信分享按钮
	public Text LetterTitle;												//来信标题文本
	public MyScrollViewNew LetterContentScroll;								//来信正文滑动框
	public Transform LetterContentContent;									//来信正文父物体
	public Text LetterContentText;											//来信正文文本

	public Transform GoodsInformation;										//物品信息展示物体
	public Animation GoodsInformationAnim;									//物品信息展示动画
	public Image GoodsImage;												//物品信息图片
	public Button Goods_ShareButton;										//物品分享按钮
	public Text GoodsTitle;													//物品标题文本
	public MyScrollViewNew GoodsContentScroll;								//物品正文滑动框
	public Transform GoodsContentContent;									//物品正文父物体
	public Text GoodsContent;												//物品正文文本
	
	public LetterAndGoodsInforUI(Transform trans)
	{
		InformationPrompt = trans;
		CloseButton = InformationPrompt.Find("CloseButton").GetComponent<Button>();
		
		LetterInformation = InformationPrompt.Find("LetterInformation");
		// The animation is read from the panel root itself, not from a child.
		LetterInformationAnim = LetterInformation.GetComponent<Animation>();
		LetterImage = LetterInformation.Find("LetterImage").GetComponent<Image>();
		LetterType = LetterInformation.Find("LetterType").GetComponent<Image>();
		Letter_ShareButton = LetterInformation.Find("ShareButton").GetComponent<Button>();
		LetterTitle = LetterInformation.Find("LetterTitle").GetComponent<Text>();
		LetterContentScroll = LetterInformation.Find("LetterContentScroll").GetComponent<MyScrollViewNew>();
		// The body container is reached by a path through the scroll view's Viewport, so it must
		// sit exactly at LetterContentScroll/Viewport/LetterContentContent. The text is then
		// looked up beneath it.
		LetterContentContent = LetterInformation.Find("LetterContentScroll/Viewport/LetterContentContent");
		LetterContentText = LetterContentContent.Find("LetterContent").GetComponent<Text>();
		
		GoodsInformation = InformationPrompt.Find("GoodsInformation");
		GoodsInformationAnim = GoodsInformation.GetComponent<Animation>();
		GoodsImage = GoodsInformation.Find("GoodsImage").GetComponent<Image>();
		Goods_ShareButton = GoodsInformation.Find("ShareButton").GetComponent<Button>();
		GoodsTitle = GoodsInformation.Find("GoodsTitle").GetComponent<Text>();
		GoodsContentScroll = GoodsInformation.Find("GoodsContentScroll").GetComponent<MyScrollViewNew>();
		// Mirrors the letter panel. The goods body text is found under
		// GoodsContentScroll/Viewport/GoodsContentContent, so both panels must keep the same
		// hierarchy shape.
		GoodsContentContent = GoodsInformation.Find("GoodsContentScroll/Viewport/GoodsContentContent");
		GoodsContent = GoodsContentContent.Find("GoodsContent").GetComponent<Text>();
	}
}
