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
                    return UserMsgOf(Get(m.playerID));
                case RequestShopAndShelf m:
                    return OpeningShop();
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
                { "expandLevel", 0 }, { "exitTime", (int)Now }, { "checkstand", 0 }, { "popLevel", 0 },
                { "skillBioTotalNum", 0 }, { "bioHomeLimt", 10 }, { "beginnerGetBioType", 0 }, { "manual", 10 },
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

        /// <summary>The step ids (column 0) of the game's BeginnerGuidance table, as MyTools.LoadFile reads it.</summary>
        static IEnumerable<int> TutorialSteps()
        {
            Stream stream = typeof(PacketHelper).Assembly.GetManifestResourceStream("Resources/ConfigurationFilesNew/BeginnerGuidance.txt");
            if (stream == null)
                yield break;
            string[] lines = new StreamReader(stream).ReadToEnd().Split('\n');
            for (int i = 3; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0)
                    yield return int.Parse(lines[i].Split(',')[0].Trim());
            }
        }

        /// <summary>The opening shop of a 6 by 6 floor: walls 1-6 and 10-15, 36 floor tiles (as GameStart.InitDate seeds it).</summary>
        static List<Tuple<int, string, int>> OpeningLayout(bool walls)
        {
            var items = new List<Tuple<int, string, int>>();
            for (int i = 0; i < (walls ? 12 : 36); i++)
                items.Add(Tuple.Create(i + 1, walls ? "WallPaper_1" : "floor_1", walls ? (i < 6 ? i + 1 : i + 4) : i + 1));
            return items;
        }

        /// <summary>Also the cashier (ornament 1), two obstacle trees and, past the tutorial, the shelves it has the player buy.</summary>
        UserShopAndShelf OpeningShop()
        {
            var shop = new UserShopAndShelf();
            shop.shopOrnaments.Add(new ShopOrnaments { id = 1, decorateID = "ornament_10001", decoratePoint = 8, direction = 1 });
            shop.treePositions.Add(new TreePositions { pointID = 7 * 24 + 2, treeID = 3 });
            shop.treePositions.Add(new TreePositions { pointID = 8 * 24 + 4, treeID = 1 });
            if (PastTutorial)
            {
                shop.myMaterialShelfs.Add(new MyMaterialShelfs { id = 1, shefID = "1_1", pointID = 31 });
                shop.myBioShelfs.Add(new MyBioShelfs { id = 1, shelfID = 1, bioID = "0", point = 33, isCanSell = 1 });
            }
            foreach (var w in OpeningLayout(true))
                shop.shopWallPapers.Add(new ShopWallPapers { id = w.Item1, decorateID = w.Item2, decoratePoint = w.Item3 });
            foreach (var f in OpeningLayout(false))
                shop.shopFloors.Add(new ShopFloors { id = f.Item1, decorateID = f.Item2, decoratePoint = f.Item3 });
            // The clock and the tree that show the system tasks (SystemTaskManager).
            shop.shopWallDecorations.Add(new ShopWallDecorations { id = 1, decorateID = "wallDecoration_0", decoratePoint = 3 });
            shop.shopOrnaments.Add(new ShopOrnaments { id = 2, decorateID = "ornament_10002", decoratePoint = 30, direction = 1 });
            return shop;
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

        ReturnFiveUser FiveUsersFor(Account a)
        {
            var reply = new ReturnFiveUser();
            foreach (Account o in accounts.Values.Where(o => o != a && !a.Friends.ContainsKey(o.Id)).Take(5))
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

        /// <summary>A friend's home: its profile and the opening shop layout (layouts are not kept).</summary>
        FriendMsg FriendHome(Account f)
        {
            var reply = new FriendMsg { expandLevel = 0 };
            reply.users.Add(new FriendUsers
            {
                playerID = f.Id, playerInvitationCode = f.Inviter, nickname = f.Nickname, grade = f.Grade, gold = 0, diamond = 0,
                experience = 0, popularity = 0, friendship = f.Friendship, playerPic = f.Pic, signature = f.Signature,
                loveNum = Received(f).Sum(s => s.Love), like = Received(f).Sum(s => s.Like), sex = f.Sex
            });
            foreach (var w in OpeningLayout(true))
                reply.wallPaper.Add(new FriendWallPaper { id = w.Item1, decorateID = w.Item2, decoratePoint = w.Item3 });
            foreach (var t in OpeningLayout(false))
                reply.floor.Add(new FriendFloor { id = t.Item1, decorateID = t.Item2, decoratePoint = t.Item3 });
            return reply;
        }
    }
}
