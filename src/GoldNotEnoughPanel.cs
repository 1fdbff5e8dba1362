/*
 * Runs the same popup as DiamondNotEnoughPanel and reuses DiamondNotEnoughPanelUI, but covers
 * either gold or diamonds depending on the static State that Awake reads. State 0 shows the gold
 * message, and the recharge button then calls MainInterfaceNew.Instance.BuyGold. Any other value
 * shows the diamond message and calls BuyDiamond. Press, release, exit and multi-touch handling
 * use the same click-flag scheme, and a multi-touch also turns off camera movement through
 * MyCameraCollerNew.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldNotEnoughPanel : MonoBehaviour
{

	public static GoldNotEnoughPanel instance = null;

	public DiamondNotEnoughPanelUI goldNotEnoughPanelUI;

	private int lastChooseItemIndex = -1, currentChooseItemIndex = -1;
	private bool isOpen, isCanPlayUpAnim = true;
	private GameObject currentDownGo;
	private bool isCanExecuteClickEvent;

	/// <summary>
	/// Must be set before the panel is instantiated, since Awake reads it once; being static, it
	/// keeps its value for later panels.
	/// </summary>
	public static int State; // 0代表充值金币  1代表充值钻石

	void Awake()
	{
		instance = this;

        // Built from DiamondNotEnoughPanelUI, so this prefab must use the DiamondNotEnough,
        // GrayBackground, CloseButton_2 and RechargeButton names.
        goldNotEnoughPanelUI = new DiamondNotEnoughPanelUI(transform);

		// Only 0 selects gold; 1 or any other value falls through to the diamond text.
		if (State == 0)
		{
			goldNotEnoughPanelUI.DiamondNotEnough.Find("NE_DiamondNotEnoughHint_1").GetComponent<Text>().text = "金币不足！";
		}
		else
		{
			goldNotEnoughPanelUI.DiamondNotEnough.Find("NE_DiamondNotEnoughHint_1").GetComponent<Text>().text = "钻石不足！";
		}

		AddButtonEvent();

		isOpen = true;

		goldNotEnoughPanelUI.DiamondNotEnoughAnim.Play("UIOpenAnimation");
	}

	private void AddButtonEvent()
	{
		goldNotEnoughPanelUI.CloseButton_Big.onClick.AddListener(Close);
		AddDownUpAndExitEvent(goldNotEnoughPanelUI.CloseButton_Big);

		goldNotEnoughPanelUI.CloseButton_Small.onClick.AddListener(Close);
		AddDownUpAndExitEvent(goldNotEnoughPanelUI.CloseButton_Small);

		goldNotEnoughPanelUI.RechargeButton.onClick.AddListener(RechargeButton);
		AddDownUpAndExitEvent(goldNotEnoughPanelUI.RechargeButton);
	}

	void Update()
	{
		if (!isOpen) return;

		if (Input.touchCount > 1)
		{
			if (isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
                // This sits inside the once-per-press guard, so camera movement is switched off
                // only on the first multi-touch frame after a press.
                MyCameraCollerNew.Instance.IsCameraMove = false;
            }
			isCanExecuteClickEvent = false;
		}
	}

	private void Close()
	{
		if (isCanExecuteClickEvent)
		{
			isOpen = false;
			Destroy(this.gameObject);
			isCanExecuteClickEvent = false;
		}

	}
	private void RechargeButton()
	{
        Debug.Log(123);
		if (isCanExecuteClickEvent)
		{
			// State picks the purchase path here, so it must still hold the value it had when the
			// panel opened.
			if (State == 0)
			{
				MainInterfaceNew.Instance.BuyGold();
			}
			else
			{
				MainInterfaceNew.Instance.BuyDiamond();
			}
			// Close runs before the flag is cleared because Close itself requires the flag;
			// clearing it first would leave the panel open.
			Close();
			isCanExecuteClickEvent = false;
		}
	}
	private void ButtonDownEvent(GameObject go)
	{
		if (Input.touchCount <= 1)
		{
			currentDownGo = go;
			if (!go.name.Equals("GrayBackground"))
			{
				MusicController.instance.PlayPointMusic(20001);
			}
			ButtonDownAnim(go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}
	private void ButtonUpEvent(GameObject go)
	{
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	private void ButtonExitEvent(GameObject go)
	{
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}

	private void AddDownUpAndExitEvent(Button button)
	{
		// Same wiring as DiamondNotEnoughPanel: down sets the click flag, exit clears it, and up
		// only restores the visual.
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}

	void ButtonDownAnim(GameObject go)
	{
		#region  各种锁定Go
		if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
		{
			return;
		}

		if (go.name.Equals("RechargeButton"))
		{
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
		}
		#endregion
		Animation anim = go.transform.GetComponent<Animation>();
		if (anim != null)
		{
			anim.Play("ButtonOnclickDown");
		}
	}

	void ButtonUpAnim(GameObject go)
	{
		if (go == null)
			return;

		#region  各种锁定Go
		if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
		{
			return;
		}

		if (go.name.Equals("RechargeButton"))
		{
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);
		}
		#endregion
		Animation anim = go.transform.GetComponent<Animation>();
		if (anim != null)
		{
			anim.Play("ButtonOnclickUp");
		}

	}
}
