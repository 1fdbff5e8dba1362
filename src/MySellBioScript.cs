/*
 * Drives one creature shelf in the shop. Setting BioID switches the shelf's marker through its
 * MyBioShelfLinsten, and setting MoneyNum turns collected coins into checkout gold scaled by the
 * shelf rate. AddBio shows the creature model on the standing or four-legged point, writing sell
 * state to SQLite only in the player's own home and reading friend data otherwise.
 */
using UnityEngine;
using System;
using proto;
using RequestUser = proto.RequestUser;

/// <summary>
/// 超市商品货架脚本
/// </summary>
public class MySellBioScript : MonoBehaviour
{
	public MyBioShelfLinsten linsten;               //生物置物货架详情绑定脚本
	public int id;                                  //数据库下id
	public int shelfID;                             //生物置物架id
    private int moneyNum;                 //金钱值监听

    public Transform peoplePoint;                   //站立状态生物放置点
    public Transform fourPoint;                     //四足状态生物放置点
    public bool isHavePath;                         //是否已开启
	 public float beilv;                             //店铺倍率
    public string bioID = "0";
	void Awake()
	{
        // Both points must exist under these paths, since AddBio reads their child counts.
        peoplePoint = transform.Find("bio_shelf/bioPoint/People");
        fourPoint = transform.Find("bio_shelf/bioPoint/FourFoot");
    }
    void Start(){
      // The table stores the rate in thousandths, so multiple 1500 gives beilv 1.5; Start must run
      // before MoneyNum is set, or the rate is still 0.
      beilv=MyDictionary.dicMyShopShelf2018[shelfID].multiple / 1000f;
       
    }
    public string BioID
    {
        get { return bioID; }
        set
        {
            bioID = value;
            // "0" marks an empty shelf: a real id calls FlagHint, "0" calls FlagShow.
            if (!bioID.Equals("0"))
            {
                linsten.FlagHint();
            }
            else
            {
                linsten.FlagShow();
            }

        }
    }
    /// <summary>
    /// 金钱属性
    /// </summary>
    public int MoneyNum
    {
        get { return moneyNum; }
        set
        {
            moneyNum = value;
            // Only positive values pay out; for example 10 coins with a Key_72 value of 5 and
            // beilv 1.5 add 75 gold.
            if (moneyNum > 0)
            {
                MyCheckstand.instance.Gold += (int)(moneyNum * Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_72])*beilv);
                // The shelf's stored coins are zeroed and then the new checkout total is saved.
                SqliteMethodImplementation.GetInstance().UpMydatePlaceGold(id, 0);
                SqliteMethodImplementation.GetInstance().UpdateAssetsNum("checkstand", MyCheckstand.instance.Gold);
                // Resetting through the property re-enters the setter once; 0 fails the check, so
                // the recursion stops there.
                MoneyNum = 0;
            }
        }
    }
    public void AddBio()
    {
        // An empty shelf has nothing to show.
        if (bioID.Equals("0"))
        {
            return;
        }
        // In the own home the creature is marked as selling and recorded on this shelf before its
        // bone and parts data are loaded.
        if (MyData.inMyHome)
        {
            SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(bioID, "Sell");
            SqliteMethodImplementation.GetInstance().AddSellPlace(id, bioID);
            MyBiologyHome biologyHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(bioID);
            int bonceID = biologyHome.BoneID;
            Transform bioTrans = null;
            // Bone 0 uses the standing point and bone 1 the four-legged point; an existing child
            // is reused, so repeat calls do not spawn a second model.
            switch (bonceID)
            {
                case 0://站立状态
                    if (peoplePoint.childCount == 0)
                    {
                        bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[bonceID], peoplePoint);
                    }
                    else
                    {
                        bioTrans = peoplePoint.GetChild(0);
                    }
                    break;
                case 1://四足状态
                    if (fourPoint.childCount == 0)
                    {
                        bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[bonceID], fourPoint);
                    }
                    else
                    {
                        bioTrans = fourPoint.GetChild(0);
                    }
                    break;
            }
            MyTools.ChangCloth_Bone(bioTrans, biologyHome.PartsID, 0.37f, ',', true);
            bioTrans.GetChild(1).GetChild(1).gameObject.SetActive(false);//不显示心情图标
        }
        else
        {
            // A friend's shelf reads the creature from MyFriendInit's cache and writes nothing to
            // the database.
            RequestUser.FriendBiologyHome biologyHome = MyFriendInit.instance.friendBiologyHome[bioID];
            int boneID = biologyHome.boneID;
            Transform bioTrans = null;
            switch (boneID)
            {
                case 0://站立状态
                    if (peoplePoint.childCount == 0)
                    {
                        bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[boneID], peoplePoint);
                    }
                    else
                    {
                        bioTrans = peoplePoint.GetChild(0);
                    }
                    break;
                case 1://四足状态
                    if (fourPoint.childCount == 0)
                    {
                        bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[boneID], fourPoint);
                    }
                    else
                    {
                        bioTrans = fourPoint.GetChild(0);
                    }
                    break;
            }
            MyTools.ChangCloth_Bone(bioTrans, biologyHome.partsID, 0.37f, ',', true);
            bioTrans.GetChild(1).GetChild(1).gameObject.SetActive(false);//不显示心情图标

        }

    }
}
