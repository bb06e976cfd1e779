using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.torlebex.xxjn.proto;
using UnityEngine;

// The program's start as the host runs it, shared by the job tests: GameMain under the engine stand-in, the login
// socket on a local listener, replies fed to the client as the server would send them, clicks as NGUI's camera gives them.
public static class TestGame
{
    static TcpListener server;
    public static BinaryReader client;

    // GameMain's start, up to the platform login.
    public static GameObject Start()
    {
        // Leave the scene of the test before, as a scene switch would.
        if (Singleton<SceneMgr>.Instance.current) Singleton<SceneMgr>.Instance.current.ReleaseScene();
        Player.Reset();
        // A fresh install: no saved settings or formations from the test before.
        PlayerPrefs.DeleteAll();
        com.lorlatra.battlemodule.PersistentModel.Init();
        Player.SceneLoader = Program.LoadScene;  // the host's scene table
        GameObject main = new GameObject("GameMain");
        main.AddComponent<DebugManager>();
        main.AddComponent<GameMain>();
        Player.Step(30 * 3);
        return main;
    }

    public static byte[] Bytes(object message)
    {
        MemoryStream ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, message);
        return ms.ToArray();
    }

    public static void Reply(int code, object message, int error = 0)
    {
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(code, error, Bytes(message));
    }

    // From the start: link the game socket, pick role 10086 with this guide step (2010) and take the cache units given
    // (2015), as the server answers the login.
    public static void LogIn(int guideStep, params CacheUnit[] units)
    {
        Start();
        server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        NetworkManager net = UnitySingleton<NetworkManager>.Instance;
        net.login_channel_unit.ip = "127.0.0.1";
        net.login_channel_unit.port = ((IPEndPoint)server.LocalEndpoint).Port;
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.readyLinkGameServer);
        client = new BinaryReader(server.AcceptTcpClient().GetStream());
        client.BaseStream.ReadTimeout = 5000;  // a request never sent fails the test instead of hanging it

        Reply(2010, new RoleResponse() { roler = new Roler() { rolerId = 10086, guideStep = guideStep } });
        CacheResponse cache = new CacheResponse() { tm = 1767230000 };
        cache.cache.AddRange(units);
        Reply(2015, cache);
    }

    // The login past the guide: roler Ann, level 12, VIP 3, ship 19501, ectype 101, and the units given; the cache
    // switches to gamsStart and the Main scene's hub.
    public static MainUI EnterMainScene(params CacheUnit[] more)
    {
        List<CacheUnit> units = new List<CacheUnit>();
        units.Add(new CacheUnit() { optType = 1, roler = new CacheRoler() { nickname = "Ann", level = 12, vipLv = 3, exp = 50, is_active = 1 } });
        units.Add(new CacheUnit() { optType = 1, ship = new CacheShip() { id = 7, shipId = 19501, level = 1, skillFieldUnlock = { 1, 0, 0 }, skillId = { 0, 0, 0 }, equipId = { 0, 0, 0, 0 } } });
        units.Add(new CacheUnit() { optType = 1, ectype = new CacheEctype() { ectypeId = 101, star = 3 } });
        units.AddRange(more);
        LogIn(5, units.ToArray());
        Player.Step(30 * 5);
        // The loading panel and the scene switch may take some frames more on a busy machine.
        for (int i = 0; i < 30 * 20 && !(Singleton<SceneMgr>.Instance.current is MainScene && Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2].isVisable); i++)
            Player.Step(1);
        return (MainUI)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
    }

    public static void Close()
    {
        UnitySingleton<NetworkManager>.Instance.Release();
        server.Stop();
    }

    // The client's next frame on the game socket: its code, and its body in body.
    public static int NextRequest(out byte[] body)
    {
        byte[] head = client.ReadBytes(8);
        body = client.ReadBytes(((head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]) - 4);
        return (head[4] << 24) | (head[5] << 16) | (head[6] << 8) | head[7];
    }

    public static int NextRequest()
    {
        byte[] body;
        return NextRequest(out body);
    }

    // Reads the client's frames until one with this code; returns its body.
    public static byte[] ReadRequest(int code)
    {
        byte[] body;
        while (NextRequest(out body) != code) { }
        return body;
    }

    public static T ReadRequest<T>(int code)
    {
        return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(ReadRequest(code)));
    }

    public static PanelUnit Panel(PANEL_ID id)
    {
        return Singleton<SceneMgr>.Instance.current.panels[id];
    }

    public static GameObject Btn(PanelUnit panel, string name)
    {
        return System.Array.Find(panel.basePanel.btns, b => b.name == name);
    }

    public static GameObject HubButton(string name)
    {
        return Btn(Panel(PANEL_ID.MainUI2), name);
    }

    // The object at a path from the scene root, as the host's `click PATH` finds it (name#k: the k-th of that name).
    public static void Click(string path)
    {
        UICamera.Click(Program.Find(path));
    }

    public static T Last<T>() where T : Component
    {
        T[] all = Singleton<SceneMgr>.Instance.current.GetComponentsInChildren<T>();
        return all.Length == 0 ? null : all[all.Length - 1];
    }

    public static string LastTip()
    {
        TipsPanel tip = Last<TipsPanel>();
        return tip == null ? null : tip.txtDesc.text;
    }
}
