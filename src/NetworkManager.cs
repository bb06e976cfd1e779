using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// Game-socket connections, one channel per NetType. A frame is a 4-byte big-endian length of the
/// rest, a 4-byte packet code, from the server a 4-byte error code, then the protobuf body. A
/// background thread reads the frames of each channel; Update hands them to the logic handlers on
/// the main thread.
/// </summary>
public class NetworkManager : UnitySingleton<NetworkManager>
{
    public class NetChanelUnit
    {
        public string ip;
        public int port;
        /// <summary>
        /// Code of the last request sent; its reply (preCode + 2000) ends the wait.
        /// </summary>
        public int preCode;
        public TcpClient client;
        public NetworkStream stream;
    }

    class Frame
    {
        public NetType netType;
        public int code;
        public int error;
        public byte[] body;
        public NetworkStream lost;
    }

    public NetChanelUnit login_channel_unit = new NetChanelUnit();
    public NetChanelUnit chat_channel_unit = new NetChanelUnit();

    /// <summary>
    /// Set when the account logged in elsewhere or the server is down: the lost link is not
    /// reported again.
    /// </summary>
    public bool isAllopatric = false;

    private Queue<Frame> frames = new Queue<Frame>();
    private GameObject waitingPanel;
    private bool _isWaiting = false;

    /// <summary>
    /// While a request waits for its reply, the waiting panel covers the screen.
    /// </summary>
    public bool isWaiting
    {
        get { return _isWaiting; }
        set
        {
            _isWaiting = value;
            if (value && !waitingPanel && Singleton<SceneMgr>.Instance.current)
                waitingPanel = GameTools.AddChild(Singleton<SceneMgr>.Instance.current.gameObject, UI.systemPanelPath + "/" + UI.Common_WaitingForNetResponse);
            if (waitingPanel) waitingPanel.SetActive(value);
        }
    }

    /// <summary>
    /// Connects the channel and, for the login channel, sends the login request with the platform
    /// token and listens for the login replies. The chat channel goes to the same server as the
    /// login channel.
    /// </summary>
    public void LinkServer(NetType netType)
    {
        GameMain.Instance.evt.RemoveListener(NetConst.NetError, OnNetError);
        GameMain.Instance.evt.AddListener(NetConst.NetError, OnNetError);
        GameMain.Instance.evt.RemoveListener(5000, OnServerError);
        GameMain.Instance.evt.AddListener(5000, OnServerError);
        isAllopatric = false;
        NetChanelUnit unit = GetUnit(netType);
        Close(unit);
        if (netType == NetType.chat)
        {
            unit.ip = login_channel_unit.ip;
            unit.port = login_channel_unit.port;
        }
        try
        {
            unit.client = new TcpClient();
            unit.client.Connect(unit.ip, unit.port);
            unit.stream = unit.client.GetStream();
        }
        catch (Exception e)
        {
            Debug.Log("LinkServer " + unit.ip + ":" + unit.port + " failed: " + e.Message);
            Close(unit);
            GameMain.Instance.evt.CallEvent(NetConst.NetError, netType);
            return;
        }
        NetworkStream stream = unit.stream;
        Thread thread = new Thread(() => Receive(netType, stream));
        thread.IsBackground = true;
        thread.Start();

        if (netType == NetType.login)
        {
            GameMain.Instance.evt.RemoveListener(2001, OnLoginResponse);
            GameMain.Instance.evt.AddListener(2001, OnLoginResponse);
            GameMain.Instance.evt.RemoveListener(2010, OnRoleResponse);
            GameMain.Instance.evt.AddListener(2010, OnRoleResponse);
            LoginMsg msg = new LoginMsg();
            msg.data.token = Singleton<RoleModel>.Instance.token;
            msg.data.uname = Singleton<RoleModel>.Instance.unameDebugServer;
            SendMessage(NetType.login, msg);
        }
    }

    /// <summary>
    /// The login reply carries the account and its roles; the server list panel then shows the role list.
    /// </summary>
    void OnLoginResponse(object bytes)
    {
        Singleton<DataPool>.Instance.loginVo = Parse<com.torlebex.xxjn.proto.LoginResponse>(bytes);
        Messenger.Broadcast(NotiConst.gameState_start_selectRole.ToString());
    }

