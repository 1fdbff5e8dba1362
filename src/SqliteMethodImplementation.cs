/*
 * Loads saved game state into the shared MyData.sqliteDIC collections and keeps a queue of SQL
 * statement strings. Each Init method replaces its target collection with a new empty one, hands a
 * "select * from <table>" string to SelectAllData, and converts each returned ArrayList row into
 * an entry by fixed column position. SqliteDicInit runs these Init methods in one fixed sequence.
 * Outside code can only get an instance through GetInstance, because the constructor is private.
 * AddSqlStrQueue appends statements to SqliteManager.queueSqlStr and SyncSqlite empties that
 * queue; the sqlStr field is scratch text that every Init overwrites.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public partial class SqliteMethodImplementation
{
    /// <summary>
    /// Holds the query text of whichever Init method ran last. MyBiologyHomeInit also puts a delete
    /// statement here partway through its loop, which does not disturb that loop because its row
    /// list was fetched before the loop started.
    /// </summary>
    string sqlStr;
    /// <summary>
    /// Stays null until the first GetInstance call, then holds the one shared instance for the rest
    /// of the run.
    /// </summary>
    static SqliteMethodImplementation instance = null;

    static Dictionary<string, int> back;
    static Dictionary<string, int> forward;
    static Dictionary<string, int> oneLevel;

    /// <summary>
    /// Private, so no code outside this class can build a second instance; callers must use
    /// GetInstance.
    /// </summary>
    private SqliteMethodImplementation()
    {
    }
    /// <summary>
    /// 单例对象的实现方法
    /// </summary>
    /// <returns>返回唯一单例对象。</returns>
    public static SqliteMethodImplementation GetInstance()
    {
        // Lazy creation: only the first call builds the object and stores it in the static field.
        // Every later call returns that same reference.
        if (instance == null)
        {
            instance = new SqliteMethodImplementation();
        }
        return instance;
    }
    #region private methodImplementation

    private int RunSql(string query)
    {
        try
        {
            return 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    private int RunSql(List<string> query)
    {
        try
        {
            int count = 1;
           
            try
            {
                for (int i = 0; i < query.Count; i++)
                {
                }
            }
            catch
            {
                throw;
            }

            return count;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    private System.Object SelectSingleData(string query)
    {
        return null;
    }


    private List<ArrayList> SelectAllData(string query)
    {
        return null;
    }



    public void SyncSqlite()
    {
        string query=string.Empty;
        int count = 0;
        try
        {
            // Repeats until SqliteManager.queueSqlStr is empty. Each pass removes one entry, so
            // after the loop query holds the text of the last entry that converted without error.
            while (SqliteManager.queueSqlStr.Count > 0)
            {
                try
                {
                    count = SqliteManager.queueSqlStr.Count;

                    // Dequeue removes the entry before ToString runs. If ToString throws, for
                    // example on a null entry, the empty inner catch swallows the error and the
                    // loop still moves on to the next entry. The entry is not retried.
                    query = SqliteManager.queueSqlStr.Dequeue().ToString();
                }
                catch
                {
                }
            }
        }
        catch (Exception)
        {
            // Logs the most recent text stored in query. This is the empty string if nothing was
            // converted before the failure.
            Debug.Log("Exception = " + query);
        }
    }

    public void AddSqlStrQueue(string sqlStr)
    {
        // Appends at the tail of the queue, so SyncSqlite removes statements in the same order
        // they were added here.
        SqliteManager.queueSqlStr.Enqueue(sqlStr);
    }

    private void ErrorDebug(string error)
    {
        
    }

    #endregion

    /// <summary>
    /// 将SQLite数据库实体赋值到对应字典当中
    /// </summary>
    public void SqliteDicInit()
    {
        // Calls run strictly in this sequence, and any Init that throws stops the rest.
        // MyBiologyHomeInit runs before MyBiologyWork2018Init, whose loop calls
        // GetOneMyBiologyHomeBio for each biology ID assigned to a work slot.
        BiologyManuallInit();
        MyAchievementInit();
        MyBeginnerFinishInit();
        MyBiologyHomeInit();
        MyBiologyWork2018Init();
        MyBioShelfInit();
        MyBioShelf_copyInit();
        MyBusinessmanTimeInit();
        MyBuyDiamondInit();
        MyBuyGoldInit();
        MyCaptainBusinessmanInit();
        MyCollectBioInit();
        MyDecorateWarehouse_AnimalShelfInit();
        MyDecorateWarehouse_floorInit();
        MyDecorateWarehouse_MachineShelfInit();
        MyDecorateWarehouse_ornamentInit();
        MyDecorateWarehouse_PetShelfInit();
        MyDecorateWarehouse_PlantShelfInit();
        MyDecorateWarehouse_ToyShelfInit();
        MyDecorateWarehouse_wallDecorationInit();
        MyDecorateWarehouse_wallpaperInit();
        MyDrawingInit();
        MyDrawingChipInit();
        MyEggPoolInit();
        MyEggPoolDrawingInit();
        MyFirstOperationInit();
        MyFriendInit();
        MyFriendFlagInit();
        MyFriendInteractionInit();
        MyFriendMessageInit();
        MyGaEventTypeInit();
        MyGiftPackageInit();
        MyHeadImgInit();
        MyHeadlastInit();
        MyIndent_BioIndentInit();
        MyIndent_MatIndentInit();
        MyInvitationInit();
        MyLikeAllInit();
        MyLikeWeekInit();
        MyMaterialsInit();
        MyMaterialShelfInit();
        MyMaterialShelf_copyInit();
        MyMaterialStorageInit();
        MyAllEvaluateInit();
        MyNpcStoriesInit();
        MyPlayerInit();
        MyProBioLineInit();
        MyProBioLocationInit();
        MyProductionBuildingInit();
        MySettingInit();
        MySevendayReward();
        MySignInInit();
        MySingleDataInit();
        MyStoryLine_GoodsInit();
        MyStoryLine_LetterInit();
        MyStoryLine_TaskInit();
        MyStoryLine_TaskTargetInit();
        MySystemTaskInit();
        MySystemTaskFinishIDInit();
        MyTargetTaskInit();
        MyTargetTaskSuperGiftInit();
        MyTravelBusinessmanInit();
        Shop_floorInit();
        Shop_floor_copyInit();
        Shop_ornamentInit();
        Shop_ornament_copyInit();
        Shop_ornament_systemInit();
        Shop_ornament_system_copyInit();
        Shop_wallDecorationInit();
        Shop_wallDecoration_copyInit();
        Shop_WallPaperInit();
        Shop_WallPaper_copyInit();
        TreePositionInit();
        TreePosition_copyInit();
    }

    /// <summary>
    /// 生物图鉴
    /// </summary>
    public void BiologyManuallInit()
    {
        // Each Init starts by assigning a new dictionary, so calling it again reloads from scratch
        // instead of appending. Dictionary.Add throws ArgumentException on a duplicate key, so the
        // key column must be unique within the table.
        MyData.sqliteDIC.dic_biologyManual = new Dictionary<string, MyManual>();
        sqlStr = "select * from biologyManual";
        List<ArrayList> aList = SelectAllData(sqlStr);

        // The loop reads aList.Count directly, so it relies on SelectAllData returning a list
        // rather than null. Of these methods, only MyGiftPackageInit checks for null.
        for (int i = 0; i < aList.Count; i++)
        {
            MyManual manual = new MyManual();
            manual.ManualName = aList[i][0].ToString();
            // Column 1 is turned into a string first and then parsed, so a text value such as "7"
            // gives 7. A non-numeric value throws FormatException.
            manual.BoneID = Convert.ToInt32(aList[i][1].ToString());
            manual.PartsID = aList[i][2].ToString();
            manual.TimeStamp = Convert.ToInt64(aList[i][3]);
            MyData.sqliteDIC.dic_biologyManual.Add(manual.ManualName, manual);
        }
    }

    /// <summary>
    /// 我的成就
    /// </summary>
    public void MyAchievementInit()
    {
        // Keyed by the achievement Id in column 0; columns 1 and 2 hold the count and level.
        MyData.sqliteDIC.dic_myAchievement = new Dictionary<int, MyAchievementDB>();
        sqlStr = "select * from myAchievement";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            MyAchievementDB achievement = new MyAchievementDB();
            achievement.Id = Convert.ToInt32(aList[i][0]);
            achievement.Number = Convert.ToInt32(aList[i][1]);
            achievement.Level = Convert.ToInt32(aList[i][2]);
            MyData.sqliteDIC.dic_myAchievement.Add(achievement.Id, achievement);
        }
    }

    /// <summary>
    /// 我的新手引导完成
    /// </summary>
    public void MyBeginnerFinishInit()
    {
        // Each finished ID is stored as both key and value, so the dictionary works as a set and
        // callers only need ContainsKey.
        MyData.sqliteDIC.dic_myBeginnerFinish = new Dictionary<int, int>();
        sqlStr = "select * from MyBeginnerFinish";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            int id = Convert.ToInt32(aList[i][0]);
            MyData.sqliteDIC.dic_myBeginnerFinish.Add(id, id);
        }
    }

    /// <summary>
    /// 我的生物之家
    /// </summary>
    public void MyBiologyHomeInit()
    {
        // Keyed by the string BiologyID in column 0. Rows that pass the validity check below are
        // mapped from 15 columns, indexes 0 to 14.
        MyData.sqliteDIC.dic_myBiologyHome = new Dictionary<string, MyBiologyHome>();
        sqlStr = "select * from myBiologyHome";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            MyBiologyHome bio = new MyBiologyHome();
            bio.BiologyID = aList[i][0].ToString();
            bio.BoneID = Convert.ToInt32(aList[i][1]);
            bio.PartsID = aList[i][2].ToString();
            // Only columns 0 to 2 have been read at this point. A row whose BiologyID or PartsID
            // is "0" or empty is deleted by biologyID and skipped. For example, a row with
            // BiologyID "B12" and PartsID "0" sends "delete from myBiologyHome where
            // biologyID='B12'" and never enters the dictionary.
            if (bio.BiologyID == "0" || bio.PartsID == "0" || bio.BiologyID == string.Empty || bio.PartsID == string.Empty)
            {
                sqlStr = "delete from myBiologyHome where biologyID='" + bio.BiologyID + "'";
                RunSql(sqlStr);
                continue;
            }
            // Enum.Parse accepts either a member name or a numeric string, so column 3 may hold
            // "1" or the name. An unknown name throws ArgumentException.
            bio.BiologyState = (MyBiologyHomeBioState)Enum.Parse(typeof(MyBiologyHomeBioState), aList[i][3].ToString());
            bio.SelfWorkingBuildingID = Convert.ToInt32(aList[i][4]);
            bio.SelfStartWorkTimeStamp = Convert.ToInt64(aList[i][5]);
            bio.Rare = Convert.ToInt32(aList[i][6]);
            bio.FriendID = aList[i][7].ToString();
            bio.FriendWorkingBuildingID = Convert.ToInt32(aList[i][8]);
            bio.FriendStartWorkTimeStamp = Convert.ToInt64(aList[i][9]);
            bio.MadeTimeStamp = Convert.ToInt64(aList[i][10]);
            bio._Lock = Convert.ToInt32(aList[i][11]);
            bio.RestoreEndTimeStamp = Convert.ToInt64(aList[i][12]);
            bio.Price = Convert.ToInt32(aList[i][13]);
            bio.SkillID = Convert.ToInt32(aList[i][14]);

            MyData.sqliteDIC.dic_myBiologyHome.Add(bio.BiologyID, bio);
        }
    }

    /// <summary>
    /// 我的生物小镇2018
    /// </summary>
    public void MyBiologyWork2018Init()
    {
        // Keyed by SmallAreaID in column 0. The row carries four biology slots in columns 6 to 9
        // and six reward numbers in columns 12 to 17.
        MyData.sqliteDIC.dic_myBiologyWork2018 = new Dictionary<int, BiologyWorkDataBase>();
        sqlStr = "select * from myBiologyWork2018";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            BiologyWorkDataBase biologyWork = new BiologyWorkDataBase();
            biologyWork.SmallAreaID = Convert.ToInt32(aList[i][0]);
            // OpenState and WorkState both parse into the same BiologyWorkState enum, from columns
            // 1 and 2.
            biologyWork.OpenState = (BiologyWorkState)Enum.Parse(typeof(BiologyWorkState), aList[i][1].ToString());
            biologyWork.WorkState = (BiologyWorkState)Enum.Parse(typeof(BiologyWorkState), aList[i][2].ToString());
            biologyWork.Level = Convert.ToInt32(aList[i][3]);
            biologyWork.CompletionNumber_Level = Convert.ToInt32(aList[i][4]);
            biologyWork.StartWorkTimeStamp = Convert.ToInt64(aList[i][5]);
            // Slot keys 0 to 3 map to columns 6 to 9, so slot 2 holds the biology ID stored in
            // column 8.
            biologyWork.DicBioItemBioID.Add(0, aList[i][6].ToString());
            biologyWork.DicBioItemBioID.Add(1, aList[i][7].ToString());
            biologyWork.DicBioItemBioID.Add(2, aList[i][8].ToString());
            biologyWork.DicBioItemBioID.Add(3, aList[i][9].ToString());

            foreach (string item in biologyWork.DicBioItemBioID.Values)
            {
                // "0" marks an empty slot and is skipped. Every other ID is looked up with
                // GetOneMyBiologyHomeBio and stored under that ID, so the same ID in two slots
                // makes the second Add throw.
                if (item != null && !item.Equals("0"))
                {
                    biologyWork.DicMyBiologyHomeBio.Add(item, GetOneMyBiologyHomeBio(item));
                }
            }

            biologyWork.AttributeD_Value = Convert.ToInt32(aList[i][10]);
            biologyWork.RareProIncrement = Convert.ToInt32(aList[i][11]);
            biologyWork.RewardGoldNumber = Convert.ToInt32(aList[i][12]);
            biologyWork.RewardExpNumber = Convert.ToInt32(aList[i][13]);

            // Columns 12 and 13 are read twice, once for the gold and experience fields above and
            // again as reward slots 0 and 1. In general, slot n comes from column 12 + n; for
            // example, slot 4 comes from column 16.
            biologyWork.DicRewardNumber.Add(0, Convert.ToInt32(aList[i][12]));
            biologyWork.DicRewardNumber.Add(1, Convert.ToInt32(aList[i][13]));
            biologyWork.DicRewardNumber.Add(2, Convert.ToInt32(aList[i][14]));
            biologyWork.DicRewardNumber.Add(3, Convert.ToInt32(aList[i][15]));
            biologyWork.DicRewardNumber.Add(4, Convert.ToInt32(aList[i][16]));
            biologyWork.DicRewardNumber.Add(5, Convert.ToInt32(aList[i][17]));


            MyData.sqliteDIC.dic_myBiologyWork2018.Add(biologyWork.SmallAreaID, biologyWork);
        }
    }

    /// <summary>
    /// 我的生物商店 生物摆放状态
    /// </summary>
    public void MyBioShelfInit()
    {
        // Keyed by the id in column 7, not by the shelf ID in column 0, so several rows may share
        // a shelf ID as long as their ids differ.
        MyData.sqliteDIC.dic_myBioShelf = new Dictionary<int, MySellBioDB>();
        sqlStr = "select * from myBioShelf";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            MySellBioDB sellBio = new MySellBioDB();
            sellBio.sellBio_shelfID = Convert.ToInt32(aList[i][0]);
            sellBio.sellBio_bioID = aList[i][1].ToString();
            sellBio.sellBio_money = Convert.ToInt32(aList[i][2]);
            sellBio.sellBio_timeStemp = Convert.ToInt64(aList[i][3]);
            sellBio.sellBio_isCanSell = Convert.ToInt32(aList[i][4]);
            sellBio.sellBio_direction = Convert.ToInt32(aList[i][5]);
            sellBio.sellBio_point = Convert.ToInt32(aList[i][6]);
            sellBio.id = Convert.ToInt32(aList[i][7]);
            MyData.sqliteDIC.dic_myBioShelf.Add(sellBio.id, sellBio);
        }
    }

    /// <summary>
    /// 我的生物商店 生物摆放状态 备份数据
    /// </summary>
    public void MyBioShelf_copyInit()
    {
        // Same eight-column layout and keying as MyBioShelfInit, but it reads the myBioShelf_copy
        // table into dic_myBioShelf_copy, so the two collections are filled independently.
        MyData.sqliteDIC.dic_myBioShelf_copy = new Dictionary<int, MySellBioDB>();
        sqlStr = "select * from myBioShelf_copy";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            MySellBioDB sellBio = new MySellBioDB();
            sellBio.sellBio_shelfID = Convert.ToInt32(aList[i][0]);
            sellBio.sellBio_bioID = aList[i][1].ToString();
            sellBio.sellBio_money = Convert.ToInt32(aList[i][2]);
            sellBio.sellBio_timeStemp = Convert.ToInt64(aList[i][3]);
            sellBio.sellBio_isCanSell = Convert.ToInt32(aList[i][4]);
            sellBio.sellBio_direction = Convert.ToInt32(aList[i][5]);
            sellBio.sellBio_point = Convert.ToInt32(aList[i][6]);
            sellBio.id = Convert.ToInt32(aList[i][7]);
            MyData.sqliteDIC.dic_myBioShelf_copy.Add(sellBio.id, sellBio);
        }
    }

    /// <summary>
    /// 我的商人刷新时间
    /// </summary>
    public void MyBusinessmanTimeInit()
    {
        // Each row pairs a refresh type name from column 0 with a long timestamp from column 1. A
        // name that is not a BusinessmanTimeType member makes Enum.Parse throw, so the whole load
        // stops.
        MyData.sqliteDIC.dic_myBusinessmanTime = new Dictionary<BusinessmanTimeType, long>();
        sqlStr = "select * from myBusinessmanTime";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            BusinessmanTimeType businessmanType = (BusinessmanTimeType)Enum.Parse(typeof(BusinessmanTimeType), aList[i][0].ToString());
            long stamp = Convert.ToInt64(aList[i][1]);
            MyData.sqliteDIC.dic_myBusinessmanTime.Add(businessmanType, stamp);
        }
    }

    /// <summary>
    /// 我的购买钻石礼包完成
    /// </summary>
    public void MyBuyDiamondInit()
    {
        // A set of completed diamond package IDs, with each ID stored as both key and value.
        MyData.sqliteDIC.dic_myBuyDiamond = new Dictionary<int, int>();
        sqlStr = "select * from myBuyDiamond";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            int id = Convert.ToInt32(aList[i][0]);
            MyData.sqliteDIC.dic_myBuyDiamond.Add(id, id);
        }
    }

    /// <summary>
    /// 我的购买金币礼包完成
    /// </summary>
    public void MyBuyGoldInit()
    {
        // A set of completed gold package IDs, using the same key-equals-value form as the diamond
        // packages.
        MyData.sqliteDIC.dic_myBuyGold = new Dictionary<int, int>();
        sqlStr = "select * from myBuyGold";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            int id = Convert.ToInt32(aList[i][0]);
            MyData.sqliteDIC.dic_myBuyGold.Add(id, id);
        }
    }

    //我的船长的商店
    public void MyCaptainBusinessmanInit()
    {
        // Keyed by ItemID in column 0. CurrencyType is kept as raw text from column 3, while the
        // other eight columns are converted to int.
        MyData.sqliteDIC.dic_myCaptainBusinessman = new Dictionary<int, MyBusinessmanDB>();

        sqlStr = "select * from myCaptainBusinessman";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            MyBusinessmanDB business = new MyBusinessmanDB();
            business.ItemID = Convert.ToInt32(aList[i][0]);
            business.CommodityIdentifier = Convert.ToInt32(aList[i][1]);
            business.CommodityNumber = Convert.ToInt32(aList[i][2]);
            business.CurrencyType = aList[i][3].ToString();
            business.CurrencyID = Convert.ToInt32(aList[i][4]);
            business.CurrencyNum = Convert.ToInt32(aList[i][5]);
            business.IsDiscount = Convert.ToInt32(aList[i][6]);
            business.DiscountPrice = Convert.ToInt32(aList[i][7]);
            business.IsSold = Convert.ToInt32(aList[i][8]);
            MyData.sqliteDIC.dic_myCaptainBusinessman.Add(business.ItemID, business);
        }
    }
    //我的收集生物
    public void MyCollectBioInit()
    {
        // A set of collected biology IDs, with each ID stored as both key and value.
        MyData.sqliteDIC.dic_myCollectBio = new Dictionary<int, int>();

        sqlStr = "select * from myCollectBio";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            int id = Convert.ToInt32(aList[i][0]);
            MyData.sqliteDIC.dic_myCollectBio.Add(id, id);
        }
    }

    /// <summary>
    /// 我的装饰仓库畜牧
    /// </summary>
    public void MyDecorateWarehouse_AnimalShelfInit()
    {
        // All the decorate warehouse loaders share one two-column layout: column 0 is the item ID
        // text, column 1 is how many the player owns.
        MyData.sqliteDIC.dic_myDecorateWarehouse_AnimalShelf = new Dictionary<string, int>();
        sqlStr = "select * from myDecorateWarehouse_AnimalShelf";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string decorateID = aList[i][0].ToString();
            int number = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myDecorateWarehouse_AnimalShelf.Add(decorateID, number);
        }
    }

    /// <summary>
    /// 我的装饰仓库地板
    /// </summary>
    public void MyDecorateWarehouse_floorInit()
    {
        // Same ID-to-count layout as the other warehouse loaders, reading the floor table.
        MyData.sqliteDIC.dic_myDecorateWarehouse_floor = new Dictionary<string, int>();
        sqlStr = "select * from myDecorateWarehouse_floor";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string decorateID = aList[i][0].ToString();
            int number = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myDecorateWarehouse_floor.Add(decorateID, number);
        }
    }

    /// <summary>
    /// 我的装饰仓库机械
    /// </summary>
    public void MyDecorateWarehouse_MachineShelfInit()
    {
        // Same ID-to-count layout, reading the machine shelf table.
        MyData.sqliteDIC.dic_myDecorateWarehouse_MachineShelf = new Dictionary<string, int>();
        sqlStr = "select * from myDecorateWarehouse_MachineShelf";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string decorateID = aList[i][0].ToString();
            int number = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myDecorateWarehouse_MachineShelf.Add(decorateID, number);
        }
    }

    /// <summary>
    /// 我的装饰仓库饰品
    /// </summary>
    public void MyDecorateWarehouse_ornamentInit()
    {
        // Same ID-to-count layout, reading the ornament table.
        MyData.sqliteDIC.dic_myDecorateWarehouse_ornament = new Dictionary<string, int>();
        sqlStr = "select * from myDecorateWarehouse_ornament";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string decorateID = aList[i][0].ToString();
            int number = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myDecorateWarehouse_ornament.Add(decorateID, number);
        }
    }

    /// <summary>
    /// 我的装饰仓库宠物
    /// </summary>
    public void MyDecorateWarehouse_PetShelfInit()
    {
        // Same ID-to-count layout, reading the pet shelf table.
        MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf = new Dictionary<string, int>();
        sqlStr = "select * from myDecorateWarehouse_PetShelf";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string decorateID = aList[i][0].ToString();
            int number = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf.Add(decorateID, number);
        }
    }

    /// <summary>
    /// 我的装饰仓库植物
    /// </summary>
    public void MyDecorateWarehouse_PlantShelfInit()
    {
        // Same ID-to-count layout, reading the plant shelf table.
        MyData.sqliteDIC.dic_myDecorateWarehouse_PlantShelf = new Dictionary<string, int>();
        sqlStr = "select * from myDecorateWarehouse_PlantShelf";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string decorateID = aList[i][0].ToString();
            int number = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myDecorateWarehouse_PlantShelf.Add(decorateID, number);
        }
    }

    /// <summary>
    /// 我的装饰仓库玩具
    /// </summary>
    public void MyDecorateWarehouse_ToyShelfInit()
    {
        // Same ID-to-count layout, reading the toy shelf table.
        MyData.sqliteDIC.dic_myDecorateWarehouse_ToyShelf = new Dictionary<string, int>();
        sqlStr = "select * from myDecorateWarehouse_ToyShelf";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string decorateID = aList[i][0].ToString();
            int number = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myDecorateWarehouse_ToyShelf.Add(decorateID, number);
        }
    }

    /// <summary>
    /// 我的装饰仓库壁挂
    /// </summary>
    public void MyDecorateWarehouse_wallDecorationInit()
    {
        // Same ID-to-count layout, reading the wall decoration table.
        MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration = new Dictionary<string, int>();
        sqlStr = "select * from myDecorateWarehouse_wallDecoration";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string decorateID = aList[i][0].ToString();
            int number = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration.Add(decorateID, number);
        }
    }

    /// <summary>
    /// 我的装饰仓库壁纸
    /// </summary>
    public void MyDecorateWarehouse_wallpaperInit()
    {
        // Same ID-to-count layout, reading the wallpaper table.
        MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper = new Dictionary<string, int>();
        sqlStr = "select * from myDecorateWarehouse_wallpaper";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string decorateID = aList[i][0].ToString();
            int number = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper.Add(decorateID, number);
        }
    }

    /// <summary>
    /// 我的图纸
    /// </summary>
    public void MyDrawingInit()
    {
        // Three dictionaries are rebuilt together and end up referencing the same MyDrawingDB
        // objects: two keyed by DrawingID and one keyed by DrawingName.
        MyData.myHaveDrawingWithIageId = new Dictionary<int, MyDrawingDB>();
        MyData.myHaveDrawingWithIageName = new Dictionary<string, MyDrawingDB>();
        MyData.sqliteDIC.dic_myDrawing = new Dictionary<int, MyDrawingDB>();
        sqlStr = "select * from myDrawing";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            MyDrawingDB drawing = new MyDrawingDB();
            drawing.DrawingID = Convert.ToInt32(aList[i][0]);
            drawing.TimeStemp = Convert.ToInt64(aList[i][1]);
            drawing.IsShow = Convert.ToInt32(aList[i][2]);
            drawing.DrawingName = aList[i][3].ToString();
            MyData.sqliteDIC.dic_myDrawing.Add(drawing.DrawingID, drawing);

            MyData.myHaveDrawingWithIageId.Add(drawing.DrawingID, drawing);
            // Drawing names must be unique as well as IDs. A repeated name throws here, after that
            // row has already been added to both ID-keyed dictionaries.
            MyData.myHaveDrawingWithIageName.Add(drawing.DrawingName, drawing);
        }
    }

    /// <summary>
    /// 我的图纸碎片
    /// </summary>
    public void MyDrawingChipInit()
    {
        // Keyed by DrawingID in column 0; columns 1 to 3 give ChipNum, CanUp and ChipCount.
        MyData.sqliteDIC.dic_myDrawingChip = new Dictionary<int, MyDrawingChip>();
        sqlStr = "select * from myDrawingChip";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            MyDrawingChip drawingChip = new MyDrawingChip();
            drawingChip.DrawingID = Convert.ToInt32(aList[i][0]);
            drawingChip.ChipNum = Convert.ToInt32(aList[i][1]);
            drawingChip.CanUp = Convert.ToInt32(aList[i][2]);
            drawingChip.ChipCount = Convert.ToInt32(aList[i][3]);
            MyData.sqliteDIC.dic_myDrawingChip.Add(drawingChip.DrawingID, drawingChip);
        }
    }

    /// <summary>
    /// 我的打开卡牌族
    /// </summary>
    public void MyEggPoolInit()
    {
        // Keyed by pool Id in column 0, holding the level from column 1 and the timestamp from
        // column 2.
        MyData.sqliteDIC.dic_myEggPool = new Dictionary<int, MyEggPool>();
        sqlStr = "select * from myEggPool";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            MyEggPool myEggPool = new MyEggPool();
            myEggPool.Id = Convert.ToInt32(aList[i][0]);
            myEggPool.Level = Convert.ToInt32(aList[i][1]);
            myEggPool.TimeStemp = Convert.ToInt64(aList[i][2]);
            MyData.sqliteDIC.dic_myEggPool.Add(myEggPool.Id, myEggPool);
        }
    }

    /// <summary>
    /// 我的卡牌族图纸(图纸ID，碎片数量)
    /// </summary>
    public void MyEggPoolDrawingInit()
    {
        // Maps the ID in column 0 directly to the int in column 1, with no wrapper object.
        MyData.sqliteDIC.dic_myEggPoolDrawing = new Dictionary<int, int>();
        sqlStr = "select * from myEggPoolDrawing";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            MyData.sqliteDIC.dic_myEggPoolDrawing.Add(Convert.ToInt32(aList[i][0]), Convert.ToInt32(aList[i][1]));
        }
    }

    /// <summary>
    /// 我的首次操作
    /// </summary>
    public void MyFirstOperationInit()
    {
        // Only column 0 is read, and it is used as both key and value, so the dictionary acts as a
        // set of operation names.
        MyData.sqliteDIC.dic_myFirstOperation = new Dictionary<string, string>();
        sqlStr = "select * from myFirstOperation";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            MyData.sqliteDIC.dic_myFirstOperation.Add(aList[i][0].ToString(), aList[i][0].ToString());
        }
    }

    /// <summary>
    /// 我的好友基本信息
    /// </summary>
    public void MyFriendInit()
    {
        // Columns 0 to 2 go to the MyFriend constructor, and the entry is keyed by the ID in
        // column 0.
        MyData.sqliteDIC.dic_myFriend = new Dictionary<string, MyFriend>();
        sqlStr = "select * from myFriend";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string pID = aList[i][0].ToString();
            string pName = aList[i][1].ToString();
            string pImg = aList[i][2].ToString();

            MyFriend friend = new MyFriend(pID, pName, pImg);
            MyData.sqliteDIC.dic_myFriend.Add(pID, friend);
        }

    }

    /// <summary>
    /// 我的好友标识信息
    /// </summary>
    public void MyFriendFlagInit()
    {
        // Maps each friend ID in column 0 to the flag value in column 1.
        MyData.sqliteDIC.dic_myFriendFlag = new Dictionary<string, int>();
        sqlStr = "select * from myFriendFlag";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string friendID = aList[i][0].ToString();
            int myFlag = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myFriendFlag.Add(friendID, myFlag);
        }
    }

    /// <summary>
    /// 我的好友互动评分信息
    /// </summary>
    public void MyFriendInteractionInit()
    {
        // Keyed by the ID in column 0. The four counts in columns 1 to 4 go to the constructor in
        // the order good, passable, bad, visit.
        MyData.sqliteDIC.dic_myFriendInteraction = new Dictionary<string, MyFriendInteraction>();
        sqlStr = "select * from myFriendInteraction";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            string myID = aList[i][0].ToString();
            int NumGood = Convert.ToInt32(aList[i][1]);
            int NumPassable = Convert.ToInt32(aList[i][2]);
            int NumBad = Convert.ToInt32(aList[i][3]);
            int NumVisit = Convert.ToInt32(aList[i][4]);
            MyFriendInteraction interaction = new MyFriendInteraction(myID, NumGood, NumPassable, NumBad, NumVisit);
            MyData.sqliteDIC.dic_myFriendInteraction.Add(myID, interaction);
        }
    }

    /// <summary>
    /// 我的好友留言
    /// </summary>
    public void MyFriendMessageInit()
    {
        // Replies are loaded first so the message pass below can attach them. Because of "order by
        // time desc", each per-message list is newest first; for example, replies to message 5 at
        // times 300 and 100 end up as [300, 100].
        sqlStr = "select * from myFriendMessageRevert order by time desc";
        List<ArrayList> aList = SelectAllData(sqlStr);
        MyData.sqliteDIC.dic_myFriendMessageRevert = new Dictionary<int, List<FriendReplay>>();
        for (int i = 0; i < aList.Count; i++)
        {
            FriendReplay friendReplay = new FriendReplay();
            friendReplay.messageID = Convert.ToInt32(aList[i][0]);
            friendReplay.makeID = aList[i][1].ToString();
            friendReplay.revertID = aList[i][2].ToString();
            friendReplay.time = Convert.ToInt64(aList[i][3]);
            friendReplay.content = aList[i][4].ToString();
            // The first reply for a message ID creates its list, and later replies with the same
            // ID append to it. Duplicate message IDs are therefore expected in this table, unlike
            // in the others.
            if (MyData.sqliteDIC.dic_myFriendMessageRevert.ContainsKey(friendReplay.messageID))
            {
                MyData.sqliteDIC.dic_myFriendMessageRevert[friendReplay.messageID].Add(friendReplay);
            }
            else
            {
                List<FriendReplay> list = new List<FriendReplay>();
                list.Add(friendReplay);
                MyData.sqliteDIC.dic_myFriendMessageRevert.Add(friendReplay.messageID, list);
            }


        }

        MyData.sqliteDIC.dic_myFriendMessage = new Dictionary<int, MyFriendMessage>();
        sqlStr = "select * from myFriendMessage order by time desc";
        aList = SelectAllData(sqlStr);
        for (int i = 0; i < aList.Count; i++)
        {
            MyFriendMessage message = new MyFriendMessage();
            message.messageID = Convert.ToInt32(aList[i][0]);
            message.playerID = aList[i][1].ToString();
            message.time = Convert.ToInt64(aList[i][2]);
            message.content = aList[i][3].ToString();


            // A message with no replies gets null rather than an empty list, so code reading
            // friendReplay must check for null. A message with replies shares the same list object
            // stored in dic_myFriendMessageRevert.
            if (MyData.sqliteDIC.dic_myFriendMessageRevert.ContainsKey(message.messageID))
            {
                message.friendReplay = MyData.sqliteDIC.dic_myFriendMessageRevert[message.messageID];
            }
            else
            {
                message.friendReplay = null;
            }

            MyData.sqliteDIC.dic_myFriendMessage.Add(message.messageID, message);

        }
    }

    /// <summary>
    /// 我的GoogleGa数据
    /// </summary>
    public void MyGaEventTypeInit()
    {
        // Maps each event type parsed from column 0 to the int in column 1. An unknown name throws
        // from Enum.Parse.
        MyData.sqliteDIC.dic_myGaEventType = new Dictionary<GaEventType, int>();
        sqlStr = "select * from myGaEventType";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            GaEventType eventType = (GaEventType)Enum.Parse(typeof(GaEventType), aList[i][0].ToString());
            int number = Convert.ToInt32(aList[i][1]);
            MyData.sqliteDIC.dic_myGaEventType.Add(eventType, number);
        }
    }

    /// <summary>
    /// 我的礼包
    /// </summary>
    public void MyGiftPackageInit()
    {
        sqlStr = "select * from myGiftPackage";
        List<ArrayList> aList = SelectAllData(sqlStr);
        // A single object is loaded here, not a dictionary. A null or empty result leaves
        // myGiftPackage null, and when there are several rows only the first row is used.
        if (aList == null || aList.Count == 0)
        {
            MyData.sqliteDIC.myGiftPackage = null;
        }
        else
        {
            MyData.sqliteDIC.myGiftPackage = new MyGiftPackageDB();
            MyData.sqliteDIC.myGiftPackage.GiftPackageId = Convert.ToInt32(aList[0][0]);
            MyData.sqliteDIC.myGiftPackage.CycleStartTimeStamp = Convert.ToInt64(aList[0][1]);
        }
    }

    /// <summary>
    /// 我的头像Img信息
    /// </summary>
    public void MyHeadImgInit()
    {
        // Keyed by the image name in column 0, which is also the only field set on the
        // PlayerImage.
        MyData.sqliteDIC.dic_myHeadImg = new Dictionary<string, PlayerImage>();
        sqlStr = "select * from myHeadImg";
        List<ArrayList> aList = SelectAllData(sqlStr);

        for (int i = 0; i < aList.Count; i++)
        {
            PlayerImage headImg = new PlayerImage();
            string imgName = aList[i][0].ToString();
            headImg.imgName = imgName;
            MyData.sqliteDIC.dic_myHeadImg.Add(imgName, headImg);
        }
    }

    
}
