/*
 * Drives the running game through its UI from xUnit tests that share one GameFixture. The tests
 * cover recharge, the gift package, profile edits, settings, invite codes, ranking, logout, love
 * information, the data panel and a JSON upload. Click and Type send text commands through
 * fx.Game.Run and fail on any non-empty answer. Hint clears WaitOpenHint.LastText before an
 * action, so it returns only a hint raised by that action, and LastSent reads the newest message
 * of a type from the fake server's inbox. The player in MyData is shared across the collection, so
 * tests that spend diamonds first set them through DataPanel. Ranking and logout instead read the
 * output of one separate host run, held by Grade7.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using StandIn = UnityEngine.StandIn.Player;
using Xunit;

namespace Game.Tests
{
    /// <summary>Recharge, the gift package, the profile and its settings, ranking, love information and the data panel.</summary>
    [Collection("game")]
    public class ProfileTests
    {
        /// <summary>
        /// The shared game and fake server; the "game" collection makes xUnit run these tests one
        /// after another against the same instance, so state left by one test is seen by the next.
        /// </summary>
        readonly GameFixture fx;
        public ProfileTests(GameFixture fx) { this.fx = fx; }

        // Ranking needs grade 7 (MyValue_122), its category list opens by its button, and logout quits: both in one fresh game.
        static readonly Lazy<string> Grade7 = new Lazy<string>(() => GameFixture.RunHost(
            "wait 5;click SkipButton;wait 15;click FunctionalCollectionButton;wait 1;click RankinkButton;wait 1;" +
            "click CurrentRankingTypeButton;click RankingTypeBtnContent/Child2;click Ranking_WeekButton;show RankingPrefab2018;click RankingPrefab2018/CloseButton;wait 1;" +
            "click PlayerAttribute;wait 1;click Tabs/SetUpButton;click LogoutButton;wait 1",
            ("GAME_SERVER_PAST_TUTORIAL", "1"), ("GAME_SERVER_GRADE", "7")));

        /// <summary>
        /// Sends a click command and asserts the game answered with an empty string, then advances
        /// game time by wait seconds (0.3 by default) so the click's effects land before the next
        /// step reads them.
        /// </summary>
        void Click(string path, float wait = 0.3f)
        {
            Assert.Equal("", fx.Game.Run("click " + path));
            fx.Game.Wait(wait);
        }

        /// <summary>
        /// Types text into the input field found at path; a non-empty answer from the game fails
        /// the test just as in Click.
        /// </summary>
        void Type(string path, string text)
        {
            Assert.Equal("", fx.Game.Run("type " + path + " " + text));
        }

        /// <summary>
        /// Returns the hint raised while act runs, or null if it raised none. LastText is cleared
        /// first so a hint left over from an earlier step cannot be read as this one's.
        /// </summary>
        string Hint(Action act)
        {
            WaitOpenHint.LastText = null;
            act();
            return WaitOpenHint.LastText;
        }

        T LastSent<T>()
        {
            // The inbox is locked because the server thread adds to it while the game runs;
            // LastOrDefault gives the most recent message of type T, or null when none of that
            // type was sent.
            lock (fx.Server.Inbox) return fx.Server.Inbox.OfType<T>().LastOrDefault();
        }

        /// <summary>The tester's data panel: the account as the code has it, then one entry set to a value.</summary>
        void DataPanel(string entry, string value)
        {
            Click("DataManageButton");
            Type("Open/Image_3/InputField", "YOUR_ADMIN_ACCOUNT");
            Click("Open/OKButton");
            // Finds the row whose Text child reads entry among the panel's items; First throws
            // when no row has that label, which fails the calling test.
            Transform item = Host.Game.Find("DataManage/ScrollView/Viewport/ItemContent").transform.Cast<Transform>()
                .First(t => t.Find("Text").GetComponent<Text>().text == entry);
            // The row is clicked through its game object, because it was found by its label and
            // not by a path that Click could take.
            StandIn.Click(item.gameObject);
            Type("DataManage/Image_2/InputField", value);
            Click("DataManage/ReviseButton");
            Click("DataManage/CloseButton");
        }

        [Fact]
        public void RechargeButtonsAnswerNotOpenAndGrantNothing()
        {
            // Gold and diamonds are kept so the end of the test can show that neither recharge
            // panel changed them.
            int gold = MyData.player.Gold, diamond = MyData.player.Diamond;
            Click("GoldButton");
            Assert.Equal("暂不开放", Hint(() => Click("BuyGoldExpendButton")));
            Click("Recharge/CloseButton");
            Click("DiamondButton");
            // offers holds the shown text of the recharge panel, which the next two asserts
            // search.
            string offers = fx.Game.Run("show RechargePanel(Clone)");
            Assert.Contains("元", offers);
            Assert.DoesNotContain("{0}", offers); // each offer's hint is its own text, no format of another panel
            Assert.Equal("暂不开放", Hint(() => Click("BuyDiamondExpendButton")));
            Click("Recharge/CloseButton");
            Assert.Equal(gold, MyData.player.Gold);
            Assert.Equal(diamond, MyData.player.Diamond);
            // After closing, the recharge object no longer exists under the panel clone.
            Assert.Null(Host.Game.Find("RechargePanel(Clone)/Recharge"));
        }

        [Fact]
        public void GiftPackageImmediatelyThenBuyGivesItsGiftsAndRestartsTheCooldown()
        {
            // Sets diamonds to 500 so the immediate unlock can be paid; the test only checks that
            // the balance dropped, not by how much.
            DataPanel("钻石", "500");
            Click("BuyGiftBagButton", 1);
            Assert.NotNull(Host.Game.Find("GiftPackagePrefab2018/WaitGiftPackage"));
            Click("WaitGiftPackage/ImmediatelyBtn", 1);
            Assert.True(MyData.player.Diamond < 500);
            MyGiftPackage package = GiftPackage_Value.GetInstance().MyGiftPackage;
            // Takes the main gift and every incidental gift of the current package and keeps the
            // currency ones. The expected totals add GiftId 1 to gold and GiftId 2 to diamonds.
            // For example, a main gift of id 1 and 200 with an incidental gift of id 2 and 20
            // expects gold + 200 and diamonds + 20.
            var gifts = new[] { package.MainGift }.Concat(package.DicIncidentalGift.Values).Where(g => g.GiftType == "currency").ToList();
            int gold = MyData.player.Gold + gifts.Where(g => g.GiftId == 1).Sum(g => g.GiftNumber);
            int diamond = MyData.player.Diamond + gifts.Where(g => g.GiftId == 2).Sum(g => g.GiftNumber);

            Click("GiftPackage/BuyButton", 1);
            Assert.NotNull(Host.Game.Find("GiftPackagePrefab2018/GetGift"));
            Assert.Equal(gold, MyData.player.Gold);
            Assert.Equal(diamond, MyData.player.Diamond);
            // A cycleDuration under 5 shows the purchase put the package's timer back to its
            // start.
            Assert.True(GiftPackageManager.Instance.cycleDuration < 5);
            // The saved package id must differ from the one just bought, and the next line checks
            // that the same new id was the last package update sent to the server.
            Assert.NotEqual(package.Id, MyData.sqliteDIC.myGiftPackage.GiftPackageId);
            Assert.Equal(MyData.sqliteDIC.myGiftPackage.GiftPackageId, LastSent<proto.UserMoreData.UpdateGiftPackages>().giftpack.giftPackageId);
            Click("GetGift/OkButton", 1);
            Assert.Null(Host.Game.Find("GiftPackagePrefab2018"));
            // The top bar must show the new gold total as text, not only hold it in MyData.
            Assert.Contains("GoldNumber \"" + gold + "\"", fx.Game.Run("show GoldAndDiamond"));
        }

        [Fact]
        public void GiftPackageImmediatelyWithoutEnoughDiamondsSaysSo()
        {
            // The starting balance is kept so it can be written back at the end, because the test
            // empties the shared player's diamonds.
            int before = MyData.player.Diamond;
            DataPanel("钻石", "0");
            Click("BuyGiftBagButton", 1);
            // With 0 diamonds, the immediate button must raise the short-of-diamonds hint and
            // leave both the balance and the waiting panel as they were.
            Assert.Equal("钻石不足", Hint(() => Click("WaitGiftPackage/ImmediatelyBtn", 1)));
            Assert.Equal(0, MyData.player.Diamond);
            Assert.NotNull(Host.Game.Find("GiftPackagePrefab2018/WaitGiftPackage"));
            Click("WaitGiftPackage/CloseButton");
            Assert.Null(Host.Game.Find("GiftPackagePrefab2018"));
            DataPanel("钻石", before.ToString());
        }

        [Fact]
        public void ProfileChangesAvatarGenderAndSignatureAndCopiesTheId()
        {
            Click("PlayerAttribute", 1);
            // Picks whichever of the two avatars the player does not have now, so the asserted
            // change can be seen whatever the starting avatar is.
            string pic = MyData.player.PlayerPic == "avatar_2" ? "avatar_3" : "avatar_2";
            Click("PI_PersonalInforPanel/PlayerPortraitButton", 1);
            Click(pic);
            Click("ReplacePlayerPortrait/BindingConfirmButton", 0.5f);
            Assert.Equal(pic, MyData.player.PlayerPic);
            Assert.Equal(pic, LastSent<proto.RequestUser.UpdateUserMsg>().playerPic);

            for (int i = 0; i < 2; i++) // the first change also records the first operation; each change is saved
            {
                // Flips the sex between "0" and "1"; ManButton is used when the new value is "1",
                // WomanButton when it is "0".
                string sex = MyData.player.Sex == "1" ? "0" : "1";
                Click(sex == "1" ? "PI_PersonalInforPanel/ManButton" : "PI_PersonalInforPanel/WomanButton", 0.5f);
                Click("RenameGender/OKButton", 0.5f);
                Assert.Equal(sex, MyData.player.Sex);
                Assert.Equal(sex, LastSent<proto.RequestUser.UpdateUserMsg>().sex);
            }

            Click("PI_PersonalInforPanel/WriteSignatureButton", 0.5f);
            Type("InputFieldPanel/InputField", "Open every day");
            Click("InputFieldPanel/SendButton", 0.5f);
            Assert.Equal("Open every day", MyData.player.Signature);
            Assert.Equal("Open every day", LastSent<proto.RequestUser.UpdateUserMsg>().signature);
            Assert.Contains("PlayerSignatureText \"Open every day\"", fx.Game.Run("show PersonalInformationPrefab2018"));

            var log = new List<string>();
            // Unity log messages are collected only during the copy click, and the handler is
            // removed right after. The copy is checked by a log line ending in onClickCopy with
            // the player's id.
            Application.LogCallback keep = (text, stack, type) => log.Add(text);
            Application.logMessageReceived += keep;
            Click("PI_PersonalInforPanel/CopyButton");
            Application.logMessageReceived -= keep;
            Assert.Contains(log, l => l.EndsWith("onClickCopy(" + MyData.player.PlayerID + ")"));
            Click("PersonalInformation/CloseButton");
        }

        [Fact]
        public void EmptySignatureIsRefused()
        {
            string signature = MyData.player.Signature;
            Click("PlayerAttribute", 1);
            Click("PI_PersonalInforPanel/WriteSignatureButton", 0.5f);
            // Spaces only: the test expects the send to be refused with the same hint as no text
            // at all, and the saved signature to stay unchanged.
            Type("InputFieldPanel/InputField", "   ");
            Assert.Equal("请输入内容", Hint(() => Click("InputFieldPanel/SendButton")));
            Assert.Equal(signature, MyData.player.Signature);
            Click("InputFieldPanel/CloseButton2");
            Click("PersonalInformation/CloseButton");
        }

        void Rename(string name)
        {
            // Opens rename, types the name, sends it and confirms; the final one-second wait gives
            // the server's answer time to arrive before the caller checks.
            Click("PI_PersonalInforPanel/RenameButton", 0.5f);
            Type("InputFieldPanel/InputField", name);
            Click("InputFieldPanel/SendButton", 0.5f);
            Click("RenameConfirm/OKButton", 1);
        }

        [Fact]
        public void RenameSpendsDiamondsAfterTheServerAccepts()
        {
            DataPanel("钻石", "200");
            Click("PlayerAttribute", 1);
            // TickCount modulo 10000 gives a name such as "Shopkeeper4821", so repeated runs
            // against the same server rarely ask for a name they already took.
            string name = "Shopkeeper" + Environment.TickCount % 10000;
            Rename(name);
            Assert.Equal(name, MyData.player.NickName);
            // The price comes from the MyValue table under Key_109, whatever it holds; a price of
            // 50, for example, leaves 150 of the 200.
            Assert.Equal(200 - Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_109]), MyData.player.Diamond);
            Assert.Equal(name, LastSent<proto.RequestUser.UpdateNickName>().nickname);
            Assert.Contains("PlayerNameText \"" + name + "\"", fx.Game.Run("show PersonalInformationPrefab2018"));
            Click("PersonalInformation/CloseButton");
        }

        [Fact]
        public void RenameToATakenNameOrWithoutDiamondsIsRefused()
        {
            // Another player logs in on the same server (its login frame): its name, Playerrival, is taken.
            using (var rival = new System.Net.Sockets.TcpClient("127.0.0.1", fx.Server.Port))
            {
                // Logs in account "rival" over a raw TCP connection so the server holds a second
                // player whose name the rename below asks for.
                var login = new proto.UserLogin.RequestLogin { accountid = "rival", sessionid = "" };
                // Obj2BytesTcp frames the message under its packet id; only the first length bytes
                // of data are written.
                PacketHelper.Obj2BytesTcp((short)PacketHelper.IdOf(login), login, out byte[] data, out int length);
                rival.GetStream().Write(data, 0, length);
                // Blocks until the server sends back at least one byte, so the rival's login is
                // done before the rename is tried.
                rival.GetStream().ReadByte();
            }
            DataPanel("钻石", "200");
            string name = MyData.player.NickName;
            Click("PlayerAttribute", 1);
            Assert.Equal("重复的名字!", Hint(() => Rename("Playerrival")));
            Assert.Equal(name, MyData.player.NickName);
            // A refused rename must not charge anything: the 200 diamonds set above remain.
            Assert.Equal(200, MyData.player.Diamond);

            DataPanel("钻石", "10");
            int sent;
            // Counts rename requests sent so far, so the short-diamond case can be shown to never
            // reach the server.
            lock (fx.Server.Inbox) sent = fx.Server.Inbox.OfType<proto.RequestUser.UpdateNickName>().Count();
            Assert.Equal("钻石不足", Hint(() => Rename("Nobody")));
            Assert.Equal(name, MyData.player.NickName);
            Assert.Equal(10, MyData.player.Diamond);
            lock (fx.Server.Inbox) Assert.Equal(sent, fx.Server.Inbox.OfType<proto.RequestUser.UpdateNickName>().Count());
            Click("RenameConfirm/CloseButton_2");
            Click("PersonalInformation/CloseButton");
        }

        [Fact]
        public void SettingsChangeMusicSoundMessagesAndOpenTheirPages()
        {
            Click("PlayerAttribute", 1);
            Click("Tabs/SetUpButton");
            // The test treats both settings as 0 or 1 and expects each click to flip them (1 -
            // value: 1 becomes 0). The clicks further down flip them back.
            int bgm = MySetting.S_BGM, sound = MySetting.S_MusicEffect;
            Click("SU_SetUpPanel/SetUpMusicButton");
            Click("SU_SetUpPanel/SetUpSoundButton");
            Assert.Equal(1 - bgm, MySetting.S_BGM);
            Assert.Equal(1 - bgm, MyData.sqliteDIC.dic_mySetting["S_BGM"]);
            Assert.Equal(1 - sound, MyData.sqliteDIC.dic_mySetting["S_MusicEffect"]);
            Click("SU_SetUpPanel/FriendCanWriteMessageButton");
            // The message setting takes 2 for friends, 3 for nobody and 1 for everyone, checked in
            // MySetting and in the saved settings dictionary.
            Assert.Equal(2, MyData.sqliteDIC.dic_mySetting["S_Message"]);
            Click("SU_SetUpPanel/CanNotWriteMessageButton");
            Assert.Equal(3, MySetting.S_Message);
            Click("SU_SetUpPanel/EveryOneCanWriteMessageButton");
            Assert.Equal(1, MyData.sqliteDIC.dic_mySetting["S_Message"]);
            Click("SU_SetUpPanel/SetUpMusicButton");
            Click("SU_SetUpPanel/SetUpSoundButton");
            Assert.Equal(bgm, MySetting.S_BGM);

            Click("SU_SetUpPanel/SetUpPushButton");
            int merchant = MySetting.TF_TravelBusinessman; // the second row of the push page
            // The push row is switched with the game's toggle command; Child1 is the second row,
            // which the test pairs with TF_TravelBusinessman.
            Assert.Equal("", fx.Game.Run("toggle SetUpPush/ScrollView/Viewport/Content/Child1/Toggle"));
            Assert.Equal(1 - merchant, MyData.sqliteDIC.dic_mySetting["TF_TravelBusinessman"]);
            Click("SetUpPush/CloseButton");
            Click("SU_SetUpPanel/AboutUsButton");
            Click("AboutUs/CloseButton_2");
            Click("SU_SetUpPanel/BindingPhoneButton");
            Click("BindingPhone/CloseButton_2");
            Assert.Equal("功能已关闭", Hint(() => Click("SU_SetUpPanel/BindingWeChatButton")));
            Click("SU_SetUpPanel/ObtainGiftButton");
            // The invite gift panel must show the player's own id as their code.
            Assert.Contains("MyCode \"" + MyData.player.PlayerID + "\"", fx.Game.Run("show PI_ReceiveInviteGiftPanel(Clone)"));
            Click("InviteGift/CloseButton_2");
            Click("PersonalInformation/CloseButton");
        }

        [Fact]
        public void BindingAnInviteCodeNobodyHasIsRefused()
        {
            Click("PlayerAttribute", 1);
            Click("Tabs/InviteGiftButton");
            Click("InvitationRewardPanel/BindingInviteCodeButton");
            Type("BindPanel/InputField", "nobody-has-this");
            Assert.Equal("邀请码不存在", Hint(() => Click("BindPanel/BindButton", 1)));
            // A refused code leaves the player's invitation code at "0".
            Assert.Equal("0", MyData.player.PlayerInvitationCode);
            Click("InviteGift/CloseButton_2");
            Click("PersonalInformation/CloseButton");
        }

        [Fact]
        public void LogoutQuitsTheGame()
        {
            // Grade7.Value starts the host only on its first use, so this test and the ranking
            // test read the same single run's output.
            Assert.Contains("the game quit: Application.Quit() called from PersonalInformation2018Mgr.SU_LogoutButton", Grade7.Value);
        }

        [Fact]
        public void RankingShowsTheChosenTitleAndInDevelopment()
        {
            string shown = Grade7.Value;
            // The title shown is that of the category picked through RankingTypeBtnContent/Child2.
            Assert.Contains("RankingTypeName \"图纸榜\"", shown);
            Assert.Contains("toast: 功能开发中", shown);
        }

        [Fact]
        public void LoveInformationOpensAndInvitingIsNotOpen()
        {
            Click("Love/LoveButton", 1);
            Assert.NotNull(Host.Game.Find("LoveInforPrefab2018/LoveInformation"));
            Assert.Equal("该功能暂未开放", Hint(() => Click("LoveInformation/GoToInviteButton")));
            Click("LoveInformation/CloseButton");
            // Closing scales the panel to zero instead of removing it, which is why
            // GameObject.Find still returns it here.
            Assert.Equal(Vector3.zero, GameObject.Find("LoveInforPrefab2018").transform.localScale);
        }

        [Fact]
        public void LikeButtonsOfTheProfileAreNotOpen()
        {
            // Nothing opens PI_LikeInformationPanelCont (weekly like chests): these are the profile's like buttons.
            Click("PlayerAttribute", 1);
            Assert.Equal("暂未开放", Hint(() => Click("PI_PersonalInforPanel/CheckLikeButton")));
            Assert.Equal("功能暂未开放", Hint(() => Click("PI_PersonalInforPanel/LikeLevelRewardButton")));
            Click("PersonalInformation/CloseButton");
        }

        [Fact]
        public void DataPanelRefusesAWrongAccountAndSetsGoldAndMaterials()
        {
            Click("DataManageButton");
            // Before an account is entered, no debug panel exists.
            Assert.Null(Host.Game.Find("DataManagePanel(Clone)/DebugPanel"));
            Type("Open/Image_3/InputField", "admin");
            Assert.Equal("账号错误", Hint(() => Click("Open/OKButton")));
            Assert.Null(Host.Game.Find("DataManagePanel(Clone)/DataManage"));
            // Clicking the grey background closes the account prompt so DataPanel can open the
            // panel afresh.
            Click("DataManagePanel(Clone)/GrayBackground");

            int gold = MyData.player.Gold + 1234;
            DataPanel("金币", gold.ToString());
            Assert.Equal(gold, MyData.player.Gold);
            Assert.Equal(gold, LastSent<proto.RequestUser.UpdateUserMsg>().gold);
            DataPanel("所有建筑材料", "77");
            // Every material with an id below 10 must now read 77.
            Assert.All(MyData.dicMyMaterialsDB.Where(m => m.Key < 10), m => Assert.Equal(77, m.Value));
            // After DataPanel closes it, the whole data panel clone is gone.
            Assert.Null(Host.Game.Find("DataManagePanel(Clone)"));
        }

        [Fact]
        public void JsonUploadOverPlainHttpKeepsTheHeaderSetOnTheClient()
        {
            // Binding port 0 lets the system pick a free port; the listener is stopped at once and
            // the HttpListener is pointed at that port.
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            var util = new JsonHttpUtil(new JsonHttpManager());
            util.SetHeader(System.Net.HttpRequestHeader.ContentType, "application/json");
            // Send must report success, and the request the listener receives must carry the
            // ContentType set on the utility before sending.
            Assert.True(util.Send(url, "{}"));
            var context = listener.GetContextAsync();
            // Waits at most 5 seconds for the request to reach the listener, so a missing request
            // fails the test instead of hanging it.
            Assert.True(context.Wait(5000));
            Assert.Equal("application/json", context.Result.Request.ContentType);
            listener.Close();
        }
    }
}
