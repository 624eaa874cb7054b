// The game server's plain stand-in: a tiny HTTP responder for what the client's Launcher and
// VersionCheck fetch (resourceUrl + "/GameConfig.txt", resourceUrl + "Android/resourcelist.txt",
// versionCheckUrl). The answers are made from the server's own settings.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer;

public static class Http
{
    public static TcpListener Start(Settings settings)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, settings.HttpPort);
        listener.Start();
        Thread thread = new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Serve(client, settings));
                }
            }
            catch (SocketException) { } // stopped
        });
        thread.IsBackground = true;
        thread.Start();
        return listener;
    }

    static void Serve(TcpClient client, Settings settings)
    {
        using (client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine() ?? string.Empty;
                string line;
                while (!string.IsNullOrEmpty(line = reader.ReadLine())) { }

                // "GET <target> HTTP/1.1"; the target may hold unescaped spaces in its query.
                int start = requestLine.IndexOf(' ') + 1;
                int end = requestLine.LastIndexOf(" HTTP/", StringComparison.Ordinal);
                string target = end > start ? requestLine.Substring(start, end - start) : string.Empty;
                int query = target.IndexOf('?');
                string path = query >= 0 ? target.Substring(0, query) : target;

                string body = Answer(path, settings);
                byte[] content = Encoding.UTF8.GetBytes(body ?? "not found");
                string head = string.Format("HTTP/1.1 {0}\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n",
                    body != null ? "200 OK" : "404 Not Found", content.Length);
                byte[] headBytes = Encoding.ASCII.GetBytes(head);
                stream.Write(headBytes, 0, headBytes.Length);
                stream.Write(content, 0, content.Length);
                Program.Log("http GET " + target + " -> " + (body != null ? "200 " + body : "404"));
            }
            catch (Exception e)
            {
                Program.Log("http error: " + e.Message);
            }
        }
    }

    /// <summary>
    /// The body for a path, or null for 404.
    /// </summary>
    static string Answer(string path, Settings settings)
    {
        if (path.EndsWith("/GameConfig.txt", StringComparison.Ordinal))
        {
            // The remote config: one entry per client version, pointing it at this server (the release
            // line). A pending (review) version is marked so, and its "pending" entry (the review
            // line) is laid over the version entry.
            Func<string, string> servers = name => "\"recommendServer\": \"s1\", \"loginServerList\": [{\"serverId\": \"s1\", \"name\": \"" +
                name + "\", \"serverline\": \"1\", \"ip\": \"" + settings.Host + "\", \"port\": " + settings.Port + ", \"status\": 1}]";
            if (!settings.Pending) return "{\"" + settings.Version + "\": {" + servers("正式服") + "}}";
            return "{\"" + settings.Version + "\": {\"isPending\": true, " + servers("正式服") + "}, \"pending\": {" + servers("审核服") + "}}";
        }
        if (path.EndsWith("/Android/resourcelist.txt", StringComparison.Ordinal))
        {
            // No remote assets: the list is empty.
            return string.Empty;
        }
        if (path.EndsWith("/version.json", StringComparison.Ordinal))
        {
            return "{\"version\": \"" + settings.Version + "\", \"force\": false, \"url\": \"http://" + settings.Host + ":" + settings.HttpPort + "/\"}";
        }
        return null;
    }
}
