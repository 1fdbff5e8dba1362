/*
 * Requests the player's shop and shelf data over the socket and rebuilds the shop dictionaries in
 * MyData.sqliteDIC from the reply. SendData registers the reply handler through OnInit and then
 * sends the request. ReceiveUser unregisters that handler first, so one request is handled by one
 * reply. For each section of the reply, ReceiveUser replaces the matching dictionary with a fresh
 * one and calls the matching SqliteMethodImplementation loader. After the warehouse dictionaries
 * are filled, it runs the decoration and warehouse loaders.
 * MySceneShopScriptInit.instance.LoadResources is called last, once all the data is in place.
 */
using proto;
using ResponseUserMsg = proto.ResponseUserMsg;
using UserLogin = proto.UserLogin;
using UnityEngine;
using System.Collections.Generic;

public class SuperMarketInitProxy : Proxy<SuperMarketInitProxy> {
    public SuperMarketInitProxy()
    {
        
    }

    public override void OnInit()
    {
        base.OnInit();
        // Routes every incoming UserShopAndShelf message to ReceiveUser.
        NetManager.Instance.RegistSocketHandler<ResponseUserMsg.UserShopAndShelf>(ReceiveUser);
    }

    public override void OnReset()
    {
    }

    public void SendData()
    {
        // The handler is registered on each send, because ReceiveUser removes it after each reply.
        OnInit();
        UserLogin.RequestShopAndShelf request = new UserLogin.RequestShopAndShelf();
        // The request carries only the player's account id.
        request.accountid = MyData.player.PlayerID;
        SendSocket(request);
    }

