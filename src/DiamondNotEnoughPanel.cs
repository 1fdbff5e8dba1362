/*
 * Runs a popup that tells the player diamonds are short, with two close controls and a recharge
 * button. Awake builds a DiamondNotEnoughPanelUI over this transform, sets the hint text, wires
 * the buttons and plays the open animation. Press, release and exit events drive the button
 * visuals and set or clear a shared isCanExecuteClickEvent flag. Each onClick handler checks that
 * flag before acting. Update cancels any pending click and releases the pressed visual whenever
 * more than one finger touches the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiamondNotEnoughPanel : MonoBehaviour
{

	/// <summary>
	/// Set to the panel that most recently ran Awake; nothing here clears it when the panel is
	/// destroyed.
	/// </summary>
	public static DiamondNotEnoughPanel instance;

	public DiamondNotEnoughPanelUI diamondNotEnoughPanelUI;

	private int lastChooseItemIndex = -1, currentChooseItemIndex = -1;
	/// <summary>
	/// isOpen gates Update; isCanPlayUpAnim makes the release visual play only once per press.
	/// </summary>
	private bool isOpen, isCanPlayUpAnim = true;
	private GameObject currentDownGo;
	/// <summary>
	/// Set by a single-finger press and cleared by exit, multi-touch or a handled click; onClick
	/// handlers do nothing while it is false.
	/// </summary>
	private bool isCanExecuteClickEvent;

	void Awake()
	{
		instance = this;

		// The UI lookup must run first, because the text, button wiring and open animation below
		// all read its fields.
		diamondNotEnoughPanelUI = new DiamondNotEnoughPanelUI(transform);

		diamondNotEnoughPanelUI.DiamondNotEnough.Find("NE_DiamondNotEnoughHint_1").GetComponent<Text>().text = "钻石不足！";

		AddButtonEvent();

		isOpen = true;

		diamondNotEnoughPanelUI.DiamondNotEnoughAnim.Play("UIOpenAnimation");
	}

	private void AddButtonEvent()
	{
		diamondNotEnoughPanelUI.CloseButton_Big.onClick.AddListener(Close);
		AddDownUpAndExitEvent(diamondNotEnoughPanelUI.CloseButton_Big);

		diamondNotEnoughPanelUI.CloseButton_Small.onClick.AddListener(Close);
		AddDownUpAndExitEvent(diamondNotEnoughPanelUI.CloseButton_Small);

		diamondNotEnoughPanelUI.RechargeButton.onClick.AddListener(RechargeButton);
		AddDownUpAndExitEvent(diamondNotEnoughPanelUI.RechargeButton);
	}

	void Update()
	{
		if (!isOpen) return;

		// A second finger cancels the press: the visual is released once, and the click flag is
		// cleared on every frame the extra touch stays down.
		if (Input.touchCount > 1)
		{
			if (isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
			}
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// Destroy takes effect at the end of the frame, so the flag is still cleared after the call.
	/// </summary>
	private void Close()
	{
		if (isCanExecuteClickEvent)
		{
			isOpen = false;
			Destroy(this.gameObject);
			isCanExecuteClickEvent = false;
		}

	}
	/// <summary>
	/// Only uses up the pending click, so a new press is needed before another click counts.
	/// </summary>
	private void RechargeButton()
	{
		if (isCanExecuteClickEvent)
		{
			isCanExecuteClickEvent = false;
		}
	}
	private void ButtonDownEvent(GameObject go)
	{
		if (Input.touchCount <= 1)
		{
			// Remembered so that release and exit animate the object that was pressed, whatever
			// object the later event reports.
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

	/// <summary>
	/// Assigns rather than adds, so each call replaces the down, up and exit handlers on the
	/// listener returned for that button.
	/// </summary>
	private void AddDownUpAndExitEvent(Button button)
	{
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}

	void ButtonDownAnim(GameObject go)
	{
		#region  各种锁定Go
		// The gray backdrop and any object named exactly CloseButton get no press visual.
		if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
		{
			return;
		}

		if (go.name.Equals("RechargeButton"))
		{
			// RechargeButton needs at least two children: child 0 is the normal look and child 1
			// the pressed look.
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
		// currentDownGo is null until the first press, and Update can call this on a multi-touch
		// before any press has happened.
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
