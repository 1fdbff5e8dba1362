/*
 * Drives the right-hand detail panel for one personal reward message. Init wires the back, delete
 * and claim buttons once, and Show fills the title, text and reward slots from a
 * GameBulletinAwardData. The claim path grants every listed award and reports the claim to
 * GameBulletinMgr. Every handler reads the award data that Show stores, so Show must run before
 * any button is pressed. isCanReceive blocks the claim button's press effect once claimed, and
 * isNeenRefreshPanel makes the back button also close the award panel after a claim during this
 * visit.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GB_ReceiveRewardPanelCont : ButtonOnClickAnimBase
{
    public GameBulletinReceiveRewardPanelUI ui;
    /// <summary>
    /// Set by Show and read by every click handler, by the tooltip lookup and by GetReward.
    /// </summary>
    GameBulletinAwardData gbAwardData;
    bool isNeenRefreshPanel = false;//是否需要刷新左侧界面   领取后需要刷新

    /// <summary>
    /// Cleared when the reward is already received or has just been claimed. ButtonDownAnim and
    /// ButtonUpAnim then skip the claim button's face swap and animation.
    /// </summary>
    bool isCanReceive = true;//可否领取

    /// <summary>
    /// Call once before Show: AddListener adds another listener on every call, so calling it twice
    /// would run each handler twice per click.
    /// </summary>
    public void Init()
    {
        ui = new GameBulletinReceiveRewardPanelUI(transform);
        ui.BackOffButton.onClick.AddListener(BackOffButton);//返回按钮
        AddDownUpAndExitEvent(ui.BackOffButton);
        ui.DeleteButton.onClick.AddListener(DeleteButton);//删除按钮
        AddDownUpAndExitEvent(ui.DeleteButton);
        ui.ReceiveBtn.onClick.AddListener(ReceiveBtn);//领取奖励
        AddDownUpAndExitEvent(ui.ReceiveBtn);

        // Reward slots get press handling only, with no onClick. Pressing one opens a tooltip
        // through ButtonDownAnim, and releasing hides it.
        for (int i = 0; i < ui.RewardItem.Length; i++)
        {
            AddDownUpAndExitEvent(ui.RewardItem[i].RewardButton);
        }
    }

    public void Show(GameBulletinAwardData _gbAwardData)
    {
        gbAwardData = _gbAwardData;

        isNeenRefreshPanel = false;

        // Restores the first child of each button, which the press animations play on, to unit
        // scale before the panel appears again.
        ui.BackOffButton.transform.GetChild(0).localScale = Vector3.one;
        ui.DeleteButton.transform.GetChild(0).localScale = Vector3.one;
        ui.ReceiveBtn.transform.GetChild(0).localScale = Vector3.one;

        // receiveState 1 means already claimed: child 2 of the button's first child is the
        // overlay, filled from the language key TarT_Received, and the button is disabled. Any
        // other state re-enables the button, because the same panel object is reused for different
        // messages.
        if (gbAwardData.receiveState == 1)
        {
            ui.ReceiveBtn.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
            ui.ReceiveBtn.enabled = false;
            isCanReceive = false;
            ui.ReceiveBtn.transform.GetChild(0).GetChild(2).Find("TarT_Received").GetComponent<Text>().text = MyDictionary.dicLanguageTable["TarT_Received"][MyData.LanguageID];
        }
        else
        {
            ui.ReceiveBtn.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
            ui.ReceiveBtn.enabled = true;
            isCanReceive = true;
        }

        ui.TitleText.text = gbAwardData.title;
        ui.ContentText.text = gbAwardData.content;

        ui.RewardTitle.text = "以下是您的奖励：";

        // All three slots are hidden first, so a message with fewer awards shows no leftover items
        // from the previous one. This loop expects RewardItem to have at least three entries.
        for (int i = 0; i < 3; i++)
        {
            ui.RewardItem[i].RewardImage_2.transform.localScale = Vector3.one;
            ui.RewardItem[i].itemGo.SetActive(false);
        }


        // Slots are filled by position, so listAwardData must not have more entries than
        // RewardItem. InformationShow later uses the slot's sibling order to find award i again.
        for (int i = 0; i < gbAwardData.listAwardData.Count; i++)
        {
            ui.RewardItem[i].itemGo.SetActive(true);

            ui.RewardItem[i].RewardNumber.text = gbAwardData.listAwardData[i].number.ToString();

            // Types 1 and 2 use the type number as the currency key, and 4 uses eventID as a
            // currency key. Types 7 and 8 use eventID as a material key, and 13 uses eventID as a
            // drawing key. Any other type keeps the slot's images from its previous use.
            switch (gbAwardData.listAwardData[i].typeID)
            {
                case 1:
                    MyCurrency m1 = MyDictionary.dicMyCurrency[System.Convert.ToInt32(gbAwardData.listAwardData[i].typeID)];
                    ui.RewardItem[i].RewardImage_1.sprite = MyPoolManager.instance.GetSprite(m1.PicID);
                    ui.RewardItem[i].RewardImage_2.sprite = MyPoolManager.instance.GetSprite(m1.PicID);
                    break;
                case 2:
                    m1 = MyDictionary.dicMyCurrency[System.Convert.ToInt32(gbAwardData.listAwardData[i].typeID)];
                    ui.RewardItem[i].RewardImage_1.sprite = MyPoolManager.instance.GetSprite(m1.PicID);
                    ui.RewardItem[i].RewardImage_2.sprite = MyPoolManager.instance.GetSprite(m1.PicID);
                    break;
                case 4:
                    m1 = MyDictionary.dicMyCurrency[System.Convert.ToInt32(gbAwardData.listAwardData[i].eventID)];
                    ui.RewardItem[i].RewardImage_1.sprite = MyPoolManager.instance.GetSprite(m1.PicID);
                    ui.RewardItem[i].RewardImage_2.sprite = MyPoolManager.instance.GetSprite(m1.PicID);
                    break;
                case 7:
                case 8:
                    MyMaterial m2 = MyDictionary.dicMaterial[System.Convert.ToInt32(gbAwardData.listAwardData[i].eventID)];
                    ui.RewardItem[i].RewardImage_1.sprite = MyPoolManager.instance.GetSprite(m2.MaterialPic);
                    ui.RewardItem[i].RewardImage_2.sprite = MyPoolManager.instance.GetSprite(m2.MaterialPic);
                    break;
                case 13:
                    MyDrawing md = MyDictionary.dicDraw[System.Convert.ToInt32(gbAwardData.listAwardData[i].eventID)];
                    // A drawing's sprite name is its DrawingPic plus "_0". For drawings, the
                    // number text is replaced by the drawing's localized name.
                    ui.RewardItem[i].RewardImage_1.sprite = MyPoolManager.instance.GetSprite(md.DrawingPic + "_0");
                    ui.RewardItem[i].RewardImage_2.sprite = MyPoolManager.instance.GetSprite(md.DrawingPic + "_0");
                    ui.RewardItem[i].RewardNumber.text = MyDictionary.dicLanguageTable[md.DrawingNameID][MyData.LanguageID];
                    break;
                default:
                    break;
            }
        }

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Closes this panel. If a reward was claimed while it was open, it also calls
    /// CloseAwardPanel_2.
    /// </summary>
    void BackOffButton()
    {
        if(isCanExecuteClickEvent)
        {
            GameBulletinMgr.instance.CloseRightPanel_2();
            gameObject.SetActive(false);
            if (isNeenRefreshPanel)
            {
                GameBulletinMgr.instance.CloseAwardPanel_2();
            }
            // Cleared after one handled click, so repeated taps do nothing until the flag is
            // raised again.
            isCanExecuteClickEvent = false;
        }
    }

    void DeleteButton()
    {
        if (isCanExecuteClickEvent)
        {
            // DeleteCallBack is handed to the destroy prompt together with receiveState, so the
            // deletion itself happens in the callback, not here.
            GameBulletinMgr.instance.OpenDestroyPanel(gbAwardData.receiveState, DeleteCallBack);
            isCanExecuteClickEvent = false;
        }
    }



    /// <summary>
    /// Removes the message through the manager, then closes the detail panel and the award panel.
    /// </summary>
    public void DeleteCallBack()
    {
        GameBulletinMgr.instance.DeleteAward(gbAwardData);
        GameBulletinMgr.instance.CloseRightPanel_2();
        gameObject.SetActive(false);
        GameBulletinMgr.instance.CloseAwardPanel_2();
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    void ReceiveBtn()
    {
        if (isCanExecuteClickEvent)
        {
            // Only an unclaimed message (state 0) grants anything. The button is disabled and
            // isCanReceive cleared before GetReward grants the awards, and ReceiveAward records
            // the claim afterwards.
            if (gbAwardData.receiveState == 0)
            {
                ui.ReceiveBtn.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                ui.ReceiveBtn.enabled = false;
                isCanReceive = false;
                ui.ReceiveBtn.transform.GetChild(0).GetChild(2).Find("TarT_Received").GetComponent<Text>().text = MyDictionary.dicLanguageTable["TarT_Received"][MyData.LanguageID];

                GetReward();

                GameBulletinMgr.instance.ReceiveAward(gbAwardData);

                isNeenRefreshPanel = true;
            }
            // Also cleared for an already claimed message, so the tap is consumed either way.
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// The pressed button's visual is its child 0. For the claim button, that child's child 0 is
    /// the normal face and child 1 is the pressed face. The named background and close objects get
    /// no animation at all.
    /// </summary>
    protected override void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        else if (go.name.Equals("ReceiveBtn"))
        {
            // A locked claim button returns before the face swap and before the press animation.
            if (!isCanReceive)
            {
                return;
            }

            go.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);

        }
        else if (go.name.Equals("RewardImage"))
        {
            // A reward image sits inside its slot, so the slot's sibling index is the award's
            // index in listAwardData.
            InformationShow(go.transform.parent.GetSiblingIndex());
        }


        Animation animation = go.transform.GetChild(0).GetComponent<Animation>();
        if (animation != null)
        {
            animation.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// Opens the tooltip for one award, anchored on the slot's first image. Currency types pass the
    /// localized name and usage text, while materials pass the material record itself.
    /// </summary>
    void InformationShow(int index)
    {
        switch (gbAwardData.listAwardData[index].typeID)
        {
            case 1:
                MyCurrency m1 = MyDictionary.dicMyCurrency[System.Convert.ToInt32(gbAwardData.listAwardData[index].typeID)];
                AllInformationPrompt2018.Instance.HintInformationShow(ui.RewardItem[index].RewardImage_1.transform, MyDictionary.dicLanguageTable[m1.NameLangID][MyData.LanguageID],
                    MyDictionary.dicLanguageTable[m1.UseDescriptionLangID][MyData.LanguageID], 60, 100, -100);
                break;
            case 2:
                m1 = MyDictionary.dicMyCurrency[System.Convert.ToInt32(gbAwardData.listAwardData[index].typeID)];
                AllInformationPrompt2018.Instance.HintInformationShow(ui.RewardItem[index].RewardImage_1.transform, MyDictionary.dicLanguageTable[m1.NameLangID][MyData.LanguageID],
                    MyDictionary.dicLanguageTable[m1.UseDescriptionLangID][MyData.LanguageID], 60, 100, -100);
                break;
            case 4:
                m1 = MyDictionary.dicMyCurrency[System.Convert.ToInt32(gbAwardData.listAwardData[index].eventID)];
                AllInformationPrompt2018.Instance.HintInformationShow(ui.RewardItem[index].RewardImage_1.transform, MyDictionary.dicLanguageTable[m1.NameLangID][MyData.LanguageID],
                    MyDictionary.dicLanguageTable[m1.UseDescriptionLangID][MyData.LanguageID], 60, 100, -100);
                break;
            case 7:
            case 8:
                MyMaterial m2 = MyDictionary.dicMaterial[System.Convert.ToInt32(gbAwardData.listAwardData[index].eventID)];
                AllInformationPrompt2018.Instance.HintInformationShow(m2, ui.RewardItem[index].RewardImage_1.transform, 60, 100, -100);
                break;
            case 13:
                MyDrawing md = MyDictionary.dicDraw[System.Convert.ToInt32(gbAwardData.listAwardData[index].eventID)];
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Mirrors ButtonDownAnim: it restores the claim button's normal face, hides the reward
    /// tooltip, and plays the release animation.
    /// </summary>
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
        else if (go.name.Equals("ReceiveBtn"))
        {
            if (!isCanReceive)
            {
                return;
            }
            go.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("RewardImage"))
        {
            AllInformationPrompt2018.Instance.Hide();
        }

        Animation animation = go.transform.GetChild(0).GetComponent<Animation>();
        if (animation != null)
        {
            animation.Play("ButtonOnclickUp");
        }
    }

    //获取奖励
    private void GetReward()
    {
        // Awards are granted by position, and slot i's first image is where the pickup effect for
        // gold and diamonds starts.
        for (int i = 0; i < gbAwardData.listAwardData.Count; i++)
        {
            switch (gbAwardData.listAwardData[i].typeID)
            {
                case 1:
                    MyGDEController.ChangeGoldNotSynchronize(gbAwardData.listAwardData[i].number);
                    MyTools.PickThing(ui.RewardItem[i].RewardImage_1.transform, gbAwardData.listAwardData[i].number, FlyType.gold);
                    break;
                case 2:
                    MyGDEController.ChangeDiamondNotSynchronize(gbAwardData.listAwardData[i].number);
                    MyTools.PickThing(ui.RewardItem[i].RewardImage_1.transform, gbAwardData.listAwardData[i].number, FlyType.diamond);
                    break;
                case 4:
                    // eventID picks the ticket kind, and number is how many are added.
                    MyGDEController.ChangTicket(System.Convert.ToInt32(gbAwardData.listAwardData[i].eventID), gbAwardData.listAwardData[i].number);
                    break;
                case 7:
                case 8:
                    // The stored material count is owned plus awarded: 5 owned and an award of 3
                    // store 8. dicMyMaterialsDB must already hold the id.
                    int id = System.Convert.ToInt32(gbAwardData.listAwardData[i].eventID);
                    SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(id,
                                         MyData.dicMyMaterialsDB[id] + gbAwardData.listAwardData[i].number);
                    break;
                case 13:
                    MyDrawing md = MyDictionary.dicDraw[System.Convert.ToInt32(gbAwardData.listAwardData[i].eventID)];
                    int drawId = md.DrawingID;
                    string drawingPic = md.DrawingPic;
                    //帧动画的小丫鬟有没有
                    if (!MyData.myHaveDrawingWithIageId.ContainsKey(drawId) && MyData.myHaveDrawingWithIageName.ContainsKey(drawingPic))
                    {
                        // When the drawing's id is not owned but an owned drawing has the same
                        // image name, that owned drawing's id is used, so the chips go to the
                        // existing entry.
                        drawId = MyData.myHaveDrawingWithIageName[drawingPic].DrawingID;
                    }
                    //有这张图纸
                    if (MyData.myHaveDrawingWithIageId.ContainsKey(drawId))
                    {
                        // An owned drawing gets number added to entries 0 and 2 of its chip
                        // record.
                        SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawId, MyData.myDrawingChipDB[drawId][0]
                              + gbAwardData.listAwardData[i].number, MyData.myDrawingChipDB[drawId][2] + gbAwardData.listAwardData[i].number, 0);
                    }
                    else
                    {
                        // A drawing the player lacks is inserted first, before the species check
                        // and before any extra chips.
                        SqliteMethodImplementation.GetInstance().InsertDate(drawId);
                        //原始物种是否点亮
                        int id2 = System.Convert.ToInt32(drawingPic.Split('.')[1]);
                        // The species is lit through AddBioID only if every '|'-separated part id
                        // in its record appears as an owned image name.
                        bool haveAll = true;
                        string[] str = MyDictionary.dicMyOriginalStyleBiologyWithID[id2].OriginalBiologyPartsID.Split('|');
                        for (int j = 0; j < str.Length; j++)
                        {
                            if (!MyData.myHaveDrawingWithIageName.ContainsKey(str[j]))
                            {
                                haveAll = false;
                                break;
                            }
                        }
                        if (haveAll)
                        {
                            //点亮
                            SqliteMethodImplementation.GetInstance().AddBioID(id2);
                        }
                        // The inserted drawing counts as one, so only number - 1 extra chips are
                        // added: an award of 3 adds 2.
                        if (gbAwardData.listAwardData[i].number > 1)
                        {
                            SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawId, MyData.myDrawingChipDB[drawId][0]
                          + gbAwardData.listAwardData[i].number - 1, MyData.myDrawingChipDB[drawId][2] + gbAwardData.listAwardData[i].number - 1, 0);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