    void ReceiveUser(ResponseUserMsg.UserShopAndShelf value)
    {
        // Unregistering first means a second reply without a new SendData is not processed.
        this.UnregisterSocketHandler<ResponseUserMsg.UserShopAndShelf>(ReceiveUser);
        // Each dictionary is replaced rather than cleared, so entries from a previous load are
        // discarded.
        MyData.sqliteDIC.dic_shop_WallPaper = new Dictionary<int, MyShoppingWallpaperDB>();
        for (int i = 0; i < value.shopWallPapers.Count; i++)
        {
            MyShoppingWallpaperDB myWallPaperInfo = new MyShoppingWallpaperDB();
            myWallPaperInfo.decorateID = value.shopWallPapers[i].decorateID;
            myWallPaperInfo.id = value.shopWallPapers[i].id;
            myWallPaperInfo.decoratePoint = value.shopWallPapers[i].decoratePoint;
            // Keyed by id. Dictionary.Add throws on a duplicate id, so each id must appear once in
            // the reply.
            MyData.sqliteDIC.dic_shop_WallPaper.Add(myWallPaperInfo.id, myWallPaperInfo);
        }
        // Each loader runs right after its dictionary is filled.
        SqliteMethodImplementation.GetInstance().GetWallPaperList();

        MyData.sqliteDIC.dic_shop_wallDecoration = new Dictionary<int, MyShoppingWallDecorationDB>();
        for (int i = 0; i < value.shopWallDecorations.Count; i++)
        {
            MyShoppingWallDecorationDB myWallDecorationInfo = new MyShoppingWallDecorationDB();
            myWallDecorationInfo.id = value.shopWallDecorations[i].id;
            myWallDecorationInfo.decorateID = value.shopWallDecorations[i].decorateID;
            myWallDecorationInfo.decoratePoint = value.shopWallDecorations[i].decoratePoint;
            // Wall decorations with a decoratePoint of 0 are skipped and never stored.
            if(myWallDecorationInfo.decoratePoint==0)continue;
            MyData.sqliteDIC.dic_shop_wallDecoration.Add(myWallDecorationInfo.id, myWallDecorationInfo);
        }
        SqliteMethodImplementation.GetInstance().GetWallDecorationList();

        MyData.sqliteDIC.dic_shop_ornament = new Dictionary<int, MyShoppingOrnamentDB>();
        for (int i = 0; i < value.shopOrnaments.Count; i++)
        {
            MyShoppingOrnamentDB myOrnamentInfo = new MyShoppingOrnamentDB();
            myOrnamentInfo.id = value.shopOrnaments[i].id;
            myOrnamentInfo.decorateID = value.shopOrnaments[i].decorateID;
            myOrnamentInfo.decoratePoint = value.shopOrnaments[i].decoratePoint;
            // Only ornaments carry a direction from the reply; the other decoration types have no
            // direction field here.
            myOrnamentInfo.direction = value.shopOrnaments[i].direction;
            MyData.sqliteDIC.dic_shop_ornament.Add(myOrnamentInfo.id, myOrnamentInfo);
        }
        SqliteMethodImplementation.GetInstance().GetOrnamentFromShopList();
        MyData.sqliteDIC.dic_shop_floor = new Dictionary<int, MyShoppingFloorDB>();
        for (int i = 0; i < value.shopFloors.Count; i++)
        {
            MyShoppingFloorDB myFloorInfo = new MyShoppingFloorDB();
            myFloorInfo.id = value.shopFloors[i].id;
            myFloorInfo.decorateID = value.shopFloors[i].decorateID;
            myFloorInfo.decoratePoint = value.shopFloors[i].decoratePoint;
            MyData.sqliteDIC.dic_shop_floor.Add(myFloorInfo.id, myFloorInfo);
        }
        SqliteMethodImplementation.GetInstance().GetFloorList();


        MyData.sqliteDIC.dic_myMaterialShelf = new Dictionary<int, MySellMaterialDB>();
        for (int i = 0; i < value.myMaterialShelfs.Count; i++)
        {
            MySellMaterialDB myMaterialShelf = new MySellMaterialDB();
            myMaterialShelf.ShelfName = value.myMaterialShelfs[i].shefID;
            myMaterialShelf.CurrentMaterialID = value.myMaterialShelfs[i].currentID;
            myMaterialShelf.CurrentMaterialNum = value.myMaterialShelfs[i].currentNum;
            // Gold and Direction are not sent for material shelves and are set to 0.
            myMaterialShelf.Gold = 0;
            myMaterialShelf.Direction = 0;
            myMaterialShelf.PointID = value.myMaterialShelfs[i].pointID;
            myMaterialShelf.Id = value.myMaterialShelfs[i].id;
            myMaterialShelf.TimeStemp = value.myMaterialShelfs[i].timeStemp;
            // Material shelves are keyed by Id, not by ShelfName.
            MyData.sqliteDIC.dic_myMaterialShelf.Add(myMaterialShelf.Id, myMaterialShelf);
        }
        SqliteMethodImplementation.GetInstance().GetMyAllSellMaterialInfo();

        MyData.sqliteDIC.dic_myBioShelf = new Dictionary<int, MySellBioDB>();
        for (int i = 0; i < value.myBioShelfs.Count; i++)
        {
            MySellBioDB myBioShelf = new MySellBioDB();
            myBioShelf.sellBio_shelfID = value.myBioShelfs[i].shelfID;
            myBioShelf.sellBio_bioID = value.myBioShelfs[i].bioID;
            // Money and direction are not sent for bio shelves and are set to 0.
            myBioShelf.sellBio_money = 0;
            myBioShelf.sellBio_timeStemp = value.myBioShelfs[i].timeStemp;
            myBioShelf.sellBio_isCanSell = value.myBioShelfs[i].isCanSell;
            myBioShelf.sellBio_direction = 0;
            myBioShelf.sellBio_point = value.myBioShelfs[i].point;
            myBioShelf.id = value.myBioShelfs[i].id;
            MyData.sqliteDIC.dic_myBioShelf.Add(myBioShelf.id, myBioShelf);
        }
        SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfo();

        // Maps a pointID to the treeID placed there. A repeated pointID would make Add throw.
        MyData.sqliteDIC.dic_treePosition = new Dictionary<int, int>();
        for (int i = 0; i < value.treePositions.Count; i++)
        {
            int pointID = value.treePositions[i].pointID;
            int treeID = value.treePositions[i].treeID;
            MyData.sqliteDIC.dic_treePosition.Add(pointID, treeID);
        }
        SqliteMethodImplementation.GetInstance().GetAllTree();

        // The warehouse dictionaries map a decorateID string to an owned count. Unlike the
        // sections above, they have no loader call right after them.
        MyData.sqliteDIC.dic_myDecorateWarehouse_AnimalShelf = new Dictionary<string, int>();
        for (int i = 0; i < value.myDecorateWarehouseAnimalShelfs.Count; i++)
        {
            string decorateID= value.myDecorateWarehouseAnimalShelfs[i].decorateID;
            int count= value.myDecorateWarehouseAnimalShelfs[i].count;
            MyData.sqliteDIC.dic_myDecorateWarehouse_AnimalShelf.Add(decorateID,count);
        }
        MyData.sqliteDIC.dic_myDecorateWarehouse_floor = new Dictionary<string, int>();
        for (int i = 0; i < value.myDecorateWarehouseFloors.Count; i++)
        {
            string decorateID = value.myDecorateWarehouseFloors[i].decorateID;
            int count = value.myDecorateWarehouseFloors[i].count;
            // The floor warehouse keeps the first count for a repeated decorateID and ignores
            // later ones. The other warehouse loops use Add, which throws on a repeat.
            if (!MyData.sqliteDIC.dic_myDecorateWarehouse_floor.ContainsKey(decorateID))
            {
                MyData.sqliteDIC.dic_myDecorateWarehouse_floor.Add(decorateID, count);
            }
        }
        MyData.sqliteDIC.dic_myDecorateWarehouse_MachineShelf = new Dictionary<string, int>();
        for (int i = 0; i < value.myDecorateWarehouseMachineShelfs.Count; i++)
        {
            string decorateID = value.myDecorateWarehouseMachineShelfs[i].decorateID;
            int count = value.myDecorateWarehouseMachineShelfs[i].count;
            MyData.sqliteDIC.dic_myDecorateWarehouse_MachineShelf.Add(decorateID, count);
        }
        MyData.sqliteDIC.dic_myDecorateWarehouse_ornament = new Dictionary<string, int>();
        for (int i = 0; i < value.myDecorateWarehouseOrnaments.Count; i++)
        {
            string decorateID = value.myDecorateWarehouseOrnaments[i].decorateID;
            int count = value.myDecorateWarehouseOrnaments[i].count;
            MyData.sqliteDIC.dic_myDecorateWarehouse_ornament.Add(decorateID, count);
        }
        MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf = new Dictionary<string, int>();
        for (int i = 0; i < value.myDecorateWarehousePetShelfs.Count; i++)
        {
            string decorateID = value.myDecorateWarehousePetShelfs[i].decorateID;
            int count = value.myDecorateWarehousePetShelfs[i].count;
            MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf.Add(decorateID, count);
        }
        MyData.sqliteDIC.dic_myDecorateWarehouse_PlantShelf = new Dictionary<string, int>();
        for (int i = 0; i < value.myDecorateWarehousePlantShelfs.Count; i++)
        {
            string decorateID = value.myDecorateWarehousePlantShelfs[i].decorateID;
            int count = value.myDecorateWarehousePlantShelfs[i].count;
            MyData.sqliteDIC.dic_myDecorateWarehouse_PlantShelf.Add(decorateID, count);
        }
        MyData.sqliteDIC.dic_myDecorateWarehouse_ToyShelf = new Dictionary<string, int>();
        for (int i = 0; i < value.myDecorateWarehouseToyShelfs.Count; i++)
        {
            string decorateID = value.myDecorateWarehouseToyShelfs[i].decorateID;
            int count = value.myDecorateWarehouseToyShelfs[i].count;
            MyData.sqliteDIC.dic_myDecorateWarehouse_ToyShelf.Add(decorateID, count);
        }
        MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration = new Dictionary<string, int>();
        for (int i = 0; i < value.myDecorateWarehouseWallDecorations.Count; i++)
        {
            string decorateID = value.myDecorateWarehouseWallDecorations[i].decorateID;
            int count = value.myDecorateWarehouseWallDecorations[i].count;
            MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration.Add(decorateID, count);
        }
        MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper = new Dictionary<string, int>();
        for (int i = 0; i < value.myDecorateWarehouseWallpapers.Count; i++)
        {
            string ID = value.myDecorateWarehouseWallpapers[i].decorateID;
            int count = value.myDecorateWarehouseWallpapers[i].count;
            MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper.Add(ID, count);
        }

        // The four decoration loaders run a second time here, now that the warehouse dictionaries
        // are filled.
        SqliteMethodImplementation.GetInstance().GetWallPaperList();
        SqliteMethodImplementation.GetInstance().GetFloorList();
        SqliteMethodImplementation.GetInstance().GetOrnamentFromShopList();
        SqliteMethodImplementation.GetInstance().GetWallDecorationList();


        // The warehouse loaders cover floor, wall decoration, wallpaper and ornament; the shelf
        // warehouses have no loader call here.
        SqliteMethodImplementation.GetInstance().GetWareHouse_Floor();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallDecoration();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallPaper();
        SqliteMethodImplementation.GetInstance().GetWareHouse_Ornament();
        // Runs only after every dictionary and loader above has finished.
        MySceneShopScriptInit.instance.LoadResources();
    }
}
