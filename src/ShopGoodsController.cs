using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Data for one item tile in the shop, with the text fields it updates.
/// </summary>
public class ShopGoodsController : MonoBehaviour {
    /// <summary>
    /// 商品类型
    /// </summary>
    public GoodsType shop_goodsType;
    /// <summary>
    /// 货架系列ID
    /// </summary>
    public string shop_Shelf_goodsId;
    /// <summary>
    /// id号
    /// </summary>
    public int id;
    /// <summary>
    /// 编号ID
    /// </summary>
    public int shop_buildingNumberID;
    /// <summary>
    /// 商城中的模型资源
    /// </summary>
    public string shop_goodsPrefabs;
    /// <summary>
    /// 所需要的金币
    /// </summary>
    public int shop_costMonsy;
    /// <summary>
    /// 所需要的钻石
    /// </summary>
    public int shop_costDiamond;
    /// <summary>
    /// 所需要的等级
    /// </summary>
    public int shop_Level;
    /// <summary>
    /// haveNumber counts owned items and is checked against limt.
    /// </summary>
    public int haveNumber;

    public int limt;//限购数量

    /// <summary>
    /// 脚本上的文字
    /// </summary>
    public Text txt_limt;
    public Text txt_tipInfo;
}
