// Stand-in for the backend HTTP server that EvvoZa.SeverGlobal names (host, backstage): a small HTTP/1.1
// server on 127.0.0.1 that hands each request's JSON body (or none) to Backend and writes its JSON reply,
// with the "token" reply header when Backend issues one; a GET of /files/<name> hands out a file kept in FilesFolder
// (the program's published downloads); unknown paths get 404. One request per
// connection (the client sends Connection: close). It is written on TcpListener because Mono's
// HttpListener answers 411 to a POST without Content-Length, which the client's ExecuteBackstage sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class Server
    {
        readonly TcpListener listener;

        public Backend Backend { get; } = new Backend();

        /// <summary>
        /// The address to point the client at, e.g. http://127.0.0.1:8750
        /// </summary>
        public string Url { get; }

        /// <summary>
        /// The folder whose files GET /files/&lt;name&gt; hands out.
        /// </summary>
        public string FilesFolder { get; set; } = Path.Combine(Path.GetTempPath(), "BackendServerFiles");

        public Server(int port)
        {
            Url = "http://127.0.0.1:" + port;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Copies a file into FilesFolder; returns the address it is handed out at.
        /// </summary>
        public string Publish(string file)
        {
            Directory.CreateDirectory(FilesFolder);
            File.Copy(file, Path.Combine(FilesFolder, Path.GetFileName(file)), true);
            return Url + "/files/" + Uri.EscapeDataString(Path.GetFileName(file));
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "BackendServer" }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(client));
            }
        }

        void Answer(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    string[] requestLine = ReadLine(stream).Split(' ');
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
                    {
                        int colon = line.IndexOf(':');
                        headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    if (headers.ContainsKey("Expect"))
                    {
                        Write(stream, "HTTP/1.1 100 Continue\r\n\r\n", new byte[0]);
                    }
                    string length;
                    var body = new byte[headers.TryGetValue("Content-Length", out length) ? int.Parse(length) : 0];
                    for (int read = 0; read < body.Length;)
                    {
                        int n = stream.Read(body, read, body.Length - read);
                        if (n == 0) throw new EndOfStreamException();
                        read += n;
                    }
                    string path = requestLine[1].Split('?')[0];
                    if (requestLine[0] == "GET" && path.StartsWith("/files/"))
                    {
                        string file = Path.Combine(FilesFolder, Path.GetFileName(Uri.UnescapeDataString(path)));
                        bool found = File.Exists(file);
                        byte[] content = found ? File.ReadAllBytes(file) : new byte[0];
                        Write(stream, (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: application/octet-stream\r\nContent-Length: "
                            + content.Length + "\r\nConnection: close\r\n\r\n", content);
                        return;
                    }
                    string text = Encoding.UTF8.GetString(body);
                    var json = (string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text)) as JObject ?? new JObject();
                    Reply reply = Backend.Handle(path, json);
                    if (reply == null)
                    {
                        Write(stream, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n", new byte[0]);
                        return;
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(reply.Body.ToString(Formatting.None));
                    Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: application/json;charset=utf-8\r\nContent-Length: " + bytes.Length
                        + (reply.Token != null ? "\r\ntoken: " + reply.Token : "") + "\r\nConnection: close\r\n\r\n", bytes);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("BackendServer: " + e.Message);
                    try
                    {
                        Write(stream, "HTTP/1.1 500 Internal Server Error\r\nContent-Length: 0\r\nConnection: close\r\n\r\n", new byte[0]);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        static string ReadLine(Stream stream)
        {
            var line = new List<byte>();
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0) throw new EndOfStreamException();
                if (b != '\r') line.Add((byte)b);
            }
            return Encoding.UTF8.GetString(line.ToArray());
        }

        static void Write(Stream stream, string head, byte[] body)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(head);
            stream.Write(bytes, 0, bytes.Length);
            stream.Write(body, 0, body.Length);
            stream.Flush();
        }
    }
}
