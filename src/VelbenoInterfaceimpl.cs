/*
 * Copies the server's login message into the global player object and the dictionaries under
 * MyData.sqliteDIC, one section per kind of data. Each section replaces its dictionary with a new
 * empty one before filling it, so entries from an earlier login are dropped. Several sections end
 * with a call on the SqliteMethodImplementation singleton, made only after that dictionary is
 * filled. UpdateData runs OnInit and then hands the message to SendSocket.
 */
using proto;
using ResponseUserMsg = proto.ResponseUserMsg;
using System;
using System.Collections.Generic;

public class VelbenoInterfaceimpl : Proxy<VelbenoInterfaceimpl>, VelbenoInterface
{

    public VelbenoInterfaceimpl()
    {
    }

    public override void OnInit() {
        base.OnInit();
	}

    /// <summary>
    /// 用户登录
    /// </summary>
    public void initLogin(ResponseUserMsg.UserMsg value)
    {
        // Every login builds a fresh player object, so no field from an earlier session carries
        // over.
        MyData.player = new MyPlayer();
        MyData.player.PlayerID = value.accountid;
        MyData.player.PlayerInvitationCode = value.playerInvitationCode;
        MyData.player.NickName = value.nickname;
        MyData.player.Grade = value.grade;
        MyData.player.Gold = value.gold;
        MyData.player.Diamond = value.diamond;
        MyData.player.Experience = value.experience;
        MyData.player.Popularity = value.popularity;
        MyData.player.Friendship = value.friendship;
        MyData.player.PlayerPic = value.playerPic;
        MyData.player.Signature = value.signature;
        MyData.player.Like = value.like;
        MyData.player.Sex = value.sex;
        MyData.sqliteDIC.myPlayer = MyData.player;

        // 我的碎片
        MyData.sqliteDIC.dic_myDrawingChip = new Dictionary<int, MyDrawingChip>();
        // Chips are keyed by drawing ID through Add, so two chips for the same drawing throw
        // ArgumentException and stop the rest of the login.
        for (int i = 0; i < value.myDrawingChips.Count; i++)
        {
            MyDrawingChip myChip = new MyDrawingChip();
            myChip.DrawingID = value.myDrawingChips[i].chipDrawingID;
            myChip.ChipNum = value.myDrawingChips[i].chipNum;
            // CanUp is not in the message; every chip starts at 0 here.
            myChip.CanUp = 0;
            myChip.ChipCount = value.myDrawingChips[i].chipCount;
            MyData.sqliteDIC.dic_myDrawingChip.Add(myChip.DrawingID, myChip);
        }
        SqliteMethodImplementation.GetInstance().GeMyDrawingChipInfo();

        // 镜像蛋池替换的画图
        MyData.sqliteDIC.dic_myEggPoolDrawing = new Dictionary<int, int>();
        // Maps each drawing ID to its rare value; a repeated drawing ID throws, as with chips.
        for (int i = 0; i < value.myEggPoolDrawings.Count; i++)
        {
            MyData.sqliteDIC.dic_myEggPoolDrawing.Add(value.myEggPoolDrawings[i].drawingID, value.myEggPoolDrawings[i].rare);
        }

        // 我的镜像蛋池
        MyData.sqliteDIC.dic_myEggPool = new Dictionary<int, MyEggPool>();
        for (int i = 0; i < value.myEggPools.Count; i++)
        {
            MyEggPool egg = new MyEggPool();
            egg.Id = value.myEggPools[i].id;
            // The message supplies only ID and time stamp, so every pool starts at level 0.
            egg.Level = 0;
            egg.TimeStemp = value.myEggPools[i].timeStamp;
            MyData.sqliteDIC.dic_myEggPool.Add(egg.Id, egg);
        }
        SqliteMethodImplementation.GetInstance().GetMyPoolAllRare();

        // 我的画图
        MyData.sqliteDIC.dic_myDrawing = new Dictionary<int, MyDrawingDB>();
        for (int i = 0; i < value.myDrawings.Count; i++)
        {
            MyDrawingDB myDrawing = new MyDrawingDB();
            myDrawing.DrawingID = value.myDrawings[i].drawingID;
            myDrawing.TimeStemp = value.myDrawings[i].timeStemp;
            myDrawing.IsShow = value.myDrawings[i].isShow;
            myDrawing.DrawingName = value.myDrawings[i].drawingName;
            // Duplicates are skipped rather than thrown, so the first entry for an ID or name
            // wins; the two MyData lookups below are not cleared by this method, so earlier
            // entries stay in them.
            if (!MyData.sqliteDIC.dic_myDrawing.ContainsKey(myDrawing.DrawingID))
            {
                MyData.sqliteDIC.dic_myDrawing.Add(myDrawing.DrawingID, myDrawing);
            }
            if (!MyData.myHaveDrawingWithIageId.ContainsKey(myDrawing.DrawingID))
            {
                MyData.myHaveDrawingWithIageId.Add(myDrawing.DrawingID, myDrawing);
            }
            // Keyed by name, so two drawings that share a name keep only the first.
            if (!MyData.myHaveDrawingWithIageName.ContainsKey(myDrawing.DrawingName))
            {
                MyData.myHaveDrawingWithIageName.Add(myDrawing.DrawingName, myDrawing);
            }
        }
        SqliteMethodImplementation.GetInstance().GetMyAllDrawingToDiction();

        // 我的材料集合
        MyData.sqliteDIC.dic_myMaterials = new Dictionary<int, int>();
        for (int i = 0; i < value.myListMaterials.Count; i++)
        {
            int id = value.myListMaterials[i].materialID;
            int num = value.myListMaterials[i].number;
            // A repeated material ID throws here.
            MyData.sqliteDIC.dic_myMaterials.Add(id, num);
        }
        SqliteMethodImplementation.GetInstance().GetAllMyMaterialDB();

        // 我的单例数据
        MyData.sqliteDIC.dic_mySingleData = new Dictionary<String, int>();
        for (int i = 0; i < value.mySingleDatas.Count; i++)
        {
            string id = value.mySingleDatas[i].dataID;
            int num = value.mySingleDatas[i].dataNum;
            // Unlike settings below, a repeated data ID overwrites, so the last value in the
            // message wins; for example values 3 then 5 for one ID leave 5.
            if (MyData.sqliteDIC.dic_mySingleData.ContainsKey(id))
            {
                MyData.sqliteDIC.dic_mySingleData[id] = num;
            }
            else
            {
                MyData.sqliteDIC.dic_mySingleData.Add(id, num);
            }
        }
        SqliteMethodImplementation.GetInstance().GetAllAssetsTable();
        // Reads dicMySingleData, not the dic_mySingleData filled above, and only after
        // GetAllAssetsTable has run.
        MyData.friendLimt = MyData.dicMySingleData[MySingleData.friendLimit];

        // gameTime 
        MyData.GAMETIME = value.nowtime;

        // 用户设置操作
        MyData.sqliteDIC.dic_mySetting = new Dictionary<string, int>();
        for (int i = 0; i < value.MySettings.Count; i++)
        {
            // The first value for a key wins; later duplicates are dropped.
            if (!MyData.sqliteDIC.dic_mySetting.ContainsKey(value.MySettings[i].myKey))
            {
                MyData.sqliteDIC.dic_mySetting.Add(value.MySettings[i].myKey, value.MySettings[i].myValue);
            }
        }

        // 头像
        MyData.sqliteDIC.dic_myHeadImg = new Dictionary<String, PlayerImage>();
        for (int i = 0; i < value.img.Count; i++)
        {
            PlayerImage playerImage = new PlayerImage();
            string temp = value.img[i].headImg;
            playerImage.imgName = temp;
            // Keyed by image name, so a repeated name throws.
            MyData.sqliteDIC.dic_myHeadImg.Add(temp, playerImage);
        }
    }

    public void UpdateData(object msg)
    {
        // base.OnInit runs again before each send, so every update repeats the proxy's setup.
        OnInit();
        SendSocket(msg);
    }
}
