using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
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
        public void AnotherLoginCodeQuitsTheGame()
        {
            string output = GameFixture.RunHost("wait 5;click SkipButton;wait 10", ("GAME_SERVER_LOGIN_CODE", "1"));
            Assert.Contains("the game quit", output);
            Assert.DoesNotContain("MainInterfacePrefabNew", output);
        }
    }
}
