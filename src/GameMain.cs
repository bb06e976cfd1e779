/*
 * Persistent root component of the game. The first instance to wake becomes the static Instance,
 * survives scene loads, and starts the framework, the message handlers and the login data. Launch
 * later loads the data pools and moves to the platform-link scene. Update drives the game state
 * manager, the scene manager and, when one is set, the system guide each frame. Send and SendChat
 * route packets to the login or chat connection.
 */
using System.Collections;
using Core;
using SimpleJSON;
using JNDebugger;

public partial class GameMain : UnityEngine.MonoBehaviour {

    public static GameMain Instance;

    /// <summary>
    /// 视线引导管理器
    /// </summary>
    public SystemGuideTaskMgr systemGuideMgr { get; set; }

    /// <summary>
    /// 读取build配置
    /// </summary>
    void ReadBuildConfig()
    {
        // A missing BuildConfig asset is not treated as an error: the method returns and
        // platform_type keeps its earlier value.
        UnityEngine.TextAsset handle = HotResources.Load("BuildConfig/BuildConfig", typeof(UnityEngine.TextAsset)) as UnityEngine.TextAsset;
        if (handle == null)
        {
            return;
        }

        JSONNode node = JSONNode.Parse(handle.text);
        if (node == null)
        {
            UnityEngine.Debug.LogError("JSONNode does not exist.");
            return;
        }
        // The "Platform" entry is read as an integer and cast straight to PLATFORM_TYPE, so a
        // number outside the enum is still stored.
        GameMainConfig.Instance.platform_type = (PLATFORM_TYPE)node["Platform"].AsInt;
    }


    void Awake() {
        // Only the first instance runs the setup; a later GameMain that wakes while Instance is
        // already set does nothing in Awake.
        if (Instance == null)
        {
            string versionCode = SDKManager.getVersionName();
            string[] versionCodeNums = versionCode.Split('.');

            if (versionCodeNums.Length == 4)
            {
                if (versionCodeNums[3] == "4")//外网版本号
                {
                    GetComponent<DebugManager>().bDebugEnable = false;
                }
            }

            Instance = this;
            gameObject.DontDestroyOnLoad();

            UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep; 
            UnityEngine.Application.runInBackground = true;

            //创建Executer(主要运行在主线程之外)
            TimeLine.Create();
            AppFacade.Instance.StartUp();
            //读取build配置
            ReadBuildConfig();
            GGameMsgProcess.GetInstance().Initialize(); //注册消息处理函数

			//login and reg configexcel
			StaticDataPool.LoadLoginDataText();
		}
    }

    public void Launch()
    {
        //進場動畫 file update, splash screen
        UnityEngine.Debug.Log("-- silent -- 开门卡 18 -- updateResource 结束 初始化游戏数据 -- time = " + UnityEngine.Time.time);
        Singleton<DataPool>.Instance.mStart();
        UnityEngine.Debug.Log("刷新动态缓存"); //用在配表打包时加log好查问题
        StaticDataPool.mStart();
        UnityEngine.Debug.Log("加载静态表配置"); //用在配表打包时加log好查问题
        UnityEngine.Debug.Log("-- silent -- 开门卡 19 -- 初始化游戏数据 结束 准备跳转平台 -- time = " + UnityEngine.Time.time);
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.ReadyLinkPtScene);
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.readyLinkPt);
    }

    /// <summary>
    /// 显示游戏开始动画
    /// </summary>
    public IEnumerator ShowGameCounsePanel()
    {
        UnityEngine.GameObject prefab = NGUITools.LoadAsset<UnityEngine.GameObject>(UI.GameCounselPanel);
        UnityEngine.Object.Instantiate(prefab);
        yield return new UnityEngine.WaitForEndOfFrame();
        // GameStart is called by name on this component after playGameCounselTime seconds of
        // scaled time, one frame after the prefab is spawned.
        Invoke("GameStart", GameMainConfig.Instance.playGameCounselTime);
        yield return new UnityEngine.WaitForEndOfFrame();
    }


    /// <summary>
    /// 游戏重新开始
    /// </summary>
    public void GameReStart()
    {
        ResourcesInstantiateManager.Instance.ClearAll();
        NetworkManager.Instance.Release();
        GameObjectExtension.ClearDontDestroyGameObjects();
        Singleton<GameStateManager>.Instance.EnterDefaultState();
    }

    public static bool IsCurLoadScene = false;

    void Update()
    {
        // On Android, Unity reports the back button as KeyCode.Escape, so the back button also
        // triggers the SDK exit.
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape))
        {
            SDKManager.ExitSDK();
        }
        // Game state updates before the scene manager each frame. The system guide updates last,
        // and only while one is assigned.
        Singleton<GameStateManager>.Instance.Update(UnityEngine.Time.deltaTime);
        Singleton<SceneMgr>.Instance.Update(UnityEngine.Time.deltaTime);
        if (systemGuideMgr != null) systemGuideMgr.Update();
    }

    void OnDestroy()
    {
        Release();
    }

    public void Release()
    {
        // Release can also be called directly. Clearing systemGuideMgr after OnDisable makes a
        // second call skip it.
        UnityEngine.Debug.Log("~ Gamemain Release ");
        if (systemGuideMgr != null)
        {
            systemGuideMgr.OnDisable();
            systemGuideMgr = null;
        }
    }

    public void Send<T>(T pkt) where T : BasePacket
    {
        // Every packet sent through Send goes over the login connection; only SendChat uses the
        // chat one.
        NetworkManager.Instance.SendMessage(NetType.login, pkt);
    }

    public void SendChat(BasePacket pkt)
    {
        NetworkManager.Instance.SendMessage(NetType.chat, pkt);
    }

    public EventManager evt = new EventManager();
}
