/*
 * Runs the single-draw result panel of a wishing well. Open stores the chosen well, fills in the
 * repeat cost, plays the start clip and at once rolls one reward by weight, writing what is
 * granted to the player's data through SqliteMethodImplementation. Blueprint rewards go through a
 * GetDrawingController on the GetDrawing child. Materials, tickets, gold and diamonds share one
 * reveal coroutine, which waits for the start clip to end before playing its own clip.
 * GetCurrencyButtonShow and GetbpButtonShow then lay out the result buttons, the latter from flags
 * the roll set. Each button press arms a click flag, which is cleared on exit, on multi-touch or
 * after one handled click.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Singleton panel component; Init must run before Open, since it creates the UI cache, the drawing
/// controller and the button listeners that every later call relies on.
/// </summary>
public class Wishing_Once2018 : MonoBehaviour {
    /// <summary>
    /// Set in Init, so it stays null until the first Init call.
    /// </summary>
    public static Wishing_Once2018 Instance;
    public Wishing_Once2018UI wishing_Once2018UI;
    /// <summary>
    /// Gates Update's multi-touch cancelling; true from Open until Ok or GoUpStar clears it.
    /// </summary>
    public bool isOpen;

    /// <summary>
    /// [打开时]当前打开的许愿池
    /// </summary>
    WishingWellItem2018 currentWishingWellItem2018 = null;
    /// <summary>
    /// Added to the GetDrawing child in Init; it shows the blueprint reveal, and ShowButton hands
    /// blueprint rewards to it after the animation.
    /// </summary>
    GetDrawingController getDrawingController;
    /// <summary>
    /// Full reward string picked by the roll; the part before '_' selects the reward path and the
    /// part after it is parsed by that path.
    /// </summary>
    string currentType;
    /// <summary>
    /// Index into the well's parallel arrays RewardType, RewardNumber, Volatility and Weight_One
    /// for the rolled reward.
    /// </summary>
    int currentTypeIndex;
    MyWishingWell currentMyWishingWell = null;
    /// <summary>
    /// Set only when GetBp finds an upgradeable part; GoUpStar passes it on, so it keeps an older
    /// value when isCanUp is false.
    /// </summary>
    int currentDrawingID;
    /// <summary>
    /// Set by GetBp and read by GetbpButtonShow to show the share button; other reward types leave
    /// the previous value in place.
    /// </summary>
    bool isCollectAll;
    /// <summary>
    /// True when at least one owned part of the drawn creature has enough chips to upgrade; drives
    /// the GoUpStar button.
    /// </summary>
    public bool isCanUp;
    bool isGetNewBp;//是否第一次获取这个生物
    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1;
    GameObject currentDownGo;
    /// <summary>
    /// Armed by a press with at most one touch and cleared by exit, multi-touch or any handled
    /// click, so each press yields at most one action.
    /// </summary>
    bool isCanExecuteClickEvent;
    /// <summary>
    /// Lets the release visuals play once per press, whichever of up, exit or Update reaches them
    /// first.
    /// </summary>
    bool isCanPlayUpAnim = true;
    /// <summary>
    /// Registers this instance as Instance and wires everything; a second call would add another
    /// GetDrawingController and another set of onClick listeners.
    /// </summary>
    public void Init() {
        Instance = this;
        wishing_Once2018UI = new Wishing_Once2018UI(transform);
        getDrawingController = wishing_Once2018UI.GD_GetDrawing.gameObject.AddComponent<GetDrawingController>();
        getDrawingController.Init();
        AddButtonEvent();
    }
    #region 按钮
    void AddButtonEvent() {
        // Each button gets both its onClick action and the down/up/exit hooks; the click handlers
        // do nothing unless the down hook armed isCanExecuteClickEvent.
        wishing_Once2018UI.BuyAgainExpendButton.onClick.AddListener(BuyAgain);
        AddDownUpAndExitEvent(wishing_Once2018UI.BuyAgainExpendButton);
        wishing_Once2018UI.OkButton.onClick.AddListener(Ok);
        AddDownUpAndExitEvent(wishing_Once2018UI.OkButton);
        wishing_Once2018UI.GoUpStar.onClick.AddListener(GoUpStar);
        AddDownUpAndExitEvent(wishing_Once2018UI.GoUpStar);
        wishing_Once2018UI.ShareButton.onClick.AddListener(Share);
        AddDownUpAndExitEvent(wishing_Once2018UI.ShareButton);
    }
    #endregion
    #region  打开面板时调用的代码

    /// <summary>
    /// Order matters: the well must be stored before ShowInit reads its cost, children are hidden
    /// before the panel shows, and the start clip is started before WishingShart, because the
    /// reveal coroutines wait for that clip to stop playing.
    /// </summary>
    public void Open(WishingWellItem2018 _WishingWellItem2018) {
        isOpen = true;
        currentWishingWellItem2018 = _WishingWellItem2018;
        ShowInit();
        HideAllChild();
        transform.gameObject.SetActive(true);
        wishing_Once2018UI.OnceWishingAnim.Play("OnceWishingStart2019");
        WishingShart();
    }
    void ShowInit() {
        // The repeat button has two children, each with a cost label and icon; ButtonDownAnim
        // toggles between children 0 and 1, so both are filled to keep the cost visible while
        // pressed.
        for (int i = 0; i < 2; i++) {
            Text costNumText = wishing_Once2018UI.BuyAgainExpendButton.transform.GetChild(i).GetChild(0).GetComponent<Text>();
            costNumText.text = currentWishingWellItem2018.MyWishingWell.CostNumber.ToString();
            Image costTypeImage = costNumText.transform.GetChild(0).GetComponent<Image>();
            // Only "diamond" and "gold" set an icon; any other cost type leaves the previous
            // sprite.
            switch (currentWishingWellItem2018.MyWishingWell.CostType) {
                case "diamond":
                    costTypeImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    break;
                case "gold":
                    costTypeImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    break;
            }
        }
    }
    /// <summary>
    /// 除最底层背景外关闭
    /// </summary>
    void HideAllChild() {
        // Child 0 is the bottom background and is left as it is; every other child starts hidden
        // and is shown again by the animations or the button-layout methods.
        for (int i = 0; i < transform.childCount; i++) {
            if (i == 0) {
                continue;
            }
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 许愿3.0 了
    /// </summary>
    void WishingShart() {
        // Weights are refreshed first because RefreshWeight writes into the same MyWishingWell
        // object in dicWishingWell that the roll reads next.
        int itemID = currentWishingWellItem2018.ItemId;
        RefreshWeight(itemID);
        currentMyWishingWell = MyDictionary.dicWishingWell[itemID];
        // Weighted pick: the loop adds weights until the running sum reaches random1, then steps
        // back to the last entry added. With Weight_One [5,3,2] and random1 6, sum goes 5 then 8,
        // index ends at 2, and currentTypeIndex becomes 1. A zero-weight entry adds nothing while
        // the sum is still below random1, so it is never the one picked.
        int random1 = MyTools.GetNewNumber(currentMyWishingWell.Weight_Total) + 1;
        int index = 0;
        int sum = 0;
        // A total of zero means every reward was weighted out, and the first reward type is used
        // regardless of its weight.
        if (currentMyWishingWell.Weight_Total == 0) {
            currentTypeIndex = 0;
        } else {
            while (sum < random1) {
                sum += currentMyWishingWell.Weight_One[index];
                index++;
            }
            currentTypeIndex = --index;
        }
        currentType = currentMyWishingWell.RewardType[currentTypeIndex];
        // Only the prefix before '_' is switched on; the suffix stays in currentType for the
        // chosen method to parse.
        switch (currentType.Split('_')[0]) {
            case "bp":
                GetBp();
                break;
            case "material":
                GetMaterial();
                break;
            case "ticket":
                GetTicket();
                break;
            case "decor":
                GetDecor();
                break;
            case "ornament":
                GetOrnament();
                break;
            case "wallDecoration":
                GetWallDecoration();
                break;
            case "floor":
                GetFloor();
                break;
            case "wallPaper":
                GetWallPaper();
                break;
            case "orderDecor":
                GetOrderDecor();
                break;
            case "sisterClothes":
                GetSisterClothes();
                break;
            case "brotherClothes":
                GetBrotherClothes();
                break;
            case "gold":
                GetGold();
                break;
            case "diamond":
                GetDiamond();
                break;
        }
    }
    void GetBp() {
        // The suffix is a 1-based rarity, so "bp_3" reads pool rarityDrawing[2]; RefreshWeight
        // zeroes the weight of rarities whose pool is missing or empty, so a pool picked by weight
        // holds at least one ID.
        int rarity = Convert.ToInt32(currentType.Split('_')[1]);
        int rarityIndex = rarity - 1;
        int tempRandom = MyTools.GetNewNumber(MyData.rarityDrawing[rarityIndex].Count);

        int biologyID = MyData.rarityDrawing[rarityIndex][tempRandom];
        string picName = MyDictionary.dicDraw[biologyID].DrawingPic;
        #region
        // If this ID is not owned but a drawing with the same picture name is, the owned drawing's
        // ID is used instead, so a shared picture counts as a repeat rather than a new entry.
        if (!MyData.myHaveDrawingWithIageId.ContainsKey(biologyID) && MyData.myHaveDrawingWithIageName.ContainsKey(picName)) {
            biologyID = MyData.myHaveDrawingWithIageName[picName].DrawingID;
        }
        #endregion
        isGetNewBp = false;
        isCollectAll = false;
        isCanUp = false;

        // The creature type is the integer in the segment after the first '.' of the picture name,
        // and it keys dicMyOriginalStyleBiologyWithID.
        int biologyType = Convert.ToInt32(MyDictionary.dicDraw[biologyID].DrawingPic.Split('.')[1]);
        MyOriginalStyleBiology myOriginalStyleBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[biologyType];
        string[] partsArray = MyDictionary.dicMyOriginalStyleBiologyWithID[biologyType].OriginalBiologyPartsID.Split('|');
        // For an owned drawing, the pre-increments raise the in-memory chip counts at indices 0
        // and 2 and pass the new values to the database in one call.
        if (MyData.myHaveDrawingWithIageId.ContainsKey(biologyID)) {
            isGetNewBp = false;
            SqliteMethodImplementation.GetInstance().UpdateDrawingChip(biologyID, ++MyData.myDrawingChipDB[biologyID][0], ++MyData.myDrawingChipDB[biologyID][2], 0);
        } else {
            isGetNewBp = true;
            SqliteMethodImplementation.GetInstance().InsertDate(biologyID);
            // For a new drawing, isCollectAll stays true only if every part name of the creature
            // is in myHaveDrawingWithIageName; the whole creature is then recorded with AddBioID.
            isCollectAll = true;
            for (int i = 0; i < partsArray.Length; i++) {
                if (!MyData.myHaveDrawingWithIageName.ContainsKey(partsArray[i])) {
                    isCollectAll = false;
                    break;
                }
            }
            if (isCollectAll) {
                SqliteMethodImplementation.GetInstance().AddBioID(biologyType);
            }
        }
        // The !isCanUp guard lets the first owned part whose chip count at index 0 reaches its
        // upgrade cost win; a cost of 0 or less is treated as 1, so a part with no chips never
        // qualifies.
        for (int i = 0; i < partsArray.Length; i++) {
            if (!isCanUp && MyData.myHaveDrawingWithIageName.ContainsKey(partsArray[i])) {
                int ID = MyData.myHaveDrawingWithIageName[partsArray[i]].DrawingID;
                MyDrawing myDrawing = MyDictionary.dicDraw[ID];
                int Num = MyData.myDrawingChipDB[ID][0];
                int needNum = myDrawing.DrawingUpStartNumCoast;
                needNum = needNum > 0 ? needNum : 1;
                if (Num >= needNum) {
                    currentDrawingID = ID;
                    isCanUp = true;
                }
            }
        }
        getDrawingController.ShowInit(biologyID, isGetNewBp);
        PlayAnimationGetDB();
    }

    void PlayAnimationGetDB() {
        StartCoroutine(IeGetDB());
    }
    IEnumerator IeGetDB() {
        // Polling starts only after 0.7 s, then the loop waits for the start clip to finish before
        // the particle and the GetDrawing clip play.
        yield return new WaitForSeconds(0.7f);
        while (wishing_Once2018UI.OnceWishingAnim.isPlaying) {
            yield return null;
        }
        transform.Find("OpenEgg/ParticleSystems/ParticleSystem001/Red").GetComponent<ParticleSystem>().Play();
        wishing_Once2018UI.OnceWishingAnim.Play("OnceWishingGetDrawing");
    }
    /// <summary>
    /// Step after the reveal: blueprint rewards go to the controller, material, ticket, gold and
    /// diamond rewards lay out their buttons here, and other types show no buttons.
    /// </summary>
    public void ShowButton() {
        switch (currentType.Split('_')[0]) {
            case "bp":
                getDrawingController.GetBpAfterAnim();
                break;
            case "material":
            case "ticket":
            case "gold":
            case "diamond":
                GetCurrencyButtonShow();
                break;
            case "decor":
                break;
            case "ornament":
                break;
            case "wallDecoration":
                break;
            case "floor":
                break;
            case "wallPaper":
                break;
            case "orderDecor":
                break;
            case "sisterClothes":
                break;
            case "brotherClothes":
                break;
        }
    }
    /// <summary>
    /// 获得货币显示按钮
    /// </summary>
    void GetCurrencyButtonShow() {
        // Currency-like rewards get the title and two buttons, repeat and OK; GoUpStar and share
        // stay hidden.
        wishing_Once2018UI.Title.SetActive(true);
        wishing_Once2018UI.BuyAgainExpendButtonGo.SetActive(true);
        wishing_Once2018UI.OkButtonGo.SetActive(true);
        wishing_Once2018UI.GoUpStarGo.SetActive(false);
        wishing_Once2018UI.ShareButtonTrans.gameObject.SetActive(false);
        wishing_Once2018UI.NeedMoveShowButton.gameObject.SetActive(true);

        wishing_Once2018UI.BuyAgainExpendButtonGo.transform.localScale = Vector3.one;
        wishing_Once2018UI.OkButtonGo.transform.localScale = Vector3.one;
        wishing_Once2018UI.GoUpStarGo.transform.localScale = Vector3.one;

        // The row sits at -383 with spacing 120 for two buttons; the blueprint layout moves it 50
        // lower.
        wishing_Once2018UI.NeedMoveShowButton.localPosition = new Vector3(0, -383, 0);
        wishing_Once2018UI.NeedMoveShowButtonLayout.spacing = 120; ;
    }

    /// <summary>
    /// 获得BP显示按钮
    /// </summary>
    public void GetbpButtonShow() {
        // Share shows only when isCollectAll is true, which GetBp sets only for a new drawing that
        // completes every part.
        if (isCollectAll) {
            wishing_Once2018UI.ShareButtonTrans.gameObject.SetActive(true);
        } else {
            wishing_Once2018UI.ShareButtonTrans.gameObject.SetActive(false);
        }
        wishing_Once2018UI.BuyAgainExpendButtonGo.SetActive(true);
        wishing_Once2018UI.OkButtonGo.SetActive(true);
        wishing_Once2018UI.NeedMoveShowButton.gameObject.SetActive(true);
        wishing_Once2018UI.NeedMoveShowButton.localPosition = new Vector3(0, -383 - 50, 0);
        // Spacing drops to 20 when GoUpStar makes three buttons and stays 120 for two.
        if (isCanUp) {
            wishing_Once2018UI.GoUpStarGo.SetActive(true);
            wishing_Once2018UI.NeedMoveShowButtonLayout.spacing = 20;
        } else {
            wishing_Once2018UI.GoUpStarGo.SetActive(false);
            wishing_Once2018UI.NeedMoveShowButtonLayout.spacing = 120;
        }
        wishing_Once2018UI.BuyAgainExpendButtonGo.transform.localScale = Vector3.one;
        wishing_Once2018UI.OkButtonGo.transform.localScale = Vector3.one;
        wishing_Once2018UI.GoUpStarGo.transform.localScale = Vector3.one;
    }
    void GetMaterial() {
        // For materials the suffix picks which configured ID pool to draw from; any other value
        // logs and falls back to pool 2.
        int weight = Convert.ToInt32(currentType.Split('_')[1]);
        // Holds the candidate material IDs from the config list for the chosen pool; one entry is
        // picked at random in each branch.
        string[] weightID;
        int matID = 1;
        int number = 0;
        int addInt = 0;
        // Pool 1's RewardNumber and Volatility hold two values split by '*': the first applies to
        // material IDs up to 4, the second to higher IDs. With RewardNumber "10*5", matID 3 gets
        // base 10 and matID 7 gets base 5.
        if (weight == 1) {
            weightID = MyDictionary.dicMyValue[MyValue.Key_39].Split('|');
            matID = Convert.ToInt32(weightID[MyTools.GetNewNumber(weightID.Length)]);
            string rewardNumber = currentMyWishingWell.RewardNumber[currentTypeIndex];
            string addNumber = currentMyWishingWell.Volatility[currentTypeIndex];
            if (matID <= 4) {
                number = Convert.ToInt32(rewardNumber.Split('*')[0]);
                int tempAddNumber = Convert.ToInt32(addNumber.Split('*')[0]);
                if (tempAddNumber == 0) {
                    addInt = 0;
                } else {
                    // A non-zero Volatility n gives an offset of GetNewNumber(n) + 1, and a zero
                    // one gives no offset.
                    addInt = MyTools.GetNewNumber(tempAddNumber) + 1;
                }
            } else {
                number = Convert.ToInt32(rewardNumber.Split('*')[1]);
                int tempAddNumber = Convert.ToInt32(addNumber.Split('*')[1]);
                if (tempAddNumber == 0) {
                    addInt = 0;
                } else {
                    addInt = MyTools.GetNewNumber(tempAddNumber) + 1;
                }
            }
        } else if (weight == 2) {
            weightID = MyDictionary.dicMyValue[MyValue.Key_40].Split('|');
            matID = Convert.ToInt32(weightID[MyTools.GetNewNumber(weightID.Length)]);
            number = Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
            int tempAddNumber = Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
            if (tempAddNumber == 0) {
                addInt = 0;
            } else {
                addInt = MyTools.GetNewNumber(tempAddNumber) + 1;
            }
        } else if (weight == 3) {
            weightID = MyDictionary.dicMyValue[MyValue.Key_41].Split('|');
            matID = Convert.ToInt32(weightID[MyTools.GetNewNumber(weightID.Length)]);
            number = Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
            int tempAddNumber = Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
            if (tempAddNumber == 0) {
                addInt = 0;
            } else {
                addInt = MyTools.GetNewNumber(tempAddNumber) + 1;
            }
        } else if (weight == 4) {
            weightID = MyDictionary.dicMyValue[MyValue.Key_42].Split('|');
            matID = Convert.ToInt32(weightID[MyTools.GetNewNumber(weightID.Length)]);
            number = Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
            int tempAddNumber = Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
            if (tempAddNumber == 0) {
                addInt = 0;
            } else {
                addInt = MyTools.GetNewNumber(tempAddNumber) + 1;
            }
        } else {
            DebugLog("许愿池资源奖励出现错误");
            weightID = MyDictionary.dicMyValue[MyValue.Key_40].Split('|');
            matID = Convert.ToInt32(weightID[MyTools.GetNewNumber(weightID.Length)]);
            number = Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
            int tempAddNumber = Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
            if (tempAddNumber == 0) {
                addInt = 0;
            } else {
                addInt = MyTools.GetNewNumber(tempAddNumber) + 1;
            }
        }
        // A second roll picks the sign, so the grant is the base plus or minus the offset. With
        // base 10 and an offset of 2 the result is 12 or 8.
        int tempI = MyTools.GetNewNumber(2);
        if (tempI == 0) {
            addInt = addInt;
        } else {
            addInt *= -1;
        }
        GetMaterial_1(matID, number + addInt);
    }
    /// <summary>
    /// Shows the icon and localized "type  name+N" text, adds number to the stored count, writes
    /// the new total and starts the reveal; the default of 10 applies only when no count is passed.
    /// </summary>
    void GetMaterial_1(int materialID, int number = 10) {
        MyMaterial myMaterial = MyDictionary.dicMaterial[materialID];
        wishing_Once2018UI.OpMatMaterialImage.sprite = MyPoolManager.instance.GetSprite(myMaterial.MaterialPic);
        string baseTypeName = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID];
        wishing_Once2018UI.OpMatMaterialName.text = baseTypeName + "  " + MyDictionary.dicLanguageTable[myMaterial.MaterialNameID][MyData.LanguageID] + "<color=#97f032><size=60>+" + number + "</size></color>";
        // Reads the current count from dicMyMaterialsDB, so the material ID must already be a key
        // there.
        int myNewNumber = MyData.dicMyMaterialsDB[materialID] + number;
        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID, myNewNumber);
        PlayAniamtionGetMaterial();
    }
    void PlayAniamtionGetMaterial() {
        StartCoroutine(IeGetMaterial());
    }
    IEnumerator IeGetMaterial() {
        // Same wait as IeGetDB: polling starts after 0.7 s and runs until the start clip ends.
        yield return new WaitForSeconds(0.7f);
        while (wishing_Once2018UI.OnceWishingAnim.isPlaying) {
            yield return null;
        }
        transform.Find("OpenEgg/ParticleSystems/ParticleSystem001/Red").GetComponent<ParticleSystem>().Play();
        wishing_Once2018UI.OnceWishingAnim.Play("OnceWishingGetMaterial");
        string type = currentType.Split('_')[0];
        // For gold and diamond only, the main interface is told to Synchronize once the reveal
        // clip has finished.
        if (type == "gold" || type == "diamond") {
            yield return new WaitForSeconds(0.2f);
            while (wishing_Once2018UI.OnceWishingAnim.isPlaying) {
                yield return null;
            }
            MainInterfaceNew.Instance.Synchronize();//播放完毕同步动画
        }
    }
    void GetTicket() {
        // The ticket suffix is an event type; here the random sign is applied only when Volatility
        // is non-zero, with the same offset rule as materials.
        int ticketEventType = Convert.ToInt32(currentType.Split('_')[1]);
        int number = 0;
        int addInt = 0;
        number = Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
        int tempAddNumber = Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
        if (tempAddNumber == 0) {
            addInt = 0;
        } else {
            addInt = MyTools.GetNewNumber(tempAddNumber) + 1;
            int tempI = MyTools.GetNewNumber(2);
            if (tempI == 0) {
                addInt = addInt;
            } else {
                addInt *= -1;
            }
        }
        GetTicket_1(ticketEventType, number + addInt);
    }
    void GetTicket_1(int ticketEventType, int number = 10) {
        // The currency entry is the event type plus 3, so "ticket_1" reads dicMyCurrency[4].
        MyCurrency _MyCurrency = MyDictionary.dicMyCurrency[ticketEventType + 3];
        wishing_Once2018UI.OpMatMaterialImage.sprite = MyPoolManager.instance.GetSprite(_MyCurrency.PicID);
        wishing_Once2018UI.OpMatMaterialName.text = MyDictionary.dicLanguageTable[_MyCurrency.NameLangID][MyData.LanguageID] + "<color=#97f032><size=60>+" + number + "</size></color>";
        // NameLangID is the key both for reading the stored amount from dicMySingleData and for
        // the asset update, so the read and the write refer to the same entry.
        int myNewNumber = MyData.dicMySingleData[_MyCurrency.NameLangID];
        myNewNumber += number;
        SqliteMethodImplementation.GetInstance().UpdateAssetsNum(_MyCurrency.NameLangID, myNewNumber);
        PlayAniamtionGetMaterial();
    }

    void GetDecor() {
    }
    void GetOrnament() {
    }
    void GetWallDecoration() {
    }
    void GetFloor() {
    }
    void GetWallPaper() {
    }
    void GetOrderDecor() {
    }
    void GetSisterClothes() {
    }
    void GetBrotherClothes() {
    }
    /// <summary>
    /// Same base-plus-signed-offset rule as GetTicket; the suffix after '_' is still parsed as an
    /// integer, so gold reward types must carry one.
    /// </summary>
    void GetGold() {
        int ticketEventType = Convert.ToInt32(currentType.Split('_')[1]);
        int number = 0;
        int addInt = 0;
        number = Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
        int tempAddNumber = Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
        if (tempAddNumber == 0) {
            addInt = 0;
        } else {
            addInt = MyTools.GetNewNumber(tempAddNumber) + 1;
            int tempI = MyTools.GetNewNumber(2);
            if (tempI == 0) {
                addInt = addInt;
            } else {
                addInt *= -1;
            }
        }
        GetGold_1(number + addInt);
    }
    void GetGold_1(int number = 10) {
        wishing_Once2018UI.OpMatMaterialImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
        wishing_Once2018UI.OpMatMaterialName.text = MyDictionary.dicLanguageTable["Gold_Title"][MyData.LanguageID] + "<color=#97f032><size=60>+" + number + "</size></color>";
        // The in-memory balance changes first, then the whole new value is written under the
        // "gold" column key.
        MyData.player.Gold += number;
        Dictionary<string, object> arguments = new Dictionary<string, object>();
        arguments.Add("gold", MyData.player.Gold);
        SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(arguments);
        PlayAniamtionGetMaterial();
    }

    void GetDiamond() {
        int ticketEventType = Convert.ToInt32(currentType.Split('_')[1]);
        int number = 0;
        int addInt = 0;
        number = Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
        int tempAddNumber = Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
        if (tempAddNumber == 0) {
            addInt = 0;
        } else {
            addInt = MyTools.GetNewNumber(tempAddNumber) + 1;
            int tempI = MyTools.GetNewNumber(2);
            if (tempI == 0) {
                addInt = addInt;
            } else {
                addInt *= -1;
            }
        }
        GetDiamond_1(number + addInt);
    }
    void GetDiamond_1(int number = 10) {
        wishing_Once2018UI.OpMatMaterialImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
        wishing_Once2018UI.OpMatMaterialName.text = MyDictionary.dicLanguageTable["Diamond_Title"][MyData.LanguageID] + "<color=#97f032><size=60>+" + number + "</size></color>";
        // Same pattern as GetGold_1, applied to the diamond balance.
        MyData.player.Diamond += number;
        Dictionary<string, object> arguments = new Dictionary<string, object>();
        arguments.Add("diamond", MyData.player.Diamond);
        SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(arguments);
        PlayAniamtionGetMaterial();
    }
    #endregion
    /// <summary>
    /// While open, a second touch releases the pressed button's visuals once and cancels the
    /// pending click, so multi-finger input never triggers an action.
    /// </summary>
    void Update() {
        if (!isOpen) {
            return;
        }
        if (Input.touchCount > 1) {
            if (isCanPlayUpAnim) {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// Resets button visibility for the next open, with GoUpStar and share hidden and the repeat
    /// button active, then deactivates the panel.
    /// </summary>
    void Ok() {
        if (isCanExecuteClickEvent) {
            wishing_Once2018UI.GoUpStar.gameObject.SetActive(false);
            wishing_Once2018UI.ShareButtonTrans.gameObject.SetActive(false);
            wishing_Once2018UI.BuyAgainExpendButton.gameObject.SetActive(true);
            gameObject.SetActive(false);
            isOpen = false;
            isCanExecuteClickEvent = false;
        }
    }
    void BuyAgain() {
        if (isCanExecuteClickEvent) {
            // The balance is checked against the well's cost before anything closes; cost types
            // other than diamond or gold skip the check.
            MyWishingWell temp = currentWishingWellItem2018.MyWishingWell;
            switch (temp.CostType) {
                case "diamond":
                    if (MyData.player.Diamond < temp.CostNumber) {
                        WaitOpenHint.Instance.TextHint("钻石不足");
                        return;
                    }
                    break;
                case "gold":
                    if (MyData.player.Gold < temp.CostNumber) {
                        WaitOpenHint.Instance.TextHint("金币不足");
                        return;
                    }
                    break;
            }
            // Ok must run before the flag is cleared because it checks that same flag; it closes
            // the panel, and then the well item's Wishing is called.
            Ok();
            currentWishingWellItem2018.Wishing();
            isCanExecuteClickEvent = false;
        }
    }
    void GoUpStar() {
        if (isCanExecuteClickEvent) {
            // Stops Update handling and hands the part chosen in GetBp to WishingTreeMgr2018; the
            // panel object itself is not deactivated here.
            isOpen = false;
            WishingTreeMgr2018.Instance.GoUpStar(currentDrawingID);
            isCanExecuteClickEvent = false;
        }
    }
    void Share() {
        if (isCanExecuteClickEvent) {
            MainInterfaceNew.Instance.OpenSharePanel();
            isCanExecuteClickEvent = false;
        }
    }
    public void DestoryBiology() {
        getDrawingController.DestoryBiology();
    }


    #region 公共调用
    /// <summary>
    /// Ignored while more than one finger is down; the pressed object is remembered so later
    /// release visuals apply to it, and the gray background gets no press sound.
    /// </summary>
    void ButtonDownEvent(GameObject go) {
        if (Input.touchCount <= 1) {
            currentDownGo = go;
            if (go.name.Equals("GrayBackground")) {
            } else {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    void ButtonUpEvent(GameObject go) {
        if (isCanPlayUpAnim) {
            // The release visuals apply to currentDownGo, the object that was pressed, not to go.
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    void ButtonExitEvent(GameObject go) {
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            // Leaving a button before release cancels the click; after an up has already run,
            // isCanPlayUpAnim is false and the flag stays armed.
            isCanExecuteClickEvent = false;
        }
    }
    void AddDownUpAndExitEvent(Button button) {
        // The three hooks are assigned rather than added, so wiring the same button again replaces
        // its callbacks.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// Named buttons show their pressed look by hiding child 0 and showing child 1; the share
    /// button swaps the children of ShareButtonTrans_2 instead. Any object with an Animation also
    /// plays ButtonOnclickDown.
    /// </summary>
    void ButtonDownAnim(GameObject go) {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton")) {
            return;
        }
        if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("OkButton") || go.name.Equals("BuyEgg_GoUpStar")||go.name.Equals("Go")) {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (go.name.Equals("ShareButtonTrans")) {
            wishing_Once2018UI.ShareButtonTrans_2.GetChild(0).gameObject.SetActive(false);
            wishing_Once2018UI.ShareButtonTrans_2.GetChild(1).gameObject.SetActive(true);
        }
        Animation animation = go.transform.GetComponent<Animation>();
        if (animation != null) {
            animation.Play("ButtonOnclickDown");
        }
    }
    void ButtonUpAnim(GameObject go) {
        // currentDownGo is null until the first press, and Update can call this before any press.
        if (go == null) {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton")) {
            return;
        }
        if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("OkButton") || go.name.Equals("BuyEgg_GoUpStar")||go.name.Equals("Go")) {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        if (go.name.Equals("ShareButtonTrans")) {
            wishing_Once2018UI.ShareButtonTrans_2.GetChild(0).gameObject.SetActive(true);
            wishing_Once2018UI.ShareButtonTrans_2.GetChild(1).gameObject.SetActive(false);
        }
        Animation animation = go.transform.GetComponent<Animation>();
        if (animation != null) {
            animation.Play("ButtonOnclickUp");
        }
    }
    /// <summary>
    /// Keeps blueprint weights in line with available pools: a bp reward whose rarity pool is
    /// missing or empty is weighted 0, and one at 0 gets back its configured weight from this
    /// well's list, matched by position. Other weights are left as they are, and Weight_Total is
    /// recomputed from all entries.
    /// </summary>
    void RefreshWeight(int wishingWellIndex) {
        MyWishingWell temp = MyDictionary.dicWishingWell[wishingWellIndex];
        string[] tempArray;
        // Only well IDs 1, 2 and 3 have their own weight list; any other ID logs and uses well 1's
        // list.
        switch (wishingWellIndex) {
            case 1:
                tempArray = MyDictionary.dicMyValue[MyValue.Key_78].Split('|');
                break;
            case 2:
                tempArray = MyDictionary.dicMyValue[MyValue.Key_82].Split('|');
                break;
            case 3:
                tempArray = MyDictionary.dicMyValue[MyValue.Key_86].Split('|');
                break;
            default:
                DebugLog("许愿池错误");
                tempArray = MyDictionary.dicMyValue[MyValue.Key_78].Split('|');
                break;
        }
        // The list needs an entry for each bp position, since weight[i] is indexed by reward
        // position; int.Parse throws on a non-numeric entry.
        int[] weight = Array.ConvertAll(tempArray, int.Parse);
        for (int i = 0; i < temp.RewardType.Length; i++) {
            if (temp.RewardType[i].Contains("bp")) {
                // The test is Contains, so any type containing "bp" is handled here, and its
                // suffix must parse as an integer.
                int rarityIndex = Convert.ToInt32(temp.RewardType[i].Split('_')[1]) - 1;
                if (!MyData.rarityDrawing.ContainsKey(rarityIndex) || MyData.rarityDrawing[rarityIndex].Count == 0) {
                    if (temp.Weight_One[i] != 0) {
                        temp.Weight_One[i] = 0;
                    }
                } else {
                    if (temp.Weight_One[i] == 0) {
                        temp.Weight_One[i] = weight[i];
                    }
                }
            }
        }
        temp.Weight_Total = temp.Weight_One.Sum();
    }
    private void DebugLog(string str) {
    }
    #endregion
}
/// <summary>
/// Caches the panel hierarchy by child path when built; Transform.Find returns null for a missing
/// path, so a renamed child makes the constructor throw on the next member access.
/// </summary>
public class Wishing_Once2018UI {
    public Transform OnceWishing;
    public Animation OnceWishingAnim;
    public GameObject Title;
    public Transform OpenMaterial;
    public Image OpMatMaterialImage;
    public Text OpMatMaterialName;
    public Transform ShareButtonTrans;
    public Button ShareButton;
    public Transform ShareButtonTrans_2;
    public Text RewardNumberShader;
    public Text RewardNumber;
    public Text TodayShareNum;

    public Transform NeedMoveShowButton;
    public HorizontalLayoutGroup NeedMoveShowButtonLayout;
    public GameObject BuyAgainExpendButtonGo;
    public GameObject OkButtonGo;
    public GameObject GoUpStarGo;
    public Button BuyAgainExpendButton;
    public Button OkButton;
    public Button GoUpStar;
    public Transform GD_GetDrawing;
    public Wishing_Once2018UI(Transform trans) {
        OnceWishing = trans;
        OnceWishingAnim = OnceWishing.GetComponent<Animation>();
        Title = OnceWishing.Find("Title").gameObject;
        OpenMaterial = OnceWishing.Find("OpenMaterial");
        OpMatMaterialImage = OpenMaterial.Find("MaterialImage").GetComponent<Image>();
        OpMatMaterialName = OpenMaterial.Find("MaterialName").GetComponent<Text>();
        ShareButtonTrans = OnceWishing.Find("ShareButtonTrans");
        ShareButton = ShareButtonTrans.GetComponent<Button>();
        // The path is relative to ShareButtonTrans and goes through a nested child of the same
        // name to its ShareButton; ButtonDownAnim swaps this object's first two children.
        ShareButtonTrans_2 = ShareButtonTrans.Find("ShareButtonTrans/ShareButton");
        RewardNumberShader = ShareButtonTrans.Find("ShareButtonTrans/RewardNumberShader").GetComponent<Text>();
        RewardNumber = ShareButtonTrans.Find("ShareButtonTrans/RewardNumber").GetComponent<Text>();
        TodayShareNum = ShareButtonTrans.Find("ShareButtonTrans/TodayShareNum").GetComponent<Text>();

        NeedMoveShowButton = OnceWishing.Find("NeedMoveShowButton");
        NeedMoveShowButtonLayout = NeedMoveShowButton.GetComponent<HorizontalLayoutGroup>();
        // These child names match the names ButtonDownAnim and ButtonUpAnim check, so renaming a
        // child affects both the lookup and the press visuals.
        BuyAgainExpendButtonGo = NeedMoveShowButton.Find("BuyAgainExpendButton").gameObject;
        OkButtonGo = NeedMoveShowButton.Find("OkButton").gameObject;
        GoUpStarGo = NeedMoveShowButton.Find("BuyEgg_GoUpStar").gameObject;
        BuyAgainExpendButton = NeedMoveShowButton.Find("BuyAgainExpendButton").GetComponent<Button>();
        OkButton = NeedMoveShowButton.Find("OkButton").GetComponent<Button>();
        GoUpStar = NeedMoveShowButton.Find("BuyEgg_GoUpStar").GetComponent<Button>();
        GD_GetDrawing = OnceWishing.Find("GetDrawing");
    }
}
