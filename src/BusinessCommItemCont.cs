/*
 * Runs one goods row in a merchant shop. It styles the row for the travel or captain merchant,
 * draws the goods, discount and price from a stored row, shows a hint for the goods and carries
 * out a purchase. Init must run first, because it sets the UI wrapper, the merchant type and the
 * item id. RefreshShow then stores the row and looks up the goods entry that the hint and buy
 * handlers read. A purchase checks storage room, takes the price in the row's currency, credits
 * goods that have a store, plays a fly animation, then saves and shows the sold state. Each type
 * string is dispatched on the text before its first underscore.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 商品条目控制
/// </summary>
public class BusinessCommItemCont : MonoBehaviour {
    /// <summary>
    /// Set by Init; every UI write in this class goes through it, so Init has to run before
    /// RefreshShow, the hint or a purchase.
    /// </summary>
    public BusinessCommItemUI businessCommItemUI;
    /// <summary>
    /// Picks the dictionary that the goods entry is read from, and the table that the sold flag is
    /// written to.
    /// </summary>
    public BusinessmanType businessmanType;
    /// <summary>
    /// The stored row with price, currency, count and the sold and discount flags; RefreshShow
    /// fills it and the purchase path reads it.
    /// </summary>
    public MyBusinessmanDB myBusinessmanDB;
    /// <summary>
    /// The goods entry found from the row's CommodityIdentifier during RefreshShow; the hint, the
    /// storage check and Get_Commodity all read its type and self id.
    /// </summary>
    public MyBusinessman myBusinessman;
    /// <summary>
    /// 商品条目ID，指定商品在数据库表中的具体ID
    /// </summary>
    public int itemID;

    #region -----初始化

    /// <summary>
    /// 游商商品条目控制器初始化
    /// </summary>
    /// <param name="_businessCommItemUI"></param>
    /// <param name="_businessmanType"></param>
    /// <param name="_itemID"></param>
    public void Init(BusinessCommItemUI _businessCommItemUI, BusinessmanType _businessmanType, int _itemID) {
        businessCommItemUI = _businessCommItemUI;
        businessmanType = _businessmanType;
        itemID = _itemID;

        // Only the two known merchant types get a background sprite; any other value keeps the
        // sprite already on the prefab.
        switch (businessmanType) {
            case BusinessmanType.TravelBusinessman:
                businessCommItemUI.UnSoldBgImage.sprite = MyPoolManager.instance.GetSprite("TravelBusiItemBg");
                break;
            case BusinessmanType.CaptainBusinessman:
                businessCommItemUI.UnSoldBgImage.sprite = MyPoolManager.instance.GetSprite("CaptainBusiItemBg");
                break;
            default:
                break;
        }

    }
    #endregion

    #region -----刷新界面显示

    /// <summary>
    /// Until this has run once, myBusinessman and myBusinessmanDB hold nothing for the hint and buy
    /// handlers to read.
    /// </summary>
    public void RefreshShow(MyBusinessmanDB _myBusinessmanDB) {
        myBusinessmanDB = _myBusinessmanDB;

        CommodityItemUIShow();
    }

    /// <summary>
    /// 商品条目在UI上的显示
    /// </summary>
    private void CommodityItemUIShow() {
        // For a merchant type other than the two handled here, myBusinessman keeps whatever value
        // it held before.
        switch (businessmanType) {
            case BusinessmanType.TravelBusinessman:
                myBusinessman = MyDictionary.dicTravelBusinessman[myBusinessmanDB.CommodityIdentifier];
                break;
            case BusinessmanType.CaptainBusinessman:
                myBusinessman = MyDictionary.dicCaptainBusinessman[myBusinessmanDB.CommodityIdentifier];
                break;
            default:
                break;
        }

        //---是否买过
        if (myBusinessmanDB.IsSold == 0) {
            businessCommItemUI.UnSoldBgTrans.gameObject.SetActive(true);
            businessCommItemUI.SoldBgTrans.gameObject.SetActive(false);
            businessCommItemUI.SellOut.gameObject.SetActive(false);
            businessCommItemUI.BuyButtonTrans.gameObject.SetActive(true);

            switch (businessmanType) {
                case BusinessmanType.TravelBusinessman:
                    businessCommItemUI.CommodityName.color = new Color32(109, 55, 53, 255);
                    businessCommItemUI.CommodityNumber.color = new Color32(145, 145, 145, 255);
                    break;
                case BusinessmanType.CaptainBusinessman:
                    businessCommItemUI.CommodityName.color = new Color32(110, 75, 54, 255);
                    businessCommItemUI.CommodityNumber.color = new Color32(145, 145, 145, 255);
                    break;
                default:
                    break;
            }
        }
        else {
            businessCommItemUI.UnSoldBgTrans.gameObject.SetActive(false);
            businessCommItemUI.SoldBgTrans.gameObject.SetActive(true);
            businessCommItemUI.SellOut.gameObject.SetActive(true);
            businessCommItemUI.BuyButtonTrans.gameObject.SetActive(false);
            businessCommItemUI.BuyButtonTrans.localScale = Vector3.one;

            // In the sold state the name and the count share one colour, whatever the merchant
            // type.
            businessCommItemUI.CommodityName.color = new Color32(88, 117, 61, 255);
            businessCommItemUI.CommodityNumber.color = new Color32(88, 117, 61, 255);
        }

        //---是否有打折信息
        if (myBusinessmanDB.IsDiscount == 0) {
            businessCommItemUI.DiscountBg.gameObject.SetActive(false);
            businessCommItemUI.DiscountNumber.text = string.Empty;
        }
        else {
            businessCommItemUI.DiscountBg.gameObject.SetActive(true);

            // Every language shows the stored discount as it is, in tenths of the price paid
            // ("Pay {0}0%"), so a stored 8 shows as 8.
            int value = myBusinessmanDB.DiscountPrice;
            businessCommItemUI.DiscountNumber.text = string.Format(MyDictionary.dicLanguageTable["PercentOff"][MyData.LanguageID], value);
        }

        // For example, a stored count of 5 shows as "x5".
        businessCommItemUI.CommodityNumber.text = "x" + myBusinessmanDB.CommodityNumber;
        // Only the part before the first '_' selects the case, so "material_3" shows as a
        // material; an unknown prefix leaves the image and name unchanged.
        string[] str = myBusinessman.CommodityType.Split('_');
        switch (str[0]) {
            case "bp":
                Bp_CommodityUIShow();
                break;
            case "material":
                Material_CommodityUIShow();
                break;
            case "ticket":
                Ticket_CommodityUIShow();
                break;
            case "decor":
                Decor_CommodityUIShow();
                break;
            case "ornament":
                Ornament_CommodityUIShow();
                break;
            case "wallDecoration":
                WallDecoration_CommodityUIShow();
                break;
            case "floor":
                Floor_CommodityUIShow();
                break;
            case "wallPaper":
                WallPaper_CommodityUIShow();
                break;
            case "orderDecor":
                OrderDecor_CommodityUIShow();
                break;
            case "sisterClothes":
                SisterClothes_CommodityUIShow();
                break;
            case "brotherClothes":
                BrotherClothes_CommodityUIShow();
                break;
            case "gold":
                Gold_CommodityUIShow();
                break;
            case "diamond":
                Diamond_CommodityUIShow();
                break;
            case "friendship":
                Friendship_CommodityUIShow();
                break;
            default:
                break;
        }

        //---货币类型
        string[] str2 = myBusinessmanDB.CurrencyType.Split('_');
        switch (str2[0]) {
            case "material":
                Material_CurrencyUIShow();
                break;
            case "ticket":
                Ticket_CurrencyUIShow();
                break;
            case "gold":
                Gold_CurrencyUIShow();
                break;
            case "diamond":
                Diamond_CurrencyUIShow();
                break;
            case "friendship":
                Friendship_CurrencyUIShow();
                break;
            default:
                Debug.LogError("出现错误类型");
                break;
        }
    }


    /// <summary>
    /// The drawing's picture name with "_0" appended names the sprite to show.
    /// </summary>
    private void Bp_CommodityUIShow() {
        int id = myBusinessman.CommoditySelfId;
        MyDrawing draw = MyDictionary.dicDraw[id];

        CommodityUIShow(draw.DrawingPic + "_0", draw.DrawingNameID);

        businessCommItemUI.Popularity.gameObject.SetActive(false);
    }
    private void Material_CommodityUIShow() {
        int id = myBusinessman.CommoditySelfId;
        MyMaterial material = MyDictionary.dicMaterial[id];

        CommodityUIShow(material.MaterialPic, material.MaterialNameID);

        businessCommItemUI.Popularity.gameObject.SetActive(false);
    }

    /// <summary>
    /// Ticket goods are looked up by CommoditySelfId in the currency table, while gold, diamond and
    /// friendship use fixed entries.
    /// </summary>
    private void Ticket_CommodityUIShow() {
        int id = myBusinessman.CommoditySelfId;
        MyCurrency currency = MyDictionary.dicMyCurrency[id];

        CommodityUIShow(currency.PicID, currency.NameLangID);

        businessCommItemUI.Popularity.gameObject.SetActive(false);
    }

    private void Decor_CommodityUIShow() {

    }
    private void Ornament_CommodityUIShow() {

    }
    private void WallDecoration_CommodityUIShow() {

    }
    private void Floor_CommodityUIShow() {

    }
    private void WallPaper_CommodityUIShow() {

    }
    private void OrderDecor_CommodityUIShow() {

    }
    private void SisterClothes_CommodityUIShow() {

    }
    private void BrotherClothes_CommodityUIShow() {

    }
    /// <summary>
    /// Gold, diamond and friendship goods ignore CommoditySelfId and read currency entries 1, 2 and
    /// 8; the cost icons and Get_Commodity use the same entries.
    /// </summary>
    private void Gold_CommodityUIShow() {
        int id = 1;
        MyCurrency currency = MyDictionary.dicMyCurrency[id];

        CommodityUIShow(currency.PicID, currency.NameLangID);

        businessCommItemUI.Popularity.gameObject.SetActive(false);
    }

    private void Diamond_CommodityUIShow() {
        int id = 2;
        MyCurrency currency = MyDictionary.dicMyCurrency[id];

        CommodityUIShow(currency.PicID, currency.NameLangID);

        businessCommItemUI.Popularity.gameObject.SetActive(false);
    }

    private void Friendship_CommodityUIShow() {
        int id = 8;
        MyCurrency currency = MyDictionary.dicMyCurrency[id];

        CommodityUIShow(currency.PicID, currency.NameLangID);

        businessCommItemUI.Popularity.gameObject.SetActive(false);
    }

    /// <summary>
    /// 商品条目UI显示
    /// </summary>
    /// <param name="sprite_path"></param>
    /// <param name="name_path"></param>
    private void CommodityUIShow(string sprite_path, string name_path) {
        businessCommItemUI.CommodityImage.sprite = MyPoolManager.instance.GetSprite(sprite_path);
        businessCommItemUI.CommodityName.text = MyDictionary.dicLanguageTable[name_path][MyData.LanguageID];
    }
    #endregion

    #region -----指定购买货币类型的UI显示
    /// <summary>
    /// Material prices use the row's CurrencyID as a key into the material table and pass
    /// "material", so the icon is sized 90 by 90.
    /// </summary>
    private void Material_CurrencyUIShow() {
        int id = myBusinessmanDB.CurrencyID;
        MyMaterial material = MyDictionary.dicMaterial[id];

        CurrencyUIShow(MyPoolManager.instance.GetSprite(material.MaterialPic), myBusinessmanDB.CurrencyNum, "material");
    }

    /// <summary>
    /// Ticket prices read the currency entry named by the row's CurrencyID, whereas the gold,
    /// diamond and friendship prices below use fixed entries.
    /// </summary>
    private void Ticket_CurrencyUIShow() {
        int id = myBusinessmanDB.CurrencyID;
        MyCurrency currency = MyDictionary.dicMyCurrency[id];

        CurrencyUIShow(MyPoolManager.instance.GetSprite(currency.PicID), myBusinessmanDB.CurrencyNum, "currency");
    }

    private void Gold_CurrencyUIShow() {
        int id = 1;
        MyCurrency currency = MyDictionary.dicMyCurrency[id];

        CurrencyUIShow(MyPoolManager.instance.GetSprite(currency.PicID), myBusinessmanDB.CurrencyNum, "currency");
    }

    private void Diamond_CurrencyUIShow() {
        int id = 2;
        MyCurrency currency = MyDictionary.dicMyCurrency[id];

        CurrencyUIShow(MyPoolManager.instance.GetSprite(currency.PicID), myBusinessmanDB.CurrencyNum, "currency");
    }

    private void Friendship_CurrencyUIShow() {
        int id = 8;
        MyCurrency currency = MyDictionary.dicMyCurrency[id];

        CurrencyUIShow(MyPoolManager.instance.GetSprite(currency.PicID), myBusinessmanDB.CurrencyNum, "currency");
    }



    /// <summary>
    /// 指定购买货币类型UI显示
    /// </summary>
    /// <param name="_sprite"></param>
    /// <param name="number"></param>
    private void CurrencyUIShow(Sprite _sprite, int number, string type) {
        // Both cost slots get the same sprite and number; "currency" sizes the icon 85 by 85,
        // "material" 90 by 90, and any other type leaves the size as it was.
        for (int i = 0; i < 2; i++) {
            businessCommItemUI.CostImage[i].sprite = _sprite;
            businessCommItemUI.CostNumber[i].text = number.ToString();

            switch (type) {
                case "currency":
                    businessCommItemUI.CostRect[i].sizeDelta = new Vector2(85f, 85f);
                    break;
                case "material":
                    businessCommItemUI.CostRect[i].sizeDelta = new Vector2(90f, 90f);
                    break;
                default:
                    break;
            }
        }
    }
    #endregion

    #region -----信息提示

    /// <summary>
    /// 根据商品类型，跳转到不同的处理结构
    /// </summary>
    public void HintInformationShowType_Judge() {
        string[] typeStr = myBusinessman.CommodityType.Split('_');
        string str_nameID = string.Empty;
        string str_descriptionID = string.Empty;

        // Only bp, material, ticket, gold and diamond fill both ids; every other prefix,
        // friendship included, leaves them empty, so no hint appears.
        switch (typeStr[0]) {
            case "bp":
                int id = myBusinessman.CommoditySelfId;
                MyDrawing draw = MyDictionary.dicDraw[id];
                str_nameID = draw.DrawingNameID;
                // For drawings, the description key is the drawing's DrawingPathTypeID.
                str_descriptionID = draw.DrawingPathTypeID;
                break;
            case "material":
                id = myBusinessman.CommoditySelfId;
                MyMaterial material = MyDictionary.dicMaterial[id];
                str_nameID = material.MaterialNameID;
                str_descriptionID = material.MaterialDescription;
                break;
            case "ticket":
                id = myBusinessman.CommoditySelfId;
                MyCurrency currency0 = MyDictionary.dicMyCurrency[id];
                str_nameID = currency0.NameLangID;
                str_descriptionID = currency0.UseDescriptionLangID;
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
            case "gold":
                id = 1;
                MyCurrency currency1 = MyDictionary.dicMyCurrency[id];
                str_nameID = currency1.NameLangID;
                str_descriptionID = currency1.UseDescriptionLangID;
                break;
            case "diamond":
                id = 2;
                MyCurrency currency2 = MyDictionary.dicMyCurrency[id];
                str_nameID = currency2.NameLangID;
                str_descriptionID = currency2.UseDescriptionLangID;
                break;
            default:
                break;
        }


        // Returning here means no language lookup is made when either key was left unset.
        if (str_nameID == string.Empty || str_descriptionID == string.Empty) {
            return;
        }
        string str_name = MyDictionary.dicLanguageTable[str_nameID][MyData.LanguageID];
        string str_description = MyDictionary.dicLanguageTable[str_descriptionID][MyData.LanguageID];

        HintInformationShowType(str_name, str_description);
    }
    /// <summary>
    /// 确定信息提示的类型
    /// </summary>
    private void HintInformationShowType(string name, string content) {
        // The hint is anchored to the goods image; the numeric arguments are passed on as they
        // stand.
        AllInformationPrompt2018.Instance.HintInformationShow(businessCommItemUI.CommodityImage.transform,
            name, content, 60, 100, -100, 1f
            );
    }
    #endregion

    #region -----购买商品
    /// <summary>
    /// 购买商品，看仓库是否充溢
    /// </summary>
    public void BuyCommodity_Currency() {
        // The storage check comes before any payment, so goods that would not fit cost nothing.
        if (MaterialOverflowState_Judge()) {
            WaitOpenHint.Instance.TextHint("仓库空间不足");
            return;
        }

        string[] str = myBusinessmanDB.CurrencyType.Split('_');
        switch (str[0]) {
            case "material":
                int id = myBusinessmanDB.CurrencyID;
                int surplusNum = MyData.dicMyMaterialsDB[id];
                // An exact match is allowed: owning 12 at a price of 10 writes 2, while owning 8
                // shows the shortage hint and spends nothing.
                if (surplusNum >= myBusinessmanDB.CurrencyNum) {
                    SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(id, surplusNum - myBusinessmanDB.CurrencyNum);
                    Get_Commodity();
                }
                else {
                    WaitOpenHint.Instance.TextHint("材料不足");
                }
                break;
            case "ticket":
                MyCurrency currency = MyDictionary.dicMyCurrency[myBusinessmanDB.CurrencyID];
                // The current ticket count is read from the single-data store, keyed by the
                // currency's name id, and passed on with the price; the goods are granted only
                // when ExpendTicket returns true.
                int ticket = MyData.dicMySingleData[currency.NameLangID];
                if (MyTools.ExpendTicket(currency.NameLangID, ticket, myBusinessmanDB.CurrencyNum)) {
                    Get_Commodity();
                }
                break;
            case "gold":
                // Gold, diamond and friendship payments grant the goods only on a true result; no
                // hint is shown here when the call returns false.
                if (MyTools.ExpendGold(myBusinessmanDB.CurrencyNum)) {
                    Get_Commodity();
                }
                break;
            case "diamond":
                if (MyTools.ExpendDiamond(myBusinessmanDB.CurrencyNum)) {
                    Get_Commodity();
                }
                break;
            case "friendship":
                if (MyTools.ExpendFriendShip(myBusinessmanDB.CurrencyNum)) {
                    Get_Commodity();
                }
                break;
            default:
                Debug.LogError("出现错误类型");
                break;
        }

    }

    /// <summary>
    /// 获得商品
    /// </summary>
    private void Get_Commodity() {
        // Holds the sprite name for the fly animation; it stays empty for drawings and for the
        // cases that do nothing.
        string str = string.Empty;
        string[] str1 = myBusinessman.CommodityType.Split('_');
        switch (str1[0]) {
            // Decor, counter and clothing goods pass the payment and are marked sold, but nothing
            // is credited here: the game keeps no store of them.
            case "bp":
                // As rewards grant a drawing: one not owned (nor another of its picture) is
                // recorded, and each further copy adds a chip to the drawing owned.
                int drawingID = myBusinessman.CommoditySelfId;
                string pic = MyDictionary.dicDraw[drawingID].DrawingPic;
                if (!MyData.myHaveDrawingWithIageId.ContainsKey(drawingID) && MyData.myHaveDrawingWithIageName.ContainsKey(pic))
                    drawingID = MyData.myHaveDrawingWithIageName[pic].DrawingID;
                // For example, a count of 3 for a drawing not yet owned inserts the drawing,
                // leaves 2 chips and raises both chip fields by 2; if the drawing is already
                // owned, all 3 are added.
                int chips = myBusinessmanDB.CommodityNumber;
                if (!MyData.myHaveDrawingWithIageId.ContainsKey(drawingID)) {
                    SqliteMethodImplementation.GetInstance().InsertDate(drawingID);
                    MyTools.IsCollectAll(pic);
                    chips--;
                }
                if (chips > 0)
                    SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingID, MyData.myDrawingChipDB[drawingID][0] + chips, MyData.myDrawingChipDB[drawingID][2] + chips, 0);
                break;
            case "material":
                // The owned count plus the bought count is written back, so owning 40 and buying
                // 10 stores 50.
                int id = myBusinessman.CommoditySelfId;
                int number = MyData.dicMyMaterialsDB[id];
                number += myBusinessmanDB.CommodityNumber;
                SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(id, number);
                MyMaterial material = MyDictionary.dicMaterial[myBusinessman.CommoditySelfId];
                str = material.MaterialPic;
                break;
            case "ticket":
                MyCurrency currency0 = MyDictionary.dicMyCurrency[myBusinessman.CommoditySelfId];
                // Tickets are credited the same way, keyed by the currency's name id and written
                // through UpdateAssetsNum.
                number = MyData.dicMySingleData[currency0.NameLangID];
                number += myBusinessmanDB.CommodityNumber;
                SqliteMethodImplementation.GetInstance().UpdateAssetsNum(currency0.NameLangID, number);
                str = currency0.PicID;
                break;
            case "decor":

                break;
            case "ornament":
                // As the decoration shop's tables name them: the kind, then the goods id.
                string decorateID = "ornament_" + myBusinessman.CommoditySelfId;
                SqliteMethodImplementation.GetInstance().AddWareHouse_Ornament(decorateID, myBusinessmanDB.CommodityNumber);
                str = MyDictionary.dicMyShopOrnament[decorateID].decoratePic;
                break;
            case "wallDecoration":
                decorateID = "wallDecoration_" + myBusinessman.CommoditySelfId;
                SqliteMethodImplementation.GetInstance().AddWareHouse_WallDecoration(decorateID, myBusinessmanDB.CommodityNumber);
                str = MyDictionary.dicMyShopWallDecoration[decorateID].decoratePic;
                break;
            case "floor":
                decorateID = "floor_" + myBusinessman.CommoditySelfId;
                SqliteMethodImplementation.GetInstance().AddWareHouse_Floor(decorateID, myBusinessmanDB.CommodityNumber);
                str = MyDictionary.dicMyShopFloor[decorateID].decoratePic;
                break;
            case "wallPaper":
                decorateID = "WallPaper_" + myBusinessman.CommoditySelfId;
                SqliteMethodImplementation.GetInstance().AddWareHouse_WallPaper(decorateID, myBusinessmanDB.CommodityNumber);
                str = MyDictionary.dicMyShopWallPaper[decorateID].decoratePic;
                break;
            case "orderDecor":

                break;
            case "sisterClothes":

                break;
            case "brotherClothes":

                break;
            case "gold":
                // The in-memory gold total is raised first, and then only the "gold" attribute is
                // written to the database.
                MyData.player.Gold += myBusinessmanDB.CommodityNumber;
                Dictionary<string, object> dic0 = new Dictionary<string, object>();
                dic0.Add("gold", MyData.player.Gold);
                SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic0);
                MyCurrency currency1 = MyDictionary.dicMyCurrency[1];
                str = currency1.PicID;
                break;
            case "diamond":
                MyData.player.Diamond += myBusinessmanDB.CommodityNumber;
                Dictionary<string, object> dic1 = new Dictionary<string, object>();
                dic1.Add("diamond", MyData.player.Diamond);
                SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(dic1);
                MyCurrency currency2 = MyDictionary.dicMyCurrency[2];
                str = currency2.PicID;
                break;
            case "friendship":
                // The bought count is handed to MyGDEController; the icon comes from currency
                // entry 8.
                MyGDEController.ChangeFriendShipNotSynchronize(myBusinessmanDB.CommodityNumber);
                str = MyDictionary.dicMyCurrency[8].PicID;
                break;
            default:
                break;
        }

        //---获取商品动画
        if (str != string.Empty)
            GetObject_AnimManager.Instance.GetObject_Anim_1(str, myBusinessmanDB.CommodityNumber, businessCommItemUI.CommodityImage.transform);

        // Runs after every payment that succeeded, whether or not anything was credited above.
        BuyFinish_Refresh();
    }

    /// <summary>
    /// 购买商品之后刷新界面
    /// </summary>
    private void BuyFinish_Refresh() {
        // Writes IsSold = 1 for itemID in the merchant's table; an unknown merchant type is logged
        // and skips the write, yet the row still turns to sold below.
        switch (businessmanType) {
            case BusinessmanType.TravelBusinessman:
                SqliteMethodImplementation.GetInstance().UpdateOneTravelBusinessman_IsSold(itemID, 1);
                break;
            case BusinessmanType.CaptainBusinessman:
                SqliteMethodImplementation.GetInstance().UpdateOneCaptainBusinessman_IsSold(itemID, 1);
                break;
            default:
                Debug.LogError("商人类型出现错误");
                break;
        }

        // Applies the same sold look as CommodityItemUIShow directly, without calling RefreshShow
        // again.
        businessCommItemUI.UnSoldBgTrans.gameObject.SetActive(false);
        businessCommItemUI.SoldBgTrans.gameObject.SetActive(true);
        businessCommItemUI.SellOut.gameObject.SetActive(true);
        businessCommItemUI.BuyButtonTrans.gameObject.SetActive(false);
        businessCommItemUI.BuyButtonTrans.localScale = Vector3.one;

        businessCommItemUI.CommodityName.color = new Color32(88, 117, 61, 255);
        businessCommItemUI.CommodityNumber.color = new Color32(88, 117, 61, 255);
    }
    /// <summary> 仓库已满状态判断，仅在购买之前判断,真为满，假为未满 /// </summary>
    private bool MaterialOverflowState_Judge() {
        string[] typeStr = myBusinessman.CommodityType.Split('_');
        // Goods that are not materials never count as overflowing.
        if (typeStr[0].Equals("material")) {
            int materialID = myBusinessman.CommoditySelfId;
            // Each material id up to 10 has its own storage entry.
            if (myBusinessman.CommoditySelfId <= 10) {
                if (MyData.dicMaterialOverflowState[materialID]) //---此为不充足状态
                {
                    return true;
                }
                else {
                    // For example, owning 95 and buying 10 against a maximum of 100 gives 105 and
                    // blocks the purchase; reaching exactly 100 is allowed.
                    int number0 = MyData.dicMyMaterialsDB[materialID] + myBusinessmanDB.CommodityNumber;
                    int level = MyData.myMaterialStorage[materialID].Level;
                    int maxNumber = MyDictionary.dicMaterialStorage[materialID][level].StorageMaxNum;
                    if (number0 > maxNumber) {
                        return true;
                    }

                    return false;
                }

            }
            else {
                // Every material id above 10 shares storage entry 100 and its overflow flag.
                materialID = 100;
                if (MyData.dicMaterialOverflowState[materialID]) //---此为不充足状态
                {
                    return true;
                }
                else {


                    string[] str = myBusinessmanDB.CurrencyType.Split('_');
                    // The shared store's fill is the total of all owned materials with ids above
                    // 10.
                    int surplusNum = GetSeniorMaterialNum();

                    int level = MyData.myMaterialStorage[materialID].Level;
                    int maxNumber = MyDictionary.dicMaterialStorage[materialID][level].StorageMaxNum;
                    // When the price is itself paid in a material with id above 10, that cost
                    // leaves the shared store; owning 50, buying 10 and paying 5 gives 55 to
                    // compare with the maximum.
                    if (str[0].Equals("material") && myBusinessmanDB.CurrencyID > 10) {
                        if (surplusNum + myBusinessmanDB.CommodityNumber - myBusinessmanDB.CurrencyNum > maxNumber) {
                            return true;
                        }

                        return false;
                    }
                    else {
                        if (surplusNum + myBusinessmanDB.CommodityNumber > maxNumber) {
                            return true;
                        }

                        return false;
                    }
                }
            }
        }
        else {
            return false;
        }
    }

    /// <summary> 已有高级材料总数 /// </summary>
    private int GetSeniorMaterialNum() {
        // Adds the counts of every owned material whose id is above 10, and returns 0 when there
        // are none.
        int number = 0;
        foreach (int key in MyData.dicMyMaterialsDB.Keys) {
            if (key > 10) {
                number = number + MyData.dicMyMaterialsDB[key];
            }
        }
        return number;
    }

    #endregion

}
