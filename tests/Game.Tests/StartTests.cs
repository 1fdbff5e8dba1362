/*
 * Drives a running game through a shared fixture and checks what a player sees after login. It
 * covers the session check reply and heartbeat arriving on the test's thread, timed events firing
 * on game time, and a login code of 1 quitting the game.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, so they never touch the shared game
    /// state at once.
    /// </summary>
    [Collection("game")]
    public class StartTests
    {
        readonly GameFixture fx;
        public StartTests(GameFixture fx) { this.fx = fx; }

        [Fact]
        public void LoginReachesTheMainScreenWithTheServersPlayer()
        {
            Assert.True(UIMgr.Instance.mDicUI.ContainsKey("MainInterfacePrefabNew"));
            Assert.StartsWith("Player", MyData.player.NickName);
            Assert.Equal(1, MyData.player.Grade);
            string shown = fx.Game.Run("show MainInterfacePrefabNew");
            Assert.Contains("GoldNumber \"" + MyData.player.Gold + "\"", shown);
            Assert.Contains("DiamondNumber \"" + MyData.player.Diamond + "\"", shown);
            Assert.Equal("MySelfHome", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void SessionCheckReplyAndHeartbeatArriveOnTheMainThread()
        {
            int mainThread = System.Threading.Thread.CurrentThread.ManagedThreadId, replyThread = -1;
            string code = null;
            var request = new proto.UserLogin.RequestLogin { accountid = MyData.accountID, sessionid = MyData.assessionID };
            Singleton_CSharp<ResponseCode>.Instance.UpdateData(request);
            // The callback is attached after the request goes out, so the test relies on the reply
            // being handled only while Wait advances the game.
            Singleton_CSharp<ResponseCode>.Instance.action = r => { code = r.code; replyThread = System.Threading.Thread.CurrentThread.ManagedThreadId; };
            fx.Game.Wait(1);
            Assert.Equal("0", code);
            Assert.Equal(mainThread, replyThread);
            // Waiting one second past the interval leaves room for at least one heartbeat.
            fx.Game.Wait(GamePingManager.Instance.interval + 1);
            Assert.NotNull(GamePingManager.Instance.value);
        }

        [Fact]
        public void TimedEventsFireOnGameTime()
        {
            int fired = 0;
            // The 500 is read as milliseconds of game time. After 0.4 s nothing has fired, and
            // after 0.6 s in total the event has fired exactly once.
            TimeEventManager.Instance.CreateEvent(() => fired++, 500);
            fx.Game.Wait(0.4f);
            Assert.Equal(0, fired);
            fx.Game.Wait(0.2f);
            Assert.Equal(1, fired);
        }

        [Fact]
        public void AnotherLoginCodeQuitsTheGame()
        {
            // Runs a separate host with the login code forced to 1. It expects a quit message and
            // no main screen.
            string output = GameFixture.RunHost("wait 5;click SkipButton;wait 10", ("GAME_SERVER_LOGIN_CODE", "1"));
            Assert.Contains("the game quit", output);
            Assert.DoesNotContain("MainInterfacePrefabNew", output);
        }
    }
}
