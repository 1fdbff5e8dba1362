/*
 * Drives the built host as a separate process, one fresh server per test. Each test starts a
 * GameServer.Server with the tutorial state and opening grade it wants, then launches Host.dll
 * under dotnet with GAME_SERVER pointing at that server. It feeds a semicolon-separated command
 * script into the host's standard input. It gets back what the host printed and the messages the
 * server received. Assertions read the printed object listings and filter the server's inbox by
 * message type. Joining the "game" collection makes these tests run one at a time with the other
 * tests in it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Linq;
using proto.RequestUser;
using proto.UserMoreData;
using Xunit;

namespace Game.Tests
{
    /// <summary>Start and login jobs: each runs the host from its start against a server of its own.</summary>
    [Collection("game")]
    public class LoginTests
    {
        public LoginTests(GameFixture fx) { }

        /// <summary>Runs the host against a server of this test; the server stops (dropping the game's socket) once the
        /// host has run the commands, so the host process ends.</summary>
        static (string output, List<object> inbox) Run(string commands, bool pastTutorial = true, int tutorialFrom = 0, int grade = 1)
        {
            // The server's Port is read only after Start, so the host is told the port the server
            // actually has.
            var server = new GameServer.Server(0) { PastTutorial = pastTutorial, TutorialFrom = tutorialFrom, OpeningGrade = grade };
            server.Start();
            // Host.dll is expected beside the test assembly and is started through the dotnet CLI.
            // UseShellExecute must be false for standard input and output to be redirected.
            var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll"))
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false
            };
            info.Environment["GAME_SERVER"] = "127.0.0.1:" + server.Port;
            var output = new StringBuilder();
            using (Process p = Process.Start(info))
            {
                // Output lines arrive on another thread, so every append and the polling read
                // below lock the same builder.
                p.OutputDataReceived += (o, e) => { lock (output) output.AppendLine(e.Data); };
                p.BeginOutputReadLine();
                // Each semicolon becomes a line break, so every command sits on its own line. The
                // trailing "end" is a command the host does not know, and its "unknown command
                // end" reply marks that all earlier commands have run; "quit" follows it.
                p.StandardInput.Write(commands.Replace(";", "\n") + "\nend\nquit\n");
                p.StandardInput.Close();
                // Polls every 100 ms for at most 1800 rounds, about three minutes. On timeout it
                // goes on anyway, and the assertions then fail on whatever was printed.
                for (int i = 0; i < 1800; i++)
                {
                    lock (output) if (output.ToString().Contains("unknown command end")) break;
                    Thread.Sleep(100);
                }
                // Stopping the server drops the host's socket so the host ends, and the host gets
                // ten seconds to exit.
                server.Stop();
                p.WaitForExit(10000);
            }
            // The inbox is copied under its lock, so the returned list cannot change after this
            // point.
            lock (server.Inbox) return (output.ToString(), server.Inbox.ToList());
        }

        [Fact]
        public void TheIntroEndsByItselfAndTheLoginGoesOn()
        {
            // Two listings are printed: one after a second, while the intro logo is up, and one 75
            // seconds later with no input. By then the login has gone on by itself to the main
            // interface with 1000 gold, and exactly one login request reached the server.
            var (output, inbox) = Run("wait 1;show;wait 75;show MainInterfacePrefabNew");
            Assert.Contains("GameStartLogo(Clone)", output);
            Assert.Contains("GoldNumber \"1000\"", output);
            Assert.Single(inbox.OfType<proto.UserLogin.RequestLogin>());
            // Only output before the end marker is searched, so anything printed while the server
            // shuts down is ignored.
            Assert.DoesNotContain("Error:", output.Split("unknown command end")[0]);
        }

        [Fact]
        public void GuestLoginReachesTheMainScreenAndItsButtonsGoAway()
        {
            // The second GuestLoginBtn click comes after the login has finished. It must print "no
            // active object", which shows the button is gone.
            var (output, inbox) = Run("wait 5;click SkipButton;click GuestLoginBtn;wait 15;click GuestLoginBtn;show MainInterfacePrefabNew");
            Assert.Contains("no active object GuestLoginBtn", output);
            Assert.Contains("DiamondNumber \"100\"", output);
            Assert.Contains("PlayerLevel_1 \"1", output);
            Assert.NotEmpty(inbox.OfType<RequestLoginUserMsg>());
        }

        [Fact]
        public void AccountPanelTicksToggleAndItsLoginLogsIn()
        {
            var (output, _) = Run("wait 5;click SkipButton;click AccountLoginBtn;click RememberPasswordButton;show RememberPasswordButton;"
                + "click RememberPasswordButton;show RememberPasswordButton;click AccountLogin/LoginButton;wait 15;show BeginnerCont;show MainInterfacePrefabNew");
            // Splitting on the button's heading gives the text after each of its two listings.
            // After the first click, shown[1] starts with the YesImage child, so the box is
            // ticked. After the second click, the first line of shown[2] lacks it. shown[2] runs
            // on through the later listings, so the account panel must also be gone after the
            // login button.
            string[] shown = output.Split("RememberPasswordButton [button]");
            Assert.StartsWith("\n  YesImage", shown[1].Replace("\r", ""));
            Assert.DoesNotContain("YesImage", shown[2].Split('\n')[1]);
            Assert.DoesNotContain("Login_AccountLoginPanel", shown[2]);
            Assert.Contains("GoldNumber \"1000\"", output);
        }

        [Fact]
        public void RegisterWaitsForTheAgreementThenShowsTheAccount()
        {
            var (output, inbox) = Run("wait 5;click SkipButton;click AccountLoginBtn;click AccountLogin/RegisterButton;"
                + "type Register/AccountNumber_InputField alice;type Register/Password_InputField pw1;click Register/RegisterButton;show BeginnerCont;"
                + "click UserProtocolButton;click AcceptButton;click Register/RegisterButton;click IAmWomanButton;click OkButton;show BeginnerCont");
            // shown[1] follows the first BeginnerCont listing, taken after Register was pressed
            // without accepting the agreement: the register panel is still open and no
            // personal-information panel has opened. shown[2] comes after accepting, registering
            // and choosing a gender: the register panel is gone and the typed name "alice" is
            // shown.
            string[] shown = output.Split("BeginnerCont\n");
            Assert.Contains("Login_RegisterPanel", shown[1]);
            Assert.DoesNotContain("Login_PersonalInformationPanel", shown[1]);
            Assert.DoesNotContain("Login_RegisterPanel", shown[2]);
            Assert.Contains("Text \"alice\"", shown[2]);
            Assert.Single(inbox.OfType<RegisterUserMsg>());
        }

        [Fact]
        public void ANewAccountWalksTheTutorialToGradeEightEachStepRecorded()
        {
            // host/tutorial.txt, the README's walk: the player levels up inside it (steps 10, 25, 41, 53, 59, 72, 80), and each
            // level-up talk waits for the level-up panel, whose unlock page ends it.
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "host", "tutorial.txt"))) dir = Path.GetDirectoryName(dir);
            // The script is found by climbing from the test binaries' folder to the first parent
            // that holds host/tutorial.txt. The account starts before the tutorial.
            var (output, inbox) = Run(File.ReadAllText(Path.Combine(dir, "host", "tutorial.txt")), pastTutorial: false);
            List<int> recorded = inbox.OfType<UpdateBeginnerFinishs>().Select(m => m.begFin.begEventID).ToList();
            // Range(1, 91) is 1, 2, …, 91, so every step must be recorded exactly once and in
            // order.
            Assert.Equal(Enumerable.Range(1, 91), recorded);
            Assert.Single(inbox.OfType<UpdateSingleData>(), m => m.dataId == "beginnerGetBioType" && m.dataNum <= 1);
            Assert.Equal(8, inbox.OfType<UpdateUserMsg>().Last().grade);
            Assert.DoesNotContain("Exception:", output.Split("unknown command end")[0]);
        }

        [Fact]
        public void StepTwentyFiveEndedAtAnotherWorkshopStillGivesItsExperience()
        {
            // An account resuming at step 25 has no sausage workshop for the step to find; a workshop built from the shop
            // and tapped ends the step, which gives its 15 points (grade 2 to 3) and is recorded.
            var (output, inbox) = Run("wait 5;click SkipButton;wait 15;click ShopButton;wait 2;click BigTypeButtons/Child2;wait 2;"
                + "click Build|2/ShopItem/BuyAgainExpendButton;wait 3;tap production_2;wait 3",
                pastTutorial: false, tutorialFrom: 25, grade: 2);
            // Step 25 counts as done even though it ended at a workshop from the shop. Its
            // experience lifts the account from grade 2 to grade 3.
            Assert.Contains(25, inbox.OfType<UpdateBeginnerFinishs>().Select(m => m.begFin.begEventID));
            Assert.Equal(3, inbox.OfType<UpdateUserMsg>().Last().grade);
            Assert.DoesNotContain("Exception:", output.Split("unknown command end")[0]);
        }

        [Fact]
        public void TheTargetTaskStepPointsAtItsButtonAndTheWindowsTalkFollows()
        {
            // Steps 95-101 come with grade 10; an account that has done the steps before 99 resumes there.
            var (output, inbox) = Run("wait 5;click SkipButton;wait 15;click SevendayRewardPanel/SevendayReward/CloseButton;wait 3;"
                + "show BeginnerCont;click OtherButtonParent/DailyTaskButton;wait 2;click Beginner/Button;wait 2",
                pastTutorial: false, tutorialFrom: 99, grade: 10);
            // The first BeginnerCont listing, taken after the seven-day reward panel closes, must
            // contain the daily task button that step 99 points at. Only steps 99 and 100 are
            // recorded, because the account resumes at 99.
            Assert.Contains("DailyTaskButton [button]", output.Split("BeginnerCont\n")[1]);
            Assert.Contains("TalkText \"Tutorial step 99\"", output);
            List<int> recorded = inbox.OfType<UpdateBeginnerFinishs>().Select(m => m.begFin.begEventID).ToList();
            Assert.Equal(new[] { 99, 100 }, recorded);
        }
    }
}
