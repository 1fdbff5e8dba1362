/*
 * Shows a detail popup for one story-line letter or goods entry. Init builds the UI wrapper and
 * wires the close button and the two share buttons. Open then routes a "letter" or "goods" type
 * string to a routine that fills sprites and localized text from the static dictionaries and plays
 * the open animation. Open and Close both set the inherited isOpen flag, which turns the
 * multi-touch check in Update on or off. Each click handler needs the inherited
 * isCanExecuteClickEvent flag and clears it, so one press triggers at most one action.
 */
using UnityEngine;
using UnityEngine.UI;

public class SBH_LGInformation : SBH_ContBase
{

    //上层页面--信件与物品的信息
    public LetterAndGoodsInforUI letterAndGoodsInforUI;
    /// <summary>
    /// Last letter record shown; only OpenLetter sets it, just as only OpenGoods sets mygoods.
    /// </summary>
    private MyStoryLine_Letter myletter;
    private MyStoryLine_Goods mygoods;


    /// <summary>
    /// Must run before Open, because every open routine reads letterAndGoodsInforUI; calling it
    /// again would build a new wrapper and add each listener a second time.
    /// </summary>
    public void Init()
    {
        letterAndGoodsInforUI = new LetterAndGoodsInforUI(this.transform);
        letterAndGoodsInforUI.CloseButton.onClick.AddListener(Close);
        AddDownUpAndExitEvent(letterAndGoodsInforUI.CloseButton);
        letterAndGoodsInforUI.Letter_ShareButton.onClick.AddListener(Share_Letter);
        AddDownUpAndExitEvent(letterAndGoodsInforUI.Letter_ShareButton);
        letterAndGoodsInforUI.Goods_ShareButton.onClick.AddListener(Share_Goods);
        AddDownUpAndExitEvent(letterAndGoodsInforUI.Goods_ShareButton);

    }

    //****************************信件/物品 的打开界面 & 关闭界面 ***************************************
    public void Open(string type, int id)
    {
        // Any type other than "letter" or "goods" does nothing, leaving the panel and isOpen as
        // they were.
        switch (type)
        {
            case "letter":
                OpenLetter(id);
                break;
            case "goods":
                OpenGoods(id);
                break;
            default:
                break;
        }
    }

    private void OpenLetter(int id)
    {
        // Indexer lookup, so an id not in the dictionary throws before any UI is touched.
        myletter = MyDictionary.dicMyStoryLine_Letter[id];
        letterAndGoodsInforUI.LetterImage.sprite = MyPoolManager.instance.GetSprite(myletter.LetterPicID);
        // LetterType 1 shows the "LetterState_Send" badge and 2 shows "LetterState_Get"; any other
        // value hides the badge image.
        switch (myletter.LetterType)
        {
            case 1:
                letterAndGoodsInforUI.LetterType.gameObject.SetActive(true);
                letterAndGoodsInforUI.LetterType.sprite = MyPoolManager.instance.GetSprite("LetterState_Send");
                break;
            case 2:
                letterAndGoodsInforUI.LetterType.gameObject.SetActive(true);
                letterAndGoodsInforUI.LetterType.sprite = MyPoolManager.instance.GetSprite("LetterState_Get");
                break;
            default:
                letterAndGoodsInforUI.LetterType.gameObject.SetActive(false);
                break;
        }
        // Text is found first by the record's language key and then by the current
        // MyData.LanguageID, so both levels must exist.
        letterAndGoodsInforUI.LetterTitle.text = MyDictionary.dicMyStoryLineLG_Language[myletter.LetterTitleLanguID][MyData.LanguageID];
        letterAndGoodsInforUI.LetterContentText.text = MyDictionary.dicMyStoryLineLG_Language[myletter.LetterContentLanguID][MyData.LanguageID];


        // Turning the content off and straight back on makes Unity run its disable and enable
        // handlers again before the panel shows.
        letterAndGoodsInforUI.LetterContentContent.gameObject.SetActive(false);
        letterAndGoodsInforUI.LetterContentContent.gameObject.SetActive(true);
        // Only the letter section stays active, so goods content left from an earlier Open is
        // hidden.
        letterAndGoodsInforUI.GoodsInformation.gameObject.SetActive(false);
        letterAndGoodsInforUI.LetterInformation.gameObject.SetActive(true);
        // The prompt is shown by scaling to one; Close hides it by scaling to zero rather than
        // deactivating it.
        letterAndGoodsInforUI.InformationPrompt.localScale = Vector3.one;
        letterAndGoodsInforUI.LetterInformationAnim.Play("UIOpenAnimation");
        isOpen = true;
    }
    private void OpenGoods(int id)
    {
        mygoods = MyDictionary.dicMyStoryLine_Goods[id];
        letterAndGoodsInforUI.GoodsImage.sprite = MyPoolManager.instance.GetSprite(mygoods.GoodsPicID);
        letterAndGoodsInforUI.GoodsTitle.text = MyDictionary.dicMyStoryLineLG_Language[mygoods.GoodsNameLanguID][MyData.LanguageID];
        letterAndGoodsInforUI.GoodsContent.text = MyDictionary.dicMyStoryLineLG_Language[mygoods.GoodsContentLanguID][MyData.LanguageID];

        letterAndGoodsInforUI.GoodsContentContent.gameObject.SetActive(false);
        letterAndGoodsInforUI.GoodsContentContent.gameObject.SetActive(true);
        letterAndGoodsInforUI.GoodsInformation.gameObject.SetActive(true);
        letterAndGoodsInforUI.LetterInformation.gameObject.SetActive(false);
        letterAndGoodsInforUI.InformationPrompt.localScale = Vector3.one;
        letterAndGoodsInforUI.GoodsInformationAnim.Play("UIOpenAnimation");
        isOpen = true;
    }
    /// <summary>
    /// Acts only when the inherited click flag allows it, then clears it, so extra taps do nothing
    /// until the flag is set again.
    /// </summary>
    private void Close()
    {
        if (isCanExecuteClickEvent)
        {
            letterAndGoodsInforUI.InformationPrompt.localScale = Vector3.zero;
            letterAndGoodsInforUI.GoodsInformation.gameObject.SetActive(false);
            letterAndGoodsInforUI.LetterInformation.gameObject.SetActive(false);
            isOpen = false;
            // The manager callback comes after the sections are hidden and isOpen is false.
            SisAndBroHomeMgr2018.Instance.CloseSBH_LGInformationCallBack();
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// Both share handlers open the same share panel and pass nothing about the shown letter or
    /// goods.
    /// </summary>
    private void Share_Letter()
    {
        if (isCanExecuteClickEvent)
        {
            //打开分享窗口
            MainInterfaceNew.Instance.OpenSharePanel();
            isCanExecuteClickEvent = false;
                }
    }
    private void Share_Goods()
    {
        if (isCanExecuteClickEvent)
        {
            //打开分享窗口
            MainInterfaceNew.Instance.OpenSharePanel();
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// While open, a second finger cancels the current press: the held button's up animation plays
    /// once, guarded by isCanPlayUpAnim, and the pending click is blocked.
    /// </summary>
    protected override void Update()
    {
        if (!isOpen) return;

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
    /// Objects named "GrayBackground" or "CloseButton" get no press animation; any other button
    /// needs an Animation component with this clip.
    /// </summary>
    protected override void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton")) return;

        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }
    protected override void ButtonUpAnim(GameObject go)
    {
        // Returns early on null because Update passes currentDownGo without checking it.
        if (go == null) return;

        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton")) return;

        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

}
