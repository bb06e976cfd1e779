// Stand-in for the game's servers (the real servers are not rebuilt): account HTTP, server-list HTTP and a game socket
// that prints what the client sends and answers from JSON files. It computes no game rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

public static class GameServer
{
    static int accountPort = 2016;      // AppConst.accountPort
    static int listPort = 2017;         // AppConst.serverListPort
    static int gamePort = 9001;
    static string repliesDir = "replies";

    /// <summary>
    /// Registered accounts, name to password; kept in memory only.
    /// </summary>
    static Dictionary<string, string> users = new Dictionary<string, string>();

    /// <summary>
    /// Streams of the connected game-socket clients, for "send".
    /// </summary>
    static List<NetworkStream> clients = new List<NetworkStream>();

    static void Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--account": accountPort = int.Parse(args[i + 1]); break;
                case "--list": listPort = int.Parse(args[i + 1]); break;
                case "--game": gamePort = int.Parse(args[i + 1]); break;
                case "--replies": repliesDir = args[i + 1]; break;
                default: Console.WriteLine("usage: GameServer [--account PORT] [--list PORT] [--game PORT] [--replies DIR]"); return;
            }
        }

        HttpListener http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + accountPort + "/");
        if (listPort != accountPort)
            http.Prefixes.Add("http://127.0.0.1:" + listPort + "/");
        http.Start();
        new Thread(() =>
        {
            while (true)
            {
                HttpListenerContext ctx = http.GetContext();
                try
                {
                    Answer(ctx);
                }
                catch (Exception e)
                {
                    Console.WriteLine("http: " + e.Message);
                }
            }
        }) { IsBackground = true }.Start();

        TcpListener game = new TcpListener(IPAddress.Loopback, gamePort);
        game.Start();
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client = game.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();

        Console.WriteLine("stand-in game server: account http 127.0.0.1:" + accountPort + ", server list http 127.0.0.1:" + listPort
            + ", game socket 127.0.0.1:" + gamePort + ", replies " + Path.GetFullPath(repliesDir));
        Console.WriteLine("stdin: send CODE FILE [ERROR]");

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int code;
            int error = 0;
            if (parts.Length < 3 || parts.Length > 4 || parts[0] != "send" || !int.TryParse(parts[1], out code)
                || (parts.Length == 4 && !int.TryParse(parts[3], out error)))
            {
                Console.WriteLine("usage: send CODE FILE [ERROR]");
                continue;
            }
            byte[] body = Load(parts[2]);
            if (body == null)
                continue;
            lock (clients)
            {
                foreach (NetworkStream stream in clients)
                    Send(stream, code, body, error);
                Console.WriteLine("game: pushed " + code + " error " + error + " (" + body.Length + " bytes) to " + clients.Count + " client(s)");
            }
        }
        // No stdin (started in the background): keep serving.
        Thread.Sleep(Timeout.Infinite);
    }

    #region HTTP

    static void Answer(HttpListenerContext ctx)
    {
        string path = ctx.Request.Url.AbsolutePath;
        string user = ctx.Request.QueryString["user"] ?? "";
        string pwd = ctx.Request.QueryString["pwd"] ?? "";
        string text;
        switch (path)
        {
            case "/ptregist":
                // The activation code (actcode) is taken as it is.
                lock (users)
                {
                    if (users.ContainsKey(user))
                        text = Land(4, "");                                 // LAND_USER_EXIST
                    else
                    {
                        users[user] = pwd;
                        text = Land(0, "");                                 // LAND_SUCCESS
                    }
                }
                break;
            case "/ptlogin":
                lock (users)
                {
                    string known;
                    if (!users.TryGetValue(user, out known))
                        text = Land(1, "");                                 // LAND_USER_NOT_EXIST
                    else if (known != pwd)
                        text = Land(2, "");                                 // LAND_PWD_INVALID
                    else
                        text = Land(0, Guid.NewGuid().ToString("N"));       // LAND_SUCCESS with a fresh token
                }
                break;
            case "/getservers":
            case "/getservers2":
                text = ServerList();
                break;
            case "/getauditflag":
                text = "0";                                                 // 0: not in review, the normal login buttons show
                break;
            default:
                ctx.Response.StatusCode = 404;
                text = "";
                break;
        }
        Console.WriteLine("http " + path + (user != "" ? " user=" + user : "") + " -> " + ctx.Response.StatusCode + " " + text);
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        ctx.Response.ContentType = "application/json; charset=utf-8";
        ctx.Response.ContentLength64 = bytes.Length;
        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        ctx.Response.Close();
    }

    /// <summary>
    /// The JSON LoginCtrl reads: result (LandResult) and token.
    /// </summary>
    static string Land(int result, string token)
    {
        return "{\"result\":" + result + ",\"token\":\"" + token + "\"}";
    }

    /// <summary>
    /// The server list from replies/getservers.json where there is one; else one game server, this program's socket, in
    /// both lists SelectServerData keeps (wsServers, gameSever), and no notice (NoticeData reads "notice": id, title,
    /// content). ranking "2" marks it recommended, state 0 lets it be entered.
    /// </summary>
    static string ServerList()
    {
        string file = Path.Combine(repliesDir, "getservers.json");
        if (File.Exists(file))
            return File.ReadAllText(file).Trim();
        string server = "{\"sId\":1,\"sName\":\"127.0.0.1:" + gamePort + "\",\"ip\":\"127.0.0.1\",\"port\":" + gamePort
            + ",\"state\":0,\"ranking\":\"2\"}";
        return "{\"wsServers\":[" + server + "],\"gameSever\":[" + server + "],\"notice\":[]}";
    }

    #endregion

    #region Game socket

    /// <summary>
    /// Frames: 4-byte big-endian length of the rest, 4-byte big-endian code, (to the client only) 4-byte big-endian error,
    /// then the protobuf body. Request C is answered with C + 2000, error 0 and the body from replies/C+2000.json; a
    /// replies/C+2000.cache.json (and C+2000.V.cache.json for each V of field 1) is pushed as a cache packet (2015) just before; a request whose field 1 is V may have its own C+2000.V.json.
    /// </summary>
    static void Serve(TcpClient client)
    {
        NetworkStream stream = client.GetStream();
        lock (clients)
            clients.Add(stream);
        Console.WriteLine("game: client connected " + client.Client.RemoteEndPoint);
        try
        {
            byte[] head;
            while ((head = ReadFull(stream, 4)) != null)
            {
                byte[] rest = ReadFull(stream, ReadInt(head, 0));
                if (rest == null || rest.Length < 4)
                    break;
                int code = ReadInt(rest, 0);
                byte[] body = new byte[rest.Length - 4];
                Array.Copy(rest, 4, body, 0, body.Length);
                StringBuilder sb = new StringBuilder("game: request " + code + " (" + body.Length + " bytes)\n");
                Print(body, 0, body.Length, "  ", sb);
                Console.Write(sb.ToString());

                // The changed units the server pushes ahead of its answer (a cache packet, 2015), where a file gives them:
                // <C+2000>.cache.json, then <C+2000>.V.cache.json for each number V of the request's field 1 (each mail claimed).
                List<ulong> ones = new List<ulong>();
                ulong v;
                for (int next = 1; next < body.Length && body[next - 1] == 8 && ReadVarint(body, ref next, body.Length, out v); next++)
                    ones.Add(v);
                List<string> cacheFiles = new List<string>() { Path.Combine(repliesDir, (code + 2000) + ".cache.json") };
                foreach (ulong one in ones)
                    cacheFiles.Add(Path.Combine(repliesDir, (code + 2000) + "." + one + ".cache.json"));
                foreach (string cacheFile in cacheFiles)
                    if (File.Exists(cacheFile))
                    {
                        Send(stream, 2015, Load(cacheFile) ?? new byte[0]);
                        Console.WriteLine("game: push 2015 (from " + cacheFile + ")");
                    }
                string file = Path.Combine(repliesDir, (code + 2000) + ".json");
                // A request whose field 1 is a number V (a list's type) is answered from <C+2000>.V.json where there is one.
                if (ones.Count > 0 && File.Exists(Path.Combine(repliesDir, (code + 2000) + "." + ones[0] + ".json")))
                    file = Path.Combine(repliesDir, (code + 2000) + "." + ones[0] + ".json");
                byte[] reply = File.Exists(file) ? Load(file) : null;
                Send(stream, code + 2000, reply ?? new byte[0]);
                Console.WriteLine("game: reply " + (code + 2000) + " (" + (reply == null ? "empty" : reply.Length + " bytes from " + file) + ")");
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("game: " + e.Message);
        }
        lock (clients)
            clients.Remove(stream);
        client.Close();
        Console.WriteLine("game: client closed");
    }

    static byte[] ReadFull(Stream stream, int count)
    {
        byte[] buf = new byte[count];
        int got = 0;
        while (got < count)
        {
            int n = stream.Read(buf, got, count - got);
            if (n <= 0)
                return null;
            got += n;
        }
        return buf;
    }

    static int ReadInt(byte[] b, int at)
    {
        return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
    }

    static void Send(NetworkStream stream, int code, byte[] body, int error = 0)
    {
        byte[] frame = new byte[12 + body.Length];
        WriteInt(frame, 0, 8 + body.Length);
        WriteInt(frame, 4, code);
        WriteInt(frame, 8, error);
        Array.Copy(body, 0, frame, 12, body.Length);
        lock (stream)
        {
            try
            {
                stream.Write(frame, 0, frame.Length);
            }
            catch (IOException)
            {
            }
        }
    }

    static void WriteInt(byte[] b, int at, int v)
    {
        b[at] = (byte)(v >> 24);
        b[at + 1] = (byte)(v >> 16);
        b[at + 2] = (byte)(v >> 8);
        b[at + 3] = (byte)v;
    }

    #endregion

    #region Generic protobuf

    /// <summary>
    /// Encodes a JSON file keyed by field number: numbers and booleans as varints, strings as length-delimited, objects
    /// as nested messages, arrays as repeated fields. Null (after printing why) when the file can't be read.
    /// </summary>
    static byte[] Load(string file)
    {
        try
        {
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                return Encode(doc.RootElement);
        }
        catch (Exception e)
        {
            Console.WriteLine("game: can't use " + file + ": " + e.Message);
            return null;
        }
    }

    static byte[] Encode(JsonElement message)
    {
        MemoryStream ms = new MemoryStream();
        foreach (JsonProperty p in message.EnumerateObject())
            EncodeField(ms, int.Parse(p.Name), p.Value);
        return ms.ToArray();
    }

    static void EncodeField(MemoryStream ms, int field, JsonElement value)
    {
        switch (value.ValueKind)
        {
            case JsonValueKind.Array:
                foreach (JsonElement e in value.EnumerateArray())
                    EncodeField(ms, field, e);
                return;
            case JsonValueKind.Number when !value.TryGetInt64(out _):
                // A number written with a point is a float (fixed32), as a proto float field reads it.
                WriteVarint(ms, (ulong)(field << 3 | 5));
                ms.Write(BitConverter.GetBytes(value.GetSingle()), 0, 4);
                return;
            case JsonValueKind.Number:
            case JsonValueKind.True:
            case JsonValueKind.False:
                WriteVarint(ms, (ulong)(field << 3));
                WriteVarint(ms, value.ValueKind == JsonValueKind.Number ? (ulong)value.GetInt64() : value.ValueKind == JsonValueKind.True ? 1UL : 0UL);
                return;
            case JsonValueKind.String:
            case JsonValueKind.Object:
                byte[] data = value.ValueKind == JsonValueKind.String ? Encoding.UTF8.GetBytes(value.GetString()) : Encode(value);
                WriteVarint(ms, (ulong)(field << 3 | 2));
                WriteVarint(ms, (ulong)data.Length);
                ms.Write(data, 0, data.Length);
                return;
            default:
                throw new FormatException("field " + field + ": " + value.ValueKind + " is not a number, string, object or array");
        }
    }

    static void WriteVarint(MemoryStream ms, ulong v)
    {
        while (v >= 0x80)
        {
            ms.WriteByte((byte)(v | 0x80));
            v >>= 7;
        }
        ms.WriteByte((byte)v);
    }

    /// <summary>
    /// Reads b[start..end) as a message: (field, wire type, value or bytes) per field; null when it isn't one.
    /// </summary>
    static List<object[]> Parse(byte[] b, int start, int end)
    {
        List<object[]> fields = new List<object[]>();
        int at = start;
        while (at < end)
        {
            ulong tag, v;
            if (!ReadVarint(b, ref at, end, out tag) || tag >> 3 == 0 || tag >> 3 > 536870911)
                return null;
            int wire = (int)(tag & 7);
            if (wire == 0)
            {
                if (!ReadVarint(b, ref at, end, out v))
                    return null;
                fields.Add(new object[] { (int)(tag >> 3), wire, v });
            }
            else if (wire == 1 || wire == 5)
            {
                int size = wire == 1 ? 8 : 4;
                if (at + size > end)
                    return null;
                v = 0;
                for (int i = size - 1; i >= 0; i--)
                    v = v << 8 | b[at + i];
                at += size;
                fields.Add(new object[] { (int)(tag >> 3), wire, v });
            }
            else if (wire == 2)
            {
                if (!ReadVarint(b, ref at, end, out v) || v > (ulong)(end - at))
                    return null;
                fields.Add(new object[] { (int)(tag >> 3), wire, at, at + (int)v });
                at += (int)v;
            }
            else
                return null;
        }
        return fields;
    }

    static bool ReadVarint(byte[] b, ref int at, int end, out ulong v)
    {
        v = 0;
        for (int shift = 0; shift < 70 && at < end; shift += 7)
        {
            byte x = b[at++];
            v |= (ulong)(x & 0x7f) << shift;
            if (x < 0x80)
                return true;
        }
        return false;
    }

    /// <summary>
    /// One line per field: number, wire type, value. A length-delimited value that parses as a message is shown nested,
    /// else as UTF-8 text, else as hex.
    /// </summary>
    static void Print(byte[] b, int start, int end, string indent, StringBuilder sb)
    {
        List<object[]> fields = Parse(b, start, end);
        if (fields == null)
        {
            sb.Append(indent + "(not a message) " + BitConverter.ToString(b, start, end - start) + "\n");
            return;
        }
        foreach (object[] f in fields)
        {
            int wire = (int)f[1];
            string head = indent + f[0] + " " + (wire == 0 ? "varint" : wire == 1 ? "fixed64" : wire == 5 ? "fixed32" : "bytes") + ": ";
            if (wire == 0)
                sb.Append(head + (long)(ulong)f[2] + "\n");
            else if (wire != 2)
                sb.Append(head + f[2] + "\n");
            else
            {
                int s = (int)f[2], e = (int)f[3];
                List<object[]> nested = e > s ? Parse(b, s, e) : null;
                if (nested != null)
                {
                    sb.Append(head + "{\n");
                    Print(b, s, e, indent + "  ", sb);
                    sb.Append(indent + "}\n");
                }
                else
                {
                    string text = Utf8OrNull(b, s, e);
                    sb.Append(head + (text != null ? "\"" + text + "\"" : BitConverter.ToString(b, s, e - s)) + "\n");
                }
            }
        }
    }

    static string Utf8OrNull(byte[] b, int start, int end)
    {
        try
        {
            string text = new UTF8Encoding(false, true).GetString(b, start, end - start);
            foreach (char c in text)
                if (char.IsControl(c))
                    return null;
            return text;
        }
        catch (ArgumentException)
        {
            return null;
        }
    }

    #endregion
}
