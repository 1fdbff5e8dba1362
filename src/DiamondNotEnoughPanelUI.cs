/*
 * Gathers references into the popup hierarchy by child name: the DiamondNotEnough container and
 * its Animation, the GrayBackground button under the root as the large close area, and the
 * CloseButton_2 and RechargeButton buttons inside the container.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiamondNotEnoughPanelUI :MonoBehaviour
{

	#region  其他弹窗UI控件定义
	public Transform DiamondNotEnoughPanel;
	public Transform DiamondNotEnough;

	public Animation DiamondNotEnoughAnim;
	
	public Button CloseButton_Big;

	public Button CloseButton_Small;

	public Button RechargeButton;
	#endregion
	
	#region  各种构造方法
	public DiamondNotEnoughPanelUI (Transform trans)
	{
		this.DiamondNotEnoughPanel = trans;

		// Transform.Find returns null for a missing child, so a renamed object makes the next
		// lookup throw.
		DiamondNotEnough = this.DiamondNotEnoughPanel.Find("DiamondNotEnough");
		DiamondNotEnoughAnim = DiamondNotEnough.GetComponent<Animation>();
		CloseButton_Big = this.DiamondNotEnoughPanel.Find("GrayBackground").GetComponent<Button>();
		CloseButton_Small = DiamondNotEnough.Find("CloseButton_2").GetComponent<Button>();
		RechargeButton = DiamondNotEnough.Find("RechargeButton").GetComponent<Button>();
	}
	#endregion

}