    /// <summary>
    /// The picked role's info (the reply to RoleInfoPacket) becomes the account info. While logging in, the
    /// role's cache is asked for next; its last part (2015) ends the login.
    /// </summary>
    void OnRoleResponse(object bytes)
    {
        com.torlebex.xxjn.proto.RoleResponse ack = Parse<com.torlebex.xxjn.proto.RoleResponse>(bytes);
        DataPool pool = Singleton<DataPool>.Instance;
        if (ack.roler == null) return;
        pool.acountInfo = ack.roler;
        pool.roleId = ack.roler.rolerId;
        pool.roleCreateTime = ack.role_create_time;
        if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.readyLinkGameServer.ToString()
            || pool.cachePackerVec.Count > 0) return;
        pool.cachePackerVec.Add(new CachePacket());
        GameMain.Instance.Send(pool.cachePackerVec[0]);
    }

    public void SendMessage(NetType netType, BasePacket pkt)
    {
        NetChanelUnit unit = GetUnit(netType);
        if (unit.stream == null)
        {
            if (netType == NetType.login) return;
            LinkServer(netType);
            if (unit.stream == null) return;
        }
        byte[] body = ClientPacketMgr.getInstance().ConvertClsToArr(pkt, pkt.pktType).ToArray();
        byte[] frame = new byte[8 + body.Length];
        WriteInt(frame, 0, 4 + body.Length);
        WriteInt(frame, 4, pkt.pktType);
        Array.Copy(body, 0, frame, 8, body.Length);
        if (netType == NetType.login)
        {
            unit.preCode = pkt.pktType;
            isWaiting = true;
        }
        try
        {
            unit.stream.Write(frame, 0, frame.Length);
        }
        catch (Exception e)
        {
            Debug.Log("SendMessage failed: " + e.Message);
        }
    }

    public T Parse<T>(object obj)
    {
        return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream((byte[])obj));
    }

    public void Release()
    {
        Close(login_channel_unit);
        Close(chat_channel_unit);
        lock (frames) frames.Clear();
        isWaiting = false;
    }

    void Update()
    {
        while (true)
        {
            Frame frame;
            lock (frames)
            {
                if (frames.Count == 0) return;
                frame = frames.Dequeue();
            }
            if (frame.lost != null)
            {
                // Only the link still in use counts: one closed by Release or LinkServer is not lost.
                if (GetUnit(frame.netType).stream == frame.lost && !isAllopatric)
                {
                    Close(GetUnit(frame.netType));
                    GameMain.Instance.evt.CallEvent(NetConst.NetError, frame.netType);
                }
            }
            else if (frame.netType == NetType.login)
                UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(frame.code, frame.error, frame.body);
            else
                UnitySingleton<ChatNetLogicHandler>.Instance.HandleLogic(frame.code, frame.error, frame.body);
        }
    }

    void OnDestroy()
    {
        Release();
    }

    /// <summary>
    /// A lost link asks the player to restart the game.
    /// </summary>
    void OnNetError(object netType)
    {
        isWaiting = false;
        if (!Singleton<SceneMgr>.Instance.current) return;
        GameObject go = GameTools.AddChild(Singleton<SceneMgr>.Instance.current.gameObject, UI.systemPanelPath + "/" + UI.commonReconnectPath);
        go.GetComponent<common_reconnect>().netType = (NetType)netType;
    }

    /// <summary>
    /// An error reply (event 5000 from the logic handlers) shows the error code's text as a tip.
    /// </summary>
    void OnServerError(object error)
    {
        if (Singleton<SceneMgr>.Instance.current)
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)error));
    }

    NetChanelUnit GetUnit(NetType netType)
    {
        return netType == NetType.login ? login_channel_unit : chat_channel_unit;
    }

    void Close(NetChanelUnit unit)
    {
        if (unit.client != null) unit.client.Close();
        unit.client = null;
        unit.stream = null;
    }

    // Runs on the background thread of one channel until the link closes.
    void Receive(NetType netType, NetworkStream stream)
    {
        try
        {
            byte[] head = new byte[4];
            while (true)
            {
                ReadFull(stream, head, 4);
                byte[] rest = new byte[ReadInt(head, 0)];
                ReadFull(stream, rest, rest.Length);
                byte[] body = new byte[rest.Length - 8];
                Array.Copy(rest, 8, body, 0, body.Length);
                Frame frame = new Frame() { netType = netType, code = ReadInt(rest, 0), error = ReadInt(rest, 4), body = body };
                lock (frames) frames.Enqueue(frame);
            }
        }
        catch (Exception)
        {
            lock (frames) frames.Enqueue(new Frame() { netType = netType, lost = stream });
        }
    }

    static void ReadFull(NetworkStream stream, byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n <= 0) throw new IOException("link closed");
            read += n;
        }
    }

    static int ReadInt(byte[] buffer, int offset)
    {
        return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
    }

    static void WriteInt(byte[] buffer, int offset, int value)
    {
        buffer[offset] = (byte)(value >> 24);
        buffer[offset + 1] = (byte)(value >> 16);
        buffer[offset + 2] = (byte)(value >> 8);
        buffer[offset + 3] = (byte)value;
    }
}
