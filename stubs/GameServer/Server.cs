// Stands in for the game server: listens on 127.0.0.1, reads the client's frames (4-byte big-endian
// body length, 2-byte id, protobuf body; PacketHelper/PBConvert) and answers each request the client
// waits for (Replies.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public partial class Server
    {
        TcpListener listener;
        List<TcpClient> clients = new List<TcpClient>();
        Dictionary<string, Account> accounts = new Dictionary<string, Account>();

        /// <summary>Code of the login reply (810); "0" lets the client in, anything else refuses it.</summary>
        public string LoginCode = "0";
        /// <summary>New accounts start with every tutorial step of the BeginnerGuidance table done.</summary>
        public bool PastTutorial;
        /// <summary>New accounts start with the tutorial steps below this one done (GAME_SERVER_TUTORIAL_FROM).</summary>
        public int TutorialFrom;
        /// <summary>The grade a new account starts at (GAME_SERVER_GRADE).</summary>
        public int OpeningGrade = 1;
        /// <summary>A mail ("headline;content;award", award as SendMail takes it) put into each new account's mailbox (GAME_SERVER_MAIL).</summary>
        public string OpeningMail;

        /// <summary>port 0 takes a free port; Port tells which after Start.</summary>
        /// <summary>What the clients sent, in order, for a look from outside (lock on it to read).</summary>
        public readonly List<object> Inbox = new List<object>();

        public Server(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient client in clients)
                    client.Close();
                clients.Clear();
            }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    lock (clients) clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>One connection: reads frames until the client goes; the account is the one that logged in on it.</summary>
        void Serve(TcpClient client)
        {
            var session = new Session();
            try
            {
                Stream stream = client.GetStream();
                byte[] head = new byte[PacketHelper.HEAD_LEN];
                while (ReadFull(stream, head, head.Length))
                {
                    int bodyLength = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                    byte[] frame = new byte[PacketHelper.HEAD_LEN + bodyLength];
                    Buffer.BlockCopy(head, 0, frame, 0, head.Length);
                    int id;
                    object msg;
                    if (!ReadFull(stream, frame, bodyLength, head.Length) || !PacketHelper.Bytes2ObjTcp(frame, 0, bodyLength, out id, out msg))
                        break;
                    object reply;
                    lock (Inbox)
                        Inbox.Add(msg);
                    lock (accounts)
                        reply = Answer(session, msg);
                    if (reply != null)
                        Send(stream, reply);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                lock (clients) clients.Remove(client);
                client.Close();
            }
        }

        static bool ReadFull(Stream stream, byte[] buffer, int count, int offset = 0)
        {
            for (int read; count > 0; offset += read, count -= read)
            {
                read = stream.Read(buffer, offset, count);
                if (read == 0)
                    return false;
            }
            return true;
        }

        static void Send(Stream stream, object msg)
        {
            byte[] data;
            int length;
            PacketHelper.Obj2BytesTcp((short)PacketHelper.IdOf(msg), msg, out data, out length);
            stream.Write(data, 0, length);
            BlockPool.Instance.Free(ref data);
        }

        class Session
        {
            public string AccountId;
        }

        /// <summary>
        /// dotnet run --project stubs/GameServer [port]; settings: GAME_SERVER_PORT (default 9191),
        /// GAME_SERVER_LOGIN_CODE (default "0"), GAME_SERVER_PAST_TUTORIAL=1, GAME_SERVER_GRADE (default 1),
        /// GAME_SERVER_TUTORIAL_FROM, GAME_SERVER_MAIL.
        /// </summary>
        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
            var server = new Server(string.IsNullOrEmpty(port) ? 9191 : int.Parse(port));
            server.LoginCode = Environment.GetEnvironmentVariable("GAME_SERVER_LOGIN_CODE") ?? "0";
            server.PastTutorial = Environment.GetEnvironmentVariable("GAME_SERVER_PAST_TUTORIAL") == "1";
            server.OpeningGrade = int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_GRADE") ?? "1");
            server.TutorialFrom = int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_TUTORIAL_FROM") ?? "0");
            server.OpeningMail = Environment.GetEnvironmentVariable("GAME_SERVER_MAIL");
            server.Start();
            Console.WriteLine("game server stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
