// The game server's plain stand-in: start-up, settings, the main loop and the TCP connections.
// Everything that touches the game state runs on the main loop, one action at a time; socket
// threads and timers only post actions to it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer;

public class Settings
{
    public string Host = "127.0.0.1";
    /// <summary>Login server port; the world server listens on Port + 1, HTTP on Port + 2.</summary>
    public int Port = 7100;
    public string Version = "2.0.8";
    public string Scenario;
    /// <summary>The client's StreamingAssets folder (storeConfig.json, systemSetting.json).</summary>
    public string Assets;
    public bool NoStdin;
    /// <summary>The remote config marks this version pending (review build) and has a "pending" entry.</summary>
    public bool Pending;
    /// <summary>Answers every game login with this state when non-zero (1 online elsewhere, 2 validation timed out, 3 line crowded, 1000 not open yet).</summary>
    public int GameLoginState;
    /// <summary>False: pings go unanswered, as on a link that died without closing.</summary>
    public bool EchoPings = true;

    public int WorldPort { get { return Port + 1; } }
    public int HttpPort { get { return Port + 2; } }
}

public static class Program
{
    static BlockingCollection<Action> queue = new BlockingCollection<Action>();
    static readonly List<TcpListener> listeners = new List<TcpListener>();
    static readonly List<Connection> connections = new List<Connection>();

    public static void Post(Action action)
    {
        try { queue.Add(action); } catch (InvalidOperationException) { }
    }

    public static void Later(double seconds, Action action)
    {
        BlockingCollection<Action> q = queue;
        Task.Delay(TimeSpan.FromSeconds(seconds)).ContinueWith(_ => { if (q == queue) Post(action); });
    }

    public static void Log(string text)
    {
        Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
    }

    public static int Main(string[] args)
    {
        Settings settings = new Settings();
        for (int i = 0; i < args.Length; i++)
        {
            string value = i + 1 < args.Length ? args[i + 1] : null;
            switch (args[i])
            {
                case "--port": settings.Port = int.Parse(value); i++; break;
                case "--scenario": settings.Scenario = value; i++; break;
                case "--assets": settings.Assets = value; i++; break;
                case "--version": settings.Version = value; i++; break;
                case "--no-stdin": settings.NoStdin = true; break;
                case "--pending": settings.Pending = true; break;
                default:
                    Console.Error.WriteLine("usage: GameServer [--port 7100] [--scenario FILE] [--assets DIR] [--version 2.0.8] [--pending] [--no-stdin]");
                    return 2;
            }
        }
        Open(settings);

        Console.CancelKeyPress += (sender, e) => { e.Cancel = true; queue.CompleteAdding(); };
        if (!settings.NoStdin)
        {
            Thread stdin = new Thread(() =>
            {
                while (Console.ReadLine() != null) { }
                queue.CompleteAdding();
            });
            stdin.IsBackground = true;
            stdin.Start();
        }

        Loop(queue);
        return 0;
    }

    /// <summary>
    /// Creates the server and opens its ports; the caller runs the main loop.
    /// </summary>
    static Server Open(Settings settings)
    {
        queue = new BlockingCollection<Action>();
        if (settings.Assets == null) settings.Assets = FindAssets();
        Server server = new Server(settings);
        Listen(settings.Port, false, server);
        Listen(settings.WorldPort, true, server);
        listeners.Add(Http.Start(settings));
        Log(string.Format("game server stand-in: login {0}:{1}, world {0}:{2}, http://{0}:{3}/, scenario {4}, assets {5}{6}",
            settings.Host, settings.Port, settings.WorldPort, settings.HttpPort, settings.Scenario ?? "(none)", settings.Assets ?? "(none)",
            settings.Pending ? ", pending" : string.Empty));
        return server;
    }

    static void Loop(BlockingCollection<Action> q)
    {
        foreach (Action action in q.GetConsumingEnumerable())
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Log("error: " + e);
            }
        }
        Log("stopped");
    }

    /// <summary>
    /// Starts the server in this process (for tests), its main loop on a background thread.
    /// </summary>
    public static Server Start(Settings settings)
    {
        Server server = Open(settings);
        BlockingCollection<Action> q = queue;
        new Thread(() => Loop(q)) { IsBackground = true }.Start();
        return server;
    }

    /// <summary>
    /// Stops what Start started: closes the ports and every connection and ends the main loop.
    /// </summary>
    public static void Stop()
    {
        lock (listeners)
        {
            foreach (TcpListener l in listeners) l.Stop();
            listeners.Clear();
            foreach (Connection c in connections) c.Close();
            connections.Clear();
        }
        queue.CompleteAdding();
    }

    /// <summary>
    /// 003_UnityEngine/StreamingAssets in the working folder or one of its parents.
    /// </summary>
    static string FindAssets()
    {
        for (DirectoryInfo dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
        {
            string path = Path.Combine(dir.FullName, "003_UnityEngine", "StreamingAssets");
            if (Directory.Exists(path)) return path;
        }
        return null;
    }

    static void Listen(int port, bool world, Server server)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        listeners.Add(listener);
        Thread thread = new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Connection c = new Connection(client, world);
                    lock (listeners)
                    {
                        connections.RemoveAll(x => x.Closed);
                        connections.Add(c);
                    }
                    Post(() => server.OnConnected(c));
                    c.StartReading(server);
                }
            }
            catch (SocketException) { } // stopped
        });
        thread.IsBackground = true;
        thread.Start();
    }
}

/// <summary>
/// One client connection. Frames are read on its own thread and handled on the main loop;
/// Send is called on the main loop only.
/// </summary>
public class Connection
{
    static int next;

    public readonly int Id = Interlocked.Increment(ref next);
    public readonly bool World;
    public string Account;
    public Player Player;
    public bool Closed;

    readonly TcpClient client;
    readonly NetworkStream stream;

    public Connection(TcpClient client, bool world)
    {
        this.client = client;
        World = world;
        stream = client.GetStream();
    }

    public string Who
    {
        get { return "#" + Id + (Player != null ? "(" + Player.Uid + ")" : World ? "" : "(login)"); }
    }

    public void Send(int id, object message)
    {
        if (Closed) return;
        Program.Log(Who + " -> " + Protocol.Name(id) + " " + Protocol.Dump(message));
        try
        {
            byte[] frame = Protocol.Frame(id, message);
            stream.Write(frame, 0, frame.Length);
        }
        catch (Exception e)
        {
            Program.Log(Who + " send failed: " + e.Message);
            Close();
        }
    }

    public void Close()
    {
        Closed = true;
        client.Close();
    }

    public void StartReading(Server server)
    {
        Thread thread = new Thread(() =>
        {
            byte[] header = new byte[4];
            try
            {
                while (ReadFully(header))
                {
                    int length = Protocol.GetInt(header, 0);
                    if (length < 4) break;
                    byte[] payload = new byte[length];
                    if (!ReadFully(payload)) break;
                    int id = Protocol.GetInt(payload, 0);
                    object message = Protocol.Decode(id, payload);
                    Program.Post(() => server.OnMessage(this, id, message));
                }
            }
            catch (Exception e)
            {
                Program.Log(Who + " read failed: " + e.Message);
            }
            Program.Post(() => server.OnClosed(this));
        });
        thread.IsBackground = true;
        thread.Start();
    }

    bool ReadFully(byte[] buffer)
    {
        int done = 0;
        while (done < buffer.Length)
        {
            int n = stream.Read(buffer, done, buffer.Length - done);
            if (n <= 0) return false;
            done += n;
        }
        return true;
    }
}
