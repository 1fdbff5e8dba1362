/*
 * Refreshes a shop tab by routing FFlush to one handler per tab, chosen by this GameObject's name.
 * Each tab object therefore needs exactly one of the names listed in the switch, and a name with
 * no matching case makes FFlush do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyShopItemFflush : MonoBehaviour {
    #region 私有字段
    static Dictionary<string, int> zs;
    #endregion
    
    #region 生命周期
    public MyShopItemFflush()
    {
        
    }
    #endregion
    
    #region 公开方法
    /// <summary>
    /// 商店下标签的刷新
    /// </summary>
    public void FFlush()
    {
        // The match is an exact, case-sensitive string comparison, so renaming a tab object in the
        // scene disconnects it from its handler without any error.
        switch (transform.name)
        {
            case "Shop_Preferential":
                FFlush_Shop_Preferential();
                break;
            case "Shop_SisterClothes":
                FFlush_Shop_SisterClothes();
                break;
            case "Shop_BrotherClothes":
                FFlush_Shop_BrotherClothes();
                break;
            case "Shop_ProductionBuilings":
                FFlush_Shop_ProductionBuilings();
                break;
            case "Shop_AnimalShelf":
                FFlush_Shop_AnimalShelf();
                    break;
            case "Shop_PlantShelf":
                FFlush_Shop_PlantShelf();
                break;
            case "Shop_ToyShelf":
                FFlush_Shop_ToyShelf();
                break;
            case "Shop_MachineShelf":
                FFlush_Shop_MachineShelf();
                break;
            case "Shop_PetShelf":
                FFlush_Shop_PetShelf();
                break;
            case "Shop_Ornament":
                FFlush_Shop_Ornament();
                break;
            case "Shop_WallDecoration":
                FFlush_Shop_WallDecoration();
                break;
            case "Shop_Floor":
                FFlush_Shop_Floor();
                break;
            case "Shop_WallPaper":
                FFlush_Shop_WallPaper();
                break;
            case "Shop_ShopExtend":
                FFlush_Shop_ShopExtend();
                break;
                //礼金
            case "Shop_Coin":
                FFlush_Shop_Coin();
                break;
                //钻石
            case "Shop_Gem":
                FFlush_Shop_Gem();
                break;
                //VIP
            case "Shop_VIP":
                FFlush_Shop_VIP();
                break;
        }    
    }
    #endregion
    
    #region 内部方法
    void FFlush_Shop_Preferential()
    {

    }
    void FFlush_Shop_SisterClothes()
    {

    }
    void FFlush_Shop_BrotherClothes()
    {

    }
    void FFlush_Shop_ProductionBuilings()
    {

    }
    void FFlush_Shop_AnimalShelf()
    {

    }
    void FFlush_Shop_PlantShelf()
    {

    }
    void FFlush_Shop_ToyShelf()
    {

    }
    void FFlush_Shop_MachineShelf()
    {

    }
    void FFlush_Shop_PetShelf()
    {

    }
    void FFlush_Shop_Ornament()
    {

    }
    void FFlush_Shop_WallDecoration()
    {

    }
    void FFlush_Shop_Floor()
    {

    }
    void FFlush_Shop_WallPaper()
    {

    }
    void FFlush_Shop_ShopExtend()
    {

    }
    void FFlush_Shop_Coin()
    {

    }
    void FFlush_Shop_Gem()
    {

    }
    void FFlush_Shop_VIP()
    {

    }
    #endregion

}
