/*
 * Drives the running game through the shared fixture to check the friend features end to end: the
 * list, search and add, delete, home visits, hearts, likes, rubbish pick-ups, the message board,
 * the friend shop stall and the share panel. OtherPlayer opens its own TCP connection to the
 * fixture's server and sends, as a second player, login, profile and friend packets, so the server
 * holds a friendship before the game asks for it. The tests then click UI paths through the host's
 * commands and read the results back from MyData, the scene and the server's Inbox. The
 * constructor walks back home before each test, and each test that visits a friend ends with
 * GoHome, so the next test in the shared game starts in the player's own home.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using proto.RequestUser;
using proto.UserMaterials;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Friends: the list, search and add, delete, visits (hearts, likes, pick-ups, creatures), the friend shop, share.</summary>
    [Collection("game")]
    public class FriendTests
    {
        readonly GameFixture fx;
        /// <summary>
        /// xUnit builds a new instance for every test, so this home check runs before each one.
        /// </summary>
        public FriendTests(GameFixture fx)
        {
            this.fx = fx;
            if (!MyData.inMyHome) GoHome(); // a failed test may have left us in a friend's home
        }

        /// <summary>
        /// Path prefix of the friend panel; it ends in a slash because child paths are appended to
        /// it directly.
        /// </summary>
        const string List = "FriendPrefab2018/FriendPanel/";

        /// <summary>Another player on the same server: logs in (grade, picture), then sends what its game would.</summary>
        void OtherPlayer(string id, int grade, params object[] sends)
        {
            // Connects to the loopback address on the port the fixture's server reports, as a
            // separate client from the game.
            using (var client = new TcpClient("127.0.0.1", fx.Server.Port))
            {
                var stream = client.GetStream();
                // Order matters: the login comes first, then the profile with the given grade,
                // then the extra messages in the order they were passed.
                foreach (object m in new object[] { new proto.UserLogin.RequestLogin { accountid = id, sessionid = "" },
                    new UpdateUserMsg { accountid = id, grade = grade, playerPic = "avatar_1", sex = "1", signature = "" } }.Concat(sends))
                {
                    // Each message is framed under the id PacketHelper.IdOf gives for its type,
                    // and only the first length bytes of data are written.
                    PacketHelper.Obj2BytesTcp((short)PacketHelper.IdOf(m), m, out byte[] data, out int length);
                    stream.Write(data, 0, length);
                }
                stream.ReadByte(); // the login reply: everything before has been handled
                // Waits 200 ms after the reply before the using block closes the connection.
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// A ReturnFriends holding one ADDFRIEND record from id to our PlayerID; passing it to
        /// OtherPlayer makes the server list the two as friends.
        /// </summary>
        static ReturnFriends Befriends(string id) => new ReturnFriends { userFriends = { new UserFriends { playerID = id, friendID = MyData.player.PlayerID, type = UserFriends.UserType.ADDFRIEND } } };

        void Click(string path, float wait = 0.5f)
        {
            // Any text returned by the click command fails the assertion, which then shows that
            // text.
            Assert.Equal("", fx.Game.Run("click " + path));
            fx.Game.Wait(wait);
        }

        string Hint(string path)
        {
            // Cleared first so a null result means the click showed no hint, rather than returning
            // a hint left over from an earlier click.
            WaitOpenHint.LastText = null;
            Click(path);
            return WaitOpenHint.LastText;
        }

        /// <summary>
        /// Looked up again on every access, so it reflects the list after the latest click.
        /// </summary>
        Transform Rows => Host.Game.Find(List + "Friend/PlayerFriendScroll/Viewport/PlayerFriendItemContent").transform;
        string[] RowNames => Rows.Cast<Transform>().Select(t => t.name).ToArray(); // (Find would make a missing child of a placeholder)

        /// <summary>
        /// Waits 2 seconds after opening before the rows are read.
        /// </summary>
        void OpenList() { Click("FriendButton", 2); }
        void CloseList() { Click(List + "CloseButton", 1); }

        /// <summary>Finds a player by id in the search panel and adds them from their card.</summary>
        void SearchAndAdd(string id)
        {
            // Starts from the open friend list: add opens the search panel, exact search takes the
            // typed id, and the add button on the found row opens the player's card, whose own add
            // button sends the request.
            Click(List + "FunctionButtons/AddFriendButton", 1);
            Click("FindFriends/AccuratelyLocateButton");
            fx.Game.Run("type AccuratelyLocate/ID_InputField " + id);
            Click("AccuratelyLocate/FindButton", 1);
            Click(id + "/PlayerFriendItem/VisitorShow/AddThisFriendButton");
            Click("PlayerInformationPanel(Clone)/PlayerInformation/AddThisFriendButton");
        }

        void CloseSearch()
        {
            Click("PlayerInformationPanel(Clone)/PlayerInformation/CloseButton");
            Click("FindFriendsPanel(Clone)/FindFriends/CloseButton");
            // The success panel is closed only when it is there, because a refused add (already a
            // friend) opens none.
            if (Host.Game.Find("AddFriendSuccessPanel(Clone)") != null) Click("AddFriendSuccessPanel(Clone)/AddFriendSuccess/OKButton");
        }

        void Visit(string id)
        {
            OpenList();
            // A row click loads the friend's home; the 5-second wait gives the FriendHome scene
            // time to become active.
            Click(id + "/PlayerFriendItem", 5);
            Assert.Equal("FriendHome", SceneManager.GetActiveScene().name);
            Assert.False(MyData.inMyHome);
        }

        void GoHome()
        {
            // The 6-second wait gives the MySelfHome scene time to load before both checks.
            Click("GoHomeButton", 6);
            Assert.Equal("MySelfHome", SceneManager.GetActiveScene().name);
            Assert.True(MyData.inMyHome);
        }

        [Fact]
        public void FriendListShowsFriendsVisitorsAndTheSystemFriendSortedByLevel()
        {
            // The second ReturnFriends carries an ADD flag from j21high to our player; the Visitor
            // tab is later expected to list Playerj21high.
            OtherPlayer("j21high", 7, Befriends("j21high"),
                new ReturnFriends { f = { new UserFriendFlag { playerID = "j21high", friendID = MyData.player.PlayerID, type = UserFriendFlag.FlagType.ADD } } });
            OtherPlayer("j21low", 3, Befriends("j21low"));
            OpenList();
            Assert.Contains("j21high", RowNames);
            Assert.Contains("j21low", RowNames);
            // The system friend sits in its own content object, apart from Rows, so it is checked
            // through the host's show output.
            Assert.Contains("Player63203280", fx.Game.Run("show " + List + "Friend/SystemFriendContent"));
            Click(List + "VisitorButton");
            Assert.Contains("Playerj21high", fx.Game.Run("show " + List + "Visitor"));
            Click(List + "FriendButton");
            Click(List + "FunctionButtons/SortButton");
            // After the level-down sort the grades must equal their descending copy: with grades 7
            // and 3 the rows read [7, 3], and j21high (grade 7) is the first child.
            Click(List + "SortShow/SortShowBg/Sort_LevelDownButton");
            int[] grades = Rows.Cast<Transform>().Select(t => t.GetComponent<GoodFriendController>().myFriend.friendGrade).ToArray();
            Assert.Equal(grades.OrderByDescending(g => g), grades);
            Assert.Equal("j21high", Rows.GetChild(0).name);
            // Cleared so the next assertion reads only the hint raised by this add.
            WaitOpenHint.LastText = null;
            SearchAndAdd("j21low"); // listed by the server: refused, no second row
            Assert.Equal("已有该好友", WaitOpenHint.LastText);
            // Assert.Single with a value checks that exactly one row is named j21low.
            Assert.Single(RowNames, "j21low");
            CloseSearch();
            CloseList();
        }

        [Fact]
        public void FoundPlayersAreAddedOnceAndTheLimitIsRaisedWithDiamonds()
        {
            OtherPlayer("j21found", 2);
            OtherPlayer("j21extra", 2);
            Assert.Equal(50, MyData.friendLimt); // the login's friendLimit
            OpenList();
            Click(List + "FunctionButtons/AddFriendButton", 1);
            // The search panel opens with suggested players, and j21found must be among them.
            Assert.Contains("Playerj21found", fx.Game.Run("show FindFriendsPanel(Clone)"));
            for (int i = 0; i < 6; i++) OtherPlayer("j21more" + i, 2); // 8 or more others: Refresh draws five of them
            // Each call presses Refresh and returns the names of the rows then under
            // NewPlayerItemContent.
            Func<string[]> found = () => { Click("FindFriends/RefreshButton", 1); return Host.Game.Find("FindFriends/NewPlayerItemContent").transform.Cast<Transform>().Select(t => t.name).ToArray(); };
            string[] first = found();
            // Passes when at least one of ten refreshes lists a name that the first draw did not.
            Assert.Contains(Enumerable.Range(0, 10).Select(_ => found()), l => l.Except(first).Any()); // not the same five each time
            Click("FindFriends/AccuratelyLocateButton");
            // Pressing Find with the ID field empty gives the hint asking for a nickname or player
            // ID, and no search.
            Assert.Equal("请填入用玩家昵称或者玩家ID", Hint("AccuratelyLocate/FindButton"));
            Click("AccuratelyLocate/CloseButton_2");
            Click("FindFriendsPanel(Clone)/FindFriends/CloseButton");
            SearchAndAdd("j21found");
            Assert.NotNull(Host.Game.Find("AddFriendSuccessPanel(Clone)"));
            Assert.Contains(MyData.userFriendsList, f => f.friendID == "j21found");
            // Holds the lock on Inbox while searching it for the ADDFRIEND request the game sent
            // for j21found.
            lock (fx.Server.Inbox)
                Assert.Contains(fx.Server.Inbox.OfType<ReturnFriends>(), r => r.userFriends.Any(u => u.friendID == "j21found" && u.type == UserFriends.UserType.ADDFRIEND));
            // Pressing add again on the same card is refused with the already-a-friend hint.
            Assert.Equal("已有该好友", Hint("PlayerInformationPanel(Clone)/PlayerInformation/AddThisFriendButton"));
            CloseSearch();

            // Setting the limit to the current number of friends makes the list full, so the next
            // add is refused and the fail panel appears.
            MyData.friendLimt = MyFriendPrefab2018Activity.instance.friendDic.Count; // full
            int diamonds = MyData.player.Diamond, limit = MyData.friendLimt;
            SearchAndAdd("j21extra");
            Assert.DoesNotContain(MyData.userFriendsList, f => f.friendID == "j21extra");
            // The diamond button raises the limit by 5 for 10 diamonds: a limit of 12 becomes 17
            // and 100 diamonds become 90.
            Click("AddFriendFailPanel(Clone)/AccuratelyLocate/DiamondExpendButton");
            Assert.Equal(limit + 5, MyData.friendLimt);
            Assert.Equal(diamonds - 10, MyData.player.Diamond);
            // Puts back the login's limit of 50 checked at the start of this test.
            MyData.friendLimt = 50;
            CloseSearch();
            // The fail panel is closed only if CloseSearch left it open.
            if (Host.Game.Find("AddFriendFailPanel(Clone)") != null) Click("AddFriendFailPanel(Clone)/AccuratelyLocate/CloseButton_2");
            CloseList();
        }

        [Fact]
        public void DeletingAFriendRemovesTheRowAndTellsTheServer()
        {
            OtherPlayer("j21gone", 2, Befriends("j21gone"));
            OpenList();
            // After this button a row click opens DestroyFriendPanel instead of visiting the
            // friend.
            Click(List + "FunctionButtons/DestroyButton");
            Click("j21gone/PlayerFriendItem");
            Click("DestroyFriendPanel(Clone)/DestroyFriend/DestroyButton");
            Assert.DoesNotContain("j21gone", RowNames);
            Assert.DoesNotContain(MyData.userFriendsList, f => f.friendID == "j21gone");
            lock (fx.Server.Inbox)
                Assert.Contains(fx.Server.Inbox.OfType<ReturnFriends>(), r => r.userFriends.Any(u => u.friendID == "j21gone" && u.type == UserFriends.UserType.DELETEFRIEND));
            // Pressed again before searching, so the list returns from the delete mode entered
            // above.
            Click(List + "FunctionButtons/DestroyButton");
            SearchAndAdd("j21gone"); // deleted, so it can be added again
            Assert.Contains("j21gone", RowNames);
            CloseSearch();
            CloseList();
        }

        [Fact]
        public void VisitingAFriendLoadsTheirHomeAndGoingHomeLoadsOurs()
        {
            // the friend's game has placed a second shelf and stocked it; ours places and stocks one too
            OtherPlayer("j21host", 4, Befriends("j21host"),
                new AddMaterialsShelf { shelfType = ShelfType.ADDMATERIALSSHELF, playerID = "j21host", id = 2, shelfID = "1_1", pointID = 20 },
                new AddMaterialsShelf { shelfType = ShelfType.UPDATEMATERIALS, playerID = "j21host", id = 2, currentID = 1, currentNum = 4 });
            OtherPlayer("j21next", 4, Befriends("j21next"));
            // Our own shelf is added straight to the local database; the returned id is used to
            // find it again after the visits.
            int shelf = SqliteMethodImplementation.GetInstance().AddMySellMaterialShelfInfo("1_1", 20, 1);
            SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(shelf, 1, 5);
            Visit("j21host");
            Assert.Equal("j21host", MyData.friendID);
            Assert.Contains("Playerj21host", fx.Game.Run("show FriendMainInterface2018"));
            // The friend's shelf 2 must show the stock its owner sent through the server
            // (currentNum 4).
            Assert.Contains("NumberText \"4/5\"", fx.Game.Run("show sellMaterialShelf/2"));
            Click("ShowFriendButton");
            // Clicking the row of the friend whose home is shown gives only a hint and loads
            // nothing.
            Assert.Equal("当前在好友家", Hint("j21host/PlayerFriendItem"));
            Click(List + "HintFriendButton", 1);
            // from one friend's home straight to another's
            Click("ShowFriendButton");
            // Clicking another row from inside a friend's home loads that friend's home directly.
            Click("j21next/PlayerFriendItem", 5);
            Assert.Equal("j21next", MyData.friendID);
            Assert.Contains("Playerj21next", fx.Game.Run("show FriendMainInterface2018"));
            GoHome();
            Assert.NotNull(Host.Game.Find("MainInterfacePrefabNew"));
            Assert.NotNull(Host.Game.Find("sellMaterialShelf/" + shelf)); // our shop comes back as we left it
            // The shelf still holds material 1 after the round trip through two friends' homes.
            Assert.Equal(1, MyData.sqliteDIC.dic_myMaterialShelf[shelf].CurrentMaterialID);
        }

        [Fact]
        public void HeartsAreSentOncePerFriend()
        {
            OtherPlayer("j21love", 2, Befriends("j21love"));
            Visit("j21love");
            // sendLoveNum counts the hearts still available to send.
            int left = MyData.dicMySingleData["sendLoveNum"];
            Click("GiveLoveButton");
            // The Child1 choice, once confirmed, takes 2 from sendLoveNum and sets the friend's
            // loveState to 2.
            Click("LoveButtonsCont/Child1");
            Click("GiveLoveConfirmPanel(Clone)/GiveLoveConfirm/OkButton");
            Assert.Equal(left - 2, MyData.dicMySingleData["sendLoveNum"]);
            Assert.Equal(2, MyFriendHome2018Activity.instance.userFriends.loveState);
            // Once hearts were sent, another choice (Child0) is refused with the cannot-send hint.
            Assert.Equal("当前不能送心", Hint("LoveButtonsCont/Child0"));
            GoHome();
        }

        [Fact]
        public void AFriendIsLikedOncePerDay()
        {
            OtherPlayer("j21like", 2, Befriends("j21like"));
            Visit("j21like");
            int likes = MyData.dicMySingleData["sendLikeNum"];
            // The first like succeeds, takes one from sendLikeNum and sets the friend's like to 1;
            // a second like gets the already-liked-today hint.
            Assert.Equal("点赞成功", Hint("LikeButton"));
            Assert.Equal(likes - 1, MyData.dicMySingleData["sendLikeNum"]);
            Assert.Equal(1, MyFriendInit.instance.friendUsers[0].like);
            Assert.Equal("今天已经赞过了", Hint("LikeButton"));
            GoHome();
        }

        [Fact]
        public void PickingUpRubbishGivesGoldAndAHeartGivesFriendship()
        {
            OtherPlayer("j21tidy", 2, Befriends("j21tidy")); // a friend the server lists
            Visit("j21tidy");
            int gold = MyData.player.Gold, friendship = MyData.player.Friendship;
            // The rubbish lies at random spots, split at random between its two kinds.
            fx.Game.Run("tap SceneGoods/" + (Host.Game.Find("SceneGoods/Collect_105") != null ? "Collect_105" : "Collect_106"));
            Assert.True(MyData.player.Gold >= gold + 10);
            // Picking up sets pickState to 1 for this friend.
            Assert.Equal(1, MyFriendHome2018Activity.instance.userFriends.pickState);
            // The heart is the first child of the first FriendLove_ object under the SceneGoods
            // tag; tapping it must return no error and add exactly one friendship.
            GameObject heart = GameObject.FindWithTag("SceneGoods").transform.Cast<Transform>().First(t => t.name.StartsWith("FriendLove_")).GetChild(0).gameObject;
            Assert.Equal("", fx.Game.Run("tap " + heart.transform.parent.name + "/" + heart.name));
            Assert.Equal(friendship + 1, MyData.player.Friendship);
            GoHome();
            OtherPlayer("j21tidy2", 2, Befriends("j21tidy2")); // a new friend: opening the list reloads the day's interactions
            Visit("j21tidy");
            Assert.DoesNotContain(GameObject.FindWithTag("SceneGoods").transform.Cast<Transform>().Select(t => t.name), n => n.StartsWith("FriendLove_")); // picked today
            GoHome();
        }

        [Fact]
        public void TheMessageBoardKeepsWhatIsWritten()
        {
            OtherPlayer("j21board", 2, Befriends("j21board"));
            Visit("j21board");
            Click("MessageButton", 1);
            Click("MessageBoard/WriteButton");
            // Sending with an empty field only gives the please-enter-content hint.
            Assert.Equal("请输入内容", Hint("InputFieldPanel/SendButton"));
            fx.Game.Run("type InputFieldPanel/InputField hello");
            Click("InputFieldPanel/SendButton", 1);
            Assert.Contains("MessageText \"hello\"", fx.Game.Run("show MessageBoardPrefab2018(Clone)"));
            Click("MessageBoard/CloseButton");
            GoHome();
        }

        [Fact]
        public void TheFriendShopStallOpensItsPanel()
        {
            // Tapped in our own home; this test visits no friend.
            Assert.Equal("", fx.Game.Run("tap SceneBuild/FriendShop"));
            fx.Game.Wait(1);
            Assert.Contains("我的货摊", fx.Game.Run("show FriendShopPrefab2018"));
            // An empty slot lists the warehouse's materials with their stock.
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(1, 30);
            Click("FriendShopGoodsItemContent/Child4");
            Assert.Contains("Stock: 30", fx.Game.Run("show FriendShopChooseGoodsPanel(Clone)"));
            Click("FS_ChooseGoodsItem(Clone)/GoodsItem");
            Assert.Contains("HaveNumber \"30\"", fx.Game.Run("show"));
            // Clicking the gray background closes the whole panel.
            Click("FriendShopPrefab2018/GrayBackground");
            Assert.True(Host.Game.Find("FriendShopPrefab2018") == null);
        }

        [Fact]
        public void AFriendsCreaturesPanelOpens()
        {
            OtherPlayer("j21zoo", 2, Befriends("j21zoo"));
            Visit("j21zoo");
            Click("FriendBiologyButton", 1);
            // Opening the panel registers it in UIMgr's mDicUI under its name.
            Assert.True(UIMgr.Instance.mDicUI.ContainsKey("FriendBiologyPanel"));
            GoHome();
        }

        [Fact]
        public void TheSharePanelOpensAndItsButtonsCallNothing()
        {
            MainInterfaceNew.Instance.OpenSharePanel(); // what the ten-draw, task, achievement and DIY share buttons call
            fx.Game.Wait(1);
            // Pressing the share target must leave the panel open.
            Click("SharePanel2018/SharePanel/ShareTargetButtons/WeCharButton");
            Assert.NotNull(Host.Game.Find("SharePanel2018"));
            Click("SharePanel2018/SharePanel/CloseButton_2", 1);
            Assert.True(Host.Game.Find("SharePanel2018") == null);
        }
    }
}
