// Stands in for the game server: the answer to each request the client waits for, built from the
// accounts it has seen. No rules of the game live here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf.Message;
using proto.RequestUser;
using proto.ResponseSuccess;
using proto.ResponseUserMsg;
using proto.UserLogin;
using proto.UserMaterials;
using proto.UserMoreData;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Seconds the stand-in's clock runs ahead of real time (stands for time spent away from the game).</summary>
        public static long ClockAhead;

        static long Now
        {
            get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + ClockAhead; }
        }

        /// <summary>Puts a mail in an account's mailbox (award: "type*id*count|..."); as an operator would.</summary>
        public void SendMail(string accountId, string headline, string content, string award)
        {
            lock (accounts)
            {
                Account account = Get(accountId);
                account.Mail.Add(new AwardEmailBack
                {
                    id = account.Mail.Count == 0 ? 1 : account.Mail.Max(m => m.id) + 1,
                    headline = headline, content = content, awared = award, signature = "",
                    createtime = Now.ToString(), pasttime = (Now + 30 * 24 * 3600).ToString()
                });
            }
        }

        /// <summary>The system friend every account opens with (the client lists friend 63203280 apart).</summary>
        public const string SystemFriend = "63203280";

        Account Get(string id)
        {
            Account account;
            if (!accounts.TryGetValue(id, out account))
            {
                accounts[id] = account = new Account { Id = id, Nickname = "Player" + id, Grade = OpeningGrade };
                if (id != SystemFriend) account.Friends[SystemFriend] = new Account.Sent();
                OpenShop(account);
                if (OpeningMail != null)
                {
                    string[] mail = OpeningMail.Split(';');
                    SendMail(id, mail[0], mail[1], mail[2]);
                }
            }
            return account;
        }

        object Answer(Session session, object msg)
        {
            switch (msg)
            {
                case RequestLogin m:
                    session.AccountId = m.accountid;
                    Get(m.accountid);
                    return new ResponseClient { code = LoginCode, successMsg = "" };
                case RequestLoginUserMsg m:
                    session.AccountId = m.playerID;
                    // The login lists no creatures (none are kept), so none stands on a shelf.
                    foreach (MyBioShelfs shelf in Get(m.playerID).BioShelves.Values) shelf.bioID = "0";
                    return UserMsgOf(Get(m.playerID));
                case RequestShopAndShelf m:
                    return ShopOf(Get(m.accountid));
                case UpdateShops m:
                    ChangeShop(Get(m.playerID), m);
                    return null;
                case UserWallPapaer m: // every wall takes the one wallpaper
                    foreach (UpdateShops wall in Get(m.playerID).Placed["wallpaper"].Values) wall.decorateID = m.decorateID;
                    return null;
                case UserShopFloor m: // every tile takes the one floor
                    foreach (UpdateShops tile in Get(m.playerID).Placed["floor"].Values) tile.decorateID = m.decorateID;
                    return null;
                case AddMaterialsShelf m:
                    ChangeShelf(Get(m.playerID), m);
                    return null;
                case ADDBioShelf m:
                    ChangeShelf(Get(m.playerID), m);
                    return null;
                case UpdateSingleData m:
                    if (m.dataId == "expandLevel") Get(m.playerId).ExpandLevel = m.dataNum;
                    return null;
                case CSHeartBeat m:
                    return new SCHeartBeat { serverTime = Now, clientTime = m.clientTime };
                case RequestTime m:
                    return new ReturnTimeStemp { timeStemp = Now.ToString() };
                case RequestUserState m:
                    return LoveAndLikeFor(Get(m.playerID));
                case RequestEmailNum m:
                    return new ResponseEmailNum { number = Get(m.playerID).Mail.Count };
                case RequestAwardEmail m:
                    var list = new AwardEmailList();
                    list.email.AddRange(Get(m.playerID).Mail);
                    return list;
                case UpdateEmailState m:
                    foreach (AwardEmailBack mail in Get(m.playerID).Mail.Where(e => e.id == m.id))
                    {
                        mail.lookstate = m.lookstate;
                        mail.getstate = m.getstate;
                    }
                    return null;
                case DeleteEmail m:
                    Get(m.playerID).Mail.RemoveAll(e => e.id == m.id);
                    return null;
                case RequestUserFriend m:
                    return FriendsOf(Get(m.playerID));
                case ReturnFriends m:
                    ChangeFriends(m);
                    return null;
                case RequestLoveAndLike m:
                    Account.Sent sent;
                    if (Get(m.playerID).Friends.TryGetValue(m.friendID, out sent))
                    {
                        if (m.type == RequestLoveAndLike.ReqType.LOVE) sent.Love = m.number;
                        else if (m.type == RequestLoveAndLike.ReqType.LIKE) sent.Like = m.number;
                        else sent.Pick = m.number;
                    }
                    return null;
                case RequestFiveUser m:
                    return FiveUsersFor(Get(m.playerID));
                case checkUserOne m:
                    return FindOne(session.AccountId, m);
                case RequestFriendMsg m:
                    return FriendHome(Get(m.friendID));
                case UpdateNickName m:
                    if (accounts.Values.Any(a => a.Id != m.playerID && a.Nickname == m.nickname))
                        return new ResponseClient { code = "500", successMsg = "" };
                    Get(m.playerID).Nickname = m.nickname;
                    return new ResponseClient { code = "0", successMsg = "" };
                case RequestUserCode m:
                    return new ResponseUserCode { isNull = accounts.ContainsKey(m.code) ? 0 : 1 };
                case BindUserCode m:
                    Get(m.playerID).Inviter = m.bindID;
                    return null;
                case UpdateBeginnerFinishs m:
                    if (m.type == UpdateBeginnerFinishs.FinType.ADD)
                        Get(m.playerID).Tutorial.Add(m.begFin.begEventID);
                    return null;
                case UpdateUserMsg m:
                    Account account = Get(m.accountid);
                    account.Grade = m.grade;
                    account.Friendship = m.friendship;
                    account.Sex = m.sex;
                    account.Pic = m.playerPic;
                    account.Signature = m.signature;
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>A new account's data: opening values, the single data the client reads at start, empty lists.</summary>
        UserMsg UserMsgOf(Account a)
        {
            var msg = new UserMsg
            {
                accountid = a.Id, sessionid = "", playerInvitationCode = a.Inviter, nickname = a.Nickname,
                grade = a.Grade, gold = 1000, diamond = 100, experience = 0, popularity = 0,
                friendship = a.Friendship, playerPic = a.Pic, signature = a.Signature,
                loveNum = Received(a).Sum(s => s.Love), like = Received(a).Sum(s => s.Like), sex = a.Sex,
                nowtime = (int)Now
            };
            var single = new Dictionary<string, int>
            {
                { "expandLevel", a.ExpandLevel }, { "exitTime", (int)Now }, { "checkstand", 0 }, { "popLevel", 0 },
                { "skillBioTotalNum", 0 }, { "bioHomeLimt", 10 }, { "beginnerGetBioType", 0 }, { "manual", int.Parse(Table("MyValueNew").First(r => r[0] == "MyValue_63")[1]) },
                { "ticket_common", 0 }, { "ticket_good", 0 }, { "ticket_great", 0 },
                { "ticket_legendary", 0 }, { "sendLoveNum", 5 }, { "sendLikeNum", 20 },
                { "TriggerBeginnerPopularity", 0 }, { "isGetFirstSkill", 0 }, { "onLine", 0 },
                { "friendLimit", 50 },
                { "shelfTotalNum_1", 0 }, { "shelfTotalNum_2", 0 }, { "shelfTotalNum_3", 0 },
                { "shelfTotalNum_4", 0 }, { "shelfTotalNum_5", 0 }
            };
            foreach (var pair in single)
                msg.mySingleDatas.Add(new MySingleDatas { dataID = pair.Key, dataNum = pair.Value });
            for (int id = 0; id < 4; id++)
                msg.myEggPools.Add(new MyEggPools { id = id, timeStamp = 0 });
            // The base drawings (EggPoolBase) the egg pools open with, at their rarity (Drawing column 3, "rare_N").
            Dictionary<string, int> rarity = Table("Drawing").ToDictionary(r => r[0], r => int.Parse(r[3].Split('_')[1]));
            foreach (string id in Table("EggPoolBase").Select(r => r[0]).Distinct())
                msg.myEggPoolDrawings.Add(new MyEggPoolDrawings { drawingID = int.Parse(id), rare = rarity[id] });
            // The creature workshop every account has (building 0, where the client's AddFirstMyProductionBuilding puts it).
            msg.myProductionBuildings.Add(new MyProductionBuildings { buildingID = 0, buildingLevel = 1, buildingState = "None", biologyID = "0", buildingPoint = 435, direction = 1 });
            for (int id = 1; id <= 3; id++) // the work areas of the area table (AreaToUnlock2018), at level 1, none open yet
                msg.myBiologyWork2018s.Add(new MyBiologyWork2018s { smallAreaID = id, openState = "NotOpen", workState = "NotWork", level = 1,
                    bioItemBioID_1 = "0", bioItemBioID_2 = "0", bioItemBioID_3 = "0", bioItemBioID_4 = "0" });
            foreach (string pic in new[] { "avatar_1", "avatar_2", "avatar_3" }) // the avatars an account opens with
                msg.img.Add(new MyHeadImg { headImg = pic });
            foreach (string key in new[] { "S_BGM", "S_MusicEffect", "S_Message", "TF_EggFree", "TF_TravelBusinessman",
                "TF_MakeMaterialMakeFinish", "TF_MakeBioFinish", "TF_TargetTask", "TF_WorkFinish" }) // opening settings: all on
                msg.MySettings.Add(new MySettings { myKey = key, myValue = 1 });
            // The rows a new account's merchants keep: three timers, not yet run (0), and six empty goods slots each.
            foreach (string type in new[] { "TraBusiLastRefTimeStamp", "TraBusiCycleStTimeStamp", "CapBusiLastRefTimeStamp" })
                msg.myBusinessmanTimes.Add(new MyBusinessmanTimes { businessmanTimeType = type, businessmanTimeStamp = 0 });
            for (int id = 1; id <= 6; id++)
            {
                msg.myTravelBusinessmans.Add(new MyTravelBusinessmans { itemID = id, currencyType = "" });
                msg.myCaptainBusinessmans.Add(new MyCaptainBusinessmans { itemID = id, currencyType = "" });
            }
            foreach (int id in TutorialSteps())
            {
                if (PastTutorial || id < TutorialFrom || a.Tutorial.Contains(id))
                    msg.myBeginnerFinishs.Add(new MyBeginnerFinishs { begEventID = id });
            }
            return msg;
        }

        /// <summary>The step ids (column 0) of the game's BeginnerGuidance table.</summary>
        static IEnumerable<int> TutorialSteps()
        {
            return Table("BeginnerGuidance").Select(r => int.Parse(r[0]));
        }

        /// <summary>The rows of one of the game's tables, their cells as MyTools.LoadFile reads them.</summary>
        static IEnumerable<string[]> Table(string name)
        {
            Stream stream = typeof(PacketHelper).Assembly.GetManifestResourceStream("Resources/ConfigurationFilesNew/" + name + ".txt");
            if (stream == null)
                yield break;
            string[] lines = new StreamReader(stream).ReadToEnd().Split('\n');
            for (int i = 3; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0)
                    yield return lines[i].Split(',').Select(c => c.Trim()).ToArray();
            }
        }

        /// <summary>The opening shop of a 6 by 6 floor: walls 1-6 and 10-15, 36 floor tiles (as GameStart.InitDate seeds it),
        /// the cashier (ornament 1) and, past the tutorial, the shelves it has the player buy.</summary>
        void OpenShop(Account a)
        {
            for (int i = 0; i < 12; i++)
                Place(a, "wallpaper", i + 1, "WallPaper_1", i < 6 ? i + 1 : i + 4, 0);
            for (int i = 0; i < 36; i++)
                Place(a, "floor", i + 1, "floor_1", i + 1, 0);
            Place(a, "ornament", 1, "ornament_10001", 8, 1);
            // The clock and the tree that show the system tasks (SystemTaskManager).
            Place(a, "walldecoration", 1, "wallDecoration_0", 3, 0);
            Place(a, "ornament", 2, "ornament_10002", 30, 1);
            if (PastTutorial)
            {
                a.MaterialShelves[1] = new MyMaterialShelfs { id = 1, shefID = "1_1", pointID = 31 };
                a.BioShelves[1] = new MyBioShelfs { id = 1, shelfID = 1, bioID = "0", point = 33, isCanSell = 1 };
            }
        }

        static void Place(Account a, string kind, int id, string decorateID, int point, int direction)
        {
            a.Placed[kind][id] = new UpdateShops { playerID = a.Id, id = id, decorateID = decorateID, decoratePoint = point, direction = direction };
        }

        /// <summary>The two obstacle trees (point, tree) of every shop: the client tells nothing when it clears one
        /// (UpdateTreeLife writes only its own table).</summary>
        static readonly Dictionary<int, int> Trees = new Dictionary<int, int> { { 7 * 24 + 2, 3 }, { 8 * 24 + 4, 1 } };

        /// <summary>An account's shop as its client has built it (808).</summary>
        static UserShopAndShelf ShopOf(Account a)
        {
            var shop = new UserShopAndShelf();
            foreach (UpdateShops p in a.Placed["wallpaper"].Values)
                shop.shopWallPapers.Add(new ShopWallPapers { id = p.id, decorateID = p.decorateID, decoratePoint = p.decoratePoint });
            foreach (UpdateShops p in a.Placed["walldecoration"].Values)
                shop.shopWallDecorations.Add(new ShopWallDecorations { id = p.id, decorateID = p.decorateID, decoratePoint = p.decoratePoint });
            foreach (UpdateShops p in a.Placed["ornament"].Values)
                shop.shopOrnaments.Add(new ShopOrnaments { id = p.id, decorateID = p.decorateID, decoratePoint = p.decoratePoint, direction = p.direction });
            foreach (UpdateShops p in a.Placed["floor"].Values)
                shop.shopFloors.Add(new ShopFloors { id = p.id, decorateID = p.decorateID, decoratePoint = p.decoratePoint });
            shop.myMaterialShelfs.AddRange(a.MaterialShelves.Values);
            shop.myBioShelfs.AddRange(a.BioShelves.Values);
            foreach (var t in Trees)
                shop.treePositions.Add(new TreePositions { pointID = t.Key, treeID = t.Value });
            var w = a.Warehouse;
            shop.myDecorateWarehouseWallpapers.AddRange(w["wallpaper"].Select(d => new MyDecorateWarehouseWallpapers { decorateID = d.Key, count = d.Value }));
            shop.myDecorateWarehouseWallDecorations.AddRange(w["walldecoration"].Select(d => new MyDecorateWarehouseWallDecorations { decorateID = d.Key, count = d.Value }));
            shop.myDecorateWarehouseOrnaments.AddRange(w["ornament"].Select(d => new MyDecorateWarehouseOrnaments { decorateID = d.Key, count = d.Value }));
            shop.myDecorateWarehouseFloors.AddRange(w["floor"].Select(d => new MyDecorateWarehouseFloors { decorateID = d.Key, count = d.Value }));
            shop.myDecorateWarehousePetShelfs.AddRange(w["petshelf"].Select(d => new MyDecorateWarehousePetShelfs { decorateID = d.Key, count = d.Value }));
            shop.myDecorateWarehouseAnimalShelfs.AddRange(w["animalshelf"].Select(d => new MyDecorateWarehouseAnimalShelfs { decorateID = d.Key, count = d.Value }));
            shop.myDecorateWarehousePlantShelfs.AddRange(w["plantshelf"].Select(d => new MyDecorateWarehousePlantShelfs { decorateID = d.Key, count = d.Value }));
            shop.myDecorateWarehouseToyShelfs.AddRange(w["toyshelf"].Select(d => new MyDecorateWarehouseToyShelfs { decorateID = d.Key, count = d.Value }));
            shop.myDecorateWarehouseMachineShelfs.AddRange(w["machineshelf"].Select(d => new MyDecorateWarehouseMachineShelfs { decorateID = d.Key, count = d.Value }));
            return shop;
        }

        /// <summary>A piece placed, changed or taken away (ADDSHOP_, UPDATESHOP_, DELETESHOP_kind, by id), or a warehouse
        /// count (ADDWAREHOUSE_, UPDATEWAREHOUSE_, DELETEWAREHOUSE_kind, by decoration).</summary>
        static void ChangeShop(Account a, UpdateShops m)
        {
            string[] type = m.updateShopType.ToString().Split('_');
            string kind = type[1] == "prnament" ? "ornament" : type[1];
            if (type[0].EndsWith("SHOP"))
            {
                if (type[0] == "DELETESHOP") a.Placed[kind].Remove(m.id);
                else a.Placed[kind][m.id] = m;
            }
            else if (type[0] == "DELETEWAREHOUSE") a.Warehouse[kind].Remove(m.decorateID);
            else a.Warehouse[kind][m.decorateID] = m.count;
        }

        /// <summary>A material shelf's slot added, taken away, moved or stocked.</summary>
        static void ChangeShelf(Account a, AddMaterialsShelf m)
        {
            MyMaterialShelfs shelf;
            if (m.shelfType == ShelfType.ADDMATERIALSSHELF)
                a.MaterialShelves[m.id] = new MyMaterialShelfs { id = m.id, shefID = m.shelfID, pointID = m.pointID };
            else if (m.shelfType == ShelfType.DELETEMATERIALSSHELF)
                a.MaterialShelves.Remove(m.id);
            else if (a.MaterialShelves.TryGetValue(m.id, out shelf))
            {
                if (m.shelfType == ShelfType.UPDATEMATERIALSSHELF) shelf.pointID = m.pointID;
                else { shelf.currentID = m.currentID; shelf.currentNum = m.currentNum; }
            }
        }

        /// <summary>A creature shelf added, taken away, moved or given a creature.</summary>
        static void ChangeShelf(Account a, ADDBioShelf m)
        {
            MyBioShelfs shelf;
            if (m.shelfType == ShelfType.ADDBIOSHELF)
                a.BioShelves[m.id] = new MyBioShelfs { id = m.id, shelfID = m.shelfID, point = m.point, bioID = m.bioID, isCanSell = m.isCanSell };
            else if (m.shelfType == ShelfType.DELETEBIOSHELF)
                a.BioShelves.Remove(m.id);
            else if (a.BioShelves.TryGetValue(m.id, out shelf))
            {
                if (m.shelfType == ShelfType.UPDATEPOINT) shelf.point = m.point;
                else { shelf.bioID = m.bioID; shelf.isCanSell = m.isCanSell; }
            }
        }

        /// <summary>What the accounts that have a as a friend sent it.</summary>
        IEnumerable<Account.Sent> Received(Account a)
        {
            return accounts.Values.Where(o => o.Friends.ContainsKey(a.Id)).Select(o => o.Friends[a.Id]);
        }

        ReturnFriends FriendsOf(Account a)
        {
            var reply = new ReturnFriends();
            foreach (var pair in a.Friends)
            {
                Account f = Get(pair.Key);
                reply.userFriends.Add(new UserFriends
                {
                    playerID = a.Id, friendID = f.Id, friendName = f.Nickname, friendGrade = f.Grade, friendSex = f.Sex,
                    friendHead = f.Pic, loveState = pair.Value.Love, likeState = pair.Value.Like, pickState = pair.Value.Pick,
                    type = UserFriends.UserType.SENDFRIENDS
                });
            }
            reply.f.AddRange(a.Visitors);
            return reply;
        }

        /// <summary>Friend changes the client sends as a ReturnFriends: add, delete, and visits (flag ADD).</summary>
        void ChangeFriends(ReturnFriends m)
        {
            foreach (UserFriends u in m.userFriends)
            {
                Account a = Get(u.playerID), f = Get(u.friendID);
                if (u.type == UserFriends.UserType.DELETEFRIEND)
                {
                    a.Friends.Remove(f.Id);
                    f.Friends.Remove(a.Id);
                }
                else if (u.type != UserFriends.UserType.UPDATEFRIEND && a != f)
                {
                    if (!a.Friends.ContainsKey(f.Id)) a.Friends[f.Id] = new Account.Sent();
                    if (!f.Friends.ContainsKey(a.Id)) f.Friends[a.Id] = new Account.Sent();
                }
            }
            foreach (UserFriendFlag flag in m.f)
            {
                Account visitor = Get(flag.playerID), home = Get(flag.friendID);
                home.Visitors.RemoveAll(v => v.friendID == visitor.Id);
                home.Visitors.Add(new UserFriendFlag
                {
                    playerID = home.Id, friendID = visitor.Id, friendName = visitor.Nickname, friendSex = visitor.Sex,
                    friendGrade = visitor.Grade, friendHead = visitor.Pic, type = UserFriendFlag.FlagType.ADD
                });
            }
        }

        HaveLoveAndLike LoveAndLikeFor(Account a)
        {
            var reply = new HaveLoveAndLike { friendShip = a.Friendship };
            foreach (Account o in accounts.Values.Where(o => o.Friends.ContainsKey(a.Id)))
            {
                Account.Sent sent = o.Friends[a.Id];
                if (sent.Love > 0 || sent.Like > 0)
                    reply.list.Add(new HaveStateUser
                    {
                        playerID = o.Id, loveState = sent.Love, likeState = sent.Like, nickname = o.Nickname,
                        grade = o.Grade, playerPic = o.Pic, sex = o.Sex
                    });
            }
            return reply;
        }

        /// <summary>Five of the accounts that are not a's friends, drawn at random, so each refresh can bring others.</summary>
        ReturnFiveUser FiveUsersFor(Account a)
        {
            var reply = new ReturnFiveUser();
            foreach (Account o in accounts.Values.Where(o => o != a && !a.Friends.ContainsKey(o.Id)).OrderBy(o => Random.Shared.Next()).Take(5))
                reply.userFive.Add(new UserFive
                {
                    playerID = a.Id, friendID = o.Id, friendName = o.Nickname, friendGrade = o.Grade, friendSex = o.Sex,
                    friendHead = o.Pic
                });
            return reply;
        }

        /// <summary>The account with that id or nickname; friendID "0" when there is none.</summary>
        OneUser FindOne(string requester, checkUserOne m)
        {
            Account o = accounts.Values.FirstOrDefault(a => a.Id == m.id || a.Nickname == m.nickname);
            if (o == null)
                return new OneUser { friendID = "0", playerID = requester };
            return new OneUser
            {
                playerID = requester, friendID = o.Id, friendName = o.Nickname, friendGrade = o.Grade, friendSex = o.Sex,
                friendHead = o.Pic
            };
        }

        /// <summary>A friend's home: its profile and its shop (no creatures are kept, so its creature shelves show empty).</summary>
        FriendMsg FriendHome(Account f)
        {
            var reply = new FriendMsg { expandLevel = f.ExpandLevel };
            reply.users.Add(new FriendUsers
            {
                playerID = f.Id, playerInvitationCode = f.Inviter, nickname = f.Nickname, grade = f.Grade, gold = 0, diamond = 0,
                experience = 0, popularity = 0, friendship = f.Friendship, playerPic = f.Pic, signature = f.Signature,
                loveNum = Received(f).Sum(s => s.Love), like = Received(f).Sum(s => s.Like), sex = f.Sex
            });
            UserShopAndShelf shop = ShopOf(f);
            reply.wallPaper.AddRange(shop.shopWallPapers.Select(p => new FriendWallPaper { id = p.id, decorateID = p.decorateID, decoratePoint = p.decoratePoint }));
            reply.wallDecoration.AddRange(shop.shopWallDecorations.Select(p => new FriendWallDecoration { id = p.id, decorateID = p.decorateID, decoratePoint = p.decoratePoint }));
            reply.ornament.AddRange(shop.shopOrnaments.Select(p => new FriendOrnament { id = p.id, decorateID = p.decorateID, decoratePoint = p.decoratePoint, direction = p.direction }));
            reply.floor.AddRange(shop.shopFloors.Select(p => new FriendFloor { id = p.id, decorateID = p.decorateID, decoratePoint = p.decoratePoint }));
            reply.materialShelf.AddRange(shop.myMaterialShelfs.Select(s => new FriendMaterialShelf { id = s.id, shefID = s.shefID, pointID = s.pointID, currentID = s.currentID, currentNum = s.currentNum }));
            reply.bioShelf.AddRange(shop.myBioShelfs.Select(s => new FriendBioShelf { id = s.id, shelfID = s.shelfID, point = s.point, isCanSell = s.isCanSell, bioID = "0" }));
            reply.tree.AddRange(shop.treePositions.Select(t => new FriendTree { pointID = t.pointID, treeID = t.treeID }));
            return reply;
        }
    }
}
