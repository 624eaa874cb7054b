/*
 * Runs the client's receive path over a real loopback socket. The test plays the server: it
 * accepts the connection that NetworkManager opens and writes one hand-built frame. It then steps
 * the engine until the ping-echo event fires. Frame encodes with the same Serializer that
 * NetworkManager decodes with, so the command id alone decides which handler runs. Recording the
 * thread id inside the handler shows that dispatch waits for the engine's step rather than running
 * on the socket reader.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Network.Message;
using NetworkMessage;
using UnityEngine;
using Xunit;

// NetworkManager over a loopback socket: a frame [int32 BE length][int32 BE command id][protobuf body] written by
// the server reaches the [GameNetworkHandler] method, called on the thread that steps the engine.
public class NetworkManagerTests
{
    [Fact]
    public void PingEchoFrameReachesGameHandlerOnTheMainThread()
    {
        // Port 0 lets the OS pick a free port, which the next lines read back, so parallel runs
        // never collide on a fixed number.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;

        var network = new NetworkManager(new ProtocolBufferEncoding(new Network.Message.Serializer()));
        // Handlers are built from the assembly that holds GameManager, before any connection, so
        // the first frame already finds GameHandler.
        network.handlerManager.BuildAllHandlers(typeof(GameManager).Assembly);

        bool connected = false;
        // -1 means "not yet". A managed thread id and the echoed 123456 are both positive, so a
        // change in either shows that the handler ran.
        int echoed = -1, handlerThread = -1;
        int mainThread = Environment.CurrentManagedThreadId;
        Action<int> onPing = timestamp => { echoed = timestamp; handlerThread = Environment.CurrentManagedThreadId; };
        network.Connected += () => connected = true;
        // Event_PingEcho is static and outlives this NetworkManager, so the finally block
        // unsubscribes. Otherwise later tests would still run this lambda.
        GameHandler.Event_PingEcho += onPing;
        try
        {
            network.Connect("127.0.0.1", port);
            using (TcpClient server = listener.AcceptTcpClient())
            {
                // Connected is only seen while the engine steps, so RunUntil pumps the engine
                // until the flag holds or the limit of 5 runs out.
                Assert.True(EngineHost.RunUntil(() => connected, 5));
                byte[] frame = Frame((int)CommandID.GAME_PING_ECHO, new GamePingEcho { timestamp = 123456 });
                server.GetStream().Write(frame, 0, frame.Length);
                Assert.True(EngineHost.RunUntil(() => echoed != -1, 5));
            }
            Assert.Equal(123456, echoed);
            Assert.Equal(mainThread, handlerThread);
        }
        finally
        {
            GameHandler.Event_PingEcho -= onPing;
            network.Disconnect();
            listener.Stop();
        }
    }

    static byte[] Frame(int id, object message)
    {
        var body = new MemoryStream();
        new Network.Message.Serializer().Serialize(body, message);
        var frame = new MemoryStream();
        // The length counts the id as well as the body. A 3-byte body gives 3 + 4 = 7, written as
        // 00 00 00 07, followed by the id's four bytes.
        foreach (int value in new[] { (int)body.Length + 4, id })
        {
            // Shifting by 24, 16, 8 and 0 and truncating to a byte writes the most significant
            // byte first, which is big-endian whatever the host's byte order.
            frame.WriteByte((byte)(value >> 24));
            frame.WriteByte((byte)(value >> 16));
            frame.WriteByte((byte)(value >> 8));
            frame.WriteByte((byte)value);
        }
        // WriteTo copies the body's whole buffer regardless of Position, which Serialize left at
        // the end.
        body.WriteTo(frame);
        return frame.ToArray();
    }
}
