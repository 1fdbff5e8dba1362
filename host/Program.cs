// The start: `dotnet run --project host`. Starts the server stand-in on 127.0.0.1 (a free port, or
// GAME_SERVER_PORT, GAME_SERVER_LOGIN_CODE, GAME_SERVER_PAST_TUTORIAL, GAME_SERVER_GRADE as for the server alone;
// GAME_SERVER=host:port uses a server already running on this machine; GAME_ACCOUNT=id logs in as that
// account, as the platform's login hands the game its account), then the
// game, and reads typed commands: wait S, click PATH, type PATH TEXT, toggle PATH, choose PATH N,
// tap PATH, swipe PATH, drag [PATH] DX DY, pause S, show [PATH], quit.
using System;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            GameServer.Server server = null;
            int port;
            string external = Environment.GetEnvironmentVariable("GAME_SERVER");
            if (!string.IsNullOrEmpty(external))
                port = int.Parse(external.Substring(external.LastIndexOf(':') + 1));
            else
            {
                server = new GameServer.Server(int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "0"));
                server.LoginCode = Environment.GetEnvironmentVariable("GAME_SERVER_LOGIN_CODE") ?? "0";
                server.PastTutorial = Environment.GetEnvironmentVariable("GAME_SERVER_PAST_TUTORIAL") == "1";
                server.OpeningGrade = int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_GRADE") ?? "1");
                server.TutorialFrom = int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_TUTORIAL_FROM") ?? "0");
                server.OpeningMail = Environment.GetEnvironmentVariable("GAME_SERVER_MAIL");
                server.Start();
                port = server.Port;
            }
            Console.WriteLine("host: server on 127.0.0.1:" + port);
            MyData.accountID = Environment.GetEnvironmentVariable("GAME_ACCOUNT") ?? MyData.accountID;
            Game game = new Game(port) { OutsideServer = server == null };
            game.Wait(Game.FrameTime);
            string line;
            while (!game.Quit && (line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                Console.Write(game.Run(line));
            }
            if (game.Quit) Console.WriteLine("host: the game quit: " + UnityEngine.StandIn.Player.QuitReason);
            else UnityEngine.StandIn.Player.SendApplicationQuit();
            if (server != null) server.Stop();
            // The game's socket thread is a foreground thread, as on a device where the process simply ends.
            Environment.Exit(0);
            return 0;
        }
    }
}
