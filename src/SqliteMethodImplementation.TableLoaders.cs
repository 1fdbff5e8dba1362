/*
 * Loads saved game state from the local SQLite database into in-memory collections on
 * MyData.sqliteDIC, with one public loader per table. Each loader writes its query into the shared
 * sqlStr field and runs it through SelectAllData, or SelectSingleData for MyLikeAll. It then
 * converts each returned ArrayList row by column position into a record or a key/value pair. Most
 * loaders put a fresh dictionary or list on MyData.sqliteDIC before filling it, so calling one
 * again discards the earlier in-memory contents. The single-row loaders either assign one new
 * object (null when the table is empty, for those that check) or write into an object that already
 * exists. Indexes follow the column order of select *, so each table's column order must match the
 * positions used here.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

//数据库方法应用接口
public partial class SqliteMethodImplementation
{
    //--------------------------------------
    #region my head last

    public void MyHeadlastInit()
    {
        // A new dictionary replaces the old one instead of being cleared, so any reference still
        // held to the previous instance keeps the stale data.
        MyData.sqliteDIC.dic_myHeadlast = new Dictionary<string, long>();
        // Because of order by time desc, rows arrive newest first; column 0 is the head name and
        // column 1 its time value, read as a long.
        sqlStr = "select * from myHeadlast order by time desc";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            string headname = currentResult_1[i][0].ToString();
            long time = Convert.ToInt64(currentResult_1[i][1]);
            // Add throws ArgumentException if the same head name appears in two rows, which aborts
            // the loop and leaves the dictionary only partly filled.
            MyData.sqliteDIC.dic_myHeadlast.Add(headname, time);
        }
    }
    #endregion
    //--------------------------------------

    //--------------------------------------
    #region myIndentBio

    //myIndent_BioIndent表初始化
    public void MyIndent_BioIndentInit()
    {
        // Each row becomes an Indent_BioIndent_DataBase keyed by its Id from column 0.
        MyData.sqliteDIC.dic_myIndent_BioIndent = new Dictionary<int, Indent_BioIndent_DataBase>();
        sqlStr = "select * from myIndent_BioIndent";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            Indent_BioIndent_DataBase data = new Indent_BioIndent_DataBase();
            // Columns 0 through 10 are read purely by position, so inserting or reordering a
            // column in myIndent_BioIndent would shift every later field.
            data.Id = Convert.ToInt32(currentResult_1[i][0]);
            data.NpcID = Convert.ToInt32(currentResult_1[i][1]);
            data.BiologyNumDemand = Convert.ToInt32(currentResult_1[i][2]);
            data.BoneIDDemand = Convert.ToInt32(currentResult_1[i][3]);
            data.DrawingIDDemand = Convert.ToInt32(currentResult_1[i][4]);
            // AttributeDemand and OriginDrawingDemand are kept as raw text; unlike the material
            // order loader below, nothing here splits them.
            data.AttributeDemand = currentResult_1[i][5].ToString();
            data.OriginDrawingDemand = currentResult_1[i][6].ToString();
            data.ExpNum = Convert.ToInt32(currentResult_1[i][7]);
            data.GoldCoefficient = Convert.ToInt32(currentResult_1[i][8]);
            data.DiamondNum = Convert.ToInt32(currentResult_1[i][9]);
            // The timestamp is read with ToInt64, so it may exceed the int range that ToInt32
            // would reject with an OverflowException.
            data.TimeStamp = Convert.ToInt64(currentResult_1[i][10]);
            // A repeated Id throws from Add, so ids in this table must be unique.
            MyData.sqliteDIC.dic_myIndent_BioIndent.Add(data.Id, data);
        }
    }
    #endregion

    //--------------------------------------
    #region myIndentMat
    //myIndent_MatIndent表初始化
    public void MyIndent_MatIndentInit()
    {
        // Material orders are keyed by Id from column 0, and each record carries both the raw
        // demand text and a parsed dictionary.
        MyData.sqliteDIC.dic_myIndent_MatIndent = new Dictionary<int, Indent_MatIndent_DataBase>();
        sqlStr = "select * from myIndent_MatIndent";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            Indent_MatIndent_DataBase data = new Indent_MatIndent_DataBase();
            data.Id = Convert.ToInt32(currentResult_1[i][0]);
            data.NpcID = Convert.ToInt32(currentResult_1[i][1]);
            // Column 2 is kept as the original text in StrMaterialDemand, next to the parsed form
            // built below.
            data.StrMaterialDemand = currentResult_1[i][2].ToString();
            // A new, empty dictionary is created for every row, so a row with no demand still gets
            // a non-null DicMaterialDemand.
            data.DicMaterialDemand = new Dictionary<int, int>();
            // The values "-1", "0" and the empty string all mean no materials and skip parsing;
            // the comparisons are exact and case-sensitive.
            if (!data.StrMaterialDemand.Equals("-1") && !data.StrMaterialDemand.Equals("0") && !data.StrMaterialDemand.Equals(string.Empty))
            {
                // The demand text is a list of entries split on '|', each entry written as
                // materialId*count. For example, "101*3|205*1" becomes the entries "101*3" and
                // "205*1", giving {101: 3, 205: 1}.
                string[] tempStr = data.StrMaterialDemand.Split(new char[] { '|' });
                for (int j = 0; j < tempStr.Length; j++)
                {
                    // Splitting "101*3" on '*' yields ["101", "3"]: index 0 is the material id and
                    // index 1 the required count.
                    string[] tempStr2 = tempStr[j].Split(new char[] { '*' });
                    // An entry without '*' leaves only one element, so reading [1] throws
                    // IndexOutOfRangeException. Non-numeric text throws FormatException, and a
                    // material id listed twice throws from Add.
                    data.DicMaterialDemand.Add(Convert.ToInt32(tempStr2[0]), Convert.ToInt32(tempStr2[1]));
                }
            }
            // After the demand text the columns continue with experience at 3, gold at 4, diamonds
            // at 5 and a long timestamp at 6.
            data.ExpNum = Convert.ToInt32(currentResult_1[i][3]);
            data.GoldNum = Convert.ToInt32(currentResult_1[i][4]);
            data.DiamondNum = Convert.ToInt32(currentResult_1[i][5]);
            data.TimeStamp = Convert.ToInt64(currentResult_1[i][6]);
            MyData.sqliteDIC.dic_myIndent_MatIndent.Add(data.Id, data);
        }
    }
    #endregion

    //--------------------------------------
    #region myInvitation
    //myInvitation表初始化
    public void MyInvitationInit()
    {
        // Invitations are keyed by their id from column 0, with the friend text and award flag
        // stored alongside.
        MyData.sqliteDIC.dic_myInvitation = new Dictionary<int, MyInvitationDB>();
        sqlStr = "select * from myInvitation";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyInvitationDB invitationData = new MyInvitationDB();
            invitationData.id = Convert.ToInt32(currentResult_1[i][0]);
            // The friend column is kept as text through ToString, so numeric values are stored in
            // their string form.
            invitationData.friend = currentResult_1[i][1].ToString();
            // isGetAward is stored as an int flag, not a bool, and its value is copied unchanged
            // from column 2.
            invitationData.isGetAward = Convert.ToInt32(currentResult_1[i][2]);
            // Duplicate ids throw from Add.
            MyData.sqliteDIC.dic_myInvitation.Add(invitationData.id, invitationData);
        }
    }
    #endregion

    //--------------------------------------
    #region myLikeAll
    /// <summary>
    /// MyLikeAll表初始化
    /// </summary>
    public void MyLikeAllInit()
    {
        // This loader fills a single counter, not a collection.
        sqlStr = "select * from MyLikeAll";
        // Whatever SelectSingleData returns is passed to Convert.ToInt32, so the stored value must
        // be numeric or numeric text; anything else throws.
        MyData.sqliteDIC.myLikeAll = Convert.ToInt32(SelectSingleData(sqlStr));
    }

    #endregion

    //--------------------------------------
    #region myLikeWeek
    /// <summary>
    /// myLikeWeek表初始化
    /// </summary>
    public void MyLikeWeekInit()
    {
        // Only the first row of myLikeWeek is used.
        sqlStr = "select * from myLikeWeek";
        // There is no empty check, so an empty table makes the [0] index throw
        // ArgumentOutOfRangeException.
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        // The fields are written into the existing MyData.sqliteDIC.myLikeWeek object rather than
        // a new one, so that object must already exist before this call.
        MyData.sqliteDIC.myLikeWeek.like = Convert.ToInt32(currentResult_1[0][0]);
        MyData.sqliteDIC.myLikeWeek.isGet = Convert.ToInt32(currentResult_1[0][1]);
    }
    #endregion

    //--------------------------------------
    #region myMaterials
    //myMaterials表初始化
    public void MyMaterialsInit()
    {
        // Materials map id (column 0) to the owned count (column 1).
        MyData.sqliteDIC.dic_myMaterials = new Dictionary<int, int>();
        sqlStr = "select * from myMaterials";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            int id = Convert.ToInt32(currentResult_1[i][0]);
            int num = Convert.ToInt32(currentResult_1[i][1]);
            // A material id that appears twice throws from Add.
            MyData.sqliteDIC.dic_myMaterials.Add(id, num);
        }
    }
    #endregion

    //--------------------------------------
    #region myMaterialShelf
    //myMaterialShelf表初始化
    public void MyMaterialShelfInit()
    {
        // Shelves are keyed by Id, which is column 6, not the first column; column 0 holds the
        // shelf name.
        MyData.sqliteDIC.dic_myMaterialShelf = new Dictionary<int, MySellMaterialDB>();
        sqlStr = "select * from myMaterialShelf";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MySellMaterialDB data = new MySellMaterialDB();
            data.ShelfName = currentResult_1[i][0].ToString();
            data.CurrentMaterialID = Convert.ToInt32(currentResult_1[i][1]);
            data.CurrentMaterialNum = Convert.ToInt32(currentResult_1[i][2]);
            data.Gold = Convert.ToInt32(currentResult_1[i][3]);
            // Direction and PointID are plain ints copied from columns 4 and 5 without range
            // checks.
            data.Direction = Convert.ToInt32(currentResult_1[i][4]);
            data.PointID = Convert.ToInt32(currentResult_1[i][5]);
            data.Id = Convert.ToInt32(currentResult_1[i][6]);
            // The field is spelled TimeStemp and read as a long from column 7.
            data.TimeStemp = Convert.ToInt64(currentResult_1[i][7]);
            MyData.sqliteDIC.dic_myMaterialShelf.Add(data.Id, data);
        }
    }
    #endregion

    //--------------------------------------
    #region myMaterialShelf_copy 
    //myMaterialShelf_copy表初始化
    public void MyMaterialShelf_copyInit()
    {
        // Uses the same MySellMaterialDB type and the same positions 0 through 6 as
        // MyMaterialShelfInit, but fills a separate dictionary so the two tables stay apart.
        MyData.sqliteDIC.dic_myMaterialShelf_copy = new Dictionary<int, MySellMaterialDB>();
        sqlStr = "select * from myMaterialShelf_copy";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MySellMaterialDB data = new MySellMaterialDB();
            data.ShelfName = currentResult_1[i][0].ToString();
            data.CurrentMaterialID = Convert.ToInt32(currentResult_1[i][1]);
            data.CurrentMaterialNum = Convert.ToInt32(currentResult_1[i][2]);
            data.Gold = Convert.ToInt32(currentResult_1[i][3]);
            data.Direction = Convert.ToInt32(currentResult_1[i][4]);
            data.PointID = Convert.ToInt32(currentResult_1[i][5]);
            data.Id = Convert.ToInt32(currentResult_1[i][6]);
            // Also keyed by Id from column 6, and a duplicate throws from Add.
            MyData.sqliteDIC.dic_myMaterialShelf_copy.Add(data.Id, data);
        }
    }
    #endregion

    //--------------------------------------
    #region myMaterialStorage
    //myMaterialStorage表初始化
    public void MyMaterialStorageInit()
    {
        // Storage entries are keyed by Id; Level and IsLock are stored as ints taken directly from
        // columns 1 and 2.
        MyData.sqliteDIC.dic_myMaterialStorage = new Dictionary<int, MaterialStoageDB>();
        sqlStr = "select * from myMaterialStorage";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MaterialStoageDB materialStoageDB = new MaterialStoageDB();
            materialStoageDB.Id = Convert.ToInt32(currentResult_1[i][0]);
            materialStoageDB.Level = Convert.ToInt32(currentResult_1[i][1]);
            materialStoageDB.IsLock = Convert.ToInt32(currentResult_1[i][2]);
            MyData.sqliteDIC.dic_myMaterialStorage.Add(materialStoageDB.Id, materialStoageDB);
        }
    }
    #endregion

    //--------------------------------------
    #region myNpcActivation
    //myNpcActivation表初始化
    public void MyNpcActivationInit()
    {
        // Maps an NPC id to a long timestamp; each NPC id may appear only once or Add throws.
        MyData.sqliteDIC.dic_myNpcActivation = new Dictionary<int, long>();
        sqlStr = "select * from myNpcActivation";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            int npcID = Convert.ToInt32(currentResult_1[i][0]);
            long timeStamp = Convert.ToInt64(currentResult_1[i][1]);
            MyData.sqliteDIC.dic_myNpcActivation.Add(npcID, timeStamp);
        }
    }
    #endregion

    //--------------------------------------
    #region myAllEvaluate 
    //myAllEvaluate表初始化
    public void MyAllEvaluateInit()
    {
        // Unlike the other loaders, this one groups rows by booth, so each BoothID maps to a list
        // of evaluations.
        MyData.sqliteDIC.dic_myNpcEvaluate = new Dictionary<int, List<MyNpcEvaluate>>();
        // The table read is myNpcEvaluate. Rows come newest first and are appended in that order,
        // so each booth's list is ordered newest to oldest.
        sqlStr = "select * from myNpcEvaluate order by time desc";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyNpcEvaluate data = new MyNpcEvaluate();
            data.BoothID = Convert.ToInt32(currentResult_1[i][0]);
            data.NpcID = Convert.ToInt32(currentResult_1[i][1]);
            data.Content = currentResult_1[i][2].ToString();
            // Column 3 is read with ToInt32, so it must fit in an int; the converted value is
            // passed to MyTools.GetYMD and its result stored in Time.
            data.Time = MyTools.GetYMD(Convert.ToInt32(currentResult_1[i][3]));
            // The first row for a booth creates its list and later rows append to it. For example,
            // rows for booths 5, 5 and 8 give {5: [row1, row2], 8: [row3]}.
            if (MyData.sqliteDIC.dic_myNpcEvaluate.ContainsKey(data.BoothID))
            {
                MyData.sqliteDIC.dic_myNpcEvaluate[data.BoothID].Add(data);
            }
            else
            {
                List<MyNpcEvaluate> tempList = new List<MyNpcEvaluate>();
                // The new list is registered first and then fetched again through the indexer;
                // adding straight to tempList would reach the same list.
                MyData.sqliteDIC.dic_myNpcEvaluate.Add(data.BoothID, tempList);
                MyData.sqliteDIC.dic_myNpcEvaluate[data.BoothID].Add(data);
            }
        }
    }
    #endregion

    //--------------------------------------
    #region myNpcStories
    //myNpcStories表初始化
    public void MyNpcStoriesInit()
    {
        // Stories are keyed by a string Id, so ids are compared as text, not as numbers.
        MyData.sqliteDIC.dic_myNpcStories = new Dictionary<string, MyNpcStoriesDB>();
        sqlStr = "select * from myNpcStories";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyNpcStoriesDB myNpcStoriesDB = new MyNpcStoriesDB();
            // Column 0 is kept as text via ToString; a duplicate Id throws from Add.
            myNpcStoriesDB.Id = currentResult_1[i][0].ToString();
            myNpcStoriesDB.GetTimeStamp = Convert.ToInt64(currentResult_1[i][1]);
            myNpcStoriesDB.IsSee = Convert.ToInt32(currentResult_1[i][2]);
            MyData.sqliteDIC.dic_myNpcStories.Add(myNpcStoriesDB.Id, myNpcStoriesDB);
        }
    }
    #endregion

    //--------------------------------------
    #region myPlayer
    //myPlayer表初始化
    public void MyPlayerInit()
    {
        //myPlayer表初始化
        sqlStr = "select * from myPlayer";
        // Only row 0 is read and any further rows are ignored. An empty table throws
        // ArgumentOutOfRangeException at the first index.
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        MyPlayer myPlayer = new MyPlayer();
        // Columns 0 through 7 are kept as text and columns 8 through 13 as ints, followed by text
        // at 14 and 15, an int at 16 and text at 17.
        myPlayer.PlayerID = currentResult_1[0][0].ToString();
        myPlayer.PlayerInvitationCode = currentResult_1[0][1].ToString();
        myPlayer.UserName = currentResult_1[0][2].ToString();
        myPlayer.Password = currentResult_1[0][3].ToString();
        myPlayer.PlayerPhone = currentResult_1[0][4].ToString();
        myPlayer.PlayerQQ = currentResult_1[0][5].ToString();
        myPlayer.PlayerWeiChart = currentResult_1[0][6].ToString();
        myPlayer.NickName = currentResult_1[0][7].ToString();
        // Numeric fields use ToInt32, so values stored in these columns must fit in an int.
        myPlayer.Grade = Convert.ToInt32(currentResult_1[0][8]);
        myPlayer.Gold = Convert.ToInt32(currentResult_1[0][9]);
        myPlayer.Diamond = Convert.ToInt32(currentResult_1[0][10]);
        myPlayer.Experience = Convert.ToInt32(currentResult_1[0][11]);
        myPlayer.Popularity = Convert.ToInt32(currentResult_1[0][12]);
        myPlayer.Friendship = Convert.ToInt32(currentResult_1[0][13]);
        myPlayer.PlayerPic = currentResult_1[0][14].ToString();
        myPlayer.Signature = currentResult_1[0][15].ToString();
        myPlayer.Like = Convert.ToInt32(currentResult_1[0][16]);
        myPlayer.Sex = currentResult_1[0][17].ToString();
        // A new MyPlayer object replaces the previous reference, so code holding the old object
        // does not see the reloaded values.
        MyData.sqliteDIC.myPlayer = myPlayer;
    }
    #endregion

    //--------------------------------------
    #region myProBioLine
    //myProBioLine表初始化
    public void MyProBioLineInit()
    {
        // Production lines are keyed by ProBioLineID from column 0.
        MyData.sqliteDIC.dic_myProBioLine = new Dictionary<int, MyProBioLine>();
        sqlStr = "select * from myProBioLine";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyProBioLine data = new MyProBioLine();
            data.ProBioLineID = Convert.ToInt32(currentResult_1[i][0]);
            data.IsOpen = Convert.ToInt32(currentResult_1[i][1]);
            // OpenTimeStamp is read as a long, while IsOpen is an int flag.
            data.OpenTimeStamp = Convert.ToInt64(currentResult_1[i][2]);
            MyData.sqliteDIC.dic_myProBioLine.Add(data.ProBioLineID, data);
        }
    }
    #endregion

    //--------------------------------------
    #region myProBioLocation
    //myProBioLocation表初始化
    public void MyProBioLocationInit()
    {
        // Production locations are keyed by ProLocationID from column 0, and each carries an int
        // ProLineID from column 1.
        MyData.sqliteDIC.dic_myProBioLocation = new Dictionary<int, MyProBioLocation>();
        sqlStr = "select * from myProBioLocation";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyProBioLocation data = new MyProBioLocation();
            data.ProLocationID = Convert.ToInt32(currentResult_1[i][0]);
            data.ProLineID = Convert.ToInt32(currentResult_1[i][1]);
            data.IsOpen = Convert.ToInt32(currentResult_1[i][2]);
            // IsOpen, IsMaking and IsFinish are separate int columns, each copied as-is.
            data.IsMaking = Convert.ToInt32(currentResult_1[i][3]);
            data.IsFinish = Convert.ToInt32(currentResult_1[i][4]);
            data.BoneID = Convert.ToInt32(currentResult_1[i][5]);
            // PartsID and BiologyId stay as raw strings; nothing here splits or validates them.
            data.PartsID = currentResult_1[i][6].ToString();
            data.TimeStamp_Start = Convert.ToInt64(currentResult_1[i][7]);
            // The start time is a long, but TimeCost is read with ToInt32 and must fit in an int.
            data.TimeCost = Convert.ToInt32(currentResult_1[i][8]);
            data.BiologyId = currentResult_1[i][9].ToString();
            data.Rare = Convert.ToInt32(currentResult_1[i][10]);
            MyData.sqliteDIC.dic_myProBioLocation.Add(data.ProLocationID, data);
        }
    }
    #endregion

    //--------------------------------------
    #region myProductionBuilding 
    //myProductionBuilding表初始化
    public void MyProductionBuildingInit()
    {
        // Buildings are keyed by BuildingID from column 0; BuildingNumberingID in column 1 is a
        // separate value.
        MyData.sqliteDIC.dic_myProductionBuilding = new Dictionary<int, MyProductionBuildingDataBase>();
        sqlStr = "select * from myProductionBuilding";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyProductionBuildingDataBase data = new MyProductionBuildingDataBase();
            data.BuildingID = Convert.ToInt32(currentResult_1[i][0]);
            data.BuildingNumberingID = Convert.ToInt32(currentResult_1[i][1]);
            data.BuildingLevel = Convert.ToInt32(currentResult_1[i][2]);
            // Enum.Parse accepts either a member name or numeric text. Numeric text such as "2"
            // gives the value 2 even if no member defines it, while an unknown name throws
            // ArgumentException.
            data.BuildingState = (MyProductionBuildingState)Enum.Parse(typeof(MyProductionBuildingState), currentResult_1[i][3].ToString());
            data.BiologyID = currentResult_1[i][4].ToString();
            data.StartTimeStamp = Convert.ToInt64(currentResult_1[i][5]);
            // StartTimeStamp and HarvestTimeStamp are longs; AccelerateTime and
            // StoredMaterialNumber are ints.
            data.HarvestTimeStamp = Convert.ToInt64(currentResult_1[i][6]);
            data.AccelerateTime = Convert.ToInt32(currentResult_1[i][7]);
            data.StoredMaterialNumber = Convert.ToInt32(currentResult_1[i][8]);
            data.BuildingPoint = Convert.ToInt32(currentResult_1[i][9]);
            data.Direction = Convert.ToInt32(currentResult_1[i][10]);
            MyData.sqliteDIC.dic_myProductionBuilding.Add(data.BuildingID, data);
        }
    }
    #endregion

    //--------------------------------------
    #region mySetting
    //mySetting表初始化
    public void MySettingInit()
    {
        // Settings map a string name to an int value.
        MyData.sqliteDIC.dic_mySetting = new Dictionary<string, int>();
        sqlStr = "select * from mySetting";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            // Duplicate names are skipped, so the first row wins. For example, rows ("music", 1)
            // and ("music", 0) leave music = 1.
            if (MyData.sqliteDIC.dic_mySetting.ContainsKey(currentResult_1[i][0].ToString()))
            {
                continue;
            }
            MyData.sqliteDIC.dic_mySetting.Add(currentResult_1[i][0].ToString(), Convert.ToInt32(currentResult_1[i][1]));
        }
    }
    #endregion

    //--------------------------------------
    #region mySignIn
    //mySignIn表初始化
    public void MySignInInit()
    {
        // This is a single-row table; only the first row is used.
        sqlStr = "select * from mySignIn";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        // An empty or null result sets mySignIn to null, so code that reads it must handle null.
        if (currentResult_1 == null || currentResult_1.Count == 0)
        {
            MyData.sqliteDIC.mySignIn = null;
        }
        else
        {
            MySignInDB mysSignIn = new MySignInDB();
            mysSignIn.Id = Convert.ToInt32(currentResult_1[0][0]);
            mysSignIn.CurrentIndex = Convert.ToInt32(currentResult_1[0][1]);
            // Both the day and the month timestamps are longs, and IsAdvanceBuy is an int flag.
            mysSignIn.LastTimeStamp_Day = Convert.ToInt64(currentResult_1[0][2]);
            mysSignIn.LastTimeStamp_Month = Convert.ToInt64(currentResult_1[0][3]);
            mysSignIn.IsAdvanceBuy = Convert.ToInt32(currentResult_1[0][4]);
            MyData.sqliteDIC.mySignIn = mysSignIn;
        }
    }
    #endregion

    //--------------------------------------
    #region mySevenday 

    /// <summary>
    /// mySevendayReward
    /// </summary>
    public void MySevendayReward()
    {
        // Loads the seven-day reward record, or null when the table has no rows.
        sqlStr = "select * from mySevendayReward";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        // An empty or null result stores null instead of a default record.
        if (currentResult_1 == null || currentResult_1.Count == 0)
        {
            MyData.sqliteDIC.mySevendayReward = null;
        }
        else
        {
            SevendayRewardDB data = new SevendayRewardDB();
            data.Id = Convert.ToInt32(currentResult_1[0][0]);
            data.StartTimeStamp = Convert.ToInt64(currentResult_1[0][1]);
            // Columns 2 through 8 hold the states for days 1 through 7, so day d comes from column
            // d + 1. Enum.ToObject does not validate, so an int outside the defined members is
            // stored unchanged. DicEveryDayState is not created here, so a new SevendayRewardDB
            // must already supply it.
            data.DicEveryDayState.Add(1, (SevendayRewardState)Enum.ToObject(typeof(SevendayRewardState), Convert.ToInt32(currentResult_1[0][2])));
            data.DicEveryDayState.Add(2, (SevendayRewardState)Enum.ToObject(typeof(SevendayRewardState), Convert.ToInt32(currentResult_1[0][3])));
            data.DicEveryDayState.Add(3, (SevendayRewardState)Enum.ToObject(typeof(SevendayRewardState), Convert.ToInt32(currentResult_1[0][4])));
            data.DicEveryDayState.Add(4, (SevendayRewardState)Enum.ToObject(typeof(SevendayRewardState), Convert.ToInt32(currentResult_1[0][5])));
            data.DicEveryDayState.Add(5, (SevendayRewardState)Enum.ToObject(typeof(SevendayRewardState), Convert.ToInt32(currentResult_1[0][6])));
            data.DicEveryDayState.Add(6, (SevendayRewardState)Enum.ToObject(typeof(SevendayRewardState), Convert.ToInt32(currentResult_1[0][7])));
            data.DicEveryDayState.Add(7, (SevendayRewardState)Enum.ToObject(typeof(SevendayRewardState), Convert.ToInt32(currentResult_1[0][8])));
            MyData.sqliteDIC.mySevendayReward = data;
        }
    }
    #endregion

    //--------------------------------------
    #region mySingleData   数据库表mySingleData的初始化方法 
    /// <summary>
    /// 数据库表 mySingleData的初始化方法 
    /// </summary>
    public void MySingleDataInit()
    {
        // Maps a string key in column 0 to an int in column 1.
        MyData.sqliteDIC.dic_mySingleData = new Dictionary<string, int>();
        sqlStr = "select * from mySingleData";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            string key = currentResult_1[i][0].ToString();
            int value = Convert.ToInt32(currentResult_1[i][1]);
            // Unlike MySettingInit, a repeated key is overwritten, so the last row wins. For
            // example, rows ("k", 1) and ("k", 4) leave k = 4.
            if (MyData.sqliteDIC.dic_mySingleData.ContainsKey(key))
            {
                MyData.sqliteDIC.dic_mySingleData[key] = value;
            }
            else
            {
                MyData.sqliteDIC.dic_mySingleData.Add(key, value);
            }
        }
    }
    #endregion

    //--------------------------------------
    #region myStoryLine_Goods 
    /// <summary>
    /// myStoryLine_Goods
    /// </summary>
    public void MyStoryLine_GoodsInit()
    {
        // Story goods are keyed by GoodsID; the obtain time is a long and IsSee an int flag.
        MyData.sqliteDIC.dic_myStoryLine_Goods = new Dictionary<int, MyStoryLine_GoodsDB>();
        sqlStr = "select * from myStoryLine_Goods";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyStoryLine_GoodsDB data = new MyStoryLine_GoodsDB();
            data.GoodsID = Convert.ToInt32(currentResult_1[i][0]);
            data.ObtainTime = Convert.ToInt64(currentResult_1[i][1]);
            data.IsSee = Convert.ToInt32(currentResult_1[i][2]);
            // A GoodsID that appears twice throws from Add.
            MyData.sqliteDIC.dic_myStoryLine_Goods.Add(data.GoodsID, data);
        }
    }

    #endregion

    //--------------------------------------
    #region myStoryLine_Letter
    /// <summary>
    /// myStoryLine_Letter
    /// </summary>
    public void MyStoryLine_LetterInit()
    {
        // Letters have the same three-column shape as the goods table and are keyed by LetterID.
        MyData.sqliteDIC.dic_myStoryLine_Letter = new Dictionary<int, MyStoryLine_LetterDB>();
        sqlStr = "select * from myStoryLine_Letter";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyStoryLine_LetterDB data = new MyStoryLine_LetterDB();
            data.LetterID = Convert.ToInt32(currentResult_1[i][0]);
            data.ObtainTime = Convert.ToInt64(currentResult_1[i][1]);
            data.IsSee = Convert.ToInt32(currentResult_1[i][2]);
            // A LetterID that appears twice throws from Add.
            MyData.sqliteDIC.dic_myStoryLine_Letter.Add(data.LetterID, data);
        }
    }

    #endregion

    //--------------------------------------
    #region myStoryLine_Task
    /// <summary>
    /// myStoryLine_Task
    /// </summary>
    public void MyStoryLine_TaskInit()
    {
        // Only the first row of the story task table is used.
        sqlStr = "select * from myStoryLine_Task";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        // An empty or null result stores null, so readers of myStoryLine_Task must check for it.
        if (currentResult_1 == null || currentResult_1.Count == 0)
        {
            MyData.sqliteDIC.myStoryLine_Task = null;
        }
        else
        {
            MySL_TaskDB data = new MySL_TaskDB();
            // All five fields are ints: task id, progress, a delivered flag, and the gold and
            // experience rewards.
            data.CurrentSL_TaskID = Convert.ToInt32(currentResult_1[0][0]);
            data.CurrentSL_TaskSchedule = Convert.ToInt32(currentResult_1[0][1]);
            data.IsDeliverFinish = Convert.ToInt32(currentResult_1[0][2]);
            data.RewardGoldNumber = Convert.ToInt32(currentResult_1[0][3]);
            data.RewardExpNumber = Convert.ToInt32(currentResult_1[0][4]);
            MyData.sqliteDIC.myStoryLine_Task = data;
        }
    }
    #endregion

    //--------------------------------------
    #region myStoryLine_TaskTarget
    /// <summary>
    /// myStoryLine_TaskTarget
    /// </summary>
    public void MyStoryLine_TaskTargetInit()
    {
        // Targets go into a list, not a dictionary, so rows have no key and duplicates are kept.
        MyData.sqliteDIC.list_myStoryLine_TaskTarget = new List<MySL_TaskTargetDB>();
        // The query has no order by, so the list follows whatever row order the database returns.
        sqlStr = "select * from myStoryLine_TaskTarget";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MySL_TaskTargetDB data = new MySL_TaskTargetDB();
            data.SL_TaskTargetType = Convert.ToInt32(currentResult_1[i][0]);
            data.SL_TaskTargetEvent = Convert.ToInt32(currentResult_1[i][1]);
            data.SL_TaskTargetDemandNum = Convert.ToInt32(currentResult_1[i][2]);
            data.SL_TaskTargetCurrentNum = Convert.ToInt32(currentResult_1[i][3]);
            data.SL_TaskTargetIsFinish = Convert.ToInt32(currentResult_1[i][4]);
            MyData.sqliteDIC.list_myStoryLine_TaskTarget.Add(data);
        }
    }
    #endregion

    //--------------------------------------
    #region mySystemTask 

    /// <summary>
    /// mySystemTask
    /// </summary>
    public void MySystemTaskInit()
    {
        // System tasks are gathered into a dictionary of SystemTaskDB records.
        MyData.sqliteDIC.dic_mySystemTask = new Dictionary<int, SystemTaskDB>();
        sqlStr = "select * from mySystemTask";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            SystemTaskDB data = new SystemTaskDB();
            // Column 0 is read into id, but the dictionary is not keyed by it.
            data.id = Convert.ToInt32(currentResult_1[i][0]);
            data.taskID = Convert.ToInt32(currentResult_1[i][1]);
            data.eventType = Convert.ToInt32(currentResult_1[i][2]);
            data.eventID = Convert.ToInt32(currentResult_1[i][3]);
            data.currentFinishNum = Convert.ToInt32(currentResult_1[i][4]);
            data.demandNum = Convert.ToInt32(currentResult_1[i][5]);
            data.targetIsFinish = Convert.ToInt32(currentResult_1[i][6]);

            // The key is taskID from column 1, so two rows with the same taskID throw from Add
            // even if their ids differ.
            MyData.sqliteDIC.dic_mySystemTask.Add(data.taskID, data);
        }
    }
    #endregion

    //--------------------------------------
    #region mySystemTaskFinishID 
    /// <summary>
    /// mySystemTaskFinishID
    /// </summary>
    public void MySystemTaskFinishIDInit()
    {
        // Each finished task id maps to itself, so the dictionary works as a set where membership
        // means finished.
        MyData.sqliteDIC.dic_mySystemTaskFinishID = new Dictionary<int, int>();
        sqlStr = "select * from mySystemTaskFinishID";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            int id = Convert.ToInt32(currentResult_1[i][0]);

            // A repeated id throws from Add.
            MyData.sqliteDIC.dic_mySystemTaskFinishID.Add(id, id);
        }
    }
    #endregion

    //--------------------------------------
    #region myTargetTask

    //TargetTask表初始化
    public void MyTargetTaskInit()
    {
        // Target tasks are keyed by Id from column 0, with TaskID held as a separate field.
        MyData.sqliteDIC.dic_myTargetTask = new Dictionary<int, MyTargetTaskDB>();
        sqlStr = "select * from myTargetTask";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyTargetTaskDB data = new MyTargetTaskDB();
            data.Id = Convert.ToInt32(currentResult_1[i][0]);
            data.TaskID = Convert.ToInt32(currentResult_1[i][1]);
            data.EventType = Convert.ToInt32(currentResult_1[i][2]);
            data.EventID = Convert.ToInt32(currentResult_1[i][3]);
            data.CurrentFinishNum = Convert.ToInt32(currentResult_1[i][4]);
            data.DemandNum = Convert.ToInt32(currentResult_1[i][5]);
            data.TargetIsFinish = Convert.ToInt32(currentResult_1[i][6]);
            // StartWaitTimeStamp is the only long column; the three reward amounts after it are
            // ints.
            data.StartWaitTimeStamp = Convert.ToInt64(currentResult_1[i][7]);
            data.ExpNumber = Convert.ToInt32(currentResult_1[i][8]);
            data.GoldNumber = Convert.ToInt32(currentResult_1[i][9]);
            data.DiamondNumber = Convert.ToInt32(currentResult_1[i][10]);

            MyData.sqliteDIC.dic_myTargetTask.Add(data.Id, data);
        }
    }
    #endregion

    //--------------------------------------
    #region myTargetTaskSuperGift

    //myTargetTaskSuperGift表初始化
    public void MyTargetTaskSuperGiftInit()
    {
        // This is a single-row table holding the counters for the target task gifts.
        sqlStr = "select * from myTargetTaskSuperGift";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        // An empty or null result stores null, so readers must check for it.
        if (currentResult_1 == null || currentResult_1.Count == 0)
        {
            MyData.sqliteDIC.myTargetTaskSuperGiftDB = null;
        }
        else
        {
            MyTargetTaskSuperGiftDB data = new MyTargetTaskSuperGiftDB();
            data.tt_currentFinishTaskNum = Convert.ToInt32(currentResult_1[0][0]);
            data.tt_totalFinishTaskNum = Convert.ToInt32(currentResult_1[0][1]);
            // Four separate receive flags come from columns 2 through 5, one for each gift.
            data.tt_SuperGiftIsReceive_1 = Convert.ToInt32(currentResult_1[0][2]);
            data.tt_SuperGiftIsReceive_2 = Convert.ToInt32(currentResult_1[0][3]);
            data.tt_SuperGiftIsReceive_3 = Convert.ToInt32(currentResult_1[0][4]);
            data.tt_SuperGiftIsReceive_4 = Convert.ToInt32(currentResult_1[0][5]);

            MyData.sqliteDIC.myTargetTaskSuperGiftDB = data;
        }
    }
    #endregion

    //--------------------------------------
    #region myTravelBusinessman 
    /// <summary>
    /// myTravelBusinessman
    /// </summary>
    public void MyTravelBusinessmanInit()
    {
        // Merchant items are keyed by ItemID from column 0.
        MyData.sqliteDIC.dic_myTravelBusinessman = new Dictionary<int, MyBusinessmanDB>();
        sqlStr = "select * from myTravelBusinessman";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyBusinessmanDB data = new MyBusinessmanDB();
            data.ItemID = Convert.ToInt32(currentResult_1[i][0]);
            data.CommodityIdentifier = Convert.ToInt32(currentResult_1[i][1]);
            data.CommodityNumber = Convert.ToInt32(currentResult_1[i][2]);
            // CurrencyType is kept as text, while CurrencyID and CurrencyNum are ints.
            data.CurrencyType = currentResult_1[i][3].ToString();
            data.CurrencyID = Convert.ToInt32(currentResult_1[i][4]);
            data.CurrencyNum = Convert.ToInt32(currentResult_1[i][5]);
            // IsDiscount and DiscountPrice are stored independently; nothing here links the price
            // to the flag.
            data.IsDiscount = Convert.ToInt32(currentResult_1[i][6]);
            data.DiscountPrice = Convert.ToInt32(currentResult_1[i][7]);
            data.IsSold = Convert.ToInt32(currentResult_1[i][8]);
            MyData.sqliteDIC.dic_myTravelBusinessman.Add(data.ItemID, data);
        }
    }
    #endregion

    //--------------------------------------
    #region shop_floor 

    /// <summary>
    /// shop_floor
    /// </summary>
    public void Shop_floorInit()
    {
        // Floor decorations are keyed by id, with decorateID stored as text and decoratePoint as
        // an int.
        MyData.sqliteDIC.dic_shop_floor = new Dictionary<int, MyShoppingFloorDB>();
        sqlStr = "select * from shop_floor";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyShoppingFloorDB data = new MyShoppingFloorDB();
            data.id = Convert.ToInt32(currentResult_1[i][0]);
            data.decorateID = currentResult_1[i][1].ToString();
            data.decoratePoint = Convert.ToInt32(currentResult_1[i][2]);

            MyData.sqliteDIC.dic_shop_floor.Add(data.id, data);
        }
    }
    #endregion

    //--------------------------------------
    #region shop_floor_copy 
    /// <summary>
    /// shop_floor_copy
    /// </summary>
    public void Shop_floor_copyInit()
    {
        // Same three-column layout and type as shop_floor, but filled into a separate dictionary.
        MyData.sqliteDIC.dic_shop_floor_copy = new Dictionary<int, MyShoppingFloorDB>();
        sqlStr = "select * from shop_floor_copy";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyShoppingFloorDB data = new MyShoppingFloorDB();
            data.id = Convert.ToInt32(currentResult_1[i][0]);
            data.decorateID = currentResult_1[i][1].ToString();
            data.decoratePoint = Convert.ToInt32(currentResult_1[i][2]);

            MyData.sqliteDIC.dic_shop_floor_copy.Add(data.id, data);
        }
    }
    #endregion

    //--------------------------------------
    #region shop_ornament 
    /// <summary>
    /// shop_ornament
    /// </summary>
    public void Shop_ornamentInit()
    {
        // Ornaments add a direction column at position 3 to the floor layout.
        MyData.sqliteDIC.dic_shop_ornament = new Dictionary<int, MyShoppingOrnamentDB>();
        sqlStr = "select * from shop_ornament";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyShoppingOrnamentDB data = new MyShoppingOrnamentDB();
            data.id = Convert.ToInt32(currentResult_1[i][0]);
            data.decorateID = currentResult_1[i][1].ToString();
            data.decoratePoint = Convert.ToInt32(currentResult_1[i][2]);
            data.direction = Convert.ToInt32(currentResult_1[i][3]);
            MyData.sqliteDIC.dic_shop_ornament.Add(data.id, data);
        }
    }
    #endregion

    //--------------------------------------
    #region shop_ornament_copy 
    /// <summary>
    /// shop_ornament_copy
    /// </summary>
    public void Shop_ornament_copyInit()
    {
        // Same layout and type as shop_ornament, but kept in its own dictionary.
        MyData.sqliteDIC.dic_shop_ornament_copy = new Dictionary<int, MyShoppingOrnamentDB>();
        sqlStr = "select * from shop_ornament_copy";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MyShoppingOrnamentDB data = new MyShoppingOrnamentDB();
            data.id = Convert.ToInt32(currentResult_1[i][0]);
            data.decorateID = currentResult_1[i][1].ToString();
            data.decoratePoint = Convert.ToInt32(currentResult_1[i][2]);
            data.direction = Convert.ToInt32(currentResult_1[i][3]);
            MyData.sqliteDIC.dic_shop_ornament_copy.Add(data.id, data);
        }
    }
    #endregion

    //--------------------------------------
    #region shop_ornament_system
    /// <summary>
    /// shop_ornament_system
    /// </summary>
    public void Shop_ornament_systemInit()
    {
        // Same four columns as the ornament tables, but loaded into MySystemOrnamentDB records.
        MyData.sqliteDIC.dic_shop_ornament_system = new Dictionary<int, MySystemOrnamentDB>();
        sqlStr = "select * from shop_ornament_system";
        List<ArrayList> currentResult_1 = SelectAllData(sqlStr);
        for (int i = 0; i < currentResult_1.Count; i++)
        {
            MySystemOrnamentDB data = new MySystemOrnamentDB();
            data.id = Convert.ToInt32(currentResult_1[i][0]);
            data.decorateID = currentResult_1[i][1].ToString();
            data.decoratePoint = Convert.ToInt32(currentResult_1[i][2]);
            data.direction = Convert.ToInt32(currentResult_1[i][3]);
            // A repeated id throws from Add.
            MyData.sqliteDIC.dic_shop_ornament_system.Add(data.id, data);
        }
    }
    #endregion

    //--------------------------------------
}
