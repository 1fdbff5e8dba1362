/*
 * Runs the recharge panel of the shop. On Awake it stores itself in the static instance, builds a
 * ShoppingMoneyUI over its own hierarchy and wires the close button. Each time it is enabled, the
 * static state picks the title sprite. While it is active, LateUpdate turns camera movement off
 * every frame, and OnDisable turns it back on. Start fills ItemContent with five pooled rows, each
 * driven by a MyShoppingItem20181023. Close acts only when the inherited isCanExecuteClickEvent
 * flag is set.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using System;

public class MyShopping20181023 : ButtonOnClickAnimBase
{
    public static MyShopping20181023 instance;
    public ShoppingMoneyUI ui;

    /// <summary>
    /// 0 selects the "biaoti2" title sprite and any other value selects "biaoti1". OnEnable reads
    /// it, so set it before activating the panel.
    /// </summary>
    public static int state = 1;

    private void Awake()
    {
        instance = this;
        ui = new ShoppingMoneyUI(transform);
        AddButtonEvent();
    }
    private void OnEnable()
    {
        if(state == 0){
            ui.TitleImage.sprite = MyPoolManager.instance.GetSprite("biaoti2");
        }else{
            ui.TitleImage.sprite = MyPoolManager.instance.GetSprite("biaoti1");
        }

    }

    private void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    /// <summary>
    /// The flag is written again every frame rather than once, so camera movement stays off for as
    /// long as the panel is active.
    /// </summary>
    private void LateUpdate()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }


    private void Start()
    {
        InitData();
    }

    private void AddButtonEvent()
    {
        ui.CloseButton.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseButton);
    }

    /// <summary>
    /// Presses on GrayBackground and CloseButton get no animation. Every other button needs a first
    /// child, since GetChild(0) is called before the null check on the Animation.
    /// </summary>
    protected override void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        var anim = go.transform.GetChild(0).GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }

    protected override void ButtonUpAnim(GameObject go)
    {
        // A release can arrive with nothing pressed, so a null object is ignored.
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        var anim = go.transform.GetChild(0).GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }

    private void Close()
    {
        // The click is consumed by clearing the flag. Coroutines are stopped so nothing started by
        // the panel keeps running while it is hidden.
        if (isCanExecuteClickEvent)
        {
            gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
            StopAllCoroutines();
        }
    }

    private void InitData(){

        // Start runs only once, so the five rows are created once; hiding and reopening the panel
        // reuses them.
        for (int i = 0; i < 5; i++)
        {
            GameObject go = MyPoolManager.instance.GetGameObj("RechargeItem2018", ui.ItemContent);
            go.AddComponent<MyShoppingItem20181023>();
        }

    
    }


}
