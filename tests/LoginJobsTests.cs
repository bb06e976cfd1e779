/*
 * Runs the login path end to end against local fakes. An HttpListener on a free loopback port
 * answers account and server-list requests from a table of bodies keyed by path, and a TcpListener
 * plays the game server, whose frames the tests read and answer by hand. Each test first calls
 * Boot, then clicks UI buttons and steps the player until a condition holds, and checks state
 * names, panels, tips and models. The constructor points AppConst's ports at the fake HTTP server
 * before any boot, and Dispose undoes it. The game socket is accepted only by the first Read, so
 * Reply works only after a Read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

// The login path, from GameMain's start: an account/server-list HTTP server and a game socket on free
// loopback ports stand in for the servers.
public class LoginJobsTests : IDisposable
{
    readonly HttpListener http = new HttpListener();
    /// <summary>
    /// Response body by URL path without its query. A request for a path with no entry throws
    /// inside Answer, and that ends the answering thread for the rest of the test.
    /// </summary>
    readonly Dictionary<string, string> answers = new Dictionary<string, string>();
    /// <summary>
    /// Path and query of every HTTP request, in arrival order. It is written under a lock because
    /// the answering thread adds to it.
    /// </summary>
    readonly List<string> asked = new List<string>();
    /// <summary>
    /// Port 0 lets the system choose a free port, which ServerList then writes into every server
    /// entry.
    /// </summary>
    readonly TcpListener game = new TcpListener(IPAddress.Loopback, 0);
    /// <summary>
    /// Stays null until the first Read accepts the client's connection; Reply writes to it.
    /// </summary>
    BinaryReader client;

    public LoginJobsTests()
    {
        // The account and server-list ports are the same, so one listener serves both, and Answer
        // tells the requests apart only by path.
        int port = FreePort();
        AppConst.accountPort = AppConst.serverListPort = port;
        http.Prefixes.Add("http://127.0.0.1:" + port + "/");
        http.Start();
        // A background thread, so a thread still blocked in GetContext does not keep the test
        // process alive.
        new Thread(Answer) { IsBackground = true }.Start();
        game.Start();
        // By default the server list holds all three servers.
        answers["/getservers"] = ServerList(3);
    }

    public void Dispose()
    {
        UnitySingleton<NetworkManager>.Instance.Release();
        http.Close();
        game.Stop();
        // Puts the default ports back and clears the scene loader, so the next test starts from
        // Boot's own setup.
        AppConst.accountPort = 2016;
        AppConst.serverListPort = 2017;
        Player.SceneLoader = null;
    }

    static int FreePort()
    {
        // Binds port 0, reads the port the system assigned and releases it for the HTTP listener
        // to take.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>
    /// Serves one request at a time. GetContext throws once Dispose closes the listener, and the
    /// catch then ends the loop.
    /// </summary>
    void Answer()
    {
        try
        {
            while (true)
            {
                HttpListenerContext ctx = http.GetContext();
                // The request is recorded before the reply is written, so it is already in asked
                // by the time the client sees the answer.
                lock (asked) asked.Add(ctx.Request.Url.PathAndQuery);
                // AbsolutePath drops the query: "/ptlogin?user=bob&pwd=pw1" looks up "/ptlogin".
                byte[] body = Encoding.UTF8.GetBytes(answers[ctx.Request.Url.AbsolutePath]);
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        }
        catch (Exception) { }
    }

    // Harbor (1), Lighthouse (2, recommended) and Dry Dock (3, closed: state 2), all on the test's game socket.
    string ServerList(int count)
    {
        string[] servers =
        {
            "{\"sId\":1,\"sName\":\"Harbor\",\"ip\":\"127.0.0.1\",\"port\":PORT,\"state\":0,\"ranking\":\"1\"}",
            "{\"sId\":2,\"sName\":\"Lighthouse\",\"ip\":\"127.0.0.1\",\"port\":PORT,\"state\":0,\"ranking\":\"2\"}",
            "{\"sId\":3,\"sName\":\"Dry Dock\",\"ip\":\"127.0.0.1\",\"port\":PORT,\"state\":2,\"ranking\":\"0\"}",
        };
        // Only the first count entries are joined: ServerList(0) gives empty arrays and
        // ServerList(2) leaves out Dry Dock. Each PORT becomes the game listener's port.
        string list = string.Join(",", servers, 0, count).Replace("PORT", ((IPEndPoint)game.LocalEndpoint).Port.ToString());
        // The same entries go under both the "wsServers" and the "gameSever" keys, with an empty
        // notice array.
        return "{\"wsServers\":[" + list + "],\"gameSever\":[" + list + "],\"notice\":[]}";
    }

    // As the first scene does; after the counsel panel's time the platform login shows.
    static void Boot()
    {
        // Releases the scene a previous boot left behind, if there is one.
        if (Singleton<SceneMgr>.Instance.current) Singleton<SceneMgr>.Instance.current.ReleaseScene();
        Player.Reset();
        Player.SceneLoader = s => { };
        AccontModel account = Singleton<AccontModel>.Instance;
        // Clears the saved name, password and server id, so the default server comes from the list
        // alone; the default-server test relies on this.
        account.loginName = account.loginPassword = account.loginServerId = "";
        GameObject main = new GameObject("GameMain");
        main.AddComponent<DebugManager>();
        main.AddComponent<GameMain>();
        Player.Step(30 * 3);
    }

    static PanelUnit Panel(PANEL_ID id)
    {
        return Singleton<SceneMgr>.Instance.current.panels[id];
    }

    static GameObject Btn(PANEL_ID id, string name)
    {
        // Gives null when no button of the panel has that name.
        return Array.Find(Panel(id).basePanel.btns, b => b.name == name);
    }

    /// <summary>
    /// At most 300 rounds. Each round checks done first, then sleeps 5 ms so the HTTP thread and
    /// the socket can deliver, then steps. On timeout it returns without failing, and the assertion
    /// that follows reports the problem.
    /// </summary>
    static void StepUntil(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++)
        {
            Thread.Sleep(5);
            Player.Step();
        }
    }

    // The text of the next tip that shows.
    static string Tip()
    {
        TipsPanel tip = null;
        // If no tip appears within StepUntil's budget, tip stays null and Tip returns null.
        StepUntil(() => (tip = UnityEngine.Object.FindObjectOfType<TipsPanel>()) != null);
        string text = tip != null ? tip.txtDesc.text : null;
        Player.Step(10);
        return text;
    }

    static string State()
    {
        // For example "readyLinkPt" while no game connection is made, "readyLinkGameServer" after
        // entering a server and "gamsStart" once the cache has arrived.
        return Singleton<GameStateManager>.Instance.fsm.curStateName;
    }

    // Reads one frame from the client: its code, and its body into T.
    T Read<T>(int code)
    {
        if (client == null)
        {
            // Requires the client to have connected already, so AcceptTcpClient cannot block.
            Assert.True(game.Pending());
            TcpClient c = game.AcceptTcpClient();
            // A 5 s timeout keeps a short frame from hanging ReadBytes.
            c.ReceiveTimeout = 5000;
            client = new BinaryReader(c.GetStream());
        }
        StepUntil(() => ((NetworkStream)client.BaseStream).DataAvailable);
        // Request header: a 4-byte big-endian length, then a 4-byte big-endian message code.
        byte[] head = client.ReadBytes(8);
        Assert.Equal(code, head[4] << 24 | head[5] << 16 | head[6] << 8 | head[7]);
        // The length counts the code's four bytes plus the body: a length of 10 leaves a body of 6
        // bytes.
        byte[] body = client.ReadBytes((head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]) - 4);
        return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(body));
    }

    void Reply<T>(int code, T message)
    {
        byte[] body = Bytes(message);
        // A reply has a 12-byte header: length, code, and four more bytes that stay zero. Of the
        // code, only the low two bytes are written.
        byte[] frame = new byte[12 + body.Length];
        // The length counts the eight bytes after it plus the body: a 20-byte body gives n = 28
        // and a 32-byte frame.
        int n = 8 + body.Length;
        frame[0] = (byte)(n >> 24); frame[1] = (byte)(n >> 16); frame[2] = (byte)(n >> 8); frame[3] = (byte)n;
        frame[6] = (byte)(code >> 8); frame[7] = (byte)code;
        Array.Copy(body, 0, frame, 12, body.Length);
        client.BaseStream.Write(frame, 0, frame.Length);
    }

    static LoginResponse TwoRoles()
    {
        // Ann, with role id 10086, is the first row; the tests click her and expect 10086 in the
        // RoleRequest.
        LoginResponse r = new LoginResponse() { player = new PlayerUnit() { playerId = 7001 } };
        r.player.roler_lst.Add(new RoleUnit() { role_name = "Ann", server_name = "Lighthouse", level = 12, role_id = 10086 });
        r.player.roler_lst.Add(new RoleUnit() { role_name = "Bea", server_name = "Harbor", level = 3, role_id = 10087 });
        return r;
    }

    // Guest login, the server list, the recommended server, the login link and the role list.
    void EnterTheRoleList()
    {
        UICamera.Click(Btn(PANEL_ID.PlatformLoginUI, "BtnLoginGuest"));
        StepUntil(() => Panel(PANEL_ID.ServerListUI).isVisable);
        UICamera.Click(Btn(PANEL_ID.ServerListUI, "BtnLogin"));
        // The LoginRequest (code 1) must be read before Reply, because this Read also accepts the
        // socket.
        Read<LoginRequest>(1);
        Reply(2001, TwoRoles());
        // Waits until both roles of the 2001 reply have rows in the list.
        StepUntil(() => Panel(PANEL_ID.ServerListUI).basePanel.grid[0].transform.childCount == 2);
    }

    [Fact]
    public void Job1_BootLoadsTheConfigAndShowsTheGuestLoginForm()
    {
        Boot();

        Assert.Equal((PLATFORM_TYPE)PLATFORMTYPE.PLATFORM_GUEST, SDKManager.platform_type);
        Assert.Equal("readyLinkPt", State());
        PlatformLogin login = (PlatformLogin)Panel(PANEL_ID.PlatformLoginUI);
        Assert.True(login.isVisable);
        Assert.True(login.mRoot.transform.Find("Texture").gameObject.activeSelf);
        Assert.False(login.registerPanel.activeSelf);
        // Shows that the error texts were loaded at boot.
        Assert.Equal("Wrong password.", GameTools.GetErrCodeText(8031));
    }

    [Fact]
    public void Job2_RegisterFormLogsInAndShowsTheServerList()
    {
        Boot();
        answers["/ptregist"] = "{\"result\":0,\"token\":\"\"}";
        answers["/ptlogin"] = "{\"result\":0,\"token\":\"tok1\"}";
        PlatformLogin login = (PlatformLogin)Panel(PANEL_ID.PlatformLoginUI);

        UICamera.Click(Btn(PANEL_ID.PlatformLoginUI, "BtnRegister"));
        // One step for the register form to show before its fields are filled.
        Player.Step();
        registerPanel form = login.registerPanel.GetComponent<registerPanel>();
        form.accountText.value = "bob";
        form.passwordText.value = form.passwordTrueText.value = "pw1";
        UICamera.Click(form.btnOK);
        StepUntil(() => Panel(PANEL_ID.ServerListUI).isVisable);

        // The exact query, including the fixed actcode; the register request comes first, then the
        // login with the same name and password.
        Assert.Equal("/ptregist?user=bob&pwd=pw1&actcode=nojhm", asked[0]);
        Assert.StartsWith("/ptlogin?user=bob&pwd=pw1", asked[1]);
        Assert.Equal("tok1", Singleton<RoleModel>.Instance.token);
        Assert.Equal("bob", Singleton<AccontModel>.Instance.loginName);
        Assert.False(login.isVisable);
        // The default server is Lighthouse, the entry whose ranking is "2".
        Assert.Equal("Lighthouse", Panel(PANEL_ID.ServerListUI).basePanel.label[1].text);
        // Entering the server saves the name and server id, not the password.
        UICamera.Click(Btn(PANEL_ID.ServerListUI, "BtnLogin"));
        // The saved value is name, empty field, server id, joined by "|".
        Assert.Equal("bob||2", PlayerPrefs.GetString("roleData"));
    }

    // Empty name (register: 8027, login: 2138), wrong password (8031), a list with no servers (8033).
    [Fact]
    public void Job2_MistakesShowTheirTips()
    {
        Boot();
        PlatformLogin login = (PlatformLogin)Panel(PANEL_ID.PlatformLoginUI);
        UICamera.Click(Btn(PANEL_ID.PlatformLoginUI, "BtnLogin"));
        // An empty name is refused with 2138 before any request is made.
        Assert.Equal(GameTools.GetErrCodeText(2138), Tip());

        UICamera.Click(Btn(PANEL_ID.PlatformLoginUI, "BtnRegister"));
        Player.Step();
        registerPanel form = login.registerPanel.GetComponent<registerPanel>();
        form.passwordText.value = form.passwordTrueText.value = "pw1";
        UICamera.Click(form.btnOK);
        Assert.Equal(GameTools.GetErrCodeText(8027), Tip());
        // Neither refusal reached the HTTP server.
        Assert.Empty(asked);

        answers["/ptlogin"] = "{\"result\":2,\"token\":\"\"}";
        // Both the label and the input get the name.
        login.roleName.text = login.roleNameInput.value = "bob";
        login.passWordInput.value = "oops";
        UICamera.Click(Btn(PANEL_ID.PlatformLoginUI, "BtnLogin"));
        Assert.Equal("Wrong password.", Tip());

        // The next server list has no servers, so the guest login ends on tip 8033 and the list
        // panel stays hidden.
        answers["/getservers"] = ServerList(0);
        UICamera.Click(Btn(PANEL_ID.PlatformLoginUI, "BtnLoginGuest"));
        Assert.Equal(GameTools.GetErrCodeText(8033), Tip());
        Assert.False(Panel(PANEL_ID.ServerListUI).isVisable);
    }

    [Fact]
    public void Job3_PickAServerAndEnterItsRoleList()
    {
        Boot();
        UICamera.Click(Btn(PANEL_ID.PlatformLoginUI, "BtnLoginGuest"));
        StepUntil(() => Panel(PANEL_ID.ServerListUI).isVisable);
        // Two more steps for the server list to fill.
        Player.Step(2);
        PanelUnit list = Panel(PANEL_ID.ServerListUI);
        CurServerUnit[] units = list.basePanel.view[0].GetComponent<ServerListPanel>().server_unit_grid.GetComponentsInChildren<CurServerUnit>();
        Assert.Equal(new[] { "Lighthouse", "Harbor", "Dry Dock" }, Array.ConvertAll(units, u => u.serverNameLabel.text));

        // units[2] is Dry Dock, which has state 2: entering it leaves the state at readyLinkPt and
        // opens no game connection.
        UICamera.Click(units[2].gameObject);
        UICamera.Click(Btn(PANEL_ID.ServerListUI, "BtnLogin"));
        Assert.Equal("Dry Dock", list.basePanel.label[1].text);
        Assert.Equal("readyLinkPt", State());
        Assert.False(game.Pending());

        // Reopens the picker and picks units[1], Harbor (sId 1), which does connect.
        UICamera.Click(Btn(PANEL_ID.ServerListUI, "curServer"));
        UICamera.Click(units[1].gameObject);
        UICamera.Click(Btn(PANEL_ID.ServerListUI, "BtnLogin"));
        Assert.Equal("readyLinkGameServer", State());
        Assert.Equal("1", Singleton<AccontModel>.Instance.loginServerId);
        Assert.StartsWith("0,", Read<LoginRequest>(1).token);

        Reply(2001, TwoRoles());
        StepUntil(() => list.basePanel.grid[0].transform.childCount == 2);
        SelectRolerItem[] roles = list.basePanel.grid[0].GetComponentsInChildren<SelectRolerItem>();
        Assert.Equal("Bea", roles[1].labName.text);
        // The first button is hidden once the role list shows.
        Assert.False(list.basePanel.btns[0].activeSelf);
        UICamera.Click(roles[0].gameObject);
        // Clicking Ann's row sends RoleRequest code 10 with her role id.
        Assert.Equal(10086L, Read<RoleRequest>(10).rolerId);
    }

    [Fact]
    public void Job4_TheRolesCacheFillsDataPoolAndStartsTheGame()
    {
        Boot();
        EnterTheRoleList();
        UICamera.Click(Panel(PANEL_ID.ServerListUI).basePanel.grid[0].transform.GetChild(0).gameObject);
        Read<RoleRequest>(10);
        // The role reply (2010) is what makes the client ask for the cache (code 15).
        Reply(2010, new RoleResponse() { roler = new Roler() { rolerId = 10086, guideStep = 5 }, role_create_time = 1767225600 });
        Read<CacheRequest>(15);
        CacheResponse cache = new CacheResponse() { tm = 1767230000 };
        cache.cache.Add(new CacheUnit() { optType = 1, roler = new CacheRoler() { nickname = "Ann", level = 12, vipLv = 3, gold = 5000 } });
        // Three souls, with ids 31010, 51030 and 62020, give the three entries of herosDic.
        foreach (int soulId in new[] { 3101, 5103, 6202 })
            cache.cache.Add(new CacheUnit() { optType = 1, soul = new CacheSoul() { id = soulId * 10, soulId = soulId, level = 5 } });
        cache.cache.Add(new CacheUnit() { optType = 1, item = new CacheItem() { id = 801, itemId = 10001, num = 1 } });
        cache.cache.Add(new CacheUnit() { optType = 1, item = new CacheItem() { id = 802, itemId = 10201, num = 15 } });
        Reply(2015, cache);
        StepUntil(() => State() == "gamsStart");

        DataPool pool = DataPool.Instance;
        Assert.Equal("gamsStart", State());
        Assert.Equal(10086L, pool.acountInfo.rolerId);
        Assert.Equal(1767225600, pool.roleCreateTime);
        Assert.Equal(3, pool.herosDic.Count);
        // Item 10201 is looked up by item id, not by the entry id 802.
        Assert.Equal(15, pool.itemsDicByItemID[10201].num);
        RoleModel role = Singleton<RoleModel>.Instance;
        Assert.Equal("Ann", role.nickname);
        Assert.Equal(12, role.level);
        Assert.Equal(3, role.vipLv);
        // The range leaves up to 60 s for time passing between the reply's tm and the check.
        Assert.InRange(pool.GetServerTime(), 1767230000, 1767230060);
        Assert.Empty(pool.cachePackerVec);
    }

    // No saved server: the first whose ranking has "2", else the first; a saved id picks that server.
    [Fact]
    public void DefaultServerIsTheSavedOneOrTheRecommendedOrTheFirst()
    {
        Boot();
        LoginCtrl ctrl = Singleton<LoginCtrl>.Instance;
        // Feeds the list JSON straight to the controller, with no HTTP request.
        ctrl.RecvGateServerInfo(ServerList(3));
        Assert.Equal(2, SelectServerData.Instance.curSelectServer.sId);
        // With no ranking "2", the first entry, Harbor, becomes the default.
        ctrl.RecvGateServerInfo(ServerList(3).Replace("\"ranking\":\"2\"", "\"ranking\":\"1\""));
        Assert.Equal(1, SelectServerData.Instance.curSelectServer.sId);
        // A saved id wins even when that server is closed, as Dry Dock is.
        Singleton<AccontModel>.Instance.loginServerId = "3";
        ctrl.RecvGateServerInfo(ServerList(3));
        Assert.Equal(3, SelectServerData.Instance.curSelectServer.sId);
    }

    // Each LandResult of the account server becomes its tip; only success goes on to the server list.
    [Fact]
    public void AccountServerResultsBecomeTheirTips()
    {
        Boot();
        LoginCtrl ctrl = Singleton<LoginCtrl>.Instance;
        // Each pair is the account server's result, then the error code whose text must show.
        int[][] login = { new[] { 1, 8030 }, new[] { 2, 8031 }, new[] { 9, 8032 } };
        foreach (int[] c in login)
        {
            answers["/ptlogin"] = "{\"result\":" + c[0] + ",\"token\":\"\"}";
            ctrl.PtLogin("bob", "pw1");
            Assert.Equal(GameTools.GetErrCodeText(c[1]), Tip());
        }
        int[][] register = { new[] { 3, 8028 }, new[] { 4, 8029 } };
        foreach (int[] c in register)
        {
            answers["/ptregist"] = "{\"result\":" + c[0] + ",\"token\":\"\"}";
            ctrl.Register("bob", "pw1", "pw1", "nojhm");
            Assert.Equal(GameTools.GetErrCodeText(c[1]), Tip());
        }
        // The two passwords differ, so the register is refused with 8026.
        ctrl.Register("bob", "pw1", "pw2", "nojhm");
        Assert.Equal(GameTools.GetErrCodeText(8026), Tip());
        // No result led on to a server-list request.
        Assert.DoesNotContain(asked, a => a.StartsWith("/getservers"));
        Assert.False(Panel(PANEL_ID.ServerListUI).isVisable);
    }

    // While cache requests are queued, a 2015 part is applied but not announced; a type-4 reply with parts left
    // keeps its request at the head. The last part raises 2015.
    [Fact]
    public void CachePartsPendingHoldBackTheCacheEvent()
    {
        Boot();
        DataPool pool = DataPool.Instance;
        // Emptied first, so the queue holds only the two test requests.
        pool.cachePackerVec.Clear();
        pool.cachePackerVec.Add(new CachePacket() { data = new CacheRequest() { type = 4 } });
        pool.cachePackerVec.Add(new CachePacket() { data = new CacheRequest() { type = 100 } });
        int raised = 0;
        GameMain.Instance.evt.AddListener(2015, o => raised++);
        LoginNetLogicHandler handler = UnitySingleton<LoginNetLogicHandler>.Instance;

        // surplus_num 1 means parts are still to come, so the type-4 request stays first and the
        // count stays at 2.
        handler.HandleLogic(2015, 0, Bytes(new CacheResponse() { type = 4, surplus_num = 1 }));
        Assert.Equal(2, pool.cachePackerVec.Count);
        CacheResponse soul = new CacheResponse() { type = 4 };
        soul.cache.Add(new CacheUnit() { optType = 1, soul = new CacheSoul() { id = 1, soulId = 3101 } });
        // This type-4 part has no parts left, so its request leaves the queue. Its soul is stored
        // at once, but the type-100 request still waits, so nothing is raised.
        handler.HandleLogic(2015, 0, Bytes(soul));
        Assert.Equal(100, pool.cachePackerVec[0].data.type);
        Assert.Equal(0, raised);
        Assert.True(pool.herosDic.ContainsKey(1));

        handler.HandleLogic(2015, 0, Bytes(new CacheResponse() { type = 100 }));
        Assert.Empty(pool.cachePackerVec);
        Assert.Equal(1, raised);
    }

    static byte[] Bytes<T>(T message)
    {
        // Serializes with protobuf-net. The bytes serve both as reply bodies and as direct input
        // to HandleLogic.
        MemoryStream ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, message);
        return ms.ToArray();
    }
}
