/*
 * Drives one row of the recharge panel. Awake builds its ShoppingMoneyItemUI, wires the gold and
 * diamond buy buttons and freezes the camera. Each enable refreshes the row's text from its
 * position among its siblings. Both buy buttons currently only show a hint text and consume the
 * click. Pressing a button plays its own animation and toggles its second child as a highlight.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using System;

public class MyShoppingItem20181023 : ButtonOnClickAnimBase
{
    /// <summary>
    /// Each Awake overwrites this, so with several rows it points at the last one created.
    /// </summary>
    public static MyShoppingItem20181023 instance;
    public ShoppingMoneyItemUI ui;

    private void Awake()
    {
        instance = this;
        MyCameraCollerNew.Instance.IsCameraMove = false;
        ui = new ShoppingMoneyItemUI(transform);
        AddButtonEvent();
    }

    private void OnEnable()
    {
        // The sibling index selects the row's content, so reordering children of ItemContent
        // changes which text a row shows.
        ui.FflushLanguage(transform.GetSiblingIndex());
        InitData();
    }

    private void AddButtonEvent()
    {
        ui.BuyGoldExpendButton.onClick.AddListener(BuyGoldExpend);
        AddDownUpAndExitEvent(ui.BuyGoldExpendButton);

		ui.BuyDiamondExpendButton.onClick.AddListener(BuyDiamondExpend);
		AddDownUpAndExitEvent(ui.BuyDiamondExpendButton);
    }

    protected override void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        // Each buy button needs an Animation on itself and at least two children. Child 1 is shown
        // while the button is held.
        Animation anim = go.GetComponent<Animation>();
        anim.Play("ButtonOnclickDown");
        go.transform.GetChild(1).gameObject.SetActive(true);
    }

    protected override void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        Animation anim = go.GetComponent<Animation>();
        anim.Play("ButtonOnclickUp");
        go.transform.GetChild(1).gameObject.SetActive(false);
    }

    private void BuyGoldExpend()
    {
		// Clearing the flag means one press shows the hint at most once.
		if (isCanExecuteClickEvent)
		{
			if (isCanExecuteClickEvent)
			{
				WaitOpenHint.Instance.TextHint("暂不开放");
				isCanExecuteClickEvent = false;
			}
			isCanExecuteClickEvent = false;
		}
    }

	private void BuyDiamondExpend()
	{
		if (isCanExecuteClickEvent)
		{
			WaitOpenHint.Instance.TextHint("暂不开放");
			isCanExecuteClickEvent = false;
		}
	}

	private void InitData()
	{
        
	}

}
