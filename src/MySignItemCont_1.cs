/*
 * Drives one tile in the sign-in reward grid. Init picks the tile's corner background from its day
 * number. RefreshShow then works out the reward amount and draws the icon, count and received or
 * unreceived look by comparing the day number with CurrentIndex in the shared SignIn_ValueShow
 * record. Selecting a tile tells SignInMgr2018 which button state to show. Signing in grants the
 * reward, has MySignInManager advance the record, then plays the tile's tick animation and the
 * manager's reward animation. The tile keeps no sign-in progress of its own; every check reads the
 * shared record again.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MySignItemCont_1 : MonoBehaviour
{
    /// <summary>
    /// Holds the tile's UI references; all drawing in this class goes through it.
    /// </summary>
    public SignInRewardItem_1_UI signInRewardItem_1_UI;

    /// <summary>
    /// Day number of this tile, counted from 1. Tiles at or below CurrentIndex count as received:
    /// with CurrentIndex 5, tiles 1 to 5 are received and tile 6 is next.
    /// </summary>
    public int itemID;
    public SignInReward signInReward;
    /// <summary>
    /// Amount granted by SignIn and shown on the tile; it is set only in RefreshShow.
    /// </summary>
    public int rewardNumber_ThisItem;//签到领取的數量

    float rewardNumberCoefficient_1;//积分的数量随等级自动增加时的 系数
    float rewardNumberCoefficient_2;//材料的数量随等级自动增加时的 系数

    /// <summary>
    /// Sprite names for the corner tiles, used in BackgroundShow.
    /// </summary>
    string str_ItemBg_2 = "SignIn_ItemBg_2";
    string str_ItemBg_22 = "SignIn_ItemBg_22";
    string str_ItemBg_32 = "SignIn_ItemBg_32";
    string str_ItemBg_42 = "SignIn_ItemBg_42";

    string str_X = "x";

    #region 显示
    /// <summary>
    /// The background is set once here, while RefreshShow can be called again on its own to swap
    /// the reward without redoing it.
    /// </summary>
    public void Init(SignInRewardItem_1_UI _signInRewardItem_1_UI, int _itemID, SignInReward _signInReward)
    {
        signInRewardItem_1_UI = _signInRewardItem_1_UI;
        itemID = _itemID;
        BackgroundShow();

        RefreshShow(_signInReward);
    }

    public void RefreshShow(SignInReward _signInReward)
    {
        signInReward = _signInReward;

        // Only currency with ID 0 and materials are written to grow with player grade (100 base,
        // coefficient 0.1, grade 5 would give 150); nothing sets the two coefficients, so they stay
        // 0 and every reward is the table's amount.
        if (signInReward.RewardType.Equals("currency") && signInReward.RewardID == 0)
        {
            // Convert.ToInt32 rounds to the nearest integer and sends halves to the even
            // neighbour, so a bonus of 2.5 adds 2.
            rewardNumber_ThisItem = signInReward.RewardNumber +
                Convert.ToInt32(signInReward.RewardNumber * rewardNumberCoefficient_1 * MyData.player.Grade);
        }
        else if (signInReward.RewardType.Equals("material"))
        {
            rewardNumber_ThisItem = signInReward.RewardNumber +
                Convert.ToInt32(signInReward.RewardNumber * rewardNumberCoefficient_2 * MyData.player.Grade);
        }
        else
        {
            rewardNumber_ThisItem = signInReward.RewardNumber;
        }

        ItemUIShow();
    }

    void ItemUIShow()
    {
        // Only currency and material set an icon, at 100 and 115 units square; every other type
        // leaves the sprite that is already there.
        switch (signInReward.RewardType)
        {
            case "currency":
                MyCurrency _myMaterial = MyDictionary.dicMyCurrency[signInReward.RewardID];
                signInRewardItem_1_UI.RewardImage.sprite = MyPoolManager.instance.GetSprite(_myMaterial.PicID);
                signInRewardItem_1_UI.RewardImageRect.sizeDelta = new Vector2(100, 100);
                break;
            case "material":
                MyMaterial myMaterial = MyDictionary.dicMaterial[signInReward.RewardID];
                signInRewardItem_1_UI.RewardImage.sprite = MyPoolManager.instance.GetSprite(myMaterial.MaterialPic);
                signInRewardItem_1_UI.RewardImageRect.sizeDelta = new Vector2(115, 115);
                break;
            case "bp":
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
            case "biology":
                break;
            default:
                break;
        }

        signInRewardItem_1_UI.Index.text = itemID.ToString();
        // Count label, for example "x150" for an amount of 150.
        signInRewardItem_1_UI.RewardNumber.text = str_X + rewardNumber_ThisItem.ToString();

        // The same received test as ChooseThisItem, so the look and the button state agree.
        if (itemID <= SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex)
        {
            ReceivedShowUI();
        }
        else
        {
            NotReceiveShowUI();
        }
    }

    /// <summary>
    /// Tiles 1, 7 and 22 get corner sprites, mirrored with negative scale: tile 1 is flipped
    /// horizontally, tile 7 is not flipped, and tile 22 is flipped on both axes and also gets the
    /// triangle sprite. Other tiles keep their prefab sprites. The selected-state tint is set for
    /// every tile.
    /// </summary>
    void BackgroundShow()
    {
        if (itemID == 1)
        {
            signInRewardItem_1_UI.unselectedBgImage.sprite = MyPoolManager.instance.GetSprite(str_ItemBg_2);
            signInRewardItem_1_UI.unselectedBgTrans.localScale = new Vector3(-1, 1, 1);

            signInRewardItem_1_UI.unselectedBgImage_1.sprite = MyPoolManager.instance.GetSprite(str_ItemBg_42);
            signInRewardItem_1_UI.unselectedBgTrans_1.localScale = new Vector3(-1, 1, 1);

            signInRewardItem_1_UI.selectedBgImage.sprite = MyPoolManager.instance.GetSprite(str_ItemBg_22);
            signInRewardItem_1_UI.selectedBgTrans.localScale = new Vector3(-1, 1, 1);
        }
        else if (itemID == 7)
        {
            signInRewardItem_1_UI.unselectedBgImage.sprite = MyPoolManager.instance.GetSprite(str_ItemBg_2);
            signInRewardItem_1_UI.unselectedBgTrans.localScale = new Vector3(1, 1, 1);

            signInRewardItem_1_UI.unselectedBgImage_1.sprite = MyPoolManager.instance.GetSprite(str_ItemBg_42);
            signInRewardItem_1_UI.unselectedBgTrans_1.localScale = new Vector3(1, 1, 1);

            signInRewardItem_1_UI.selectedBgImage.sprite = MyPoolManager.instance.GetSprite(str_ItemBg_22);
            signInRewardItem_1_UI.selectedBgTrans.localScale = new Vector3(1, 1, 1);
        }
        else if (itemID == 22)
        {
            signInRewardItem_1_UI.unselectedBgImage.sprite = MyPoolManager.instance.GetSprite(str_ItemBg_2);
            signInRewardItem_1_UI.unselectedBgTrans.localScale = new Vector3(-1, -1, 1);

            signInRewardItem_1_UI.unselectedBgImage_1.sprite = MyPoolManager.instance.GetSprite(str_ItemBg_42);
            signInRewardItem_1_UI.unselectedBgTrans_1.localScale = new Vector3(-1, -1, 1);

            signInRewardItem_1_UI.selectedBgImage.sprite = MyPoolManager.instance.GetSprite(str_ItemBg_22);
            signInRewardItem_1_UI.selectedBgTrans.localScale = new Vector3(-1, -1, 1);
            signInRewardItem_1_UI.TriangleImage.sprite = MyPoolManager.instance.GetSprite(str_ItemBg_32);
        }

        signInRewardItem_1_UI.selectedBgImage.color = new Color32(101, 162, 244, 255);
    }

    /// <summary>
    /// Greys the tile: lighter label, grey backgrounds, the grey sprite material from SignInMgr2018
    /// on the icon, the tick and triangle shown, the outline darkened and the mask hidden.
    /// </summary>
    void ReceivedShowUI()
    {
        signInRewardItem_1_UI.Index.color = new Color32(250, 250, 250, 255);
        signInRewardItem_1_UI.unselectedBgImage.color = new Color32(209, 209, 209, 255);
        signInRewardItem_1_UI.unselectedBgImage_1.color = new Color32(159, 155, 151, 255);
        signInRewardItem_1_UI.RewardImage.material = SignInMgr2018.Instance.UGUI_SpriteGray;
        signInRewardItem_1_UI.TriangleTrans.gameObject.SetActive(true);
        signInRewardItem_1_UI.YesImageTrans.gameObject.SetActive(true);
        
        for (int i = 0; i < signInRewardItem_1_UI.Index_Outline.Length; i++)
        {
            signInRewardItem_1_UI.Index_Outline[i].effectColor = new Color32(140, 140, 140, 255);
        }

        signInRewardItem_1_UI.MaskTrans.gameObject.SetActive(false);
    }

    /// <summary>
    /// Tiles 7, 14 and 21 get a yellow background and have their mask shown. Other tiles get a pale
    /// background and leave the mask as it was.
    /// </summary>
    void NotReceiveShowUI()
    {
        if (itemID == 7 || itemID == 14 || itemID == 21)
        {
            signInRewardItem_1_UI.unselectedBgImage.color = new Color32(252, 246, 136, 255);
        }
        else
        {
            signInRewardItem_1_UI.unselectedBgImage.color = new Color32(254, 255, 245, 255);
        }

        signInRewardItem_1_UI.Index.color = new Color32(254, 223, 192, 255);
        signInRewardItem_1_UI.unselectedBgImage_1.color = new Color32(242, 179, 146, 255);
        // Clearing the material undoes the grey material that ReceivedShowUI set, in case a
        // refresh turns a received tile back to unreceived.
        signInRewardItem_1_UI.RewardImage.material = null;
        signInRewardItem_1_UI.TriangleTrans.gameObject.SetActive(false);
        signInRewardItem_1_UI.YesImageTrans.gameObject.SetActive(false);

        for (int i = 0; i < signInRewardItem_1_UI.Index_Outline.Length; i++)
        {
            signInRewardItem_1_UI.Index_Outline[i].effectColor = new Color32(148, 82, 68, 255);
        }

        if (itemID == 7 || itemID == 14 || itemID == 21)
        {
            signInRewardItem_1_UI.MaskTrans.gameObject.SetActive(true);
        }
    }
    #endregion

    public void Open()
    {
    }
    public void Close()
    {
    }
    public void ThisItemPressDown()
    {
        // Shows the hint panel for this reward's type and ID, anchored on this tile.
        MyTools.HintInformationShow_Type_ID(transform, signInReward.RewardType, signInReward.RewardID);
    }

    /// <summary>
    /// Passes SignInMgr2018 a button mode: 1 for a received tile, 2 for the tile that can be
    /// claimed now, 3 with a day count for a later tile. With CurrentIndex 4 and signing open, tile
    /// 5 gives mode 2 and tile 8 gives mode 3 with 3 days. With signing closed, tile 8 gives 4
    /// days, because the next claim is a day later.
    /// </summary>
    public void ChooseThisItem()
    {
        signInRewardItem_1_UI.selectedBgTrans.gameObject.SetActive(true);

        if (itemID <= SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex)//已领取(仅点击显示)
        {
            SignInMgr2018.Instance.SignBtnShow(1, 0);
        }
        else if(SignIn_ValueShow.GetInstance().IsCanSignIn_ThisDay)//可领取(可点击领取)
        {
            if(itemID== SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex + 1)
            {
                SignInMgr2018.Instance.SignBtnShow(2, 0);
            }
            else
            {
                SignInMgr2018.Instance.SignBtnShow(3, itemID - (SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex + 1));
            }
           
        }
        else //未领取(仅显示日期)
        {
            SignInMgr2018.Instance.SignBtnShow(3, itemID - SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex);
        }
    }
    public void ThisItemRestore()
    {
        // Hides the selection highlight that ChooseThisItem showed.
        signInRewardItem_1_UI.selectedBgTrans.gameObject.SetActive(false);
    }
    public void SignIn()
    {
        #region 逻辑
        // Currency ID 1 adds gold, 2 adds diamonds, 4 to 7 update a stored asset count keyed by
        // NameLangID, and 8 adds friendship. Materials update the stored material count. Any other
        // currency ID or reward type grants nothing.
        switch (signInReward.RewardType)
        {
            case "currency":
                MyCurrency _myCurrency = MyDictionary.dicMyCurrency[signInReward.RewardID];
                switch (_myCurrency.Id)
                {
                    case 1:
                        MyData.player.Gold = MyData.player.Gold + rewardNumber_ThisItem;
                        MyGDEController.ChangeGold();
                        break;
                    case 2:
                        MyData.player.Diamond = MyData.player.Diamond + rewardNumber_ThisItem;
                        MyGDEController.ChangeDiamond();
                        break;
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        // The new count is the value held in MyData.dicMySingleData plus the
                        // reward, written through SqliteMethodImplementation.
                        SqliteMethodImplementation.GetInstance().UpdateAssetsNum(_myCurrency.NameLangID, MyData.dicMySingleData[_myCurrency.NameLangID] + rewardNumber_ThisItem);
                        break;
                    case 8:
                        MyData.player.Friendship = MyData.player.Friendship + rewardNumber_ThisItem;
                        MyGDEController.ChangeFriendShip();
                        break;
                    default:
                        break;
                }
                break;
            case "material":
                // Same pattern for materials: the count in MyData.dicMyMaterialsDB plus the
                // reward.
                SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(signInReward.RewardID, 
                    MyData.dicMyMaterialsDB[signInReward.RewardID] + rewardNumber_ThisItem);
                break;
            case "bp":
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
            case "biology":
                break;
            default:
                break;
        }

        // Runs after the grant, and the grant itself reads rewardNumber_ThisItem, which this call
        // does not change.
        MySignInManager.Instance.SignIn();

        SignInAnim_Item();//item上的动画
        SignInAnim();//左侧预览 或者 右侧奖励框的动画
        #endregion
    }

    #region 动画
    void SignInAnim_Item()//ItemYes动画
    {
        // Shows the tick before playing its animation, so the clip has a visible object to
        // animate.
        signInRewardItem_1_UI.YesImageTrans.gameObject.SetActive(true);
        signInRewardItem_1_UI.YesImageAnim.Play("SignIn_YesImage");
        StartCoroutine(IeSignIn());
    }
    IEnumerator IeSignIn()//ItemYes动画后相关
    {
        // Waits 0.15 s, then checks every frame until the tick animation stops. Only then is the
        // tile greyed and the button switched to mode 1.
        yield return new WaitForSeconds(0.15f);
        while (signInRewardItem_1_UI.YesImageAnim.isPlaying)
        {
            yield return null;
        }
        ReceivedShowUI();
        SignInMgr2018.Instance.SignBtnShow(1, 0);
    }

    void SignInAnim()//左侧预览 或者 右侧奖励框的动画
    {
        // Passes mode 1, this reward and its amount, with false, to the manager's reward
        // animation.
        SignInMgr2018.Instance.PlayAnimation(1, signInReward, rewardNumber_ThisItem, false);
    }
    #endregion
}
