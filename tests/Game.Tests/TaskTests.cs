/*
 * Tests daily flows of the same shared game: sign-in and its advance purchase, the seven-day
 * reward, the day change, daily tasks and their super gift, achievements, NPC stories, the story
 * line, letters and goods, and mail. Helpers click by path, by shown text or under a root. AtGrade
 * raises the shared player's grade for one job and restores it in a finally block, and TapQuestNpc
 * waits for the quest NPC to be rebuilt before tapping it. Several tests set state straight in the
 * game's database through Db, or set a timer such as surplusTime_NewDay to zero so the game runs
 * the day or month change on its next frame. Two tests start a fresh host instead, with
 * environment settings for grade, tutorial and mail.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Joins the same "game" collection as ProfileTests, so both classes run in turn on one game
    /// and one player.
    /// </summary>
    [Collection("game")]
    public class TaskTests
    {
        readonly GameFixture fx;
        public TaskTests(GameFixture fx) { this.fx = fx; }

        /// <summary>
        /// The game's SQLite helper, used to write goods, creatures and timestamps directly instead
        /// of through the UI.
        /// </summary>
        static SqliteMethodImplementation Db { get { return SqliteMethodImplementation.GetInstance(); } }

        /// <summary>
        /// Unlike the Click in ProfileTests, this one ignores the game's answer; a wrong path only
        /// shows up in the asserts that follow.
        /// </summary>
        void Click(string path, float wait = 1) { fx.Game.Run("click " + path); fx.Game.Wait(wait); }

        /// <summary>Clicks the active object of that name whose text (in it or below) reads text.</summary>
        void ClickText(string name, string text, float wait = 1)
        {
            // Searches every root, including only active objects (false leaves out inactive ones),
            // for a match by name and shown text; First throws if nothing matches.
            GameObject go = UnityEngine.StandIn.Player.Roots.SelectMany(r => r.GetComponentsInChildren<Transform>(false))
                .Where(t => t.name == name && t.GetComponentsInChildren<UnityEngine.UI.Text>(false).Any(x => x.text == text)).First().gameObject;
            UnityEngine.StandIn.Player.Click(go);
            fx.Game.Wait(wait);
        }

        /// <summary>
        /// True when Host.Game.Find returns an object for the path.
        /// </summary>
        bool Active(string path) { return Host.Game.Find(path) != null; }

        [Fact]
        public void SigningInGrantsTheDaysRewardAndASecondSignInIsRefused()
        {
            Click("SignInButton");
            MySignInDB db = SignIn_ValueShow.GetInstance().MySignInDB;
            // index is the slot signed so far; the expected reward is the next day's,
            // DicSignInReward[index + 1]. With index 4, reward 5 is expected and CurrentIndex
            // becomes 5.
            int index = db.CurrentIndex, gold = MyData.player.Gold;
            SignInReward reward = SignIn_ValueShow.GetInstance().MySignIn.DicSignInReward[index + 1];
            Click("SignIn/SignInButton");
            Assert.Equal(index + 1, SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex);
            // Gold is checked only when that day's reward is currency with id 1; any other reward
            // is covered by the index check alone.
            if (reward.RewardType == "currency" && reward.RewardID == 1)
                Assert.Equal(gold + reward.RewardNumber, MyData.player.Gold);
            // A second sign-in the same day must leave the index unchanged and raise the
            // already-checked-in hint.
            Click("SignIn/SignInButton");
            Assert.Equal(index + 1, SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex);
            Assert.Equal("Checked In", WaitOpenHint.LastText);
            Click("SignIn/CloseButton");
        }

        [Fact]
        public void PreBuyingTheDay28CreatureSpendsDiamondsOrSaysTheyAreShort()
        {
            Click("SignInButton");
            // Opens the advance-buy panel that the purchase below uses.
            Click("SignInRewardItem_2_Image", 0.5f);
            Click("SignIn/SignInButton");
            MySignIn month = SignIn_ValueShow.GetInstance().MySignIn;
            int diamonds = MyData.player.Diamond, creature = month.DicSignInReward[28].RewardID;
            Click("AdvanceBuyBio/BuyButton");
            // The outcome depends on the starting balance. With enough diamonds, the cost is
            // spent, IsAdvanceBuy becomes 1 and the creature is collected. Otherwise only the
            // short-of-diamonds hint is expected.
            if (diamonds >= month.AdvanceBuyCostNum_28)
            {
                Assert.Equal(diamonds - month.AdvanceBuyCostNum_28, MyData.player.Diamond);
                Assert.Equal(1, SignIn_ValueShow.GetInstance().MySignInDB.IsAdvanceBuy);
                Assert.True(MyData.sqliteDIC.dic_myCollectBio.ContainsKey(creature));
            }
            else
                Assert.Equal("钻石不足", WaitOpenHint.LastText);
            // The month ends while the game is open: the panel of the next month shows its creature's parts once each.
            MySignInManager.Instance.surplusTime_NewMonth = 0;
            // One second of game time lets the sign-in manager see the zero and switch to the next
            // month.
            fx.Game.Wait(1);
            Click("SignInRewardItem_2_Image", 0.5f);
            Click("SignIn/SignInButton");
            MyOriginalStyleBiology next = MyDictionary.dicMyOriginalStyleBiologyWithID[SignIn_ValueShow.GetInstance().MySignIn.DicSignInReward[28].RewardID];
            // Part ids are split on '|' and counted without repeats: "3|5|3" counts 2, so the
            // panel must show two images and two texts.
            int parts = next.OriginalBiologyPartsID.Split('|').Distinct().Count();
            SignInAdvanceBuyUI shown = SignInMgr2018.Instance.signInAdvanceBuyCont.signInAdvanceBuyUI;
            Assert.Equal(parts, shown.DrawingContent_Image.childCount);
            Assert.Equal(parts, shown.DrawingContent_Text.childCount);
            Click("AdvanceBuyBio/CloseButton");
            Click("SignIn/CloseButton");
        }

        [Fact]
        public void TheSevenDayRewardOfTodayIsTakenOnce()
        {
            // Opens the panel only if it is not already shown.
            if (!Active("SevendayRewardPanel")) Click("SevendayReward");
            var value = SevendayReward_Value.GetInstance();
            // StartToNowDay picks both the day's state and its gold from the base table, for
            // example the day-2 entry on the second day.
            int day = value.StartToNowDay, gold = MyData.player.Gold;
            Click("ReceiveButton");
            Assert.Equal(SevendayRewardState.Received, value.sevendayRewardDB.DicEveryDayState[day]);
            Assert.Equal(gold + MyDictionary.dicMySevendayRewardBase[day].GoldNum, MyData.player.Gold);
            // A second receive on the same day must not pay gold again.
            Click("ReceiveButton");
            Assert.Equal(gold + MyDictionary.dicMySevendayRewardBase[day].GoldNum, MyData.player.Gold);
            Click("SevendayReward/CloseButton");
            Assert.False(Active("SevendayRewardPanel"));
        }

        [Fact]
        public void TheLoginAfterTheSavedLastLoginDayRollsTheDayOver()
        {
            // A new account's saved last login (onLine) is 0, a day long past: InitDate runs the new day.
            Assert.True(MyData.dicMySingleData["onLine"] > 0);
            // After login, the saved day must be today and the new-day timer running with time
            // left, showing the game ran the day change at start.
            Assert.True(MyTools.IsSameDay(MyData.dicMySingleData["onLine"]));
            Assert.True(TimeManager.instance.isStart);
            Assert.True(TimeManager.instance.surplusTime_NewDay > 0);
        }

        [Fact]
        public void ADayThatTurnsWhileTheGameIsOpenDoesNotTurnAgainAtTheNextStart()
        {
            // Grade 3 is the level at which DailyTasksAreLockedBelowTheirLevel expects the tasks
            // to open.
            AtGrade(3, () =>
            {
                Db.UpdateAssetsNum("onLine", MyTools.GetCurrentTimeStamp() - 86400); // the game was started yesterday
                TimeManager.instance.surplusTime_NewDay = 0; // and stays open until the day turns
                fx.Game.Wait(1);
                TargetTaskManager.instance.UpdateCurrentFinishedTTNumber(); // a daily task claimed on the new day
                TimeManager.instance.InitDate(); // the game starts again the same day (the login's day check)
                Click("DailyTaskButton");
                // The hint text is read before the panel is closed.
                string shown = fx.Game.Run("show DailyTask_TopHint");
                Click("TargetTask/CloseButton");
                Assert.Contains("\"Tasks done: 1\"", shown); // the day's count is kept
            });
        }

        [Fact]
        public void DailyTasksOpenAtTheirLevelAndASlotRefreshes()
        {
            // A fresh host past the tutorial at grade 3 opens the daily tasks, shows them,
            // refreshes slot 0 with confirmation, then shows that slot again.
            string output = GameFixture.RunHost(
                "wait 5;click SkipButton;wait 15;click SevendayReward/CloseButton;wait 1;click DailyTaskButton;wait 1;" +
                "show TargetTask2018/TargetTask/DailyTaskContent;click RefreshButton;wait 1;click ConfirmRefresh/OkButton;wait 1;" +
                "show TargetTask2018/TargetTask/DailyTaskContent/0",
                ("GAME_SERVER_PAST_TUTORIAL", "1"), ("GAME_SERVER_GRADE", "3"));
            Assert.Contains("\"Talk to a neighbour\"", output);
            Assert.Contains("\"Open eggs\"", output);
            Assert.Contains("\"Finish orders\"", output);
            // The refreshed slot must show its new-goal marker.
            Assert.Contains("DailyTask_NewGoal", output);
        }

        /// <summary>Runs job at grade or above, set as the game's tester panel sets it; the daily tasks see it as the level-up panel lets them.</summary>
        void AtGrade(int grade, System.Action job)
        {
            int old = MyData.player.Grade;
            // Math.Max never lowers the grade: a player at 7 running AtGrade(3) stays at 7.
            MyData.player.Grade = System.Math.Max(old, grade);
            // Tells the daily tasks the level changed, so tasks for the new grade are set up
            // before job runs.
            TargetTaskManager.instance.PlayerUpEvent();
            // The finally restores the old grade even when job throws, so a failed test does not
            // leave the shared player raised.
            try { job(); }
            finally { MyData.player.Grade = old; }
        }

        /// <summary>Clicks the first (or last) active object of that name under the active object root.</summary>
        void ClickIn(string root, string name, bool last = false, float wait = 1) { ClickIn(Host.Game.Find(root).transform, name, last, wait); }

        void ClickIn(Component root, string name, bool last = false, float wait = 1)
        {
            // Only active objects named name below root; First or Last throws when there is none.
            var all = root.GetComponentsInChildren<Transform>(false).Where(t => t.name == name);
            UnityEngine.StandIn.Player.Click((last ? all.Last() : all.First()).gameObject);
            fx.Game.Wait(wait);
        }

        [Fact]
        public void TalkingToTheBrotherFinishesADailyTaskWhoseClaimPaysGoldAndExperience()
        {
            // Grade 5 needs more experience than the reward gives: below it the claim also levels the player up.
            AtGrade(5, () =>
            {
                // Taps the brother NPC's talk hint; the talk task is the single daily task whose
                // EventType is 3, and Single throws unless exactly one exists.
                fx.Game.Run("tap Brother2018/NpcTopHint/talk_talk");
                fx.Game.Wait(1);
                MyTargetTaskDB task = TargetTask_Value.GetInstance().dicMyTargetTaskDB.Values.Single(t => t.EventType == 3);
                Assert.Equal(1, task.TargetIsFinish);
                int gold = MyData.player.Gold, exp = MyData.player.Experience, done = TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum;
                Click("DailyTaskButton");
                // Collects any exceptions raised while the reward is claimed and its panel closed;
                // the test requires none.
                Assert.Empty(GameFixture.Exceptions(() =>
                {
                    ClickIn("DailyTaskContent", "ReceiveButton");
                    Click("RewardShow/OkButton", 2);
                })); // the reward flies to the top bar's icons, which stay while the panel hides its buttons
                Assert.Equal(gold + task.GoldNumber, MyData.player.Gold);
                Assert.Equal(exp + task.ExpNumber, MyData.player.Experience);
                Assert.Equal(done + 1, TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum);
                Assert.Equal(-1, TargetTask_Value.GetInstance().dicMyTargetTaskDB[task.Id].TaskID); // the slot waits for its next task
                Click("TargetTask/CloseButton");
                Assert.False(Active("TargetTask2018"));
            });
        }

        [Fact]
        public void TheSuperGiftOfThreeTasksDoneGivesItsTicketsOnce()
        {
            AtGrade(3, () =>
            {
                // Three tasks claimed today (a claimed slot waits an hour for its next task, so the count is set here).
                TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum = 3;
                // The common tickets before the gift, so exactly one added ticket can be checked.
                int tickets = MyData.dicMySingleData["ticket_common"];
                Click("DailyTaskButton");
                Assert.False(Active("TargetTask/ConfirmRefreshPanel"));
                Click("SuperGiftContent/1/TT_SuperGiftButton"); // 6 tasks not reached: nothing opens
                Assert.Equal(tickets, MyData.dicMySingleData["ticket_common"]);
                Assert.False(Active("TargetTask/TargetTaskGetSuperGiftPanel"));
                // Slot 0 is the three-task gift; receiving it must add one common ticket and set
                // its received flag to 1.
                Click("SuperGiftContent/0/TT_SuperGiftButton");
                Click("SuperGiftPanel/DirectReceiveButton", 2);
                Assert.Equal(tickets + 1, MyData.dicMySingleData["ticket_common"]);
                Assert.Equal(1, TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_1);
                Click("TargetTask/CloseButton");
            });
        }

        [Fact]
        public void DailyTasksAreLockedBelowTheirLevel()
        {
            // At grade 3 or above the lock cannot be seen, so the test returns without checking
            // anything.
            if (MyData.player.Grade >= 3) return;
            Click("DailyTaskButton");
            Assert.Equal("3级开启", WaitOpenHint.LastText);
            Assert.False(Active("TargetTask2018"));
        }

        [Fact]
        public void AnAchievementNotReachedCannotBeClaimed()
        {
            Click("AchievementButton");
            int levels = AchievementManager.Instance.dicMyAchievementDB.Values.Sum(a => a.Level);
            // Picks the first achievement item that cannot be received; its button must raise the
            // not-reached hint and leave the sum of all achievement levels unchanged.
            ClickIn(Object.FindObjectsOfType<AchievementItemCont2018>().First(a => !a.IsCanReceive()), "ReceiveButton");
            Assert.Equal("目标未达成", WaitOpenHint.LastText);
            Assert.Equal(levels, AchievementManager.Instance.dicMyAchievementDB.Values.Sum(a => a.Level));
            Click("Achievement/CloseButton");
        }

        [Fact]
        public void ALevelUpReachesThePlayLevelAchievementWhoseTierIsClaimed()
        {
            int grade = MyData.player.Grade, experience = MyData.player.Experience;
            // Adds exactly the experience still missing to the grade's PlayExp; PlayExp 300 with
            // 120 already held adds 180.
            MyGDEController.ExpUp(MyDictionary.dicPlayerUpLevel[grade].PlayExp - experience);
            fx.Game.Wait(0.5f);
            // Closes up to three level-up panels, clicking the last OKButton in each.
            for (int i = 0; i < 3 && Active("PlayerUpgrade2019"); i++)
                ClickIn("PlayerUpgrade2019", "OKButton", true);
            if (Active("ShopPrefab2018/CloseButton")) Click("ShopPrefab2018/CloseButton"); // the unlocked shop page
            if (Active("SevendayReward/CloseButton")) Click("SevendayReward/CloseButton");
            MyAchievementDB playLevel = AchievementManager.Instance.dicMyAchievementDB[15]; // PlayLevel: grade 1, 5, 10
            int level = playLevel.Level, gold = MyData.player.Gold, diamonds = MyData.player.Diamond;
            Click("AchievementButton");
            ClickIn(Object.FindObjectsOfType<AchievementItemCont2018>().First(a => a.name == "15"), "ReceiveButton");
            Click("DirectReceiveButton", 2);
            Assert.Equal(level + 1, playLevel.Level);
            Assert.Equal(diamonds + 10, MyData.player.Diamond); // the table's reward diamond*10|gold*100
            Assert.Equal(gold + 100, MyData.player.Gold);
            Click("Achievement/CloseButton");
            MyData.player.Grade = grade; // back to the shared player's level, as the game's tester panel sets it
            MyData.player.Experience = experience;
        }

        [Fact]
        public void ALockedNpcStorySaysSo()
        {
            Click("PeopleStoryButton");
            Assert.True(Active("NpcStoriesPrefab2018"));
            // Item 17_-1 is the locked story whose portrait is clicked.
            Click("17_-1/NpcPortraitItem", 0.5f);
            Assert.Equal("敬请期待", WaitOpenHint.LastText);
            Click("NpcStoriesPrefab2018/CloseButton");
        }

        /// <summary>
        /// Ticket counts are stored under "ticket_" plus the kind, so "common" reads ticket_common.
        /// </summary>
        static int Tickets(string kind) { return MyData.dicMySingleData["ticket_" + kind]; }

        /// <summary>Taps the story-line NPC (its hint over the head) once the game has rebuilt it after goods changed (SL_TaskListen, each second).</summary>
        void TapQuestNpc()
        {
            // Waits 1.5 seconds, past the one-second rebuild, so the tap hits the NPC set up for
            // the current step.
            fx.Game.Wait(1.5f);
            // The tap must succeed: a non-empty answer means the hint was not found.
            Assert.Equal("", fx.Game.Run("tap TaskNpcPoint/1/NpcTopHint/SLTaskNpc_Hint"));
            fx.Game.Wait(1);
        }

        /// <summary>Taps the NPC and reads the talk to its end.</summary>
        void TalkToQuestNpc()
        {
            TapQuestNpc();
            Click("SL_TaskTalk/CheckButton", 3); // the camera moves to the NPC of the next step
        }

        /// <summary>Clicks the row of that creature in the choose panel (its first child is the row's button).</summary>
        void ChooseCreature(string id)
        {
            // The creature's id is also the name of its row object.
            UnityEngine.StandIn.Player.Click(Host.Game.Find(id).transform.GetChild(0).gameObject);
            fx.Game.Wait(0.5f);
        }

        [Fact]
        public void TheStoryLineTalksTakesDeliveriesAndPickUpsAndPaysItsRewards()
        {
            SL_TaskValue story = SL_TaskValue.GetInstance();
            if (story.CurrentSL_TaskID == 100001) TalkToQuestNpc(); // the opening talk (its letter and goods: see TheLetterAndGoodsFromTheStoryAreMarkedSeenOnceOpened)
            Assert.Equal(100002, story.CurrentSL_TaskID);
            int common = Tickets("common"), gold = MyData.player.Gold;
            TalkToQuestNpc();
            // Reading the talk moves the task to its second stage.
            Assert.Equal(2, story.myStoryLine_TaskDB.CurrentSL_TaskSchedule);

            // 5 wood and 100 gold: with 3 wood the delivery is refused
            Db.UpdateMyMaterialNum(1, 3);
            TapQuestNpc();
            ClickIn("SL_TaskDeliverMaterialPanel", "CommitButton");
            Assert.Equal("需求未满足", WaitOpenHint.LastText);
            ClickIn("SL_TaskDeliverMaterialPanel", "CloseButton");
            // With 7 wood the delivery goes through, leaving 7 - 5 = 2 and taking 100 gold.
            Db.UpdateMyMaterialNum(1, 7);
            TapQuestNpc();
            ClickIn("SL_TaskDeliverMaterialPanel", "CommitButton");
            Assert.Equal(2, MyData.dicMyMaterialsDB[1]);
            Assert.Equal(gold - 100, MyData.player.Gold);
            Click("SL_TaskTalk/CheckButton");
            Assert.Equal(common + 2, Tickets("common"));
            Assert.True(MyData.sqliteDIC.dic_myNpcStories.ContainsKey("100066_1")); // its other reward: the sister's story
            Assert.Equal(100003, story.CurrentSL_TaskID);

            // two cats out of three: one is refused, the chosen two leave the home
            string[] cats = new[] { "SLCat1", "SLCat2", "SLCat3" }.Select(n => "1|" + n).ToArray();
            // Puts each cat into the home with the same fixed arguments, under ids "1|SLCat1" to
            // "1|SLCat3".
            foreach (string id in cats)
                Db.AddOneBiologyAtHome(id, 1, "1101,1201,1301,1401,1501,1601", MyTools.GetCurrentTimeStamp(), 0, 50, 0, 0, MyBiologyHomeBioState.Rest, 0, 0, "0", 0, 0, 0);
            TalkToQuestNpc();
            TapQuestNpc();
            ClickIn("SL_TaskDeliverBiologyPanel", "ChooseBiologyButton", wait: 2);
            ChooseCreature(cats[0]);
            // With one cat chosen, the commit must be refused with the too-few-pets hint.
            ClickIn("SL_TaskChooseBiologyPanel", "CommitTaskBtn");
            Assert.Equal("宠物数量不足", WaitOpenHint.LastText);
            ChooseCreature(cats[1]);
            ClickIn("SL_TaskChooseBiologyPanel", "CommitTaskBtn");
            // After two are chosen and committed, neither chosen cat is still in the home.
            Assert.False(MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(cats[0]) || MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(cats[1]));
            Click("SL_TaskTalk/CheckButton");
            Assert.Equal(common + 3, Tickets("common"));
            Assert.Equal(100004, story.CurrentSL_TaskID);
            // The unused third cat is removed so it does not stay in the shared home for later
            // tests.
            Db.DeleteOneMyBiologyHomeBiology(cats[2]);

            // two shells to pick up in the shop, then the last talk
            int good = Tickets("good");
            TalkToQuestNpc();
            // The step places two shells named Collect_104, which are tapped below until none is
            // active or six taps are used.
            Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == "Collect_104"));
            for (int i = 0; i < 6 && Active("Collect_104"); i++) // a passer-by may stand over a shell
            {
                fx.Game.Run("tap Collect_104");
                fx.Game.Wait(1);
            }
            TalkToQuestNpc();
            Assert.Equal(good + 1, Tickets("good"));
            Assert.Equal(-1, story.CurrentSL_TaskID); // the story line is done
        }

        [Fact]
        public void TheLetterAndGoodsFromTheStoryAreMarkedSeenOnceOpened()
        {
            if (SL_TaskValue.GetInstance().CurrentSL_TaskID == 100001) TalkToQuestNpc(); // its reward: the sister's letter 1 and goods 1
            // The letter from the opening talk starts unseen.
            Assert.Equal(0, MyData.sqliteDIC.dic_myStoryLine_Letter[1].IsSee);
            Click("SisAndBroHomeButton");
            Click("1/LetterItem");
            Assert.Equal(1, MyData.sqliteDIC.dic_myStoryLine_Letter[1].IsSee);
            Click("GoodsButton");
            Click("1/GoodsItem");
            Assert.Equal(1, MyData.sqliteDIC.dic_myStoryLine_Goods[1].IsSee);
            Click("SisterAndBrotherHome2018/CloseButton");
            Assert.Equal(Vector3.zero, Host.Game.Find("SisterAndBrotherHome2018").transform.localScale); // the home closes by shrinking
        }

        [Fact]
        public void ALetterNotYetGotSaysNotObtained()
        {
            Click("SisAndBroHomeButton");
            Click("3/LetterItem", 0.5f); // the sister's second letter: no story reward gives it
            Assert.Equal("未获得", WaitOpenHint.LastText);
            Click("SisterAndBrotherHome2018/CloseButton");
        }
        [Fact]
        public void AMailsRewardIsClaimedOnceThenTheMailIsDeletedAndTheMonthlyCardClaimed()
        {
            // The fake server mails the player a reward that the test expects to pay 150 gold and
            // 5 diamonds.
            fx.Server.SendMail(MyData.accountID, "Gift", "For you", "1*0*150|2*0*5");
            // Advances game time 301 seconds before the mailbox is opened.
            fx.Game.Wait(301);
            Click("GameBulletin");
            // Picks the reward tab by its shown text, since the tab clones share one name.
            ClickText("GameBulletinTypeBtnItem(Clone)", "奖励");
            int gold = MyData.player.Gold, diamonds = MyData.player.Diamond;
            ClickText("GameBulletinEventItem", "Gift");
            // The last award entry is taken as the mail just sent.
            GameBulletinAwardData mail = GameBulletin_Value.GetInstance().dicGameBulletinAwardData.Values.Last();
            Click("ReceiveBtn");
            // The second receive must not pay again: the totals below equal a single reward.
            Click("ReceiveBtn");
            Assert.Equal(gold + 150, MyData.player.Gold);
            Assert.Equal(diamonds + 5, MyData.player.Diamond);
            Assert.Equal(1, mail.receiveState);
            Click("DeleteButton");
            Click("DestroyPanel/OKButton");
            Assert.False(GameBulletin_Value.GetInstance().dicGameBulletinAwardData.ContainsKey(mail.id));
            int card = GameBulletin_Value.GetInstance().currentMonthlyCardID;
            // The monthly card item is found by the text of its opening level; receiving it moves
            // GB_MonthlyCardTestID on by one.
            ClickText("GameBulletinEventItem", MyDictionary.dicMonthlyCardTest[card].openLevel + "级礼包");
            Click("ReceiveBtn");
            Assert.Equal(card + 1, MyData.dicMySingleData["GB_MonthlyCardTestID"]);
            Click("GameBulletin/CloseButton");

            // the server's mail setting puts its mail into a new account's mailbox
            string output = GameFixture.RunHost("wait 5;click SkipButton;wait 15;click SevendayReward/CloseButton;wait 301;click GameBulletin;wait 1;" +
                "click GameBulletinTypeBtnItem(Clone)#1;wait 1;show GameBulletin2019(Clone)",
                ("GAME_SERVER_PAST_TUTORIAL", "1"), ("GAME_SERVER_MAIL", "Welcome;From us;1*0*150"));
            Assert.Contains("EventTitle \"Welcome\"", output);
        }
    }
}
