/*
 * Drives account registration, account login and game-server selection as a chain of coroutines
 * started on GameMain. Register checks the form and calls /ptregist on the account server. A
 * successful registration goes straight into PtLogin, which keeps the name and password in
 * AccontModel, calls /ptlogin and stores the returned token in RoleModel. A successful login
 * fetches the server list, which fills SelectServerData and NoticeData, chooses a current server
 * and broadcasts the start-login message. AskLogin then saves the chosen server id, points the
 * login channel at that server's ip and port and switches the game state. NetworkManager.isWaiting
 * is set true when a request starts and cleared by the success or failure handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using SimpleJSON;
using com.torlebex.xxjn.proto;
using System.Collections;


public class LoginCtrl : Singleton<LoginCtrl>
{
    /// <summary>
    /// Results of the local form check in checkRight; Register handles every value.
    /// </summary>
    public enum State { 
        right,
        passWordNotSame,
        intpurerror

    }
    public void Register(string loginName, string pass1, string pass2,string jhm)
    {
        NetworkManager.Instance.isWaiting = true;
        // The busy flag is raised before validation, so the two failure branches below clear it
        // through RegisterFail.
        var state = checkRight(loginName, pass1, pass2,jhm);
        switch (state)
        {
            case State.right:
                GameMain.Instance.StartCoroutine(pt_register(loginName, pass1,jhm));
                break;
            case State.passWordNotSame:
                RegisterFail(GameTools.GetErrCodeText(8026));
                break;
            case State.intpurerror:
                RegisterFail(GameTools.GetErrCodeText(8027));
                break;
        }
    }

    /// <summary>
    /// The mismatch test runs first, so pass1 "" with pass2 "x" gives passWordNotSame, while both
    /// empty gives intpurerror. pass2 needs no empty check of its own because it must equal pass1
    /// to get past the first test.
    /// </summary>
    private State checkRight(string loginName, string pass1, string pass2,string jhm) {

        if (pass1 != pass2)
            return State.passWordNotSame;
        // Besides empty values, a name or first password equal to the two fixed literal strings is
        // rejected.
        if (string.IsNullOrEmpty(loginName) || string.IsNullOrEmpty(pass1) || string.IsNullOrEmpty(jhm) || loginName=="请输入用户名" || pass1 == "请输入密码")
        {
            return State.intpurerror;
        }
        return State.right;
    }



    IEnumerator pt_register(string userName, string passWord,string jhm) {
        // The request URL carries user, pwd and actcode as query parameters; the second URL drops
        // pwd and actcode and is the only one written to the log.
        string ptLoginUrl =   "http://" + AppConst.accountIp + ":" + AppConst.accountPort + "/ptregist"+"?user=" + userName + "&pwd=" + passWord + "&actcode="+jhm;
        string ptLogUrl = "http://" + AppConst.accountIp + ":" + AppConst.accountPort + "/ptregist" + "?user=" + userName;
        Debug.Log(" pt register LoginUrl  " + ptLogUrl);
        WWW www = new WWW(ptLoginUrl);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            Debug.Log("success to request..." + www.text);
            
            JSONNode node = JSON.Parse(www.text);
            // The integer "result" field of the JSON reply is cast straight to LandResult.
            LandResult result = (LandResult)node["result"].AsInt;
            switch (result)
            {
                case LandResult.LAND_SUCCESS:
                    RegisterSucess(userName,passWord);
                    break;
                case LandResult.LAND_ACTCODE_INVALID:
                    RegisterFail(GameTools.GetErrCodeText(8028));
                    break;
                case LandResult.LAND_USER_EXIST:
                    RegisterFail(GameTools.GetErrCodeText(8029));
                    break;
                default:
                    // Unlisted codes show the enum name, or just the number when the value is not
                    // a defined member.
                    RegisterFail(result.ToString());
                    break;
                    
            }
           

        }
        else
        {
            RegisterFail("fail to request..." + www.error);
        }

    }

    /// <summary>
    /// isWaiting is cleared here and raised again at once by PtLogin.
    /// </summary>
    public void RegisterSucess(string userName, string passWord) {
        NetworkManager.Instance.isWaiting = false;
        PtLogin(userName,passWord);
    }
    public void RegisterFail(string error)
    {
        NetworkManager.Instance.isWaiting = false;
        Singleton<SceneMgr>.Instance.CreateTip(error, 0, false);
    }


    //要保存账号，密码只留在内存
    public void PtLogin(string loginName, string passWord)
    {
        NetworkManager.Instance.isWaiting = true;
        Singleton<AccontModel>.Instance.loginName = loginName;
        Singleton<AccontModel>.Instance.loginPassword = passWord;
        GameMain.Instance.StartCoroutine(ptLogin(loginName, passWord));
    }

    /// <summary>
    /// Same pattern as pt_register, but against /ptlogin and without an activation code.
    /// </summary>
    IEnumerator ptLogin(string userName, string passWord)
    {
        string ptLoginUrl = "http://" + AppConst.accountIp + ":" + AppConst.accountPort + "/ptlogin" + "?user=" + userName + "&pwd=" + passWord;
        string ptLogUrl = "http://" + AppConst.accountIp + ":" + AppConst.accountPort + "/ptlogin" + "?user=" + userName;
        Debug.Log(" ptLoginUrl  " + ptLogUrl);
        WWW www = new WWW(ptLoginUrl);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            Debug.Log("success to request...");
            JSONNode node = JSON.Parse(www.text);
            // The token is stored before the result is checked, so a failed login also writes to
            // RoleModel.token.
            string token = (string)node["token"];
            Singleton<RoleModel>.Instance.token = token;
            LandResult result = (LandResult)node["result"].AsInt;
            switch (result) {
                case LandResult.LAND_SUCCESS:
                    PtLoginSucess();
                    break;
                case LandResult.LAND_USER_NOT_EXIST:
                    PtLoginFail(GameTools.GetErrCodeText(8030));
                    break;
                case LandResult.LAND_PWD_INVALID:
                    PtLoginFail(GameTools.GetErrCodeText(8031));
                    break;
                default:
                    PtLoginFail(GameTools.GetErrCodeText(8032));
                    break;
            }
        }
        else
        {
            PtLoginFail("fail to request..." + www.error);
        }

    }

    /// <summary>
    /// 登陆成功
    /// </summary>
    public void PtLoginSucess()
    {
        NetworkManager.Instance.isWaiting = false;
        GS_Request();
    }


    public void PtLoginFail(string error)
    {
        NetworkManager.Instance.isWaiting = false;
        Singleton<SceneMgr>.Instance.CreateTip(error, 0, false);
    }

    public void GS_Request()
    {
        NetworkManager.Instance.isWaiting = true;
        GameMain.Instance.StartCoroutine(gs_request());
    }

    /// <summary>
    /// The server list comes from a different host (serverListIp/serverListPort) than the account
    /// requests. It is sent the SDK version name, the platform type as an integer and the SDK
    /// account.
    /// </summary>
    IEnumerator gs_request()
    {
        string gsLogintUrl = string.Empty;
        // InternalServer picks the getservers2 endpoint instead of getservers; the query is the
        // same for both.
        if (!GameMainConfig.Instance.InternalServer)
        {
            gsLogintUrl = "http://" + AppConst.serverListIp + ":" + AppConst.serverListPort + "/getservers" + "?v=" + SDKManager.getVersionName() + "&p=" + (int)GameMainConfig.Instance.platform_type + "&a=" + SDKManager.account;
        }
        else {
            gsLogintUrl = "http://" + AppConst.serverListIp + ":" + AppConst.serverListPort + "/getservers2" + "?v=" + SDKManager.getVersionName() + "&p=" + (int)GameMainConfig.Instance.platform_type + "&a=" + SDKManager.account;
        }
        Debug.Log("gsLogintUrl : " + gsLogintUrl);

        WWW www = new WWW(gsLogintUrl);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            Debug.Log("success to request..." + www.text);

            RecvGateServerInfo(www.text);
        }
        else
        {
            RecvGateServerInfoFail("gsLogin fail to request..." + www.error);
        }
    }

    public void RecvGateServerInfo(string serverContent)
    {
        NetworkManager.Instance.isWaiting = false;
        // The same reply text feeds both the server list and the notice data. For each, the
        // parameterless Init runs before the overload that takes the content.
        SelectServerData.Instance.Init();
        SelectServerData.Instance.Init(serverContent);

        Singleton<NoticeData>.Instance.Init();
        Singleton<NoticeData>.Instance.Init(serverContent);

        var element = SelectServerData.Instance.wsServers.Count;
        // With no servers, a tip is shown and the method returns before any server is chosen or
        // the login message is broadcast.
        if (element <= 0)
        {
            ShowRecvGateServerFail(GameTools.GetErrCodeText(8033));
            return;
        }

        //如果上次没有保存服务器的信息,那么默认是打开最新的服务器
        string lastSelectServerId = Singleton<AccontModel>.Instance.loginServerId;
        bool first = string.IsNullOrEmpty(lastSelectServerId);
        if (first)                      //第一次打开登陆
        {
            for (int i = 0; i < SelectServerData.Instance.wsServers.Count; i++)
            {
                var unit = SelectServerData.Instance.wsServers[i];
                // Servers are checked in list order, and the first one whose ranking string
                // contains "2" wins.
                if (unit.ranking.Contains("2"))//有推荐字符的就是我们要的默认服务器
                {
                    SelectServerData.Instance.curSelectServer = unit;
                    break;
                }
            }

            // This only falls back to index 0 when curSelectServer is still null, so an earlier
            // selection left in SelectServerData is kept.
            if (SelectServerData.Instance.curSelectServer == null)             //如果没有找到，那么就返回第一个服务器
                SelectServerData.Instance.curSelectServer = SelectServerData.Instance.wsServers[0];
        }
        else
        {
            // The saved id is a string, so it is parsed for the match: a saved "12" selects the
            // server whose sId is 12. Find yields null when no server has that id.
            SelectServerData.Instance.curSelectServer = SelectServerData.Instance.wsServers.Find(t => t.sId == int.Parse(lastSelectServerId));
        }
        ShowRecvGateServer();
    }
    //应该发送消息来打开登陆界面
    public void ShowRecvGateServer()
    {
        // The current server is already set when this message goes out.
        Messenger.Broadcast(NotiConst.gameState_start_loginGame.ToString());
    }
    public void ShowRecvGateServerFail(string error)
    {
        Singleton<SceneMgr>.Instance.CreateTip(error, 0, false);
    }

    public void RecvGateServerInfoFail(string error)
    {
        NetworkManager.Instance.isWaiting = false;
        Singleton<SceneMgr>.Instance.CreateTip(error, 0, false);

    }

    /// <summary>
    /// Changes the selection only in SelectServerData; nothing is saved until AskLogin.
    /// </summary>
    public void SelectLoginServer(SelectServerData.WsServerUnit curServer)
    {
        SelectServerData.Instance.curSelectServer = curServer;
        Messenger.Broadcast(NotiConst.gameState_select_loginServer.ToString());
    }

    /// <summary>
    /// Needs curSelectServer to be set. The id is saved before the channel is changed, so the next
    /// RecvGateServerInfo takes the saved-id branch.
    /// </summary>
    public void AskLogin()
    {
        Singleton<AccontModel>.Instance.loginServerId = SelectServerData.Instance.curSelectServer.sId.ToString();
        Singleton<AccontModel>.Instance.SaveItSelf();
        NetworkManager.NetChanelUnit chanelUnit = NetworkManager.Instance.login_channel_unit;
        chanelUnit.ip = SelectServerData.Instance.curSelectServer.ip;
        chanelUnit.port = SelectServerData.Instance.curSelectServer.port;           //切换服务器登录IP端口
        // The state switch comes last, after the channel has the new ip and port.
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.readyLinkGameServer);

    }
}
