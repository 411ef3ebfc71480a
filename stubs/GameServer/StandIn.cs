// Stands in for the game's servers (game TCP and web HTTP) so the client can run; it holds no game rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using protocol.v2;

namespace GameServer
{
    /// <summary>A frame the client sent: command, message type name from the rules (or null), decoded message (or null), raw payload.</summary>
    public class Frame
    {
        public int Command { get; set; }
        public string Type { get; set; }
        public object Message { get; set; }
        public byte[] Payload { get; set; }
    }

    /// <summary>An HTTP POST the client sent: path, body text, and form fields when the body is a form.</summary>
    public class Post
    {
        public string Path { get; set; }
        public string Body { get; set; }
        public Dictionary<string, string> Fields { get; set; } = new Dictionary<string, string>();
    }

    public class StandIn
    {
        public const int Heartbeat = -30000;

        public static readonly JsonSerializerOptions MessageOptions = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
            Converters = { new JsonStringEnumConverter() },
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        };

        readonly object sync = new object();
        readonly ProtocolV2Serializer model = new ProtocolV2Serializer();
        readonly List<NetworkStream> clients = new List<NetworkStream>();
        TcpListener tcp;
        HttpListener http;
        Settings settings;

        /// <summary>What to answer; loaded from the settings' rules file by Start unless already set.</summary>
        public Rules Rules { get; set; }
        /// <summary>Every frame received (heartbeats excluded), in order. Lock on the list to read it.</summary>
        public List<Frame> Received { get; } = new List<Frame>();
        /// <summary>Every POST received, in order. Lock on the list to read it.</summary>
        public List<Post> Posts { get; } = new List<Post>();
        public event Action<Frame> FrameReceived;
        public event Action<Post> PostReceived;
        public Action<string> Log { get; set; } = Console.WriteLine;
        /// <summary>The game TCP port actually bound (useful when the settings ask for port 0).</summary>
        public int GamePort { get; private set; }

        public void Start(Settings s)
        {
            settings = s;
            if (Rules == null) Rules = Rules.Load(s.Resolve(s.Rules));
            tcp = new TcpListener(IPAddress.Parse(s.Host), s.GamePort);
            tcp.Start();
            GamePort = ((IPEndPoint)tcp.LocalEndpoint).Port;
            Run(AcceptLoop);
            http = new HttpListener();
            http.Prefixes.Add("http://" + s.Host + ":" + s.WebPort + "/");
            http.Start();
            Run(WebLoop);
            Log("game tcp " + s.Host + ":" + GamePort + ", web http://" + s.Host + ":" + s.WebPort + "/ from " + s.Resolve(s.WebRoot));
        }

        public void Stop()
        {
            try { tcp?.Stop(); } catch (Exception) { }
            try { http?.Close(); } catch (Exception) { }
            lock (clients)
            {
                foreach (var c in clients) c.Close();
                clients.Clear();
            }
        }

        /// <summary>Sends one frame to every connected client.</summary>
        public void Push(string command, string typeName, string json)
        {
            var frame = Encode(command, typeName, json);
            NetworkStream[] all;
            lock (clients) all = clients.ToArray();
            foreach (var c in all) Write(c, frame);
        }

        /// <summary>Drops every connected client (a lost link).</summary>
        public void Disconnect() { lock (clients) foreach (var c in clients) c.Close(); }

        static void Run(Action loop) => new Thread(() => loop()) { IsBackground = true }.Start();

