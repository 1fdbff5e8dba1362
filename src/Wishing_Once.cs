/*
 * Runs one wish at a wishing well and shows what it gave. Open stores the chosen well item, fills
 * the repeat-cost labels, shows the panel and plays its opening clip, then WishingShart adjusts
 * the drawing weights, picks a reward slot by weighted random and hands off to a handler chosen by
 * the reward-type prefix. Each handler writes the gain to MyData and the SQLite layer, fills the
 * panel and starts a coroutine that waits for the running clip before playing the reward clip.
 * Button presses go through the down, up and exit handlers, which set isCanExecuteClickEvent; each
 * click handler checks that flag and clears it, so one press gives at most one action. Init must
 * run before Open, because it builds onceWishingUI and wires the buttons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.Linq;

/// <summary>
/// 单次许愿
/// </summary>
public class Wishing_Once : MonoBehaviour
{
    /// <summary>
    /// Set by Init, so it is only valid once Init has run on this component.
    /// </summary>
    public static Wishing_Once Instance;

    /// <summary>
    /// Built in Init from this transform and null before that; every method below reads UI parts
    /// through it.
    /// </summary>
    public OnceWishingUI onceWishingUI;  //界面

    bool isOpen;   //打开状态
    WishingWellItem2018 currentWishingWellItem2018;    //当前许愿的愿望井
    string currentType;    //当前获得的奖励类型
    /// <summary>
    /// The same index is used for the parallel arrays RewardType, RewardNumber, Volatility and
    /// Weight_One of currentMyWishingWell.
    /// </summary>
    int currentTypeIndex;  //当前获得的奖励所属index（也就是概率出现的index）
    MyWishingWell currentMyWishingWell;    //当前愿望井
    /// <summary>
    /// Set only when the chip count reaches the upgrade cost in GetBp; GoUpStar passes it on.
    /// </summary>
    int currentDrawingID;    //本次需要升星的画的ID
    /// <summary>
    /// Picture name of the part just obtained; PlayAnimation compares it with the sprite names on
    /// currenrBio.
    /// </summary>
    string currentParts;     //本次画中需要动画播放的部分
    int get_diamond;    //蛋糕获得画，部件已集齐，可领取的钻石
    bool isCollectAll;  //本次蛋糕获得画，部件是否住集齐
    Transform currenrBio;   //本次蛋糕获得画，生物体 

    GameObject currentDownGo;  //当前按下并播放动画的物体
    /// <summary>
    /// Set true only by ButtonDownEvent and cleared by every click handler, by pointer exit and by
    /// a multi-touch in Update, so a click acts only after a clean single press.
    /// </summary>
    bool isCanExecuteClickEvent;       //当前打开界面是否可以执行按键动画(防止连点等）

    /// <summary>
    /// Full size of the chip progress bar: the yellow bar is set to this size, and the green bar
    /// gets a size scaled from it by the fill rate.
    /// </summary>
    Vector2 opShaSliderMaxRect = new Vector2(348, 40); //本次蛋糕获得画，蛋糕上已存在碎片，滑动进度长度的最大值

    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1;
    bool isCanPlayUpAnim = true;

    /// <summary>
    /// Must be called once before Open; Open and the click handlers use onceWishingUI without a
    /// null check.
    /// </summary>
    public void Init()
    {
        //初始化界面
        Instance = this;
        onceWishingUI = new OnceWishingUI(transform);
        AddButtonEvent();
    }

    /// <summary>
    /// 添加按钮事件
    /// </summary>
    void AddButtonEvent()
    {
        // Each button gets an onClick handler and the down/up/exit handlers. The down handler is
        // the only place that arms isCanExecuteClickEvent, so a button wired with onClick alone
        // would never act.
        onceWishingUI.BuyAgainExpendButton.onClick.AddListener(BuyAgain);
        AddDownUpAndExitEvent(onceWishingUI.BuyAgainExpendButton);

        onceWishingUI.OkButton.onClick.AddListener(Ok);
        AddDownUpAndExitEvent(onceWishingUI.OkButton);

        //跳转该界面的前往升星按钮
        onceWishingUI.GoUpStar.onClick.AddListener(GoUpStar);
        AddDownUpAndExitEvent(onceWishingUI.GoUpStar);

        //跳转画册界面的前往按钮
        onceWishingUI.GoButton.onClick.AddListener(Go);
        AddDownUpAndExitEvent(onceWishingUI.GoButton);

        //跳转至分享界面的分享
        onceWishingUI.ShareButton.onClick.AddListener(Share);
        AddDownUpAndExitEvent(onceWishingUI.ShareButton);
    }

    /// <summary>
    /// 打开
    /// </summary>
    public void Open(WishingWellItem2018 _WishingWellItem2018)
    {

        // Stored first because ShowInit, WishingShart and BuyAgain all read the item's
        // MyWishingWell.
        currentWishingWellItem2018 = _WishingWellItem2018;

        ShowInit();

        // The object is activated before WishingShart because the reward handlers call
        // StartCoroutine, which Unity does not allow on an inactive GameObject.
        gameObject.SetActive(true);
        onceWishingUI.OnceWishingAnim.Play("OnceWishingStart");

        WishingShart();
    }

    /// <summary>
    /// 界面初始化显示
    /// </summary>
    void ShowInit()
    {
        // The buy-again button has two children, which ButtonDownAnim swaps between on press. Both
        // get the cost number and icon, so the label matches whichever child is showing.
        for (int i = 0; i < 2; i++)
        {
            Text number = onceWishingUI.BuyAgainExpendButton.transform.GetChild(i).GetChild(0).GetComponent<Text>();
            number.text = currentWishingWellItem2018.MyWishingWell.CostNumber.ToString();
            Image icon = number.transform.GetChild(0).GetComponent<Image>();
            // A cost type other than diamond or gold leaves the icon sprite as it was.
            switch (currentWishingWellItem2018.MyWishingWell.CostType)
            {
                case "diamond":
                    icon.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    break;
                case "gold":
                    icon.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    break;
            }
        }
    }


    /// <summary>
    /// 许愿
    /// </summary>
    void WishingShart()
    {
        int itemIndex = currentWishingWellItem2018.ItemId;//按下许愿井的序号 0 ：简单许愿 1： 普通许愿 2 ：困难许愿");
        // Runs before the well is read because it rewrites this well's Weight_One and Weight_Total
        // in the shared dictionary.
        RefreshWeight(itemIndex);
        currentMyWishingWell = MyDictionary.dicWishingWell[itemIndex];
        // GetNewNumber(n) is used as an array index elsewhere, which implies it returns a value
        // from 0 to n-1, so rangeNumber runs from 1 to Weight_Total. Example: weights [5,3,2],
        // total 10, rangeNumber 7: the sum becomes 5, which is below 7, then 8, which stops the
        // loop with type_index at 2, so slot 1 is chosen.
        int rangeNumber = MyTools.GetNewNumber(currentMyWishingWell.Weight_Total) + 1;
        int myWight = 0;
        int type_index = 0;
        // With all weights at zero, the loop below could not reach rangeNumber, so slot 0 is used
        // directly.
        if (currentMyWishingWell.Weight_Total == 0)
        {
            currentTypeIndex = 0;
        }
        else
        {
            // Adds slot weights until the running sum reaches the roll. A slot with weight zero
            // adds nothing and can never be the one that ends the loop.
            while (myWight < rangeNumber)
            {
                myWight += currentMyWishingWell.Weight_One[type_index++];
            }
            currentTypeIndex = type_index = type_index - 1;
        }
        currentType = currentMyWishingWell.RewardType[currentTypeIndex];
        // The handler is chosen by the text before the first underscore, such as "bp" in "bp_2". A
        // prefix with no case runs no handler and fills nothing on the panel.
        switch (currentType.Split('_')[0])
        {
            case "bp"://随机 1 星画作
                GetBp();
                break;
            case "material"://u材料
                GetMaterial();
                break;
            case "ticket"://票
                GetTicket();
                break;
            case "decor":
                //挂件
                GetDecor();
                break;
            case "ornament":
                //装饰品
                GetOrnament();
                break;
            case "wallDecoration":
                //墙饰
                GetWallDecoration();
                break;
            case "floor":
                //地板
                GetFloor();
                break;
            case "wallPaper":
                //墙纸
                GetWallPaper();
                break;
            case "orderDecor":
                //柜台
                GetOrderDecor();
                break;
            case "sisterClothes":
                //装饰品女生服装
                GetSisterClothes();
                break;
            case "brotherClothes":
                //装饰品男生服装
                GetBrotherClothes();
                break;
            case "gold":
                //金币
                GetGold();
                break;
            case "diamond":
                //钻石
                GetDiamond();
                break;
        }
    }

    void GetBp()
    {
        // The number after the underscore is the star level, and rarity is one less, so "bp_3"
        // gives Rarity 2. The pool for that rarity must not be empty; RefreshWeight zeroes the
        // weight of such slots, so they are not drawn while other weights are nonzero.
        int starLevel = System.Convert.ToInt32(currentType.Split('_')[1]);
        int Rarity = starLevel - 1;
        int randomIndex = MyTools.GetNewNumber(MyData.rarityDrawing[Rarity].Count);
        int drawingID = MyData.rarityDrawing[Rarity][randomIndex];
        string drawingPic = MyDictionary.dicDraw[drawingID].DrawingPic;
        // If the picked ID is not owned but a drawing with the same picture is, the owned one's ID
        // is used. A repeat picture then becomes a chip for the owned drawing instead of a second
        // copy.
        if (!MyData.myHaveDrawingWithIageId.ContainsKey(drawingID) && MyData.myHaveDrawingWithIageName.ContainsKey(drawingPic))
        {
            drawingID = MyData.myHaveDrawingWithIageName[drawingPic].DrawingID;
        }
        if (MyData.myHaveDrawingWithIageId.ContainsKey(drawingID))//碎片
        {
            int currentDrawingStart = MyTools.DrawingStarLevel(drawingID);
            string drawingChipImageName = MyDictionary.dicDraw[drawingID].DrawingPic + "_0";
            // Counts the chip being granted now, before it is stored. Example: 2 stored chips and
            // a cost of 5 give haveChipNumber 3 and needNumber 2.
            int haveChipNumber = MyData.myDrawingChipDB[drawingID][0] + 1;  //拥有碎片数量
            int needChipNumber = MyDictionary.dicDraw[drawingID].DrawingUpStartNumCoast;  //需要消耗碎片数量
            // A cost of zero or less is treated as 1, so the rate below never divides by zero.
            needChipNumber = needChipNumber > 0 ? needChipNumber : 1;
            int needNumber = needChipNumber - haveChipNumber;     //还需要的数量
            // Shows the star children whose index is at most currentDrawingStart and hides the
            // rest; OpShaStars needs at least five children.
            for (int i = 0; i < 5; i++)
            {
                if (i <= currentDrawingStart)
                {
                    onceWishingUI.OpShaStars.GetChild(i).gameObject.SetActive(true);
                }
                else
                {
                    onceWishingUI.OpShaStars.GetChild(i).gameObject.SetActive(false);
                }
            }
            // For language 0 the "LevelState" label comes first in a smaller size, followed by the
            // level number. Other languages put the number first; both end with the drawing's
            // localized name.
            if (MyData.LanguageID == 0)
            {
                onceWishingUI.OpShaDrawingName.text = "<size=30>" + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + "</size>" + (Rarity + 1) + MyDictionary.dicLanguageTable[MyDictionary.dicDraw[drawingID].DrawingNameID][MyData.LanguageID];  //多级画作（使用Regular字体）写法
            }
            else
            {
                onceWishingUI.OpShaDrawingName.text = (Rarity + 1) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + MyDictionary.dicLanguageTable[MyDictionary.dicDraw[drawingID].DrawingNameID][MyData.LanguageID];
            }
            onceWishingUI.OpShaDrawingImage.sprite = MyPoolManager.instance.GetSprite(drawingChipImageName);
            onceWishingUI.OpShaDrawingBgNeedChange.sprite = MyPoolManager.instance.GetSprite("findEgg_" + Rarity);
            // When the chips meet the cost, the full yellow bar and the "can upgrade now" text are
            // shown. Otherwise the green bar is sized by the rate (3 of 5 gives 0.6) and the text
            // reports needNumber.
            if (haveChipNumber >= needChipNumber)
            {
                onceWishingUI.OpShaYellowSlider.gameObject.SetActive(true);
                onceWishingUI.OpShaGreenSlider.gameObject.SetActive(false);
                onceWishingUI.OpShaYellowSliderRect.sizeDelta = opShaSliderMaxRect;
                onceWishingUI.OpShaGetOldDrawingHint.text = MyDictionary.dicLanguageTable["CanUpStar_Now"][MyData.LanguageID];
            }
            else
            {
                onceWishingUI.OpShaYellowSlider.gameObject.SetActive(false);
                onceWishingUI.OpShaGreenSlider.gameObject.SetActive(true);
                float rate = Mathf.Clamp((haveChipNumber * 1.0f) / needChipNumber, 0, 1);
                Vector2 newRect = MyTools.ChangeSlider(opShaSliderMaxRect, rate, 10, 0.6f);
                onceWishingUI.OpShaGreenSliderRect.sizeDelta = newRect;
                onceWishingUI.OpShaGetOldDrawingHint.text = string.Format(MyDictionary.dicLanguageTable["CanUpStar_Next"][MyData.LanguageID], needNumber);
            }

            // The += inside the arguments raises the in-memory counts at index 0 and index 2
            // first, then passes the new values to the database, so memory and storage stay equal.
            SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingID, MyData.myDrawingChipDB[drawingID][0] += 1, MyData.myDrawingChipDB[drawingID][2] += 1, 0);
            // Compares the updated count with the raw cost. Reaching it replaces the buy-again
            // button with the go-upgrade button and records the drawing for GoUpStar.
            if (MyData.myDrawingChipDB[drawingID][0] >= MyDictionary.dicDraw[drawingID].DrawingUpStartNumCoast)
            {
                currentDrawingID = drawingID;
                onceWishingUI.GoUpStar.gameObject.SetActive(true);
                onceWishingUI.BuyAgainExpendButton.gameObject.SetActive(false);
            }
            else
            {
                onceWishingUI.GoUpStar.gameObject.SetActive(false);
                onceWishingUI.BuyAgainExpendButton.gameObject.SetActive(true);
            }
            PlayAnimationGetSuiPian();
        }
        else//画作
        {
            // Not owned under either ID or picture name, so the drawing is stored as new, and the
            // drawing and creature cards are filled.
            SqliteMethodImplementation.GetInstance().InsertDate(drawingID);
            string drawingPicName = MyDictionary.dicDraw[drawingID].DrawingPic + "_0";
            onceWishingUI.OpDraDrawingBgNeedChange.sprite = MyPoolManager.instance.GetSprite("findEgg_" + Rarity);
            onceWishingUI.OpDraDrawingImage.sprite = MyPoolManager.instance.GetSprite(drawingPicName);
            if (MyData.LanguageID == 0)
            {
                onceWishingUI.OpDraDrawingName.text = "<size=30>" + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + "</size>" + (Rarity + 1) + MyDictionary.dicLanguageTable[MyDictionary.dicDraw[drawingID].DrawingNameID][MyData.LanguageID];  //多级画作（使用Regular字体）写法
            }
            else
            {
                onceWishingUI.OpDraDrawingName.text = (Rarity + 1) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + MyDictionary.dicLanguageTable[MyDictionary.dicDraw[drawingID].DrawingNameID][MyData.LanguageID];
            }

            onceWishingUI.BioContBioBgNeedChange.sprite = MyPoolManager.instance.GetSprite("findEgg_BioBg_" + Rarity);
            if (MyData.LanguageID == 0)
            {
                onceWishingUI.BioContLevel.text = "<size=30>" + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + "</size>" + (Rarity + 1);
            }
            else
            {
                onceWishingUI.BioContLevel.text = (Rarity + 1) + "" + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
            }
            // The second dot-separated part of the picture name must parse as an integer creature
            // ID; otherwise Convert throws here.
            int biologyID = System.Convert.ToInt32(drawingPicName.Split('.')[1]);
            currentParts = MyDictionary.dicDraw[drawingID].DrawingPic;
            onceWishingUI.BioContBiologyName.text = MyDictionary.dicLanguageTable[MyDictionary.dicMyOriginalStyleBiologyWithID[biologyID].BiologyNameLanguageID][MyData.LanguageID];
            int BoneID = MyDictionary.dicMyOriginalStyleBiologyWithID[biologyID].BoneID;
            get_diamond = MyDictionary.dicMyOriginalStyleBiologyWithID[biologyID].AwardDiamond;
            onceWishingUI.BioContDiamondNumber.text = get_diamond.ToString();
            // BoneID 0 uses the first skeleton at scale 0.8, and any other value uses the second
            // at 0.9. currenrBio keeps the chosen one for PlayAnimation.
            if (BoneID == 0)
            {
                currenrBio = onceWishingUI.BioContBone001;
                ChangCloth(currenrBio, MyDictionary.dicMyOriginalStyleBiologyWithID[biologyID].OriginalBiologyPartsID, 0.8f, currentParts);
                onceWishingUI.BioContbone1.gameObject.SetActive(true);
                onceWishingUI.BioContbone2.gameObject.SetActive(false);
            }
            else
            {
                currenrBio = onceWishingUI.BioContBone002;
                ChangCloth(currenrBio, MyDictionary.dicMyOriginalStyleBiologyWithID[biologyID].OriginalBiologyPartsID, 0.9f, currentParts);
                onceWishingUI.BioContbone1.gameObject.SetActive(false);
                onceWishingUI.BioContbone2.gameObject.SetActive(true);
            }
            PlayAnimationGetDrawing();

            // 若画集完成，领取钻石
            isCollectAll = true;
            // The parts list is pipe-separated picture names. isCollectAll stays true only if
            // every part is found among the owned pictures, and only then is AddBioID called.
            string[] picNames = MyDictionary.dicMyOriginalStyleBiologyWithID[biologyID].OriginalBiologyPartsID.Split('|');
            for (int i = 0; i < picNames.Length; i++)
            {
                if (!MyData.myHaveDrawingWithIageName.ContainsKey(picNames[i]))
                {
                    isCollectAll = false;
                    break;
                }
            }
            if (isCollectAll)
            {
                SqliteMethodImplementation.GetInstance().AddBioID(biologyID);
            }
        }
    }

    // 碎片动画
    void PlayAnimationGetSuiPian()
    {
        StartCoroutine(IeGetSuiPian());
    }
    /// <summary>
    /// Waits 0.7 seconds, then until the opening clip ends, so the particle burst and the chip clip
    /// do not cut into it.
    /// </summary>
    IEnumerator IeGetSuiPian()
    {
        yield return new WaitForSeconds(0.7f);
        while (onceWishingUI.OnceWishingAnim.isPlaying)
        {
            yield return null;
        }
        transform.Find("OpenEgg/ParticleSystems/ParticleSystem001/Red").GetComponent<ParticleSystem>().Play();
        onceWishingUI.OnceWishingAnim.Play("FindEgg_GetSuipian");
    }

    // 画动画
    void PlayAnimationGetDrawing()
    {
        StartCoroutine(IeGetDrawing());
    }
    /// <summary>
    /// Same wait before the drawing clip, then a second wait for that clip before the Go button and
    /// the title appear.
    /// </summary>
    IEnumerator IeGetDrawing()
    {
        yield return new WaitForSeconds(0.7f);
        while (onceWishingUI.OnceWishingAnim.isPlaying)
        {
            yield return null;
        }
        transform.Find("OpenEgg/ParticleSystems/ParticleSystem001/Red").GetComponent<ParticleSystem>().Play();
        onceWishingUI.OnceWishingAnim.Play("FindEgg_GetDrawing");
        yield return new WaitForSeconds(0.5f);
        while (onceWishingUI.OnceWishingAnim.isPlaying)
        {
            yield return null;
        }
        onceWishingUI.GoButton.gameObject.SetActive(true);
        onceWishingUI.Title.gameObject.SetActive(true);
    }

    /// <summary>
    /// 更换部件
    /// </summary>
    void ChangCloth(Transform bio, string _parts, float scale, string _part)
    {
        // Sets every child of bio to the sprite of the part at the same index, so bio must not
        // have more children than the pipe-separated list has entries.
        bio.localScale = new Vector3(scale, scale, scale);
        string[] parts = _parts.Split('|');
        for (int i = 0; i < bio.childCount; i++)
        {
            bio.GetChild(i).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(parts[i]);
            // Owned parts other than the new one are shown in full colour. The new part and
            // unowned parts become black silhouettes, and a child named "face" is made fully
            // transparent so it stays hidden.
            if (MyData.myHaveDrawingWithIageName.ContainsKey(parts[i]) && parts[i] != _part)
            {
                bio.GetChild(i).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            }
            else
            {
                bio.GetChild(i).GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                if (bio.GetChild(i).name.Equals("face"))
                {
                    bio.GetChild(i).GetComponent<Image>().color = new Color32(0, 0, 0, 0);
                }
            }
        }
    }

    /// <summary>
    /// 播放画动画
    /// </summary>
    public void PlayAnimation()
    {
        // Needs currenrBio and currentParts from the drawing branch of GetBp. Every child whose
        // sprite name equals the new part plays its Animation, and a face child is first made
        // opaque again.
        for (int i = 0; i < currenrBio.childCount; i++)
        {
            if (currenrBio.GetChild(i).GetComponent<Image>().sprite.name.Equals(currentParts))
            {
                if (currenrBio.GetChild(i).name.Equals("face"))
                {
                    currenrBio.GetChild(i).GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                }
                currenrBio.GetChild(i).GetComponent<Animation>().Play();
            }
        }
    }

    /// <summary>
    /// Does nothing unless isCollectAll is set. Otherwise it waits 0.6 seconds and for the current
    /// clip to end, shows the reward hint with get_diamond, then refreshes the main screen.
    /// </summary>
    IEnumerator IeSynMainInterfaceDiamond()
    {
        if (isCollectAll)
        {
            yield return new WaitForSeconds(0.6f);
            while (onceWishingUI.OnceWishingAnim.isPlaying)
            {
                yield return null;
            }
            TaskFinishHint.Instance.TextHint(string.Format(MyDictionary.dicLanguageTable["CollectAllBioGetDiamond"][MyData.LanguageID], get_diamond), false, string.Empty);
            MainInterfaceNew.Instance.Synchronize();
        }
    }

    //材料
    void GetMaterial()
    {
        // The number after the underscore selects the material pool: 1 uses the Key_39 list, 2 to
        // 4 use Key_40 to Key_42, and any other value falls back to Key_40.
        int materialType = System.Convert.ToInt32(currentType.Split('_')[1]);
        string[] materialIDs;
        int materialID = 1;
        int randomNumber = 0;
        int fixedNumber = 0;
        // For type 1, the RewardNumber and Volatility entries hold two values joined by '*'. IDs
        // up to 4 use the first value, and higher IDs use the second.
        if (materialType == 1)//颜料
        {
            materialIDs = MyDictionary.dicMyValue[MyValue.Key_39].Split('|');
            materialID = Convert.ToInt32(materialIDs[MyTools.GetNewNumber(materialIDs.Length)]);
            string fixedNumbers = currentMyWishingWell.RewardNumber[currentTypeIndex];
            string volatility = currentMyWishingWell.Volatility[currentTypeIndex];
            if (materialID <= 4)
            {
                fixedNumber = System.Convert.ToInt32(fixedNumbers.Split('*')[0]);
                int rangeFixedNumber = System.Convert.ToInt32(volatility.Split('*')[0]);
                if (rangeFixedNumber == 0)
                {
                    randomNumber = 0;
                }
                else
                {
                    // Gives an offset from 1 to the volatility when that is above zero; volatility
                    // 0 gives no offset.
                    randomNumber = MyTools.GetNewNumber(rangeFixedNumber) + 1;
                }
            }
            else
            {
                fixedNumber = System.Convert.ToInt32(fixedNumbers.Split('*')[1]);
                int rangeFixedNumber = System.Convert.ToInt32(volatility.Split('*')[1]);
                if (rangeFixedNumber == 0)
                {
                    randomNumber = 0;
                }
                else
                {
                    randomNumber = MyTools.GetNewNumber(rangeFixedNumber) + 1;
                }
            }
        }
        else
        {
            if (materialType == 2)//Mixer搅拌机
            {
                materialIDs = MyDictionary.dicMyValue[MyValue.Key_40].Split('|');
            }
            else if (materialType == 3)//drawer抽屉
            {
                materialIDs = MyDictionary.dicMyValue[MyValue.Key_41].Split('|');
            }
            else if (materialType == 4)//笔刷
            {
                materialIDs = MyDictionary.dicMyValue[MyValue.Key_42].Split('|');
            }
            else
            {
                materialIDs = MyDictionary.dicMyValue[MyValue.Key_40].Split('|');
            }
            // For these types, RewardNumber and Volatility must be plain integers, since they are
            // converted without splitting.
            materialID = Convert.ToInt32(materialIDs[MyTools.GetNewNumber(materialIDs.Length)]); //获得所在区间任意一道具的ID
            fixedNumber = Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
            int rangeFixedNumber = Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
            if (rangeFixedNumber == 0)
            {
                randomNumber = 0;
            }
            else
            {
                randomNumber = MyTools.GetNewNumber(rangeFixedNumber) + 1;
            }
        }
        //随机变成正负
        int sign = MyTools.GetNewNumber(2);
        // Half the time the offset is negated. Example: fixed 10 and volatility 3 give 7, 8, 9,
        // 11, 12 or 13, never 10; volatility 0 always gives 10. Nothing clamps the sum, so a
        // volatility above the fixed amount can give zero or less.
        if (sign == 0)
        {
            //+
            randomNumber = randomNumber;
        }
        else
        {
            //-
            randomNumber *= -1;
        }
        GetMaterial_1(materialID, fixedNumber + randomNumber);
    }

    void GetMaterial_1(int materialID, int number = 10)
    {
        // The material ID must exist both in dicMaterial and in dicMyMaterialsDB, or the
        // dictionary lookups throw.
        MyMaterial materail = MyDictionary.dicMaterial[materialID];
        onceWishingUI.OpMatMaterialImage.sprite = MyPoolManager.instance.GetSprite(materail.MaterialPic);
        string Materials = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID];
        onceWishingUI.OpMatMaterialName.text = Materials + "  " + MyDictionary.dicLanguageTable[materail.MaterialNameID][MyData.LanguageID] + "<color=#97f032><size=60>+" + number + "</size></color>";
        // The database gets the owned count plus the gain. dicMyMaterialsDB is not changed in this
        // method.
        int haveMaterialDBNumber = MyData.dicMyMaterialsDB[materialID] + number;
        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID, haveMaterialDBNumber);
        PlayAniamtionGetMaterial();
    }

    void PlayAniamtionGetMaterial()
    {
        StartCoroutine(IeGetMaterial());
    }
    /// <summary>
    /// Shared by the material, ticket, gold and diamond rewards: it waits for the opening clip,
    /// then plays the material clip.
    /// </summary>
    IEnumerator IeGetMaterial()
    {
        yield return new WaitForSeconds(0.7f);
        while (onceWishingUI.OnceWishingAnim.isPlaying)
        {
            yield return null;
        }
        transform.Find("OpenEgg/ParticleSystems/ParticleSystem001/Red").GetComponent<ParticleSystem>().Play();
        onceWishingUI.OnceWishingAnim.Play("FindEgg_GetMaterial");

        string type = currentType.Split('_')[0];
        // Only gold and diamond change values shown on the main screen, so only they wait for the
        // clip and then call Synchronize.
        if (type == "gold" || type == "diamond")
        {
            yield return new WaitForSeconds(0.2f);
            while (onceWishingUI.OnceWishingAnim.isPlaying)
            {
                yield return null;
            }
            MainInterfaceNew.Instance.Synchronize();
        }
    }

    //票
    void GetTicket()
    {
        int ticketEventType = System.Convert.ToInt32(currentType.Split('_')[1]);
        int fixedNumber = 0;
        int randomNumber = 0;
        // Same fixed-plus-or-minus-offset rule as materials, except that no sign is drawn when
        // volatility is zero.
        fixedNumber = System.Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
        int volatility = System.Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
        if (volatility == 0)
        {
            randomNumber = 0;
        }
        else
        {
            randomNumber = MyTools.GetNewNumber(volatility) + 1;
            //随机变成正负
            int sign = MyTools.GetNewNumber(2);
            if (sign == 0)
            {
                //+
                randomNumber = randomNumber;
            }
            else
            {
                //-
                randomNumber *= -1;
            }
        }
        GetTicket_1(ticketEventType, fixedNumber + randomNumber);
    }

    void GetTicket_1(int ticketEventType, int number = 10)
    {
        // The currency key is the ticket type plus 3, so "ticket_1" reads currency 4.
        MyCurrency ticket = MyDictionary.dicMyCurrency[(ticketEventType + 3)];
        onceWishingUI.OpMatMaterialImage.sprite = MyPoolManager.instance.GetSprite(ticket.PicID);
        onceWishingUI.OpMatMaterialName.text = MyDictionary.dicLanguageTable[ticket.NameLangID][MyData.LanguageID] + "<color=#97f032><size=60>+" + number + "</size></color>";
        // The owned ticket count is stored under the currency's language ID, and the same key is
        // used to write it back.
        int number1 = MyData.dicMySingleData[ticket.NameLangID];
        number1 += number;
        SqliteMethodImplementation.GetInstance().UpdateAssetsNum(ticket.NameLangID, number1);
        PlayAniamtionGetMaterial();
    }

    void GetDecor()
    {
    }

    void GetOrnament()
    {
    }

    void GetWallDecoration()
    {
    }

    void GetFloor()
    {
    }

    void GetWallPaper()
    {
    }

    void GetOrderDecor()
    {
    }

    void GetSisterClothes()
    {
    }

    void GetBrotherClothes()
    {
    }

    void GetGold()
    {
        // The reward type must carry an integer after the underscore, because it is converted here
        // even though the amount comes from RewardNumber and Volatility.
        int goldEventType = System.Convert.ToInt32(currentType.Split('_')[1]);
        int fixedNumber = 0;
        int randomNumber = 0;
        fixedNumber = System.Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
        int volatility = System.Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
        if (volatility == 0)
        {
            randomNumber = 0;
        }
        else
        {
            randomNumber = MyTools.GetNewNumber(volatility) + 1;
            //随机变成正负
            int sign = MyTools.GetNewNumber(2);
            if (sign == 0)
            {
                //+
                randomNumber = randomNumber;
            }
            else
            {
                //-
                randomNumber *= -1;
            }
        }
        GetGold_1(fixedNumber + randomNumber);
    }

    void GetGold_1(int number = 10)
    {
        onceWishingUI.OpMatMaterialImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
        onceWishingUI.OpMatMaterialName.text = MyDictionary.dicLanguageTable["Gold_Title"][MyData.LanguageID] + "<color=#97f032><size=60>+" + number + "</size></color>";
        // The in-memory total is raised first, and that new total is what gets written, so the two
        // stay equal.
        MyData.player.Gold += number;
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("gold", MyData.player.Gold);
        SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);
        PlayAniamtionGetMaterial();
     }

    void GetDiamond()
    {
        int diamondEventType = System.Convert.ToInt32(currentType.Split('_')[1]);
        int fixedNumber = 0;
        int randomNumber = 0;
        fixedNumber = System.Convert.ToInt32(currentMyWishingWell.RewardNumber[currentTypeIndex]);
        int volatility = System.Convert.ToInt32(currentMyWishingWell.Volatility[currentTypeIndex]);
        if (volatility == 0)
        {
            randomNumber = 0;
        }
        else
        {
            randomNumber = MyTools.GetNewNumber(volatility) + 1;
            //随机变成正负
            int sign = MyTools.GetNewNumber(2);
            if (sign == 0)
            {
                //+
                randomNumber = randomNumber;
            }
            else
            {
                //-
                randomNumber *= -1;
            }
        }
        GetDiamond_1(fixedNumber + randomNumber);
    }

    void GetDiamond_1(int number = 10)
    {
        onceWishingUI.OpMatMaterialImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
        onceWishingUI.OpMatMaterialName.text = MyDictionary.dicLanguageTable["Diamond_Title"][MyData.LanguageID] + "<color=#97f032><size=60>+" + number + "</size></color>";
        // Same pattern as gold: in-memory diamonds are raised, then the total is written under the
        // "diamond" attribute.
        MyData.player.Diamond += number;
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("diamond", MyData.player.Diamond);
        SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic);
        PlayAniamtionGetMaterial();
    }

    // Update is called once per frame
    void Update()
    {
        // Input is checked only while isOpen is true.
        if (!isOpen)
            return;
        // A second finger restores the pressed button once and disarms the pending click, so a
        // multi-touch gesture triggers no action.
        if (Input.touchCount > 1)//手指个数>1
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }

    void Ok()
    {
        // Puts the buttons back to their default state (buy-again shown; go, upgrade and share
        // hidden) before hiding the panel, so the next Open starts from that layout.
        if (isCanExecuteClickEvent)
        {
            onceWishingUI.GoButton.gameObject.SetActive(false);
            onceWishingUI.GoUpStar.gameObject.SetActive(false);
            onceWishingUI.ShareButtonTrans.gameObject.SetActive(false);
            onceWishingUI.BuyAgainExpendButton.gameObject.SetActive(true);
            gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }

    void BuyAgain()
    {
        if (isCanExecuteClickEvent)
        {
            MyWishingWell WishingWell = currentWishingWellItem2018.MyWishingWell;
            // Stops with a hint when the player cannot afford another wish; a cost type other than
            // diamond or gold skips the check. No currency is taken here.
            switch (WishingWell.CostType)
            {
                case "diamond":
                    if (MyData.player.Diamond < WishingWell.CostNumber)
                    {

                        WaitOpenHint.Instance.TextHint("钻石不足");
                        return;
                    }
                    break;
                case "gold":
                    if (MyData.player.Gold < WishingWell.CostNumber)
                    {
                        WaitOpenHint.Instance.TextHint("金币不足");
                        return;
                    }
                    break;
            }
            // Ok runs first while the flag is still true, so the panel is hidden and reset before
            // the well item's Wishing is called.
            Ok();
            currentWishingWellItem2018.Wishing();
            isCanExecuteClickEvent = false;
        }
    }

    void GoUpStar()
    {
        if (isCanExecuteClickEvent)
        {
            // Uses the ID set in GetBp, which is set only when the go-upgrade button was shown.
            WishingTreeMgr2018.Instance.GoUpStar(currentDrawingID);
            isCanExecuteClickEvent = false;
        }
    }

    void Go()
    {
        if (isCanExecuteClickEvent)
        {
            // Starts the after-drawing clip; whatever follows it is driven by that clip.
            onceWishingUI.OnceWishingAnim.Play("FindEgg_GetDrawing_After");
            isCanExecuteClickEvent = false;
        }
    }

    void Share()
    {
        if (isCanExecuteClickEvent)
        {
            MainInterfaceNew.Instance.OpenSharePanel();
            isCanExecuteClickEvent = false;
        }
    }

    void ButtonDownEvent(GameObject go)
    {
        // A press that arrives with more than one finger down is ignored completely, leaving both
        // flags as they were.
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

    void ButtonUpEvent(GameObject go)
    {
        // isCanPlayUpAnim makes the release clip play at most once per press, whether it is
        // triggered here, on exit or in Update.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    void ButtonExitEvent(GameObject go)
    {
        // Dragging off a button plays the release clip and disarms the click, so releasing
        // elsewhere does nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 添加点击上下滑动的监听
    /// 正常按键式的中心位置在子物体的位置，导致字体变大
    /// </summary>
    /// <param name="button"></param>
    void AddDownUpAndExitEvent(Button button)
    {
        // Replaces any earlier handlers on the button's listener instead of adding to them.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按键按下动画
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        // GrayBackground and CloseButton get no press animation.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        // These four names have normal art at child 0 and pressed art at child 1, so the names
        // must match the GameObject names exactly. Every other button needs an Animation with a
        // "ButtonOnclickDown" clip.
        if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("OkButton") || go.name.Equals("BuyEgg_GoUpStar") || go.name.Equals("Go"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    /// <summary>
    /// 按键弹起动画
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and Update can call this before any press
        // has happened.
        if (go == null) {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("OkButton") || go.name.Equals("BuyEgg_GoUpStar") || go.name.Equals("Go"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    void RefreshWeight(int wishingWellIndex)
    {
        // Changes the shared dictionary entry in place, so the adjusted weights stay in effect for
        // later wishes on this well.
        MyWishingWell WishingWell = MyDictionary.dicWishingWell[wishingWellIndex];
        string[] weights;
        // Well 1 reads Key_78, 2 reads Key_82 and 3 reads Key_86; any other index, 0 included,
        // falls back to Key_78.
        switch (wishingWellIndex)
        {
            case 1:
                weights = MyDictionary.dicMyValue[MyValue.Key_78].Split('|');
                break;
            case 2:
                weights = MyDictionary.dicMyValue[MyValue.Key_82].Split('|');
                break;
            case 3:
                weights = MyDictionary.dicMyValue[MyValue.Key_86].Split('|');
                break;
            default:
                weights = MyDictionary.dicMyValue[MyValue.Key_78].Split('|');
                break;
        }
        // Each pipe-separated entry must be an integer, or int.Parse throws. Entries line up with
        // RewardType by index, so the list needs at least as many entries as the well has reward
        // slots.
        int[] newWeight = System.Array.ConvertAll<string, int>(weights, int.Parse);
        for (int i = 0; i < WishingWell.RewardType.Length; i++)
        {
            if (WishingWell.RewardType[i].Contains("bp"))
            {
                int Rarity = System.Convert.ToInt32(WishingWell.RewardType[i].Split('_')[1]) - 1;
                // A drawing slot whose rarity has no drawings is given weight zero, so
                // WishingShart cannot pick it and then index into an empty pool.
                if (!MyData.rarityDrawing.ContainsKey(Rarity) || MyData.rarityDrawing[Rarity].Count == 0)
                {
                    if (WishingWell.Weight_One[i] != 0)
                    {
                        WishingWell.Weight_One[i] = 0;
                    }
                }
                else
                {
                    // A slot zeroed earlier gets its configured weight back once drawings of that
                    // rarity exist. A slot that is already nonzero is left as it is.
                    if (WishingWell.Weight_One[i] == 0)
                    {
                        WishingWell.Weight_One[i] = newWeight[i];
                    }
                }
            }
        }
        // The total is rebuilt from the adjusted weights; WishingShart relies on it to size its
        // roll and to spot the all-zero case.
        WishingWell.Weight_Total = WishingWell.Weight_One.Sum();
    }
}
