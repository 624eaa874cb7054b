using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using NetworkMessage;
using UnityEngine;

/// <summary>
/// TCP client of the game servers. One connection at a time.
/// Frame: [int32 big-endian N = length of what follows][int32 big-endian command id][protobuf body, N - 4 bytes].
/// Connecting and reading run on a background thread; decoded messages and the connection events
/// are queued through Loom and raised on the main thread in arrival order.
/// </summary>
public class NetworkManager
{
    public event Action Connected;
    public event Action ConnectFailed;
    public event Action Disconnected;
    public event Action ErrorOccurred;

    public HandlerManager handlerManager = new HandlerManager();

    /// <summary>
    /// Called when a request that names an answer id is sent, and (successWaitingHandle) when a
    /// message with that id arrives.
    /// </summary>
    public Action showWaitingHandle;
    public Action successWaitingHandle;

    private readonly ProtocolBufferEncoding encoding;
    private readonly object sync = new object();
    private readonly HashSet<int> waitingAnswers = new HashSet<int>();

    private TcpClient client;
    private string lastIp;
    private int lastPort;

    /// <summary>
    /// Bumped by Connect and Disconnect, so that anything queued for an earlier connection is
    /// dropped instead of raised.
    /// </summary>
    private int generation;

    public NetworkManager(ProtocolBufferEncoding encoding)
    {
        this.encoding = encoding;
    }

    /// <summary>
    /// Closes the current connection and connects asynchronously; raises Connected or
    /// ConnectFailed.
    /// </summary>
    public void Connect(string ip, int port)
    {
        Loom.Initialize();
        Disconnect();
        lastIp = ip;
        lastPort = port;
        int gen = ++generation;
        TcpClient c = new TcpClient();
        lock (sync)
        {
            client = c;
        }
        Thread thread = new Thread(() => Run(c, ip, port, gen));
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Connects again to the last address given to Connect.
    /// </summary>
    public void Reconnect()
    {
        if (lastIp == null)
        {
            Debug.LogError("NetworkManager.Reconnect: no address to reconnect to");
            return;
        }
        Connect(lastIp, lastPort);
    }

    /// <summary>
    /// Closes the connection without raising Disconnected.
    /// </summary>
    public void Disconnect()
    {
        generation++;
        waitingAnswers.Clear();
        TcpClient c;
        lock (sync)
        {
            c = client;
            client = null;
        }
        if (c != null) c.Close();
    }

    /// <summary>
    /// Removes the subscribers of the four connection events; the message handlers stay.
    /// </summary>
    public void ClearAllListener()
    {
        Connected = null;
        ConnectFailed = null;
        Disconnected = null;
        ErrorOccurred = null;
    }

    public void Send(int id, object message)
    {
        Write(id, message);
    }

    /// <summary>
    /// Sends and shows the waiting handle until a message with answerId arrives.
    /// </summary>
    public void Send(int id, object message, int answerId)
    {
        if (!Write(id, message)) return;
        waitingAnswers.Add(answerId);
        if (showWaitingHandle != null) showWaitingHandle();
    }

    private bool Write(int id, object message)
    {
        TcpClient c;
        lock (sync)
        {
            c = client;
        }
        if (c == null || !c.Connected)
        {
            Debug.Log("NetworkManager: not connected, message " + id + " dropped");
            return false;
        }
        byte[] body = encoding.Encode(message);
        byte[] frame = new byte[8 + body.Length];
        PutInt(frame, 0, body.Length + 4);
        PutInt(frame, 4, id);
        Buffer.BlockCopy(body, 0, frame, 8, body.Length);
        try
        {
            lock (c)
            {
                c.GetStream().Write(frame, 0, frame.Length);
            }
            return true;
        }
        catch (Exception e)
        {
            Debug.Log("NetworkManager: send failed: " + e.Message);
            Close(c, generation, () => Disconnected);
            return false;
        }
    }

    /// <summary>
    /// Background thread of one connection: connect, then read frames until the stream ends.
    /// </summary>
    private void Run(TcpClient c, string ip, int port, int gen)
    {
        try
        {
            c.Connect(ip, port);
        }
        catch (Exception e)
        {
            Debug.Log(string.Format("NetworkManager: connect to {0}:{1} failed: {2}", ip, port, e.Message));
            Close(c, gen, () => ConnectFailed);
            return;
        }
        Post(gen, () => { if (Connected != null) Connected(); });

        NetworkStream stream = c.GetStream();
        byte[] header = new byte[4];
        while (true)
        {
            int id;
            byte[] payload;
            try
            {
                if (!ReadFully(stream, header, 4))
                {
                    Close(c, gen, () => Disconnected);
                    return;
                }
                int length = GetInt(header, 0);
                if (length < 4)
                {
                    Debug.LogError("NetworkManager: bad frame length " + length);
                    Close(c, gen, () => ErrorOccurred);
                    return;
                }
                payload = new byte[length];
                if (!ReadFully(stream, payload, length))
                {
                    Close(c, gen, () => Disconnected);
                    return;
                }
                id = GetInt(payload, 0);
            }
            catch (Exception)
            {
                Close(c, gen, () => Disconnected);
                return;
            }

            Type type = handlerManager.GetMessageType(id);
            if (type == null)
            {
                Debug.Log("NetworkManager: no handler for message " + id + ", dropped");
                continue;
            }
            object message;
            try
            {
                message = encoding.Decode(payload, 4, payload.Length - 4, type);
            }
            catch (Exception e)
            {
                Debug.LogError("NetworkManager: cannot decode message " + id + " as " + type.Name + ": " + e.Message);
                continue;
            }
            Post(gen, () => Dispatch(id, message));
        }
    }

    private void Dispatch(int id, object message)
    {
        if (waitingAnswers.Remove(id) && successWaitingHandle != null) successWaitingHandle();
        handlerManager.Dispatch(id, message);
    }

    /// <summary>
    /// Ends connection c and raises the event, unless c was already replaced or closed.
    /// </summary>
    private void Close(TcpClient c, int gen, Func<Action> selectEvent)
    {
        lock (sync)
        {
            if (client != c) return;
            client = null;
        }
        c.Close();
        Post(gen, () =>
        {
            Action handler = selectEvent();
            if (handler != null) handler();
        });
    }

    private void Post(int gen, Action action)
    {
        Loom.QueueOnMainThread(() =>
        {
            if (gen == generation) action();
        });
    }

    private static bool ReadFully(NetworkStream stream, byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n <= 0) return false;
            read += n;
        }
        return true;
    }

    private static void PutInt(byte[] buffer, int offset, int value)
    {
        buffer[offset] = (byte)(value >> 24);
        buffer[offset + 1] = (byte)(value >> 16);
        buffer[offset + 2] = (byte)(value >> 8);
        buffer[offset + 3] = (byte)value;
    }

    private static int GetInt(byte[] buffer, int offset)
    {
        return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
    }
}