        // ---- game TCP ----

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var client = tcp.AcceptTcpClient();
                    client.NoDelay = true;
                    var stream = client.GetStream();
                    lock (clients) clients.Add(stream);
                    Log("client connected " + client.Client.RemoteEndPoint);
                    Run(() => ReadLoop(stream));
                }
            }
            catch (Exception) { }
        }

        void ReadLoop(NetworkStream stream)
        {
            try
            {
                var head = new byte[2];
                while (true)
                {
                    stream.ReadExactly(head);
                    var body = new byte[(head[0] << 8) | head[1]];
                    stream.ReadExactly(body);
                    if (body.Length < 2) continue;
                    int cmd = (short)((body[0] << 8) | body[1]);
                    if (cmd == Heartbeat) { Write(stream, new byte[] { 0, 2, body[0], body[1] }); continue; }
                    OnFrame(stream, cmd, body[2..]);
                }
            }
            catch (Exception) { }
            lock (clients) clients.Remove(stream);
            stream.Close();
            Log("client disconnected");
        }

        void OnFrame(NetworkStream stream, int cmd, byte[] payload)
        {
            var rule = Rules?.Game?.FirstOrDefault(r => ParseCommand(r.Command) == cmd);
            var frame = new Frame { Command = cmd, Type = rule?.Type, Payload = payload };
            var type = FindType(rule?.Type);
            string text;
            if (type != null)
            {
                lock (sync) frame.Message = model.Deserialize(new MemoryStream(payload), null, type);
                text = type.Name + " " + JsonSerializer.Serialize(frame.Message, type, MessageOptions);
            }
            else text = payload.Length + " bytes";
            Log("recv " + CommandName(cmd) + " " + text);
            lock (Received) Received.Add(frame);
            FrameReceived?.Invoke(frame);
            if (rule == null) return;
            foreach (var r in rule.Replies)
            {
                var body = r.Body.ValueKind == JsonValueKind.Undefined ? null : r.Body.GetRawText();
                Write(stream, Encode(r.Command, r.Type, body));
            }
        }

        byte[] Encode(string command, string typeName, string json)
        {
            int cmd = ParseCommand(command);
            var ms = new MemoryStream();
            ms.Write(new byte[4]);
            string text = "";
            if (!string.IsNullOrEmpty(typeName))
            {
                var type = FindType(typeName) ?? throw new ArgumentException("unknown message type " + typeName);
                var msg = string.IsNullOrEmpty(json) || json == "null" ? Activator.CreateInstance(type)
                    : JsonSerializer.Deserialize(json, type, MessageOptions);
                lock (sync) model.Serialize(ms, msg);
                text = type.Name + " " + JsonSerializer.Serialize(msg, type, MessageOptions);
            }
            var bytes = ms.ToArray();
            int len = bytes.Length - 2;
            bytes[0] = (byte)(len >> 8); bytes[1] = (byte)len;
            bytes[2] = (byte)(cmd >> 8); bytes[3] = (byte)cmd;
            Log("send " + CommandName(cmd) + " " + text);
            return bytes;
        }

        static void Write(NetworkStream stream, byte[] frame)
        {
            try { lock (stream) stream.Write(frame); } catch (Exception) { }
        }

        /// <summary>A CommandID member name or a number.</summary>
        public static int ParseCommand(string command)
        {
            if (int.TryParse(command, out int n)) return n;
            return (int)Enum.Parse<CommandID>(command);
        }

        static string CommandName(int cmd) => Enum.IsDefined(typeof(CommandID), cmd) ? ((CommandID)cmd).ToString() : cmd.ToString();

        /// <summary>A message class of the protocolv2 assembly, by simple or full name.</summary>
        public static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            var asm = typeof(CommandID).Assembly;
            return asm.GetType(name) ?? asm.GetType("protocol.v2." + name);
        }

        // ---- web HTTP ----

        void WebLoop()
        {
            try
            {
                while (true)
                {
                    var ctx = http.GetContext();
                    try { Serve(ctx); } catch (Exception e) { Log("web error " + e.Message); }
                    try { ctx.Response.Close(); } catch (Exception) { }
                }
            }
            catch (Exception) { }
        }

        void Serve(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var res = ctx.Response;
            var path = req.Url.AbsolutePath;
            if (req.HttpMethod == "POST") OnPost(req, path);
            var rule = Rules?.Web?.FirstOrDefault(r => r.Path == path);
            byte[] bytes;
            if (rule != null)
            {
                res.StatusCode = rule.Status;
                bytes = Encoding.UTF8.GetBytes(rule.BodyText);
            }
            else
            {
                var file = Path.Combine(settings.Resolve(settings.WebRoot), Uri.UnescapeDataString(path).TrimStart('/'));
                if (!File.Exists(file))
                {
                    res.StatusCode = 404;
                    Log(req.HttpMethod + " " + path + " 404");
                    return;
                }
                bytes = File.ReadAllBytes(file);
            }
            Log(req.HttpMethod + " " + path + " " + res.StatusCode);
            res.ContentLength64 = bytes.Length;
            res.OutputStream.Write(bytes);
        }

        void OnPost(HttpListenerRequest req, string path)
        {
            var raw = new MemoryStream();
            req.InputStream.CopyTo(raw);
            var post = new Post { Path = path, Body = Encoding.UTF8.GetString(raw.ToArray()) };
            var type = req.ContentType ?? "";
            if (type.StartsWith("application/x-www-form-urlencoded"))
            {
                foreach (var pair in post.Body.Split('&', StringSplitOptions.RemoveEmptyEntries))
                {
                    var kv = pair.Split('=', 2);
                    post.Fields[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
                }
            }
            else if (type.StartsWith("multipart/form-data"))
            {
                // Text parts are kept whole; file parts are noted by their length.
                var boundary = "--" + type.Substring(type.IndexOf("boundary=") + 9).Trim('"');
                foreach (var part in post.Body.Split(boundary))
                {
                    int end = part.IndexOf("\r\n\r\n");
                    var name = Regex.Match(part, "name=\"?([^\";\r\n]+)");
                    if (end < 0 || !name.Success) continue;
                    var value = part.Substring(end + 4).TrimEnd('\r', '\n');
                    post.Fields[name.Groups[1].Value] = part.Contains("filename=") ? "<file " + value.Length + " bytes>" : value;
                }
            }
            Log("post " + path + " " + (post.Fields.Count > 0 ? JsonSerializer.Serialize(post.Fields, MessageOptions) : post.Body));
            lock (Posts) Posts.Add(post);
            PostReceived?.Invoke(post);
        }
    }
}
