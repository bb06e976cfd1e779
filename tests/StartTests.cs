using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class StartTests
{
    // As the first scene does: the GameMain object with the components its Awake asks for.
    static void StartGameMain()
    {
        Player.Reset();
        GameObject main = new GameObject("GameMain");
        main.AddComponent<DebugManager>();
        main.AddComponent<GameMain>();
    }

    // After the game counsel panel's time GameMain launches, and the login scene shows the platform login panel.
    [Fact]
    public void GameMainStartsOnThePlatformLogin()
    {
        StartGameMain();
        Player.Step(30 * 3);

        BaseScene scene = Singleton<SceneMgr>.Instance.current;
        Assert.IsType<ReadyLinkPtScene>(scene);
        Assert.Equal("readyLinkPt", Singleton<GameStateManager>.Instance.fsm.curStateName);
        PanelUnit login = scene.panels[PANEL_ID.PlatformLoginUI];
        Assert.True(login.isVisable);
        Assert.True(login.mRoot.activeInHierarchy);
        Assert.Same(scene.gameObject, login.mRoot.transform.parent.gameObject);
        Assert.False(scene.panels[PANEL_ID.ServerListUI].isVisable);
    }

    // The login link sends the login request; a request sent through GameMain goes out framed with its code, and
    // the reply (code + 2000) ends the wait and reaches the listeners of GameMain.evt on the main thread.
    [Fact]
    public void RequestAndReplyGoOverTheGameSocket()
    {
        StartGameMain();
        Player.Step(30 * 3);
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        NetworkManager net = UnitySingleton<NetworkManager>.Instance;
        net.login_channel_unit.ip = "127.0.0.1";
        net.login_channel_unit.port = ((IPEndPoint)server.LocalEndpoint).Port;
        object reply = null;
        GameMain.Instance.evt.AddListener(2017, r => reply = r);

        // No platform login before: the login request has no token, so an empty body.
        Singleton<RoleModel>.Instance.token = null;
        Singleton<RoleModel>.Instance.unameDebugServer = null;
        net.LinkServer(NetType.login);
        BinaryReader client = new BinaryReader(server.AcceptTcpClient().GetStream());
        Assert.Equal(new byte[] { 0, 0, 0, 4, 0, 0, 0, 1 }, client.ReadBytes(8));
        ChangeNamePacket pkt = new ChangeNamePacket();
        pkt.data.nickname = "bob";
        GameMain.Instance.Send(pkt);
        Assert.True(net.isWaiting);
        byte[] frame = client.ReadBytes(8 + 5);
        Assert.Equal(new byte[] { 0, 0, 0, 9, 0, 0, 0, 17, 10, 3, (byte)'b', (byte)'o', (byte)'b' }, frame);

        client.BaseStream.Write(new byte[] { 0, 0, 0, 9, 0, 0, 7, 0xE1, 0, 0, 0, 0, 42 }, 0, 13);
        for (int i = 0; i < 100 && reply == null; i++)
        {
            System.Threading.Thread.Sleep(10);
            Player.Step();
        }
        Assert.Equal(new byte[] { 42 }, reply);
        Assert.False(net.isWaiting);
        net.Release();
        server.Stop();
    }
}
