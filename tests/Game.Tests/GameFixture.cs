/*
 * Starts one game server and one game host for every test in the "game" collection: the server
 * begins with PastTutorial set, the host connects on the server's port, and the constructor
 * presses SkipButton between waits of 5 and 15 seconds so tests start logged in. xUnit shares the
 * instance through GameCollection and disposes it after the run, which stops the server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using StandIn = UnityEngine.StandIn.Player;
using Xunit;

namespace Game.Tests
{
    /// <summary>One game for the whole run, started as the host starts it, logged in past the tutorial.</summary>
    public class GameFixture : IDisposable
    {
        public readonly GameServer.Server Server;
        public readonly Host.Game Game;

        public GameFixture()
        {
            Server = new GameServer.Server(0) { PastTutorial = true };
            Server.Start();
            // Every run gets its own temp folder, named with a fresh GUID.
            StandIn.RunFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Game = new Host.Game(Server.Port);
            Game.Wait(5);
            Game.Run("click SkipButton");
            Game.Wait(15);
        }

        public void Dispose()
        {
            Server.Stop();
        }

        /// <summary>The exceptions the game logs while job runs.</summary>
        public static List<string> Exceptions(Action job)
        {
            var logged = new List<string>();
            // Only entries of type Exception are kept; the finally block removes the handler even
            // when job throws.
            Application.LogCallback keep = (text, stack, type) => { if (type == LogType.Exception) logged.Add(text); };
            Application.logMessageReceived += keep;
            try { job(); }
            finally { Application.logMessageReceived -= keep; }
            return logged;
        }

        /// <summary>Runs the host program in its own process with typed commands; returns what it printed.</summary>
        public static string RunHost(string commands, params (string, string)[] env)
        {
            var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll"))
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
            };
            foreach (var (k, v) in env) info.Environment[k] = v;
            using (Process p = Process.Start(info))
            {
                // Semicolons become line breaks, quit is appended, and stdin is closed so the host
                // sees the end of its input.
                p.StandardInput.Write(commands.Replace(";", "\n") + "\nquit\n");
                p.StandardInput.Close();
                // Standard output is read to its end before waiting up to 120 seconds for the
                // exit.
                string stdout = p.StandardOutput.ReadToEnd();
                p.WaitForExit(120000);
                return stdout;
            }
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameFixture> { }
}
