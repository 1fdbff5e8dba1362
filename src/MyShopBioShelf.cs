using UnityEngine;

/// <summary>
/// 商城中生物货架实体类
/// </summary>
public class MyShopBioShelf : MonoBehaviour {

    public int bio_shelf_ID;//生物货架ID
    public string bio_shelf_Name;//生物货架名称
    public int bio_shelf_costMoney;//生物货架金币售价
    public int bio_shelf_costDiamond;//生物货架钻石售价
    public int bio_shelf_addPersonValue;//生物货架增加人气值
    public int bio_shelf_unLockLevel;//生物货架解锁等级
    public string bio_shelf_pic;//生物货架图片
    public string bio_shelf_prefabs;//生物货架商城中Prefabs名称
}
