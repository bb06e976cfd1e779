/*
 * Builds the pre-game login scene and its three panels: platform login, server select with role
 * list, and notices. PlatformLogin and Login switch between each other through Messenger
 * broadcasts, gameState_start_linkPt and gameState_start_loginGame. A gameState_start_selectRole
 * broadcast turns the server view into a role list. Login shows the chosen server's number, name
 * and status, and blocks entry for status 1 or 2 unless a debug or GM mode is set. Notice lists
 * NoticeData entries, shows the selected one's text, and saves a "POP_NOTICE_MARK" preference from
 * its checkbox.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using test_netbeans.model;
using test_netbeans.control;
using System.Linq;
using com.torlebex.xxjn.proto;

public class ReadyLinkPtScene : BaseScene
{

    public override void Init(SceneId sceneId, params object[] sceneArgs)
    {
        base.Init(sceneId);
       
        // All three panels start non-resident with no root object, and each gets this scene and
        // its id.
        panels.Add(PANEL_ID.PlatformLoginUI, new PlatformLogin() { panelId = PANEL_ID.PlatformLoginUI, mResPath = UI.PlatformLoginUI, mResident = false, mRoot = null, sceneId = this.sceneId, sceneObj = this });
        panels.Add(PANEL_ID.ServerListUI, new Login() { panelId = PANEL_ID.ServerListUI, mResPath = UI.ServerListUI, mResident = false, mRoot = null, sceneId = this.sceneId, sceneObj = this });
        panels.Add(PANEL_ID.NoticePanel, new Notice() { panelId = PANEL_ID.NoticePanel, mResPath = UI.NoticePanel, mResident = false, mRoot = null, sceneId = this.sceneId, sceneObj = this });
    }



}

/// <summary>
/// Server selection panel; after login data arrives it also hosts the role list in view[1].
/// </summary>
public class Login : PanelUnit
{



    public UILabel noticeTitle;
    public UILabel noticeText;
    public UIButton closeNotice;

    #region 对象销毁相关


    public override void Init()
    {
        // Registered in Init and removed only in Release, so these broadcasts can show the panel
        // or switch it to the role list.
        Messenger.AddListener(NotiConst.gameState_start_loginGame.ToString(), Show);
        Messenger.AddListener(NotiConst.gameState_start_selectRole.ToString(), ShowSelectRole);
    }

    public override void Release()
    {
        Messenger.RemoveListener(NotiConst.gameState_start_loginGame.ToString(), Show);
        Messenger.RemoveListener(NotiConst.gameState_start_selectRole.ToString(), ShowSelectRole);

        
    }
    #endregion

    #region 生命周期
    /// <summary>
    /// These properties map fixed slots of basePanel's arrays: view 0 server list, 2 and 3 logos;
    /// label 0 to 3 server number, name, status and version.
    /// </summary>
    public GameObject goLogo
    {
        get
        {
            return basePanel.view[2];
        }
    }

    public GameObject goLogoHK
    {
        get
        {
            return basePanel.view[3];
        }
    }


    public GameObject ServerListUI
    {
        get
        {
            return basePanel.view[0];

        }
    }

    public UILabel select_server_index
    {
        get
        {

            return basePanel.label[0];
        }
    }

    public UILabel select_server_name
    {
        get
        {

            return basePanel.label[1];
        }
    }
    
    public UILabel select_server_State
    {
        get
        {

            return basePanel.label[2];
        }
    }

    public UILabel versionLab
    {
        get
        {
            return basePanel.label[3];
        }
    }
     
    public override void InitWidget()
    {
        foreach (var go in basePanel.btns)
        {
            UIEventListener.Get(go).onClick += BtnClick;
        }
    }



    public override void OnEnable()
    {
        // Unity object truthiness skips a missing or destroyed logo. view[1], the role list, stays
        // hidden until ShowSelectRole.
        if (goLogo) goLogo.SetActive(true);
        if (goLogoHK) goLogoHK.SetActive(false);
        
        basePanel.view[1].SetActive(false);
        InitView();

    }




    #endregion



    #region 事件监听

    protected override void OnAddListener()
    {
        // The selected-server display is redrawn whenever a gameState_select_loginServer broadcast
        // arrives.
        Messenger.AddListener(NotiConst.gameState_select_loginServer.ToString(), ShowCurSelectServer);
    }

    protected override void OnRemoveListener()
    {

        Messenger.RemoveListener(NotiConst.gameState_select_loginServer.ToString(), ShowCurSelectServer);

    }

    #endregion


    /// <summary>
    /// Coroutine that waits for the request to finish. finishFun runs only on success, and www is
    /// disposed right after in both cases, so finishFun must not keep it.
    /// </summary>
    private IEnumerator downLoadNotice(string url, Action<WWW> finishFun)
    {

        JNDebugger.Debugger.Log("downLoadCheckVersion ..." + url);
        WWW www = new WWW(url);
        yield return www;

        JNDebugger.Debugger.Log("downLoadCheckVersion finish ...");

        if (!string.IsNullOrEmpty(www.error))
        {
            JNDebugger.Debugger.Log(www.error);
        }
        else
        {

            if (finishFun != null)
            {
                finishFun(www);
            }
        }
        www.Dispose();

    }

    private void BtnClick(GameObject goObj)
    {

        switch (goObj.name)
        {


            case "BtnLogin":

                // The text in label[4] is stored as the debug name before any check, so it is set
                // even when the login is then refused.
                Singleton<RoleModel>.Instance.unameDebugServer = basePanel.label[4].text;
                
                if (GameMainConfig.Instance.isUnameDebugServer)
                {
                    Singleton<LoginCtrl>.Instance.AskLogin();
                }
                else
                {
                    if (AppConst.isTestGM)
                        Singleton<LoginCtrl>.Instance.AskLogin();
                    else
                    {
                        // States 1 and 2 are the ones ShowCurSelectServer labels with texts 1044
                        // and 1040; for these a click does nothing.
                        if (SelectServerData.Instance.curSelectServer.state == 1 || SelectServerData.Instance.curSelectServer.state == 2)
                            return;

                        Singleton<LoginCtrl>.Instance.AskLogin();
                    }
                }
                break;
            case "BtnBackRegister":
                Hide();
                // PlatformLogin.Init subscribed its Show to this broadcast, so the screen hands
                // back to platform login.
                Messenger.Broadcast(NotiConst.gameState_start_linkPt.ToString());
                break;

            case "curServer":
                ServerListUI.gameObject.SetActive(true);
                break;
            case "BtnCls":

                // noticeTitle and noticeText are public fields that nothing in this class assigns;
                // they must be set before BtnCls is clicked.
                noticeTitle.gameObject.SetActive(false);
                noticeText.gameObject.SetActive(false);
                break;
            case "Notice":
                
                // With an empty notice list, tip 8181 is shown instead of opening the panel.
                if (Singleton<NoticeData>.Instance.notices.Count > 0)
                {
                    InitNoticePanel();
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8181, new string[] {}));
                }
               
                
                break;
                
        } 
    }

    private void InitNoticePanel()
    {
        GameTools.OpenPanelID(PANEL_ID.NoticePanel, null);
    }

    public void InitView()
    {
        

        // The view[4] block is visible only in debug-name mode, matching BtnLogin's read of
        // label[4].
        basePanel.view[4].SetActive(GameMainConfig.Instance.isUnameDebugServer);

       // Opens the notice panel automatically on show when NoticeData reports a notice.
       if( Singleton<NoticeData>.Instance.hasNotice())
       {
            InitNoticePanel();
       }
        
        versionLab.text = FixTool.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2196, new string[] { }),SDKManager.getVersionName() });
            ShowCurSelectServer();

    }

    /// <summary>
    /// Returns the text tags for a server's comma-separated ranking codes. Codes 1 to 5 each append
    /// a fixed text; "0" and unknown codes append nothing. For example, "3,1" sorts to "1","3" and
    /// gives text 3202 followed by 3203.
    /// </summary>
    public string GetServeState(int serverIndex, SelectServerData.WsServerUnit curServer)
    {
        string ret = "";
            // 对状态数组排序一下
        var arr = curServer.ranking.Split(',');
        List<string> list = arr.ToList();

        // The default string sort puts single-digit codes in numeric order, so the tags come out
        // in a fixed order whatever order the ranking lists them in.
        list.Sort();
        for (int i = 0; i < list.Count; i++)
        {
            switch (list[i])
            {
                case "0":
                    break;
                case "1":
                    ret += GameTools.GetErrCodeText(3202, new string[] {});
                    break;
                case "2":
                    ret += GameTools.GetErrCodeText(3201, new string[] {});
                    break;
                case "3":
                    ret += GameTools.GetErrCodeText(3203, new string[] {});
                    break;
                case "4":
                    ret += GameTools.GetErrCodeText(3204, new string[] {});
                    break;
                case "5":
                    ret += GameTools.GetErrCodeText(3205, new string[] {});
                    break;
            }
        }

        return ret;

    }

    public void ShowCurSelectServer()
    {
        JNDebugger.Debugger.Log(" SelectServerData.Instance.gameSever.Count " + SelectServerData.Instance.gameSever.Count);

        // The display number is one-based, for example index 0 shows as 1. It is computed before
        // the null fallback below.
        int serverIndex = SelectServerData.Instance.getGameIndex(SelectServerData.Instance.curSelectServer) + 1;

        select_server_index.text = GameTools.GetErrCodeText(8178, new string[]{serverIndex.ToString()});


        if (SelectServerData.Instance.curSelectServer == null) {          
            // With no selection yet, the first server becomes current; this needs wsServers to be
            // non-empty.
            SelectServerData.Instance.curSelectServer = SelectServerData.Instance.wsServers[0];
        }
    
        // Cleared so that the default branch's += starts from empty text.
        select_server_State.text =  "";
        switch (SelectServerData.Instance.curSelectServer.state)
        {
            case 1:

                select_server_State.text = GameTools.GetErrCodeText(1044,new string[]{});
                select_server_State.color = new Color(1, 1, 1);
                break;
            case 2:
                select_server_State.text = GameTools.GetErrCodeText(1040,new string[]{});
                // Grey colour for state 2; state 1 uses white.
                select_server_State.color = new Color(0.647f, 0.647f, 0.647f);
                break;
            default:
                select_server_State.text += GetServeState(serverIndex, SelectServerData.Instance.curSelectServer);
                break;
        }
       
        select_server_name.text = SelectServerData.Instance.curSelectServer.sName;
    }



    public void ShowSelectRole()
    {

        // Server list, both entry buttons and the logo are hidden, and the role list view is shown
        // in their place.
        ServerListUI.SetActive(false);
        basePanel.btns[0].SetActive(false);
        basePanel.btns[1].SetActive(false);
        if (goLogo) goLogo.SetActive(false);
        basePanel.view[1].SetActive(true);

        var argsArray = new ArrayList();
        // One item per role, each with args {RoleUnit}, which is the layout
        // SelectRolerItem.InitModel casts.
        for (int i = 0; i < Singleton<DataPool>.Instance.loginVo.player.roler_lst.Count; i++)
            argsArray.Add(new object[] { Singleton<DataPool>.Instance.loginVo.player.roler_lst[i] });

        var resPath = UI.SelectRoleItem;

        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], argsArray, resPath, 1f, null));

    }


}
/// <summary>
/// Notice popup: a list of notice titles on the left and the selected notice's text, plus a "pop
/// again" checkbox.
/// </summary>
public class Notice : PanelUnit
{
    public GameObject backBtn;
    public GameObject sureBtn;
    public UILabel noticeText;

    public NoticeItemGrid curSelectGrid;
    public UIToggle isNoticePop;
    public GameObject Checkmark;

    public override void InitWidget()
    {
        // The widgets are found by fixed child paths under "kuang"; a missing path throws here.
        backBtn = mRoot.transform.Find("kuang/BtnClose").gameObject;
        sureBtn = mRoot.transform.Find("kuang/BtnSure").gameObject;
        UIEventListener.Get(backBtn).onClick += BtnClick;
        UIEventListener.Get(sureBtn).onClick += BtnClick;

        noticeText = mRoot.transform.Find("kuang/noticeText/Text").GetComponent<UILabel>();

        Checkmark = mRoot.transform.Find("kuang/Checkbox/Checkmark").gameObject;
        isNoticePop = mRoot.transform.Find("kuang/Checkbox").GetComponent<UIToggle>();
    }

    public override void OnEnable()
    {
        initView();
    }
    protected override void OnAddListener()
    {
        // The toggle's onChange drives OnChangeToggle only while listeners are attached.
        EventDelegate.Add(isNoticePop.onChange, OnChangeToggle);

    }
    
     
    protected override void OnRemoveListener()
    {
       
        EventDelegate.Remove(isNoticePop.onChange, OnChangeToggle);

    }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            // Both buttons just close the panel by its id.
            case "BtnSure":
                GameTools.ClosePanelID(panelId);
                break;
            case "BtnClose":
                GameTools.ClosePanelID(panelId);
                break;
        }
    }

    private void initView()
    {
        var argsArray = new ArrayList();
        foreach (var onenotice in Singleton<NoticeData>.Instance.notices)
        {
            argsArray.Add(new object[] { onenotice });
        }

        var resPath = DragItem.buttonTagItem;

        // The callback runs once for each spawned item.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(basePanel.grid[0], argsArray, resPath, 1f, delegate(DragItemPanel dragItemPanel)
        {
            var noticeItemGrid = dragItemPanel as NoticeItemGrid;
            // onClick is cleared before adding, so each item ends up with exactly one switchNotice
            // handler.
            UIEventListener.Get(noticeItemGrid.gameObject).onClick = null;
            UIEventListener.Get(noticeItemGrid.gameObject).onClick += switchNotice;
            // The first notice is preselected. This also sets curSelectGrid, which switchNotice
            // dereferences.
            if (noticeItemGrid.notice_data.id == Singleton<NoticeData>.Instance.notices[0].id)
            {
                noticeText.text = noticeItemGrid.notice_data.text;
                noticeItemGrid.selectSpr.SetActive(true);
                curSelectGrid = noticeItemGrid;
            }
        }));
    }

    private void switchNotice(GameObject go)
    {
        NoticeItemGrid noticeItem = go.GetComponent<NoticeItemGrid>();
        noticeText.text = noticeItem.notice_data.text;
        // Clicking the already selected item only rewrites the text; the scroll reset and sprite
        // swap happen only on a change.
        if (curSelectGrid != noticeItem)
        {
            noticeText.transform.parent.GetComponent<UIScrollView>().ResetPosition();
            noticeItem.selectSpr.SetActive(true);
            curSelectGrid.selectSpr.SetActive(false);
            curSelectGrid = noticeItem;
        }
    }


    
    void OnChangeToggle()
    {
        // Checked: stores the current local time as a string under "POP_NOTICE_MARK". Unchecked:
        // stores an empty string. The checkmark mirrors the toggle value.
        if (isNoticePop.value)
        {
            DateTime date = System.DateTime.Now;
            PlayerPrefs.SetString("POP_NOTICE_MARK", date.ToString());
        }
        else
        {
            PlayerPrefs.SetString("POP_NOTICE_MARK", "");
        }
        Checkmark.SetActive(isNoticePop.value);
    }
    
}
/// <summary>
/// Platform login panel: account and password for the guest platform, and SDK login for the others.
/// </summary>
public class PlatformLogin : PanelUnit
{

    public GameObject registerPanel
    {
        get {return basePanel.view[0];} // register

    }

  
    
    public UILabel roleName;
    public UILabel passWord;
    public UIInput roleNameInput;
    public UIInput passWordInput;

    #region 对象销毁相关


    public override void Init()
    {
        // Kept from Init until Release: a linkPt broadcast shows this panel and a loginGame
        // broadcast hides it.
        Messenger.AddListener(NotiConst.gameState_start_linkPt.ToString(), Show);
        Messenger.AddListener(NotiConst.gameState_start_loginGame.ToString(), Hide);
    }

    public override void Release()
    {
        Messenger.RemoveListener(NotiConst.gameState_start_linkPt.ToString(), Show);
        Messenger.RemoveListener(NotiConst.gameState_start_loginGame.ToString(), Hide);
    }
    #endregion

    #region 生命周期

    public override void InitWidget()
    {

        



        // Defaults: the account form is shown and the other two login groups are hidden.
        var Texture = mRoot.transform.Find("Texture").gameObject;
        var Tencent = mRoot.transform.Find("Tencent").gameObject;
        var RENLEVELObj = mRoot.transform.Find("RENLEVEL").gameObject;
        Texture.SetActive(true);
        Tencent.SetActive(false);
        RENLEVELObj.gameObject.SetActive(false);

        // Only the guest platform wires the buttons; any other platform hides all three groups and
        // starts SDK login at once.
        if (SDKManager.platform_type == (PLATFORM_TYPE)PLATFORMTYPE.PLATFORM_GUEST)
        {
            Texture.SetActive(true);
            Tencent.SetActive(false);
            RENLEVELObj.gameObject.SetActive(false);

            foreach (var go in basePanel.btns)
            {
                UIEventListener.Get(go).onClick += BtnClick;
            }


        }
        else
        {
            mRoot.transform.Find("Texture").gameObject.SetActive(false);
            mRoot.transform.Find("Tencent").gameObject.SetActive(false);
            mRoot.transform.Find("RENLEVEL").gameObject.SetActive(false);
            SDKManager.Login();

        }

        // The register panel always starts hidden.
        mRoot.transform.Find("registerPanel").gameObject.SetActive(false);



    }

     
    /// <summary>
    /// Fetches the audit flag for this version. A failed request leaves state at 0 and shows the
    /// RENLEVEL buttons without Google; any other value starts a guest-prefixed SDK login. A body that
    /// is not a number makes int.Parse throw.
    /// </summary>
    IEnumerator getStateUrl()
    {
        int state = 0;

        // The URL is built from the server list address and port, with the SDK version name as
        // query value v.
        var getStateUrl = "http://" + AppConst.serverListIp + ":" + AppConst.serverListPort + "/getauditflag?v=" + SDKManager.getVersionName();
        WWW www = new WWW(getStateUrl);
        yield return www;
        Debug.Log(getStateUrl);

        if (!string.IsNullOrEmpty(www.error))
        {
            // The network waiting flag is cleared only on failure.
            UnitySingleton<NetworkManager>.Instance.isWaiting = false;
            Debug.Log("gsLogin fail to request..." + www.error);
        }
        else
        {
            Debug.Log("success to request..." + www.text);

            state = int.Parse(www.text);

        }
        if (state == 0)
        {

            mRoot.transform.Find("Texture").gameObject.SetActive(false);
            mRoot.transform.Find("Tencent").gameObject.SetActive(false);
            mRoot.transform.Find("RENLEVEL").gameObject.SetActive(true);
            mRoot.transform.Find("RENLEVEL").gameObject.transform.Find("BtnLoginGoogle").gameObject.SetActive(false);
        }
        else
        {
            Singleton<RoleModel>.Instance.token = "0,";
            SDKManager.Login();

        }


    }

    #endregion

    public override void OnEnable()
    {
        // The form fields are looked up only on the guest platform, which is also the only case
        // where BtnClick is wired.
        if (SDKManager.platform_type == (PLATFORM_TYPE)PLATFORMTYPE.PLATFORM_GUEST)
        {

            // The same child carries both a UIInput and a UILabel: the name is checked through the
            // label text, the password through the input value.
            roleNameInput = mRoot.transform.Find("Texture/RoleName").GetComponent<UIInput>();
            roleName = mRoot.transform.Find("Texture/RoleName").GetComponent<UILabel>();
            passWordInput = mRoot.transform.Find("Texture/Password").GetComponent<UIInput>();
            passWord = mRoot.transform.Find("Texture/Password").GetComponent<UILabel>();


            InitView();
        }

    }



    private void BtnClick(GameObject goObj)
    {
        
        switch (goObj.name)
        {
           
            case "BtnLogin":
                
                // The name is checked first (tip 2138), then the password (tip 2139); login is
                // attempted only when both are non-empty.
                if (roleName.text == "")
                    GameTools.CreateTip(2138);
                else if (passWordInput.value == "")
                    GameTools.CreateTip(2139);
                else {

                    if (SDKManager.platform_type == (PLATFORM_TYPE)PLATFORMTYPE.PLATFORM_GUEST)
                        SDKManager.account = roleNameInput.value;
               
                    Singleton<LoginCtrl>.Instance.PtLogin(roleName.text, passWordInput.value);
                }
                break;
            case "BtnRegister":
                this.registerPanel.gameObject.SetActive(true);
                break;
            case "BtnLoginQQ":
                SDKManager.Login();
                break;
            case "BtnLoginWX":
                SDKManager.Login();
                break;
            case "BtnLoginGoogle":
                Debug.Log("caole google");
                // The token gets a prefix before SDK login: "1," for the Google button, "2," for
                // FB, and "0," for guest on iPhone.
                Singleton<RoleModel>.Instance.token = "1,";
                SDKManager.Login();
                break;
            case "BtnLoginFB":
                Debug.Log("caole fb");
                Singleton<RoleModel>.Instance.token = "2,";
                SDKManager.Login();
                break;
            case "BtnLoginGuest":
                
                // iPhone guests go through SDK login. Other platforms build a token from "0,", the
                // device identifier and ",0", and call GS_Request directly.
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    Singleton<RoleModel>.Instance.token = "0,";
                    SDKManager.Login();

                }
                else
                {
                    //游客登录
                        Singleton<RoleModel>.Instance.token = FixTool.GetArrStringToString(new string[] {"0,", SystemInfo.deviceUniqueIdentifier, ",0"});
                    Singleton<LoginCtrl>.Instance.GS_Request();
                }
                
                break;
        }
    }


    public void InitView()
    {
        this.registerPanel.gameObject.SetActive(false);
        // Prefills the last saved name, and the password given in this session, from AccontModel.
        roleNameInput.value = Singleton<AccontModel>.Instance.loginName;
        passWordInput.value = Singleton<AccontModel>.Instance.loginPassword;
    }
}
