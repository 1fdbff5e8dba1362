/*
 * Looks up the parts of a gold popup by name: the GoldNotEnough container and its Animation, a
 * GrayBackground button under the root, and the CloseButton and RechargeButton buttons inside the
 * container.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldNotEnoughPanelUI
{

	#region  其他弹窗UI控件定义
	public Transform GoldNotEnoughPanel;
	public Transform GoldNotEnough;

	public Animation GoldNotEnoughAnim;

	public Button CloseButton_Big;

	public Button CloseButton_Small;

	public Button RechargeButton;
	#endregion

	#region  各种构造方法
	/// <summary>
	/// If any named child is missing, Find returns null and the next call throws.
	/// </summary>
	public GoldNotEnoughPanelUI(Transform trans)
	{
		this.GoldNotEnoughPanel = trans;

		GoldNotEnough = this.GoldNotEnoughPanel.Find("GoldNotEnough");
		GoldNotEnoughAnim = GoldNotEnough.GetComponent<Animation>();
		CloseButton_Big = this.GoldNotEnoughPanel.Find("GrayBackground").GetComponent<Button>();
		CloseButton_Small = GoldNotEnough.Find("CloseButton").GetComponent<Button>();
		RechargeButton = GoldNotEnough.Find("RechargeButton").GetComponent<Button>();
	}
	#endregion

}
