using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class TaskTests
    {
        readonly GameFixture fx;
        public TaskTests(GameFixture fx) { this.fx = fx; }

        void Click(string path, float wait = 1) { fx.Game.Run("click " + path); fx.Game.Wait(wait); }

        /// <summary>Clicks the active object of that name whose text (in it or below) reads text.</summary>
        void ClickText(string name, string text, float wait = 1)
        {
            GameObject go = UnityEngine.StandIn.Player.Roots.SelectMany(r => r.GetComponentsInChildren<Transform>(false))
                .Where(t => t.name == name && t.GetComponentsInChildren<UnityEngine.UI.Text>(false).Any(x => x.text == text)).First().gameObject;
            UnityEngine.StandIn.Player.Click(go);
            fx.Game.Wait(wait);
        }

        bool Active(string path) { return Host.Game.Find(path) != null; }

        [Fact]
        public void SigningInGrantsTheDaysRewardAndASecondSignInIsRefused()
        {
            Click("SignInButton");
            MySignInDB db = SignIn_ValueShow.GetInstance().MySignInDB;
            int index = db.CurrentIndex, gold = MyData.player.Gold;
            SignInReward reward = SignIn_ValueShow.GetInstance().MySignIn.DicSignInReward[index + 1];
            Click("SignIn/SignInButton");
            Assert.Equal(index + 1, SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex);
            if (reward.RewardType == "currency" && reward.RewardID == 1)
                Assert.Equal(gold + reward.RewardNumber, MyData.player.Gold);
            Click("SignIn/SignInButton");
            Assert.Equal(index + 1, SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex);
            Assert.Equal("Checked In", WaitOpenHint.LastText);
            Click("SignIn/CloseButton");
        }

        [Fact]
        public void PreBuyingTheDay28CreatureSpendsDiamondsOrSaysTheyAreShort()
        {
            Click("SignInButton");
            Click("SignInRewardItem_2_Image", 0.5f);
            Click("SignIn/SignInButton");
            MySignIn month = SignIn_ValueShow.GetInstance().MySignIn;
            int diamonds = MyData.player.Diamond, creature = month.DicSignInReward[28].RewardID;
            Click("AdvanceBuyBio/BuyButton");
            if (diamonds >= month.AdvanceBuyCostNum_28)
            {
                Assert.Equal(diamonds - month.AdvanceBuyCostNum_28, MyData.player.Diamond);
                Assert.Equal(1, SignIn_ValueShow.GetInstance().MySignInDB.IsAdvanceBuy);
                Assert.True(MyData.sqliteDIC.dic_myCollectBio.ContainsKey(creature));
            }
            else
                Assert.Equal("钻石不足", WaitOpenHint.LastText);
            Click("SignIn/CloseButton");
        }

        [Fact]
        public void TheSevenDayRewardOfTodayIsTakenOnce()
        {
            if (!Active("SevendayRewardPanel")) Click("SevendayReward");
            var value = SevendayReward_Value.GetInstance();
            int day = value.StartToNowDay, gold = MyData.player.Gold;
            Click("ReceiveButton");
            Assert.Equal(SevendayRewardState.Received, value.sevendayRewardDB.DicEveryDayState[day]);
            Assert.Equal(gold + MyDictionary.dicMySevendayRewardBase[day].GoldNum, MyData.player.Gold);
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
            Assert.True(MyTools.IsSameDay(MyData.dicMySingleData["onLine"]));
            Assert.True(TimeManager.instance.isStart);
            Assert.True(TimeManager.instance.surplusTime_NewDay > 0);
        }

        [Fact]
        public void DailyTasksOpenAtTheirLevelAndASlotRefreshes()
        {
            string output = GameFixture.RunHost(
                "wait 5;click SkipButton;wait 15;click SevendayReward/CloseButton;wait 1;click DailyTaskButton;wait 1;" +
                "show TargetTask2018/TargetTask/DailyTaskContent;click RefreshButton;wait 1;click ConfirmRefresh/OkButton;wait 1;" +
                "show TargetTask2018/TargetTask/DailyTaskContent/0",
                ("GAME_SERVER_PAST_TUTORIAL", "1"), ("GAME_SERVER_GRADE", "3"));
            Assert.Contains("\"Talk to a neighbour\"", output);
            Assert.Contains("\"Open eggs\"", output);
            Assert.Contains("\"Finish orders\"", output);
            Assert.Contains("DailyTask_NewGoal", output);
        }

        [Fact]
        public void DailyTasksAreLockedBelowTheirLevel()
        {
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
            Click("ReceiveButton");
            Assert.Equal("目标未达成", WaitOpenHint.LastText);
            Assert.Equal(levels, AchievementManager.Instance.dicMyAchievementDB.Values.Sum(a => a.Level));
            Click("Achievement/CloseButton");
        }

        [Fact]
        public void ALockedNpcStorySaysSo()
        {
            Click("PeopleStoryButton");
            Assert.True(Active("NpcStoriesPrefab2018"));
            Click("17_-1/NpcPortraitItem", 0.5f);
            Assert.Equal("敬请期待", WaitOpenHint.LastText);
            Click("NpcStoriesPrefab2018/CloseButton");
        }

        [Fact]
        public void ALetterNotYetGotSaysNotObtained()
        {
            Click("SisAndBroHomeButton");
            Click("1/LetterItem", 0.5f);
            Assert.Equal("未获得", WaitOpenHint.LastText);
            Click("SisterAndBrotherHome2018/CloseButton");
        }
        [Fact]
        public void AMailsRewardIsClaimedOnceThenTheMailIsDeletedAndTheMonthlyCardClaimed()
        {
            fx.Server.SendMail(MyData.accountID, "Gift", "For you", "1*0*150|2*0*5");
            fx.Game.Wait(301);
            Click("GameBulletin");
            ClickText("GameBulletinTypeBtnItem(Clone)", "奖励");
            int gold = MyData.player.Gold, diamonds = MyData.player.Diamond;
            ClickText("GameBulletinEventItem", "Gift");
            GameBulletinAwardData mail = GameBulletin_Value.GetInstance().dicGameBulletinAwardData.Values.Last();
            Click("ReceiveBtn");
            Click("ReceiveBtn");
            Assert.Equal(gold + 150, MyData.player.Gold);
            Assert.Equal(diamonds + 5, MyData.player.Diamond);
            Assert.Equal(1, mail.receiveState);
            Click("DeleteButton");
            Click("DestroyPanel/OKButton");
            Assert.False(GameBulletin_Value.GetInstance().dicGameBulletinAwardData.ContainsKey(mail.id));
            int card = GameBulletin_Value.GetInstance().currentMonthlyCardID;
            ClickText("GameBulletinEventItem", MyDictionary.dicMonthlyCardTest[card].openLevel + "级礼包");
            Click("ReceiveBtn");
            Assert.Equal(card + 1, MyData.dicMySingleData["GB_MonthlyCardTestID"]);
            Click("GameBulletin/CloseButton");
        }
    }
}
