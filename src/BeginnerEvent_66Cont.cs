/*
 * Shows a beginner-guide reward panel. InitShow reads "currencyID*amount" entries split by '|'
 * from a config value, fills the pooled reward slots, and credits the rewards at once, before the
 * player presses anything. The OK button gets both an onClick listener and pointer down/up/exit
 * handlers. The press handlers set isCanExecuteClickEvent, so OkOnClick acts only after a
 * single-touch press that did not leave the button, and Update cancels a pending click when a
 * second finger touches. A confirmed click notifies the guidance manager, plays fly effects,
 * restores camera movement and destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeginnerEvent_66Cont : MonoBehaviour
{
    /// <summary>
    /// Set in InitShow, so it points at the most recently initialized panel.
    /// </summary>
    public static BeginnerEvent_66Cont instance;
    public BeginnerEvent_66ContUI ui;
    /// <summary>
    /// Entry i fills slot i, so the string must hold no more than the three slots
    /// BeginnerEvent_66ContUI builds.
    /// </summary>
    private string[] reward;
    private GameObject currentDownGo;
    /// <summary>
    /// Set by a single-touch press; cleared by pointer exit, by a second touch in Update, or after
    /// the click runs.
    /// </summary>
    private bool isCanExecuteClickEvent;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private bool isCanPlayUpAnim = true;//需要执行抬起动画

    public void InitShow(string npcTalk)
    {
        instance = this;
        this.ui = new BeginnerEvent_66ContUI(transform);

        // A value such as "1*100|2*5" splits into two entries: currency 1 with amount 100, and
        // currency 2 with amount 5.
        reward = MyDictionary.dicMyValue[MyValue.Key_115].Split('|');
        // The "{0}" placeholder in the NPC line is filled with a line break.
        ui.BeginnerEventText.text = string.Format(npcTalk, "\n");

        // Slots past reward.Length keep whatever the pooled item already showed.
        for (int i = 0; i < reward.Length; i++)
        {
            // Convert.ToInt32 throws on non-numeric text, and indexing [1] throws if an entry has
            // no '*'.
            int currencyID = System.Convert.ToInt32(reward[i].Split('*')[0]);
            int value = System.Convert.ToInt32(reward[i].Split('*')[1]);
            ui.MaterialImage[i].sprite = MyTools.GetSprite_Type_ID("currency", currencyID);
            ui.NumberText[i].text = value.ToString();
        }
        GetReward();//由於是新手引導第一個面板時候。 在跳過新手引導時候需要發放獎勵。所以在這裡隔離發獎勵的函數

        // onClick only runs after the pointer is released, by which point ButtonDownEvent has
        // already set the click gate.
        this.ui.OkButton.onClick.AddListener(OkOnClick);
        AddDownUpAndExitEvent(this.ui.OkButton);
    }

    /// <summary>
    /// Each currency ID is mapped to a MyGDEController call. The four draw-ticket kinds share
    /// ChangTicket with the ID passed through, and IDs not listed are skipped without error.
    /// </summary>
    private void GetReward()
    {
        for (int i = 0; i < reward.Length; i++)
        {
            int currencyID = System.Convert.ToInt32(reward[i].Split('*')[0]);
            int value = System.Convert.ToInt32(reward[i].Split('*')[1]);
            // Throws KeyNotFoundException for an ID missing from dicMyCurrency, which stops
            // crediting the remaining entries.
            MyCurrency myCurrency = MyDictionary.dicMyCurrency[currencyID];
            switch (currencyID)
            {
                case (byte)MyKeyCurrency.Gold:
                    MyGDEController.ChangeGoldNotSynchronize(value);
                    break;
                case (byte)MyKeyCurrency.Diamond:
                    MyGDEController.ChangeDiamondNotSynchronize(value);
                    break;
                case (byte)MyKeyCurrency.Exp:
                    MyGDEController.ExpUp(value);
                    break;
                case (byte)MyKeyCurrency.NormalDraw:
                case (byte)MyKeyCurrency.PremiumDraw:
                case (byte)MyKeyCurrency.NormalCapsuleDraw:
                case (byte)MyKeyCurrency.PremiumCapsuleDraw:
                    MyGDEController.ChangTicket(currencyID, value);
                    break;


                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Only gold, diamond and exp fly out from their slot's image; ticket rewards are credited in
    /// GetReward but get no effect here.
    /// </summary>
    private void ShowReward()
    {
        for (int i = 0; i < reward.Length; i++)
        {
            int currencyID = System.Convert.ToInt32(reward[i].Split('*')[0]);
            int value = System.Convert.ToInt32(reward[i].Split('*')[1]);
            MyCurrency myCurrency = MyDictionary.dicMyCurrency[currencyID];
            Transform child = ui.MaterialImage[i].transform;
            switch (currencyID)
            {
                case (byte)MyKeyCurrency.Gold:
                    MyTools.PickThing(child, value, FlyType.gold, true);
                    break;
                case (byte)MyKeyCurrency.Diamond:
                    MyTools.PickThing(child, value, FlyType.diamond, true);
                    break;
                case (byte)MyKeyCurrency.Exp:
                    MyTools.PickThing(child, value, FlyType.exp, true);
                    break;
                
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// A second touch restores the pressed button once and cancels the pending click, so a
    /// multi-finger tap never confirms the panel.
    /// </summary>
    void Update()
    {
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
    /// The order is: guidance callback, effects, camera, shop, seven-day manager, then destroy. The
    /// effects start from slot images that are still alive, because destruction is deferred.
    /// </summary>
    void OkOnClick()
    {
        if (isCanExecuteClickEvent)
        {
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton((int)BeginnerChoose.Choose_0);
            }
            ShowReward();

            MyCameraCollerNew.Instance.IsCameraMove = true;
            // 收回 左边 1 阶段商店
            if (MyShoppingActivity2018.instance != null)
            {
                MyShoppingActivity2018.instance.Reduce_ChooseLeftBtn_0();
            }
            // Unlike the two managers above, this one is not null-checked, so it must exist when
            // OK is pressed.
            SevendayRewardManager.instance.FinishBeginnerOpenPanel();
            // Unity defers Destroy until the end of the frame, so the flag reset after it still
            // runs.
            Destroy(gameObject);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Presses are ignored while more than one finger is down. currentDownGo records the pressed
    /// object so the release animation can restore it.
    /// </summary>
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

    /// <summary>
    /// The release only plays the up animation and leaves the click gate set, so the click that
    /// follows a release on the button can still act.
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Leaving the button while pressed cancels the click, so dragging off it does not confirm the
    /// panel.
    /// </summary>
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
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// Objects named GrayBackground or CloseButton get no animation. For OkButton, child 0 is
    /// hidden and child 1 shown, swapping to the pressed look; ButtonUpAnim reverses this.
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") ||
            go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// The null guard covers Update seeing two touches before any button was pressed, when
    /// currentDownGo is still unset.
    /// </summary>
    private void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") ||
            go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }
}

/// <summary>
/// Finds the panel's child objects by fixed paths; a missing child makes Find return null and the
/// next call throw.
/// </summary>
public class BeginnerEvent_66ContUI
{
    public Transform BeginnerEvent_66;
    public Transform RewardShow;
    public Text BeginnerEventText;
    public Transform RewardContent;
    public Button OkButton;

    public Image[] MaterialImage;
    public Text[] NumberText;

    public BeginnerEvent_66ContUI(Transform trans)
    {
        BeginnerEvent_66 = trans;
        RewardShow = BeginnerEvent_66.Find("RewardShow");
        BeginnerEventText = RewardShow.Find("BeginnerEventText").GetComponent<Text>();
        RewardContent = RewardShow.Find("RewardContent");
        OkButton = RewardShow.Find("OkButton").GetComponent<Button>();

        // Three slots are always built, regardless of how many reward entries exist.
        MaterialImage = new Image[3];
        NumberText = new Text[3];
        for (int i = 0; i < 3; i++)
        {
            // Each pooled item is renamed "0", "1" or "2" after its slot index.
            Transform child = MyPoolManager.instance.GetGameObj("PlayerUpRewardItem", RewardContent).transform;
            child.name = i.ToString();
            MaterialImage[i] = child.Find("RewardImage").GetComponent<Image>();
            NumberText[i] = child.Find("Number").GetComponent<Text>();
        }
    }

    /// <summary>
    /// Sets the label under both OkButton children, the normal and pressed states that the button
    /// animations swap between.
    /// </summary>
    public void LanguageInit()
    {
        for (int i = 0; i < 2; i++)
        {
            OkButton.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
        }
    }
}
