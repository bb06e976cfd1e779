/*
 * Gathers the client's shared helpers for panel navigation, config-text lookup, red-dot checks,
 * sort comparers, reward parsing and icon loading. Panels move through two shared lists:
 * listOpenPanels holds panels shown with OpenPanelID, and subModules is a stack whose entry 0 is
 * the root and whose last entry is the top. Reward data flows from a JSON string through
 * ParseReward into a CommonReward, then through ParseArrayList into object pairs, which the
 * SpawnDragItems coroutines hand to DragItemPanel.InitModel. Battle maps need a fixed call order:
 * PreLoadMapRes fills renv, CreateMap instantiates env, and Exce_startSignal enables its
 * background. The coroutines must be started with StartCoroutine; the ShowCommonReward and
 * ShowItems helpers start them on GameMain.Instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.Linq;
using System.Text;
using Core;
using SimpleJSON;

/// <summary>
/// 工具类
/// </summary>
public static class GameTools
{
    /// <summary>
    /// Sort record read by SoulOrder, which orders by power, level and quality, each descending,
    /// and then by id ascending.
    /// </summary>
    [System.Serializable]
    public class ModelData
    {
        public long id;
        public int power;
        public int level;
        public int quality;
        public bool bStar;
    }

    /// <summary>
    /// Flat record of one item's sort keys. The comparers further down take CacheItem and read
    /// config rows instead of this type.
    /// </summary>
    [System.Serializable]
    public class ItemSortModelData
    {
        public long id;
        public int itemId;
        public int num;
        public int level;
        public long ownerId;
        public int sellPrice;
        public int use_type;
        public int type;
        public int quality;
    }

    /// <summary>
    /// Same fields as ItemSortModelData, kept as a separate type for equipment.
    /// </summary>
    [System.Serializable]
    public class EquipSortModelData
    {
        public long id;
        public int itemId;
        public int num;
        public int level;
        public long ownerId;
        public int sellPrice;
        public int use_type;
        public int type;
        public int quality;
    }

    /// <summary>
    /// Fragment counterpart of ItemSortModelData, with one extra int field.
    /// </summary>
    [System.Serializable]
    public class FrgmentSortModelData
    {
        public long id;
        public int itemId;
        public int num;
        public int level;
        public long ownerId;
        public int sellPrice;
        public int use_type;
        public int type;
        public int quality;
        public int is_can_hecheng;
    }

    /// <summary>
    /// Holds only the two keys that DrawSortOrder compares: type ascending, then quality
    /// descending.
    /// </summary>
    [System.Serializable]
    public class DrawSortModelData
    {
        public int type;
        public int quality;
    }

    /// <summary>
    /// Selects which balance UseCurrency and both UseCurrencyInBattle overloads compare against:
    /// roleInfo.diamond or roleInfo.gold.
    /// </summary>
    public enum CurrencyType
    {
        diamond,
        gold
    }

    /// <summary>
    /// Entry i equals 1 shifted left by i, for i from 0 to 55. GetRubyView and GetRubyReminderView
    /// map a RubyType value n to entry n-1, so RubyType values must lie between 1 and 56 or the
    /// index is out of range. For example, value 3 reads entry 2, which is 4, and tests bit 2 of
    /// the mask.
    /// </summary>
    private readonly static long[] rubyType = new long[]
        {
            1L, 2L, 4L, 8L, 16L, 32L, 64L, 128L, 256L, 512L,
            1024L, 2048L, 4096L, 8192L, 16384L, 32768L, 65536L, 131072L, 262144L, 524288L,
            1048576L, 2097152L, 4194304L, 8388608L, 16777216L, 33554432L, 67108864L, 134217728L, 268435456L, 536870912L,
            1073741824L, 2147483648L, 4294967296L, 8589934592L, 17179869184L, 34359738368L, 68719476736L, 137438953472L, 274877906944L, 549755813888L,
            1099511627776L, 2199023255552L, 4398046511104L, 8796093022208L, 17592186044416L, 35184372088832L, 70368744177664L, 140737488355328L, 281474976710656L, 562949953421312L,
            1125899906842624L, 2251799813685248L, 4503599627370496L, 9007199254740992L, 18014398509481984L, 36028797018963968L
        };

    /// <summary>
    /// One builder shared by every GetArrStringToString call. Each call clears it and copies the
    /// result out with ToString, so a returned string stays valid after the next call.
    /// </summary>
    private static System.Text.StringBuilder strB = new System.Text.StringBuilder();

    public static Dictionary<long, int> tempHeroBattlePowerValue = new Dictionary<long, int>();

    /// <summary>
    /// Walks upward and, at each level, checks every child of the current node's parent, which
    /// includes the node itself and its siblings, for the wanted name. It returns null once it
    /// reaches the root. For Root/A/B/C, GetParent(C, "A") checks B's children, then A's children,
    /// then Root's children, where it finds A.
    /// </summary>
    public static Transform GetParent(Transform tf, string parentName)
    {
        if (tf.parent == null)
            return null;
        Transform parentTF = tf.parent;
        foreach (Transform childTF in parentTF)
        {
            if (childTF.name == parentName)
            {
                return childTF;
            }
        }

        return GetParent(parentTF, parentName);
    }

    //获取当前时间星期  1 - 7
    public static int GetDayofWeek(DateTime time)
    {
        // Maps .NET's DayOfWeek, in which Sunday is 0, to a Monday-first scale from 1 to 7 with
        // Sunday as 7. The -1 start value is only returned for a DayOfWeek outside the seven named
        // members.
        int dayofWeek = -1;
        switch (time.DayOfWeek)
        {
            case DayOfWeek.Sunday:
                dayofWeek = 7;
                break;
            case DayOfWeek.Monday:
                dayofWeek = 1;
                break;
            case DayOfWeek.Tuesday:
                dayofWeek = 2;
                break;
            case DayOfWeek.Wednesday:
                dayofWeek = 3;
                break;
            case DayOfWeek.Thursday:
                dayofWeek = 4;
                break;
            case DayOfWeek.Friday:
                dayofWeek = 5;
                break;
            case DayOfWeek.Saturday:
                dayofWeek = 6;
                break;
        }

        return dayofWeek;
    }

    //获得服务器上的时间
    public static int GetServerTimeToCliend()
    {
        // Returns DataPool's server time as whole seconds. This is the same value
        // GetDateTimeFromServerTime turns into a DateTime.
        return Singleton<DataPool>.Instance.GetServerTime();
    }

    //获得服务器时间
    public static DateTime GetDateTimeFromServerTime()
    {
        // Ticks are a fixed offset plus the seconds times 10,000,000, the number of .NET ticks in
        // one second. The long literal widens the int before the multiply. For example, 60 server
        // seconds adds 600,000,000 ticks, one minute past the offset's moment. The resulting
        // DateTime has Kind Unspecified.
        DateTime dt = new System.DateTime(621356256000000000 + Singleton<DataPool>.Instance.GetServerTime() * 10000000L);
        return dt;
    }

    //获取服务器时间
    public static DateTime GetDateTimeFromNeedServerTime(int needServerTime)
    {
        // Same conversion as GetDateTimeFromServerTime, but for any seconds value. GetIntervalDay
        // uses it for the role's creation time.
        DateTime dt = new System.DateTime(621356256000000000 + needServerTime * 10000000L);
        return dt;
    }


    /// <summary>
    /// 判断一个时间是否在一个时间段内之内
    /// </summary>
    /// <param name="dt"></param>
    /// <param name="dt1"></param>
    /// <param name="dt2"></param>
    /// <returns></returns>
    public static int IsInTimeDate(DateTime dt, DateTime dt1, DateTime dt2)
    {
        // Both bounds are inclusive: it returns 0 inside [dt1, dt2], -1 before dt1 and 1 after
        // dt2. With reversed bounds (dt1 later than dt2) nothing returns 0: a dt before dt1 gives
        // -1, and any other dt gives 1.
        if (dt.CompareTo(dt1) >= 0 && dt.CompareTo(dt2) <= 0)
        {
            return 0;
        }

        if (dt.CompareTo(dt1) < 0)
        {
            return -1;
        }

        if (dt.CompareTo(dt2) > 0)
        {
            return 1;
        }

        return -2; //参数错误
    }


    //互相差值   返回相差的秒数
    public static int GetDateTimeSpan(DateTime dt1, DateTime dt2)
    {
        // Duration() makes the result independent of argument order. The seconds are rebuilt from
        // the Days, Hours, Minutes and Seconds parts, so any fraction of a second is dropped. For
        // example, 10:00:05.9 against 10:00:00 gives 5.
        TimeSpan ts1 = new TimeSpan(dt1.Ticks);
        TimeSpan ts2 = new TimeSpan(dt2.Ticks);
        TimeSpan ts = ts1.Subtract(ts2).Duration();
        int seconds = (ts.Days * 86400 + ts.Hours * 3600 + ts.Minutes * 60 + ts.Seconds);
        return seconds;
    }

    /// <summary>
    /// 字符串替换数组中的参数：
    /// 例如string str1="我的年收入是{0},是平均水平的{1}倍！";
    /// s=GetReplaceStriing(str1,s1,s2);返回"我的年收入是1万,是平均水平的20倍！"
    /// </summary>
    /// <param name="dStr">需要替换的字符串</param>
    /// <param name="str">替代的参数</param>
    /// <returns></returns>
    public static string GetReplaceStriing(string dStr, params string[] str)
    {
        // Returns null when either argument is null. Otherwise the string array is passed as
        // string.Format's argument array, so element k fills {k}. A placeholder index past the
        // array's end makes string.Format throw a FormatException.
        if (str == null || dStr == null)
            return null;
        string returnStr = string.Format(dStr, str);
        return returnStr;
    }

    /// <summary>
    /// Joins the pieces with no separator. For example, ("Icon/x", "/", "3") gives "Icon/x/3".
    /// </summary>
    public static string GetArrStringToString(params string[] str)
    {
        if (str == null)
            return null;
        // Clearing first keeps text from the previous call out of this result. A null piece
        // appends nothing.
        strB.Remove(0, strB.Length);
        foreach (string single in str)
        {
            strB.Append(single);
        }
        string restr = strB.ToString();
        return restr;
    }

    /// <summary>
    /// Flat record of panels opened with OpenPanelID. Unlike subModules it has no stacking order,
    /// and CloseAllPanel empties it.
    /// </summary>
    public static List<PanelUnit> listOpenPanels = new List<PanelUnit>();

    public static void CloseAllPanel()
    {

        // Hides every panel opened with OpenPanelID, then unwinds the subModules stack down to the
        // root. The loop runs from the top down to index 1, so entry 0 survives and is shown
        // again. subModules must hold at least that root entry when this runs.
        foreach (PanelUnit panel in listOpenPanels)
        {
            panel.Hide();
        }
        listOpenPanels.Clear();
        for (int i = subModules.Count - 1; i >= 1; i--)
        {
            subModules[i].Hide();
            subModules.Remove(subModules[i]);
        }
        subModules[0].Show();
    }

    public static PanelUnit OpenPanelID(PANEL_ID id, Action<PanelUnit> callBackPanel = null)
    {
        // The dictionary indexer throws KeyNotFoundException for an id the current scene lacks.
        // The callback runs before Show, so a caller can set fields that Show reads. The panel is
        // added to listOpenPanels only when it is hidden, so reopening a visible panel adds no
        // second entry.
        PanelUnit pUnit = Singleton<SceneMgr>.Instance.current.panels[id];
        if (callBackPanel != null)
            callBackPanel(pUnit);
        if (!pUnit.isVisable)
        {
            listOpenPanels.Add(pUnit);
            pUnit.Show();

        }
        return pUnit;
    }

    /// <summary>
    /// Removes the panel from the flat list and hides it. The null check covers a null value stored
    /// in the dictionary; an unknown id still throws from the indexer.
    /// </summary>
    public static void ClosePanelID(PANEL_ID id)
    {
        PanelUnit pUnit = Singleton<SceneMgr>.Instance.current.panels[id];
        if (pUnit != null)
        {
            listOpenPanels.Remove(pUnit);
            pUnit.Hide();
            pUnit = null;
        }
    }

    /// <summary>
    /// Remembers which GameMain instance the return-callback dictionary was built for.
    /// </summary>
    static GameMain registerReturnObjFlag;
    /// <summary>
    /// Backing store for RegisterReturnEventDic. It is read only through that property.
    /// </summary>
    static Dictionary<PANEL_ID, Action> m_RegisterReturnEventDic;

    static Dictionary<PANEL_ID, Action> RegisterReturnEventDic
    {
        get
        {
            // Whenever GameMain.Instance differs from the remembered instance, the property swaps
            // in a new empty dictionary. Callbacks registered under an earlier GameMain are
            // therefore dropped.
            if (registerReturnObjFlag != GameMain.Instance)
            {
                m_RegisterReturnEventDic = new Dictionary<PANEL_ID, Action>();
                registerReturnObjFlag = GameMain.Instance;
            }
            return m_RegisterReturnEventDic;
        }
    }

    public static void RegisterReturnEvent(PANEL_ID id, Action returnAction)
    {
        // Keeps one callback per panel id. A later registration replaces the earlier one instead
        // of chaining onto it.
        if (!RegisterReturnEventDic.ContainsKey(id))
            RegisterReturnEventDic.Add(id, returnAction);
        else
            RegisterReturnEventDic[id] = returnAction;
    }
    public static void ReturnEvent(PANEL_ID close_ID)
    {
        //ps: 这处写的 RegisterReturnEventDic 替代 m_RegisterReturnEventDic ,因为 逻辑与写法 是这样的 暂时不换为直接的 m_RegisterReturnEventDic
        if (RegisterReturnEventDic.ContainsKey(close_ID))
        {
            RegisterReturnEventDic[close_ID]();
            RegisterReturnEventDic.Remove(close_ID);
        }
    }

    /// <summary>
    /// 有父节点 subModules[subModules.count-2] 的设计模式
    /// </summary>
    /// <returns></returns>
    public static PanelUnit OpenPanelIDManage(PANEL_ID id, Action<PanelUnit> callBackPanel = null)
    {
        // Stack-style open. TryGetValue means an unknown id is logged and returns null instead of
        // throwing. subModules must already hold at least the root, because the log line is the
        // only step before the top entry is read.
        PanelUnit pUnit = null;

        if (Singleton<SceneMgr>.Instance.current.panels.TryGetValue(id, out pUnit))
        {
            if (subModules.Count == 0)
                Debug.LogError(" this.subModules.Count == 0 ");
            //只有 [  顶级界面 和 顶级界面的子界面 ] 才会 走这一流程 ，  其余的 只走 Show Panel路线 
            PanelUnit towPanel = subModules[subModules.Count - 1];

            // When UI.IsSameLayer returns true for the current top and the panel being opened, the
            // top is hidden. Otherwise the top stays visible underneath the new panel.
            if (UI.IsSameLayer(towPanel.panelId, pUnit.panelId))
            {
                towPanel.Hide();
            }

            // As in OpenPanelID, the callback runs before Show. Open_SubPanel relies on this order
            // to set the default tab.
            if (callBackPanel != null)
                callBackPanel(pUnit);

            // The panel is pushed only when it is hidden, so opening an already visible panel
            // leaves the stack unchanged.
            if (!pUnit.isVisable)
            {
                pUnit.Show();
                subModules.Add(pUnit);
            }

        }
        else
        {
            Debug.LogError("this ? " + id);
        }
        return pUnit;
    }


    /// <summary>
    /// Expects the panel being closed to be the stack top. If it is not, a log line is written, but
    /// the panel is still hidden and removed from wherever it sits. At least one entry must remain
    /// afterwards, because the new top is read next.
    /// </summary>
    public static bool ClosePanelIDManage(PANEL_ID hidePanelId)
    {
        PanelUnit pUnit = null;
        if (Singleton<SceneMgr>.Instance.current.panels.TryGetValue(hidePanelId, out pUnit))
        {
            if (subModules[subModules.Count - 1] != pUnit)
                Debug.LogError(" this.subModules[this.subModules.Count - 1] != readyHidePanel ");
            pUnit.Hide();
            subModules.Remove(pUnit);
            // 移除掉了 子节点后 ，结合 具体设计问题， 如果 ， 同层级已有 打开 的子界面 ， 会造成 实际关闭的 界面上层 并非  父节点 而是  兄弟节点的父层界面  （正常情况不存在 顶级作用域界面 打开子界面时的兄弟节点界面）
            PanelUnit towPanel = subModules[subModules.Count - 1];

            // Mirror of the open path: the panel now on top is shown again only when
            // UI.IsSameLayer returns true for it and the closed panel.
            if (UI.IsSameLayer(towPanel.panelId, pUnit.panelId))
            {
                towPanel.Show();
            }


            // The return callback fires on both paths, so a registered callback runs even when the
            // id is missing from the current scene. Only the first path returns true.
            ReturnEvent(hidePanelId);

            return true;
        }

        ReturnEvent(hidePanelId);

        return false;
    }

    public static bool IsOpenPanel(PANEL_ID id)
    {
        // The indexer throws for an id the current scene lacks. The result is the panel's
        // isVisable flag.
        PanelUnit pUnit = Singleton<SceneMgr>.Instance.current.panels[id];
        return pUnit.isVisable;
    }

    public static PanelUnit GetPanel(PANEL_ID id)
    {
        PanelUnit pUnit = Singleton<SceneMgr>.Instance.current.panels[id];
        return pUnit;
    }


    /// <summary>
    /// The navigation stack shared by OpenPanelIDManage, ClosePanelIDManage, CloseAllPanel and
    /// ClearSubModules. Index 0 is the root and the last entry is the top.
    /// </summary>
    public static List<PanelUnit> subModules = new List<PanelUnit>();

    public static void ClearSubModules()
    {
        // Empties the stack, root included. The managed open and close methods, and CloseAllPanel,
        // need a root pushed again before they run.
        subModules.Clear();
    }

    /// <summary>
    /// If the entrance panel is visible, its tab is switched directly. A MallPanel is detected by
    /// type; any other panel is cast with as GroupListPanel, so the entrance must be one of those
    /// two types. If the entrance is hidden, it is opened through the stack and the tab is set as
    /// its default before Show.
    /// </summary>
    public static void Open_SubPanel(PANEL_ID entrancePanel, PANEL_ID tabPanel)
    {
        if (Singleton<SceneMgr>.Instance.current.panels[entrancePanel].isVisable)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[entrancePanel] is MallPanel)
            {
                (Singleton<SceneMgr>.Instance.current.panels[entrancePanel] as MallPanel).ShowSub(tabPanel);
            }
            else
            {
                (Singleton<SceneMgr>.Instance.current.panels[entrancePanel] as GroupListPanel).ShowSub(tabPanel);
            }
        }
        else
        {
            // This callback assumes the opened panel is a GroupListPanel.
            GameTools.OpenPanelIDManage(entrancePanel,
                (PanelUnit panel) => { (panel as GroupListPanel).default_panelId = tabPanel; });
        }
    }

    public static T LoadAsset<T>(string path) where T : UnityEngine.Object
    {
        // Returns default(T), which is null for Unity objects, in both failure cases. A null load
        // result is logged as a missing resource. Any exception during the load is caught and
        // logged as a type mismatch for that path.
        T obj = default(T);

        try
        {
            obj = HotResources.Load<T>(path);
            if (obj == null)
            {
                Debug.LogError("Resources中找不到资源：" + path);
            }
        }
        catch (Exception)
        {
            Debug.LogError(path + "有这个资源 但是你要的是" + typeof(T).ToString() + " 这种格式的, 然而在这个路径下没有这种资源格式!");
        }
        return obj;

    }

    /// <summary>
    /// 添加子节点
    /// </summary>
    /// <param name="loadPrefabPath"></param>
    /// <returns></returns>
    public static GameObject AddChild(GameObject parent, string loadPrefabPath)
    {

        // Loads the prefab through LoadAsset, which logs a missing resource, then instantiates a
        // copy.
        GameObject prefab = null;
        prefab = LoadAsset<GameObject>(loadPrefabPath);

        if (prefab == null)
            Debug.Log(loadPrefabPath + "没有找到");

        GameObject go = GameObject.Instantiate(prefab);
        // Setting Transform.parent keeps the world position, which rewrites the local values. The
        // prefab's local position, rotation and scale are copied back afterwards. Only the root
        // takes the parent's layer; children keep their own.
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = prefab.transform.localPosition;
            t.localRotation = prefab.transform.localRotation;
            t.localScale = prefab.transform.localScale;
            go.layer = parent.layer;
        }
        return go;
    }

    //创建子对象
    public static GameObject AddChildInitialize(GameObject parent, string loadPrefabPath)
    {

        // Same as AddChild, except that the child is reset to zero position, identity rotation and
        // unit scale under the parent instead of taking the prefab's local transform.
        GameObject prefab = null;


        prefab = LoadAsset<GameObject>(loadPrefabPath);


        if (prefab == null)
            Debug.Log(loadPrefabPath + "没有找到");

        GameObject go = GameObject.Instantiate(prefab);

        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }



    /// <summary>
    /// Through ref, a non-null delegate is replaced with an empty lambda. This drops every
    /// subscriber while the field stays non-null, so callers can still invoke it without a null
    /// check. A null delegate stays null.
    /// </summary>
    public static void DeleteAllDelegate(ref System.Action<NormalControl> delegateSignal)
    {
        if (delegateSignal != null)
            delegateSignal = (n) => { };
    }

    /// <summary>
    /// Same as the NormalControl overload, for a parameterless Action.
    /// </summary>
    public static void DeleteAllDelegate(ref System.Action delegateSignal)
    {
        if (delegateSignal != null)
            delegateSignal = () => { };
    }

    /// <summary>
    /// 根据传进来的id 给出提示 ，  都是通过 ErrorCode 表获取提示
    /// </summary>
    /// <param name="id"></param>
    public static void CreateTip(int id)
    {
        // Id 0 and ids whose text is empty produce no tip. The text is looked up once for the test
        // and once more for the tip.
        if (id != 0)
            if (GetErrCodeText(id) != "")
                Singleton<SceneMgr>.Instance.CreateTip(GetErrCodeText(id), 0);
    }

    /// <summary>
    /// 对你传进来的id 获取对应的 笔 表 这段话
    /// </summary>
    /// <param name="id">ErrorCode 表中的每一条位置id信息</param>
    /// <returns></returns>
    public static string GetErrCodeText(int id, params string[] replaceParams)
    {
        // Returns an empty string when the config singleton or the error-code pool is missing,
        // when the id has no row, or when countries_version matches none of the six cases.
        if (GameMainConfig.Instance == null)
            return "";
        if (StaticDataPool.configErrorCodePool == null)
            return "";
        string str = "";
        CfgErrcodeVo errorVo = StaticDataPool.configErrorCodePool.GetErrorVo(id);
        if (errorVo != null)
        {
            /// *语言开关* /// TableChange
            switch ((Countries_Version)GameMainConfig.Instance.countries_version)
            {
                case Countries_Version.CN:
                    // Table text stores a line break as the two characters backslash and n;
                    // Replace turns that pair into a real newline.
                    str = errorVo.msg_cn.Replace("\\n", "\n");
                    break;
                case Countries_Version.KO:
                    str = errorVo.msg_ko.Replace("\\n", "\n");
                    break;
                case Countries_Version.JP:
                    str = errorVo.msg_jp.Replace("\\n", "\n");
                    break;
                case Countries_Version.TW:
                    str = errorVo.msg_tw.Replace("\\n", "\n");
                    break;
                case Countries_Version.UK:
                    str = errorVo.msg_uk.Replace("\\n", "\n");
                    break;
                case Countries_Version.RENLEVEL:
                    str = errorVo.msg_renlevel.Replace("\\n", "\n");
                    break;
            }
        }

        // Format runs only when arguments are given, so text that contains literal braces but
        // takes no parameters is returned as is. For example, "{0} gold" with ("5") gives "5
        // gold".
        if (replaceParams != null && replaceParams.Length > 0)
        {
            str = string.Format(str, replaceParams);
        }

        return str;
    }

    /// <summary>
    /// 对你传进来的id 获取对应的 笔 表 这段话
    /// </summary>
    /// <param name="id">GameStart 表中的每一条位置id信息</param>
    /// <returns></returns>
    public static string GetGameStartText(int id, params string[] replaceParams)
    {
        // Same language selection, newline handling and formatting as GetErrCodeText, but it reads
        // the GameStart table. It needs GameMainConfig.Instance and configGameStartPool to be set,
        // because it does not check them first.
        string str = "";
        CfgGameStartVo gameStartVo = StaticDataPool.configGameStartPool.GetGameStartVo(id);

        if (gameStartVo != null)
        {
            /// *语言开关* /// TableChange
            switch ((Countries_Version)GameMainConfig.Instance.countries_version)
            {
                case Countries_Version.CN:
                    str = gameStartVo.msg_cn.Replace("\\n", "\n");
                    break;
                case Countries_Version.KO:
                    str = gameStartVo.msg_ko.Replace("\\n", "\n");
                    break;
                case Countries_Version.JP:
                    str = gameStartVo.msg_jp.Replace("\\n", "\n");
                    break;
                case Countries_Version.TW:
                    str = gameStartVo.msg_tw.Replace("\\n", "\n");
                    break;
                case Countries_Version.UK:
                    str = gameStartVo.msg_uk.Replace("\\n", "\n");
                    break;
                case Countries_Version.RENLEVEL:
                    str = gameStartVo.msg_renlevel.Replace("\\n", "\n");
                    break;
            }
        }

        if (replaceParams != null && replaceParams.Length > 0)
        {
            str = string.Format(str, replaceParams);
        }
        return str;
    }

    /// <summary>
    /// 根据constId 取得cfg_const表中的const值
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static int GetConstForClientValue(int id)
    {
        // Returns -1 when the id has no row. The level gates compare "level < value", so a missing
        // row gives "level < -1", which is false, and leaves the feature open.
        int value = -1;
        CfgConstVo cfgConstVo = StaticDataPool.configConstPool.GetCfgConstVo(id);
        if (cfgConstVo != null)
        {
            value = cfgConstVo.value;
        }
        return value;
    }

    /// <summary>
    /// 获取道具名称
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetItemName(int id)
    {
        // Returns null when the item id is missing from the item config.
        string name = null;
        ConfigItemVo configVo = StaticDataPool.configItemPool.GetConfigItemVo(id);
        if (configVo != null) //从表里找到名字
            name = configVo.name;
        return name;
    }

    /// <summary>
    /// 加载关卡界面头像
    /// </summary>
    /// <param name="_sprite"></param>
    /// <param name="chapterID"></param>
    public static void ShowChapterIcon(UI2DSprite _sprite, int chapterID)
    {   
        // Loads the sprite only if the chapter id exists in the ectype pool. The path is the
        // chapter prefix, a slash and the id. Otherwise the sprite keeps its current value.
        StaticEctypeVo ectypeVo=StaticDataPool.staticEctypePool.GetVoData(chapterID);
        if(ectypeVo!=null)
        {
            string path = ResourcePath.Icon.chapterPicprePath + "/" + chapterID.ToString();
            _sprite.sprite2D = FixTool.LoadSprite(path);
        }
    }
    //保持一致
    public static void Load(UI2DSprite _sprite, int chapterID)
    {
        // Same behaviour as ShowChapterIcon.
        StaticEctypeVo ectypeVo = StaticDataPool.staticEctypePool.GetVoData(chapterID);
        if (ectypeVo != null)
        {
            string path = ResourcePath.Icon.chapterPicprePath + "/" + chapterID.ToString();
            _sprite.sprite2D = FixTool.LoadSprite(path);
        }
    }

    //得到是否有英雄需要强化
    public static bool GetHeroStrengSatisfy()
    {
        //获取所有英雄配置
        List<ConfigHeroVo> allConfigHeroVo = StaticDataPool.configHeroPool.GetList().OrderByDescending(s => s.id).ToList();
        // The list is sorted by id descending and then walked from the end, so heroes are checked
        // in ascending id order. The first hero meeting any condition returns true: an empty equip
        // slot with a fitting spare item, enough fragments and gold to remould, or, for a hero not
        // owned, HasEngoushHeroFragment returning true.
        for (int i = allConfigHeroVo.Count - 1; i >= 0; i--)
        {
            ConfigHeroVo nextHeroVo = allConfigHeroVo[i];
            CacheSoul cSoul = Singleton<DataPool>.Instance.HasHero(nextHeroVo.id);
            if (cSoul != null)
            {
                //装备是否满了
                // 装备栏
                string[] heroEquipAll = cSoul.equips.Split(',');

                // equips is a comma-separated list of equipped item db ids, one per slot, with "0"
                // for an empty slot. Slot position k accepts items of config type k+1. For
                // example, "0,123,0" sends the search to unowned items of type 1 and type 3.
                // long.Parse throws on a non-numeric entry.
                int index = 0;
                foreach (string nextDbId in heroEquipAll)
                {
                    long nextDbIdLong = long.Parse(nextDbId);
                    if (nextDbIdLong == 0)
                    {
                        // For an empty slot, every cached item is scanned. An item fits when its
                        // type matches the slot, its ownerId is 0, and its value1 does not exceed
                        // the hero's level.
                        foreach (CacheItem nextCacheItem in Singleton<DataPool>.Instance.itemsDic.Values)
                        {
                            ConfigItemVo nextConfigItemVo =
                                StaticDataPool.configItemPool.GetConfigItemVo(nextCacheItem.itemId);
                            if (nextConfigItemVo.type == index + 1 && nextCacheItem.ownerId == 0)
                            {
                                if (nextConfigItemVo.value1 <= cSoul.level)
                                {
                                    // value2 lists the hero types that can wear the item, and an
                                    // entry of 0 accepts any type. For example, "0" fits every
                                    // hero, and "2,3" fits heroes of type 2 or 3.
                                    string[] choosePower = nextConfigItemVo.value2.Split(',');
                                    foreach (string nextO in choosePower)
                                    {
                                        if(int.Parse(nextO) == 0)
                                        {
                                            return true;
                                        }
                                        else if (int.Parse(nextO) == nextHeroVo.type)
                                        {
                                            return true;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    index++;
                }

                //本体是否可重炼
                if (cSoul.quality < SystemDataContant.soulMaxQuality)
                {
                    // remould_num and remould_gold are comma lists indexed by quality minus one,
                    // so quality must be at least 1. For example, with remould_num "10,20,40" and
                    // quality 2, 20 fragments are required.
                    int heroNeedFragmentNum = int.Parse(nextHeroVo.remould_num.Split(',')[cSoul.quality - 1]); //武将需要碎片数量
                    int currentSoulFragMentNum = Singleton<DataPool>.Instance.GetHeroFragMentNum(cSoul.soulId); //当前拥有碎片数量
                    if (currentSoulFragMentNum >= heroNeedFragmentNum)
                    {
                        int heroNeedGoldNum =
                            int.Parse(nextHeroVo.remould_gold.Split(',')[cSoul.quality - 1]); //武将需要金币数量
                        // Gold is checked only after the fragment count passes. An exact match
                        // counts as enough.
                        if (Singleton<DataPool>.Instance.roleInfo.gold >= heroNeedGoldNum)
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                // 当前不拥有此英雄
                if (Singleton<DataPool>.Instance.HasEngoushHeroFragment(nextHeroVo))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    ///  获取某 Soul 是否全身需要强化
    /// </summary>
    /// <param name="curSoul"></param>
    /// <param name="configHero"></param>
    /// <returns></returns>
    public static bool GetHeroStrengSatisfy(CacheSoul curSoul, ConfigHeroVo configHero)
    {
        // Checks only the remould condition for one hero. Null arguments are logged and give
        // false.
        if (curSoul == null || configHero == null)
        {
            Debug.LogError("-- silent ---- GameTools.GetHeroStrengSatisfy(CacheSoul , ConfigHerlVo) ---->> curSoul == null or configHeroVo == null -->> line: 404 ");
            return false;
        }
        //本体是否可重炼
        if (curSoul.quality < SystemDataContant.soulMaxQuality)
        {
            // Same quality-minus-one indexing as the all-heroes version. For example, quality 1
            // reads the first entry of each list.
            int heroNeedFragmentNum = int.Parse(configHero.remould_num.Split(',')[curSoul.quality - 1]); //武将需要碎片数量
            int currentSoulFragMentNum = Singleton<DataPool>.Instance.GetHeroFragMentNum(curSoul.soulId); //当前拥有碎片数量
            if (currentSoulFragMentNum >= heroNeedFragmentNum)
            {
                int heroNeedGoldNum =
                    int.Parse(configHero.remould_gold.Split(',')[curSoul.quality - 1]); //武将需要金币数量
                if (Singleton<DataPool>.Instance.roleInfo.gold >= heroNeedGoldNum)
                {
                    return true;
                }
            }
        }

        return false;
    }

    //得到是否有女将技能解锁
    public static bool GetSoulSkillUnlock()
    {
        // Walks heroes in ascending id order, as GetHeroStrengSatisfy does. For each owned hero it
        // tests skill positions 1 through maxSoulSkillNum and stops at the first skill that can be
        // unlocked.
        List<ConfigHeroVo> allConfigHeroVo = StaticDataPool.configHeroPool.GetList().OrderByDescending(s => s.id).ToList();
        for (int i = allConfigHeroVo.Count - 1; i >= 0; i--)
        {
            ConfigHeroVo nextHeroVo = allConfigHeroVo[i];
            CacheSoul cSoul = Singleton<DataPool>.Instance.HasHero(nextHeroVo.id);
            //存在此解锁女将
            if (cSoul != null)
            {
                for (int j = 0; j < SystemDataContant.maxSoulSkillNum; j++)
                {
                    //当前女将技能解锁 角标
                    if (SoulSkillCanUnlock(cSoul, nextHeroVo, j + 1))
                        return true;
                }
            }
        }
        return false;
    }

    //获取是否有女将技能解锁
    public static bool GetSoulSkillUnlock(CacheSoul cacheSoul, ConfigHeroVo configHeroVo)
    {
        // Per-hero form of the skill-unlock check. The braces after the early return form a plain
        // block.
        if (cacheSoul == null || configHeroVo == null) return false;
        {
            for (int j = 0; j < SystemDataContant.maxSoulSkillNum; j++)
            {
                //当前女将技能解锁 角标
                if (SoulSkillCanUnlock(cacheSoul, configHeroVo, j + 1))
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The dictionary maps quality to the maximum strength count: 1→0, 2→1, 3→3, 4→6, 5→10. A
    /// quality outside 1 to 5 throws KeyNotFoundException. Below the cap, it needs both the hero's
    /// own fragments and the common item named by const 54, each at the amounts in the
    /// strengthening row for the current strength.
    /// </summary>
    public static bool GetSoulJiagu(CacheSoul cacheSoul, ConfigHeroVo configHeroVo)
    {
        if (cacheSoul == null || configHeroVo == null) return false;
        {
            Dictionary<int,int> allPiecesByQuality=new Dictionary<int, int>(){{1,0},{2,1},{3,3},{4,6},{5,10}};
            int needpieces = allPiecesByQuality[cacheSoul.quality];
            // For example, quality 3 with strength 2 gives 3−2=1, so the row for strength 2 is
            // checked. Quality 1 has a cap of 0, so it always returns false.
            if(needpieces - cacheSoul.strength>0)
            {
                CacheItem soulItemframent=Singleton<PackageModel>.Instance.getCacheItemByItemId((int)configHeroVo.frag_id);
                CfgStrengtheningVo strengtheningVo = StaticDataPool.cfgStrengtheningPool.GetCfgStrengtheningVoByLevel(cacheSoul.strength);
                // A missing stack counts as not enough, whatever the requirement.
                bool skillpieceCount = soulItemframent == null ? false : soulItemframent.num >= strengtheningVo.soul_frag_num;
                CacheItem pieceItem = Singleton<PackageModel>.Instance.getCacheItemByItemId(GetConstForClientValue(54));
                bool enough = pieceItem == null ? false : pieceItem.num >= strengtheningVo.common_frag_num;
                if (skillpieceCount && enough)
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        return false;
    }

    // 女将技能索引
    public static bool SoulSkillCanUnlock(CacheSoul soul, ConfigHeroVo heroVo, int indexSkill)
    {
        // Only a skill still at level 0 qualifies, so the clamp always yields level 1 here. The
        // config key is skill id × 100 + level; for example, skill 3012 at level 1 gives key
        // 301201. The dictionary indexer throws if that key is absent.
        if (soul == null || heroVo == null) return false;
        int curSkillLv = GetCurSkillLevel(soul, indexSkill);
        if (curSkillLv == 0)
        {
            int curSkillId = heroVo.skill_ids[indexSkill - 1];
            int nextSkillLv = Mathf.Clamp(curSkillLv + 1, 1, SystemDataContant.maxSoulSkillLevel);

            int nextSkillValueVoSearchIndex = curSkillId * 100 + nextSkillLv;
            cfg_skill_value nextSkillValueVo = StaticDataPool.configSkillPoolV2._datapoolv2[nextSkillValueVoSearchIndex];

            if (SoulSkillCanUpdate(soul, nextSkillValueVo))
            {
                return true;
            }
        }

        return false;
    }

    //指定女将技能解锁 indexSkill 从 1 -5
    public static int GetCurSkillLevel(CacheSoul soul, int indexSkill)
    {
        // Returns -1 for a null soul. An index outside 1 to 5 is logged and returns 0, so
        // SoulSkillCanUnlock treats such an index as a locked skill.
        if (soul == null) return -1;

        switch (indexSkill)
        {
            case 1:
                return soul.skill_lv_1;
            
            case 2:
                return soul.skill_lv_2;
            
            case 3:
                return soul.skill_lv_3;
            
            case 4:
                return soul.skill_lv_4;
            
            case 5:
                return soul.skill_lv_5;
        }
        Debug.LogError("-- silent -- indexSkill is error, 1 <= indexSkill <= 5");
        return 0;
    }


    /// <summary>
    /// 女将技能升级条件 具备 ？
    /// </summary>
    /// <param name="soul"></param>
    /// <param name="next_skillvo"></param>
    /// <returns></returns>
    public static bool SoulSkillCanUpdate(CacheSoul soul, cfg_skill_value next_skillvo)
    {
        // Checks run in a fixed order: soul level, fragment count, item count, gold. The first
        // shortfall returns false. Nothing is deducted; this only tests.
        if (soul == null || next_skillvo == null) return false;
        if (soul.level < next_skillvo.soul_level_limit)
        {
            return false;
        }

        // When the player has no stack of the fragment id, the check passes only if the required
        // count is 0 or less. For example, suipian_num 0 with no stack passes.
        if (Singleton<DataPool>.Instance.itemsDicByItemID.ContainsKey(next_skillvo.suipian))
        {
            int haveFragment = Singleton<DataPool>.Instance.itemsDicByItemID[next_skillvo.suipian].num;
            if (haveFragment < next_skillvo.suipian_num)
                return false;
        }
        else
        {
            if (next_skillvo.suipian_num > 0)
            {
                return false;
            }
        }

        // Same missing-stack rule as the fragment check, applied to the item requirement.
        if (Singleton<DataPool>.Instance.itemsDicByItemID.ContainsKey(next_skillvo.item))
        {
            int haveItem = Singleton<DataPool>.Instance.itemsDicByItemID[next_skillvo.item].num;
            if (haveItem < next_skillvo.item_num)
                return false;
        }
        else
        {
            if (next_skillvo.item_num > 0)
            {
                return false;
            }
        }

        if (Singleton<DataPool>.Instance.roleInfo.gold < next_skillvo.gold)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 母舰技能是否满足升级条件
    /// PS: 之所以写到GameTools.cs 中去， 是因为,  按最小单位负责原则，该模式应写到
    /// <see cref="Ship"/> -->> function : [  bool CanUpdateSkill(int indexSkillSlot)  ]
    /// 该工具类 会被泛滥 引用 ，工具类提供基础的工具方法 ，非 bizz方法
    /// </summary>
    /// <param name="shipItemId"></param>
    /// <param name="skillIndex"></param>
    /// <returns></returns>
    public static bool GetMotherShipSkillUnlock(int shipItemId, int skillIndex)
    {
        // Returns true only for a slot that is still locked (isLock true) and can be opened. That
        // means the ship level reaches the slot's required level and every item requirement is
        // met. The skill_slots indexer must accept skillIndex.
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(shipItemId);
        if (ship == null) return false;
        ShipSkillSlot skillSlot = ship.skill_slots[skillIndex];
        if (skillSlot == null) return false;
        if (skillSlot.isLock == false) return false; //查看技能槽是否解锁
        int curLevel = ship.level;
        int requireLevel = ship.GetRequireSkillSlotUnLockLevel(skillIndex);
        bool isLevelSatisfy = curLevel >= requireLevel;

        var needItems = ship.GetUnLockItems(skillIndex);

        int statisfyItemNum = 0;
        bool isItemSattisfy = true;

        //道具满足
        for (int i = 0; i < needItems.Count; i += 2)
        {
            if (((bool)needItems[i + 1][0]) == false)
            {
                isItemSattisfy = false;
                break;
            }
            statisfyItemNum++;
        }

        if (isLevelSatisfy && isItemSattisfy)
            return true;

        return false;
    }

    public static bool GetMotherShipSkillHaveEmpty()
    {
        // Scans every ship item id from min to max inclusive and, for each, slots 0 to
        // curMotherShipSkillNum−1. It stops at the first free slot found.
        for (int i = SystemDataContant.minMotherShipItemId; i <= SystemDataContant.maxMotherShipItemId; i++)
        {
            for (int k = 0; k < SystemDataContant.curMotherShipSkillNum; k++)
            {
                if (GetMotherShipSkillHaveEmpty(i, k))
                {
                    return true;
                }
            }
        }
        return false;
    }

    //是否有空位
    public static bool GetMotherShipSkillHaveEmpty(int shipItemId)
    {
        // Per-ship form of the scan, covering the same slot range.
        for (int i = 0; i < SystemDataContant.curMotherShipSkillNum; i++)
        {
            if (GetMotherShipSkillHaveEmpty(shipItemId, i))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否拥有该母舰,并为已解锁 且  打造条件已满足的 空位
    /// </summary>
    /// <param name="shipItemId"></param>
    /// <param name="skillIndex"></param>
    /// <returns></returns>
    public static bool GetMotherShipSkillHaveEmpty(int shipItemId, int skillIndex)
    {
        // True only when the ship exists, the slot exists and is unlocked, and no skill is set in
        // it (skillDbId 0). GetMotherShipSkillUnlock tests the opposite lock state.
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(shipItemId);
        if (ship == null) return false;
        ShipSkillSlot skillSlot = ship.skill_slots[skillIndex];
        if (skillSlot == null) return false;
        if (skillSlot.isLock) return false; //查看技能槽是否解锁
        if (skillSlot.skillDbId == 0) return true;
        return false;
    }

    public static bool GetRubyView(RubyType type)
    {
        bool getView = false;
        // Reads the server-sent red-dot mask without changing it. For example, type 5 reads entry
        // 4, which is 16, and is true when bit 4 is set.
        long rubyNum = rubyType[(int)type - 1];
        if ((Singleton<DataPool>.Instance.reddot.type & rubyNum) != 0)
        {
            getView = true;
        }
        return getView;
    }

    public static bool GetRubyReminderView(RubyType type)
    {
        bool getView = false;
        long rubyNum = rubyType[(int)type - 1];
        // Read-and-clear: the first call that finds the bit set returns true and clears it, so
        // later calls return false until the bit is set again elsewhere. For example, with mask 22
        // (binary 10110) and type 2, bit 1 is set, so the call returns true and leaves 20.
        if ((Singleton<DataPool>.Instance.reddotReminderValue & rubyNum) != 0)
        {
            //设置为下次不显示
            Singleton<DataPool>.Instance.reddotReminderValue &= ~rubyNum;

            getView = true;
        }
        return getView;
    }


    public static bool GetRubyByGuildDissolve()
    {
        // The key is scoped per role id. Unity's PlayerPrefs.GetInt returns 0 for a missing key,
        // which matches no day of the month. The dot shows when the stored day differs from
        // today's server day and the server bit is set; for example, stored 14 on server day 15
        // shows it.
        string key = GetArrStringToString("Key_PlayerPrefs_Guild_Dissolve_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString());
        int value = PlayerPrefs.GetInt(key);
        DateTime dt = GetDateTimeFromServerTime();
        return value != dt.Day && GetRubyView(RubyType.UNION_DISSOLVE);
    }

    public static bool GetRubyByGuildDissolveFinish()
    {
        // Uses a separate key prefix from the dissolve check. While the server bit is set, the dot
        // shows until the stored value becomes nonzero. While the bit is clear, the key is reset
        // to 0, so the next time the bit appears it shows again.
        string key = GetArrStringToString("Key_playerPrefs_Guild_Dissolve_Finish_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString());
        int value = PlayerPrefs.GetInt(key);
        if (GetRubyView(RubyType.UNION_DISSOLVE_FINISH))
        {
            return value == 0;
        }
        else
        {
            PlayerPrefs.SetInt(key, 0);
        }
        return false;
    }

    public static bool GetRubyByGuildAddSuccess()
    {
        // Same show-until-marked pattern, driven by guild membership: in a guild the dot shows
        // while the stored value is 0, and outside one the key is reset to 0.
        string key = GetArrStringToString("Key_playerPrefs_Guild_Add_Success_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString());
        int value = PlayerPrefs.GetInt(key);
        if (Singleton<DataPool>.Instance.roleInfo.union_id != 0)
        {
            return value == 0;
        }
        else
        {
            PlayerPrefs.SetInt(key, 0);
        }
        return false;
    }

    public static bool GetRubyByBagHasFrament()
    {
        // True if any fragment stack holds at least the "num" value from its config's Value2Json.
        // For example, 30 pieces against num 20 qualifies.
        List<CacheItem> items = Singleton<PackageModel>.Instance.groupByTablType(BagTabType.fragment);

        if (items.Count > 0)
        {
            foreach (CacheItem citem in items)
            {
                ConfigItemVo cfgItemVo = StaticDataPool.configItemPool.GetConfigItemVo(citem.itemId);
                JSONNode node = cfgItemVo.Value2Json;
                int num = node["num"].AsInt;
                if (citem.num >= num)
                    return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// For each bag item with a nonzero use_type, any type other than 9, 10 or 11 turns the dot on.
    /// For those three types, a value1 of 0 turns it on; otherwise it needs a held stack of the
    /// item that value1 names. For example, type 10 with value1 20001 and a held stack of 20001
    /// gives true.
    /// </summary>
    public static bool GetRubyByBagHasItem()
    {
        List<CacheItem> items = Singleton<PackageModel>.Instance.groupByTablType(BagTabType.item);
        if (items.Count > 0)
        {
            foreach (var item in items)
            {
                ConfigItemVo cfgItemVo = StaticDataPool.configItemPool.GetConfigItemVo(item.itemId);

                //不能分解 不能强化
                if (cfgItemVo.use_type == 0)
                {
                    continue;
                }

                //其他类型道具 显示小红点
                if (cfgItemVo.type != 9 && cfgItemVo.type != 10 && cfgItemVo.type != 11)
                {
                    return true;
                }

                //物品没有指定道具 返回true 
                if (cfgItemVo.value1 == 0)
                {
                    return true;
                }
                ConfigItemVo value1CfgItemVo = StaticDataPool.configItemPool.GetConfigItemVo(cfgItemVo.value1);
                //查找指定道具
                CacheItem getCache = null;
                // The scan does not stop at a match; only whether some stack matched affects the
                // result.
                foreach (CacheItem citem in Singleton<DataPool>.Instance.itemsDic.Values)
                { 
                    if(citem.itemId == value1CfgItemVo.id)
                        getCache = citem;
                }
                //玩家拥有指定道具
                if (getCache != null)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 装备穿戴
    /// </summary>
    /// <returns></returns>
    public static bool ShipZhuangBeiRuby()
    {
        // Walks ships by index through GetByShipIndex. It is true when some unlocked equip slot is
        // empty (shipEquip null) and has at least one candidate in backList.
        for (int i = 0; i < Singleton<ShipMgr>.Instance.ships.Count; i++)
        {
            Ship ship = Singleton<ShipMgr>.Instance.GetByShipIndex(i);
            if(ship == null) Debug.LogError("-- silent -- ships is error , RubyManager.MotherShipEquipSlotAllUnit.needSet --->> line: 371");
            for (int k = 0; k < SystemDataContant.curMotherShipEquipSlotNum; k++)
            {
                ShipEquipSlot equipSlot = ship.equip_slots[k];
                List<ShipEquip> backequipSlot = equipSlot.backList;

                if (!equipSlot.isLock && backequipSlot.Count > 0 && equipSlot.shipEquip == null)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 装备制造
    /// </summary>
    /// <returns></returns>
    public static bool ShipZhiZaoRuby()
    {
        // Roles below the level in const 80 never see this dot. The three power tabs are tested
        // with short-circuit ||, so the scan stops at the first tab with something craftable.
        CfgConstVo cfgConstVo = StaticDataPool.configConstPool.GetCfgConstVo(80);
        if (Singleton<DataPool>.Instance.roleInfo.level < cfgConstVo.value)
            return false;

        //是否显示小红点 3中类型 对应3种标签页
        if (ShowOneTitleRuby(ShipEquipType.lowerPower) ||
            ShowOneTitleRuby(ShipEquipType.middlePower) ||
            ShowOneTitleRuby(ShipEquipType.highPower))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 一级标签是否显示小红点
    /// </summary>
    /// <param name="shipEquipType"></param>
    /// <returns></returns>
    public static bool ShowOneTitleRuby(ShipEquipType shipEquipType)
    {
        //是否显示小红点 5中类型 对应5种标签页
        if (IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab1) ||
            IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab2) ||
            IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab3) ||
            IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab4) ||
            IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab5))
        {
            // Reached when any of the five second-level tabs under this power type has an entry
            // CanHeCheng accepts. The || chain stops evaluating at the first such tab.
            return true;
        }

        return false;
    }

    public static bool IsShowRubyByShipEquipTwoTitle(ShipEquipType shipEquipType,
        ShipEquipTwoTitleType twoTitleType)
    {
        // Rebuilds the filtered set from the whole ship-equip pool on every call. It keeps rows
        // whose use_type equals the power type's value and whose type equals the tab's value.
        CfgShipEquipVo[] vos =
            StaticDataPool.configShipEquipPool._datapool.Values.Where(
                t => t.use_type == (int)shipEquipType && t.type == (int) twoTitleType).ToArray();
        for (int i = 0; i < vos.Length; i++)
        {
            CfgShipEquipVo vo = vos[i];
            if (Singleton<ShipModel>.Instance.CanHeCheng(vo.id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 登录奖励红点
    /// </summary>
    /// <returns></returns>
    public static bool ShowWealLoginRuby()
    {
        // The level comes from const 73, which yields -1 if the row is missing, and only then is
        // the SEVEN_LAND_REWARD bit tested.
        if (Singleton<DataPool>.Instance.roleInfo.level < GetConstForClientValue(73))
            return false;

        return GetRubyView(RubyType.SEVEN_LAND_REWARD);
    }

    /// <summary>
    /// D大转盘红点
    /// </summary>
    /// <returns></returns>
    public static bool ShowWealDialRuby()
    {
        // Same gate pattern as the login dot, using const 74 and the DIAL_REWARD bit.
        if (Singleton<DataPool>.Instance.roleInfo.level < GetConstForClientValue(74))
            return false;
        return GetRubyView(RubyType.DIAL_REWARD);
    }

    /// <summary>
    /// 里程碑红点
    /// </summary>
    /// <returns></returns>
    public static bool ShowWealLevelRuby()
    {
        // Same gate pattern, using const 75 and the LEVEL_REWARD bit.
        if (Singleton<DataPool>.Instance.roleInfo.level < GetConstForClientValue(75))
            return false;
        return GetRubyView(RubyType.LEVEL_REWARD);
    }

    /// <summary>
    /// 邮件中是否带有奖励
    /// </summary>
    /// <param name="mail"></param>
    /// <returns></returns>
    public static bool IsHasReward(Mail mail)
    {
        // Item and ship-equip entries with id 0 do not count as rewards. For example, items [{id
        // 0}] with no currency gives false. Any nonzero gold, diamond or guild_crystal gives true.
        if (mail.items.Count > 0)
        {
            for (int i = 0; i < mail.items.Count; i++)
                if (mail.items[i].id != 0)
                    return true;
        }
        if (mail.ship_equips.Count > 0)
        {
            for (int i = 0; i < mail.ship_equips.Count; i++)
                if (mail.ship_equips[i].id != 0)
                    return true;
        }

        if (mail.gold != 0 ||
            mail.diamond != 0 ||
            mail.guild_crystal != 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 武将面板中的武将排序 
    /// </summary>
    /// <param name="smL"></param>
    /// <param name="smR"></param>
    /// <returns></returns>
    public static int SoulPanelSoulOrder(SoulModel smL, SoulModel smR)
    {
        // Puts souls with canGaiZo set first and returns 0 for every other pair. List.Sort is not
        // stable, so souls that compare equal may change relative order.
        if ((smL.canGaiZo ? 1 : 0) > (smR.canGaiZo ? 1 : 0))
            return -1;
        else if ((smL.canGaiZo ? 1 : 0) < (smR.canGaiZo ? 1 : 0))
            return 1;
        return 0;
    }

    /// <summary>
    /// Orders by power, then level, then quality, each descending, and finally by id ascending. For
    /// example, two souls at power 500 with levels 10 and 12 place the level-12 one first.
    /// </summary>
    public static int SoulOrder(ModelData smL, ModelData smR)
    {
        if (smL.power > smR.power)
            return -1;
        else if (smL.power < smR.power)
            return 1;
        
        if (smL.level > smR.level)
            return -1;
        else if (smL.level < smR.level)
            return 1;

        if (smL.quality > smR.quality)
            return -1;
        else if (smL.quality < smR.quality)
            return 1;

        if (smL.id > smR.id)
            return 1;
        else if (smL.id < smR.id)
            return -1;

        return 0;
    }

    /// <summary>
    /// 道具排序（非装备）
    /// </summary>
    /// <param name="ciL"></param>
    /// <param name="ciR"></param>
    /// <returns></returns>
    public static int ItemSortOrder(CacheItem ciL, CacheItem ciR)
    {
        // Returning 1 puts the left item after the right. Items whose use_type is nonzero come
        // before use_type 0 items; a nonzero left against a zero right reaches the final -1.
        // Within the nonzero group the order is type ascending, then quality descending, then item
        // id descending.
        ConfigItemVo cfgItemVoL = StaticDataPool.configItemPool.GetConfigItemVo(ciL.itemId);
        ConfigItemVo cfgItemVoR = StaticDataPool.configItemPool.GetConfigItemVo(ciR.itemId);

        if (cfgItemVoL.use_type == 0 && cfgItemVoR.use_type != 0)
        {
            return 1;
        }
        if (cfgItemVoL.use_type != 0 && cfgItemVoR.use_type != 0)
        {
            if (cfgItemVoL.type > cfgItemVoR.type)
            {
                return 1;
            }
            else if (cfgItemVoL.type == cfgItemVoR.type)
            {
                if (cfgItemVoL.quality < cfgItemVoR.quality)
                {
                    return 1;
                }
                else if (cfgItemVoL.quality == cfgItemVoR.quality)
                {
                    if (ciL.itemId < ciR.itemId)
                    {
                        return 1;
                    }
                    else if (ciL.itemId == ciR.itemId)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }

        // Inside the use_type 0 group, type 23 items come first. Both the type-23 subgroup and the
        // rest use quality descending, then item id descending; the rest are first ordered by type
        // ascending.
        if (cfgItemVoL.use_type == 0 && cfgItemVoR.use_type == 0)
        {
            if (cfgItemVoL.type == 23 && cfgItemVoR.type != 23)
            {
                return -1;
            }
            if (cfgItemVoL.type != 23 && cfgItemVoR.type == 23)
            {
                return 1;
            }
            if (cfgItemVoL.type == 23 && cfgItemVoR.type == 23)
            {
                if (cfgItemVoL.quality < cfgItemVoR.quality)
                {
                    return 1;
                }
                else if (cfgItemVoL.quality == cfgItemVoR.quality)
                {
                    if (ciL.itemId < ciR.itemId)
                    {
                        return 1;
                    }
                    else if (ciL.itemId == ciR.itemId)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            if (cfgItemVoL.type > cfgItemVoR.type)
            {
                return 1;
            }
            if (cfgItemVoL.type == cfgItemVoR.type)
            {
                if (cfgItemVoL.quality < cfgItemVoR.quality)
                {
                    return 1;
                }
                else if (cfgItemVoL.quality == cfgItemVoR.quality)
                {
                    if (ciL.itemId < ciR.itemId)
                    {
                        return 1;
                    }
                    else if (ciL.itemId == ciR.itemId)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        return -1;
    }

    /// <summary>
    /// 装备排序
    /// </summary>
    /// <param name="ciL"></param>
    /// <param name="ciR"></param>
    /// <returns></returns>
    public static int EquipSortOrder(CacheItem ciL, CacheItem ciR)
    {
        // Only ever returns 0 or 1. With isResolve false, it returns 1 when the left item has
        // lower quality, or equal quality and higher type, or equal type and higher item id, or
        // the same item id and higher db id. Every other pair gives 0. With isResolve true the two
        // return values swap.
        ConfigItemVo cfgItemVoL = StaticDataPool.configItemPool.GetConfigItemVo(ciL.itemId);
        ConfigItemVo cfgItemVoR = StaticDataPool.configItemPool.GetConfigItemVo(ciR.itemId);

        bool isResolve = Singleton<PackageModel>.Instance.isResolve;

        if (cfgItemVoL.quality < cfgItemVoR.quality)
        {
            return isResolve ? 0 : 1;
        }
        else if (cfgItemVoL.quality == cfgItemVoR.quality)
        {
            if (cfgItemVoL.type > cfgItemVoR.type)
            {
                return isResolve ? 0 : 1;
            }
            else if (cfgItemVoL.type == cfgItemVoR.type)
            {
                if (ciL.itemId > ciR.itemId)
                {
                    return isResolve ? 0 : 1;
                }
                else if (ciL.itemId == ciR.itemId)
                {
                    // *  逆向判断  dbId * //
                    if (ciL.id > ciR.id)
                    {
                        return isResolve ? 0 : 1;
                    }
                }
            }
            // 第一波已排除 相等情况  ，  所以第一波要做 遍历  ，，， 顺位倒数第二波 ，可以直接取反向排序

            return isResolve ? 1 : 0;
        }
        return isResolve ? 1 : 0;
    }

    /// <summary>
    /// 碎片分解 
    /// </summary>
    /// <param name="ciL"></param>
    /// <param name="ciR"></param>
    /// <returns></returns>
    public static int FrgmentSortOrder(CacheItem ciL, CacheItem ciR)
    {
        // VL and VR are 1 when a stack holds at least the "num" in its Value2Json. For example, 30
        // held against num 20 gives 1, and 5 against 20 gives 0.
        int VL = 0;
        ConfigItemVo cfgItemVoL = StaticDataPool.configItemPool.GetConfigItemVo(ciL.itemId);

        JSONNode valueNode = cfgItemVoL.Value2Json;
        int frgmentNum = valueNode["num"].AsInt;

        if ((ciL.num - frgmentNum) >= 0)
            VL = 1;

        int VR = 0;
        ConfigItemVo cfgItemVoR = StaticDataPool.configItemPool.GetConfigItemVo(ciR.itemId);

        valueNode = cfgItemVoR.Value2Json;
        frgmentNum = valueNode["num"].AsInt;

        if ((ciR.num - frgmentNum) >= 0)
            VR = 1;

        // Stacks that can be combined come first. Within equal VL and VR, quality is ascending,
        // then item id is descending. Identical ids give 0, and a lower left id falls through to
        // the final 1.
        if (VL > VR)
            return -1;
        else if (VL == VR)
        {
            if (cfgItemVoL.quality > cfgItemVoR.quality)
                return 1;
            else if (cfgItemVoL.quality == cfgItemVoR.quality)
            {
                if (ciL.itemId > ciR.itemId)
                    return -1;
                else if (ciL.itemId == ciR.itemId)
                    return 0;
            }
            else
                return -1;
        }

        return 1;
    }

    /// <summary>
    /// 抽奖显示
    /// </summary>
    /// <param name="cacheItemL"></param>
    /// <param name="cacheItemR"></param>
    /// <returns></returns>
    public static int DrawSortOrder(CacheItem cacheItemL, CacheItem cacheItemR)
    {
        // Type ascending, then quality descending. Equal type and equal quality give 0.
        ConfigItemVo cfgItemL = StaticDataPool.configItemPool.GetConfigItemVo(cacheItemL.itemId);
        ConfigItemVo cfgItemR = StaticDataPool.configItemPool.GetConfigItemVo(cacheItemR.itemId);
        //类型对比
        if (cfgItemL.type > cfgItemR.type)
            return 1;
        else if (cfgItemL.type == cfgItemR.type)
        {
            //质量对比
            if (cfgItemL.quality > cfgItemR.quality)
                return -1;
            else if (cfgItemL.quality == cfgItemR.quality)
                return 0;
        }
        else
            return -1;

        return 1;
    }

    /// <summary>
    /// 炼化石排序
    /// </summary>
    /// <param name="cacheItemL"></param>
    /// <param name="cacheItemR"></param>
    /// <returns></returns>
    public static int StrongFossilSortOrder(CacheItem cacheItemL, CacheItem cacheItemR)
    {
        // Quality ascending. Equal quality gives 0.
        var cfgItemL = Singleton<PackageModel>.Instance.getItemVo(cacheItemL);
        var cfgItemR = Singleton<PackageModel>.Instance.getItemVo(cacheItemR);
        if (cfgItemL.quality > cfgItemR.quality)
            return 1;
        if (cfgItemL.quality == cfgItemR.quality)
            return 0;
        return -1;
    }

    /// <summary>
    /// 母舰装备机制 头面板 合成 排序
    /// </summary>
    /// <param name="voL"></param>
    /// <param name="voR"></param>
    /// <returns></returns>
    public static int ShipEquipHeChengSortOrder(CfgShipEquipVo voL, CfgShipEquipVo voR)
    {
        // Entries CanHeCheng accepts come first. Among equals, the one with more owned copies (a
        // longer getCountByShipEquipId list) comes first.
        int bL = Singleton<ShipModel>.Instance.CanHeCheng(voL.id) ? 1 : 0;
        int bR = Singleton<ShipModel>.Instance.CanHeCheng(voR.id) ? 1 : 0;

        if (bL < bR)
        {
            return 1;
        }
        else if (bL == bR)
        {
            List<ShipEquip> voLList = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(voL.id);
            List<ShipEquip> voRList = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(voR.id);

            if (voLList.Count < voRList.Count)
            {
                return 1;
            }
            else if (voLList.Count == voRList.Count)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            return -1;
        }
    }


    /// <summary>
    /// 母舰装备槽排序
    /// </summary>
    /// <param name="vol"></param>
    /// <param name="vor"></param>
    /// <returns></returns>
    public static int ShipEquipSlotSortOrder(ShipEquip vol, ShipEquip vor)
    {
        // Quality descending. Equal quality gives 0.
        if (vol.vo.quality < vor.vo.quality)
        {
            return 1;
        }
        else if (vol.vo.quality == vor.vo.quality)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }


    /// <summary>
    /// 母舰技能打造排序 ， 可打造技能 的母舰 要显示在前
    /// </summary>
    /// <param name="shipL"></param>
    /// <param name="shipR"></param>
    /// <returns></returns>
    public static int ShipHaveSkillEmptySortOrder(Ship shipL, Ship shipR)
    {
        //将当前选中 战船显示在第一位  *  2015年10月29日修改 *  
        int selectL = Singleton<ShipModel>.Instance.curZhuangPeiToMuJianShipId == shipL.shipId ? 1 : 0;
        // The ship whose id matches curZhuangPeiToMuJianShipId sorts first. Next come ships with
        // an unlocked, empty skill slot (per GetMotherShipSkillHaveEmpty), ahead of ships without
        // one.
        int selectR = Singleton<ShipModel>.Instance.curZhuangPeiToMuJianShipId == shipR.shipId ? 1 : 0;
        if (selectL < selectR)
        {
            return 1;
        }
        else if (selectL == selectR)
        {
            //将可打技能的放在未可打的前
            int heL = GameTools.GetMotherShipSkillHaveEmpty(shipL.shipId) ? 1 : 0;
            int heR = GameTools.GetMotherShipSkillHaveEmpty(shipR.shipId) ? 1 : 0;
            if (heL < heR)
            {
                return 1;
            }
            else if (heL == heR)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// 母舰打造排序 ， 可打造技能 的母舰 要显示在前
    /// </summary>
    /// <param name="shipL"></param>
    /// <param name="shipR"></param>
    /// <returns></returns>
    public static int ShipHaveBuildSortOrder(CfgShipVo shipL, CfgShipVo shipR)
    {
        //查看是否拥有
        int hL = IsHadShip(shipL) ? 0 : 1;
        // An owned ship scores 0 and an unowned one 1, and the lower score sorts after. Unowned
        // ships therefore come first. Among those, ships not locked for building (IsLockBuild
        // false, score 1) come before locked ones.
        int hR = IsHadShip(shipR) ? 0 : 1;
        if (hL < hR)
        {
            return 1;
        }
        else if (hL == hR)
        {
            int heL = Singleton<ShipModel>.Instance.IsLockBuild(shipL.id) ? 0 : 1;
            int heR = Singleton<ShipModel>.Instance.IsLockBuild(shipR.id) ? 0 : 1;
            if (heL < heR)
            {
                return 1;
            }
            else if (heL == heR)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            return -1;
        }
    }


    public static bool IsHadShip(CfgShipVo shipVo)
    {
        // Linear scan over the ships dictionary, comparing each ship's shipId with the config id.
        foreach (var item in Singleton<ShipMgr>.Instance.ships)
        {
            if (shipVo.id == item.Value.shipId)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 母舰技能开格子排序， 能开启的 要显示在前
    /// </summary>
    /// <param name="voL"></param>
    /// <param name="voR"></param>
    /// <returns></returns>
    public static int ShipSkillOpenLockSortOrder(CfgShipskillVo voL, CfgShipskillVo voR)
    {
        // open_lv ascending, then skillId ascending.
        if (voL.open_lv > voR.open_lv)
        {
            return 1;
        }
        else if (voL.open_lv == voR.open_lv)
        {
            if (voL.skillId > voR.skillId)
                return 1;
            else if (voL.skillId == voR.skillId)
                return 0;
            else
                return -1;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// 货币不足的时候会弹出提示，继续会推出购买界面
    /// 加入花费判断
    /// </summary>
    public static void UseCurrency(CurrencyType type, Int32 nNumber, Action method)
    {
        // Only gates the action; nothing is deducted here. A balance equal to the cost counts as
        // enough. For example, 100 diamonds against a cost of 100 runs method. A shortfall shows
        // error text 2039 or 2041 in a confirm panel that leads to buyDiamond or BuyGold.
        switch (type)
        {
            case CurrencyType.diamond:
                if (Singleton<DataPool>.Instance.roleInfo.diamond < nNumber)
                {
                    //跳转到购买钻石界面
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GetErrCodeText(2039), buyDiamond);
                }
                else if (method != null)
                    method();
                break;
            case CurrencyType.gold:
                if (Singleton<DataPool>.Instance.roleInfo.gold < nNumber)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GetErrCodeText(2041), BuyGold);
                }
                else if (method != null)
                    method();
                break;
        }
    }

    /// <summary>
    /// Battle form: a shortfall shows a tip (text 10 or 15) instead of opening a purchase flow.
    /// </summary>
    public static void UseCurrencyInBattle(CurrencyType type, Int32 nNumber, Action method)
    {
        switch (type)
        {
            case CurrencyType.diamond:
                if (Singleton<DataPool>.Instance.roleInfo.diamond < nNumber)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GetErrCodeText(10));
                }
                else if (method != null)
                    method();
                break;
            case CurrencyType.gold:
                if (Singleton<DataPool>.Instance.roleInfo.gold < nNumber)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GetErrCodeText(15));
                }
                else if (method != null)
                    method();
                break;
        }
    }

    /// <summary>
    /// Generic form with one argument. With enough diamonds, a confirm panel shows error text
    /// errCodeId with the cost as {0}, and method(arg) runs only when the panel is confirmed. With
    /// enough gold, method runs at once with no confirmation.
    /// </summary>
    public static void UseCurrencyInBattle<T>(CurrencyType type, Int32 nNumber, Action<T> method, T arg, int errCodeId)
    {
        switch (type)
        {
            case CurrencyType.diamond:
                if (Singleton<DataPool>.Instance.roleInfo.diamond < nNumber)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GetErrCodeText(10));
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GetErrCodeText(errCodeId,
                        nNumber.ToString()),
                        delegate(object param)
                        {
                            if (method != null)
                            {
                               method(arg);
                            }
                        });
                }
                break;
            case CurrencyType.gold:
                if (Singleton<DataPool>.Instance.roleInfo.gold < nNumber)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GetErrCodeText(15));
                }
                else
                {
                    if (method != null)
                        method(arg);
                }
                break;
        }
    }

    /// <summary>
    /// 购买体力或者使用物品
    /// </summary>
    public static void BuyEnergy()
    {
        // Energy items take priority: the diamond purchase flow runs only if UseEneryItemPanel
        // found no usable energy item.
        if (UseEneryItemPanel())
        {
            return;
        }

        BuyEnergyByDiamond();
    }

    /// <summary>
    /// 通过钻石买体力
    /// </summary>
    public static void BuyEnergyByDiamond()
    {
        //附近探索钻石购买体力
        int EnergyLeftTime = Singleton<DataPool>.Instance.roleInfo.energyBuyNum;
        // energyBuyNum is the number of purchases left, so total minus left is the number already
        // made. The cost comes from that count, and the energy gained comes from the row for the
        // next purchase. For example, a VIP total of 5 with 3 left gives 2 made, and row 3 sets
        // the energy.
        int totaltime = StaticDataPool.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleInfo.vipLv).energy_buy_num;
        int hademount = totaltime - EnergyLeftTime;
        int neeamount = DataPool.DiamondUse_OnBuyEreny(hademount);
        int Energyadd = StaticDataPool.configBuyEnergyPool.GetCfgBuyEnergyVo(hademount + 1).energy;
        Debug.Log(" 当前钻石" + Singleton<DataPool>.Instance.roleInfo.diamond + " 目标消耗钻石 " + neeamount);

        if (Singleton<DataPool>.Instance.roleInfo.diamond < neeamount)
        {
            // GetErrCodeText already converts table line breaks; this Replace also converts any
            // backslash-n pair carried in by the inserted arguments.
            string strError = GetReplaceStriing(GetErrCodeText(2013), neeamount.ToString()).Replace("\\n", "\n");
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(strError, buyDiamond);
        }
        else
        {
            string strError = GetErrCodeText(2014);
            // Placeholder order in text 2014: {0} diamond cost, {1} energy gained, {2} purchases
            // made, {3} total purchases allowed.
            strError = GetReplaceStriing(strError, neeamount.ToString(), Energyadd.ToString(),
                hademount.ToString(), totaltime.ToString());
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(strError,
                delegate(object obj)
                {
                    // EnergyLeftTime is captured when the panel opens. On confirm, zero purchases
                    // left shows tip 2140; otherwise a buy request goes to the server, which
                    // applies the change.
                    if (EnergyLeftTime == 0)
                        GameTools.CreateTip(2140);
                    else
                        GGameMsgProcess.GetInstance().SendBuyEnergy();
                });
        }
    }

    /// <summary>
    /// 体力道具使用框
    /// </summary>
    /// <returns></returns>
    public static bool UseEneryItemPanel()
    {
        // Opens the energy-item panel for the first cached stack of any of the three listed item
        // ids that has a positive count. The true result tells BuyEnergy to skip the diamond
        // purchase.
        bool isps = false; //没有道具
        foreach (CacheItem cacheItem in Singleton<DataPool>.Instance.itemsDic.Values)
        {
            if (cacheItem.itemId == 12502 || cacheItem.itemId == 12503 || cacheItem.itemId == 12501)
                if (cacheItem.num > 0)
                {
                    isps = true;
                    Singleton<SceneMgr>.Instance.CreateUseEneryPanel();
                    break;
                }
        }

        return isps;
    }

    /// <summary>
    /// 生成拖拽道具框并初始化异步有先后排序 array里面必须存储object类型 单行显示
    /// </summary>
    /// <param name="scoreGrid"></param>
    /// <param name="array"></param>
    /// <param name="prefabPath"></param>
    public static void _SpawnDragItems(UIGrid scoreGrid, System.Collections.ArrayList array, string prefabPath, float scaleRate,
        Action<DragItemPanel> callBackWhenSpawn = null, Action allFinishedSignal = null,bool isClear = true)
    {
        // 如果已经有了，先移除
        if (isClear)
        {
            // Runs synchronously. Children are visited from the last index down, so removing one
            // during the loop does not shift indices still to be visited. Every existing child
            // must carry a DragItemPanel.
            for (int c = scoreGrid.transform.childCount - 1; c >= 0; c--)
            {
                scoreGrid.transform.GetChild(c).GetComponent<DragItemPanel>().CloseImmediate();
            }
        }

        scoreGrid.Reposition();

        // The prefab's scale, copied by AddChild, is multiplied by scaleRate; for example, a scale
        // of 1 with rate 0.8 gives 0.8. InitModel receives the array element and then the init
        // signal fires, before the per-item callback.
        for (int i = 0; scoreGrid != null && array != null && i < array.Count; i++)
        {
            GameObject child = null;
            child = AddChild(scoreGrid.gameObject, prefabPath);

            DragItemPanel dragItem = child.GetComponent<DragItemPanel>();
            child.transform.name += i;
            child.transform.localScale *= scaleRate;
            dragItem.InitModel(array[i]);
            dragItem.TriggeriInitModelSignal();
            if (callBackWhenSpawn != null)
                callBackWhenSpawn(dragItem);
        }

        if (scoreGrid != null)
        {
            scoreGrid.Reposition();
            // repositionNow asks the NGUI grid to lay out its children again on its next update,
            // in addition to the immediate Reposition.
            scoreGrid.repositionNow = true;
        }

        if (scoreGrid != null && array != null)
            if (allFinishedSignal != null)
                allFinishedSignal();
    }

    /// <summary>
    /// The object parameter matches the confirm-panel callback signature and is ignored. Opens the
    /// mall on its VIP tab through Open_SubPanel.
    /// </summary>
    public static void buyDiamond(object obj)
    {
        GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
    }

    /// <summary>
    /// Same callback shape as buyDiamond, opening the mall on a different tab.
    /// </summary>
    public static void buyjianzaojuan(object obj)
    {
        GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.UpgradeGiftActivityPanel);
    }

    public static void diamondBuyGold(object obj)
    {
        // Same bought-count arithmetic as BuyGold. On a shortfall, it destroys the confirm panel
        // that BuyGold stored in the money panel's buyGoldTip and offers a diamond purchase
        // instead. Otherwise it sends BuyGoldPacket, and the balance change comes back from the
        // server.
        int goldLeftTime = Singleton<RoleModel>.Instance.goldBuyNum;
        int totaltime = StaticDataPool.configVipPool.GetConfigVipVo(Singleton<RoleModel>.Instance.vipLv).gold_buy_num;
        int hademount = totaltime - goldLeftTime;
        int neeamount = DataPool.DiamondUse_OnBuyGold(hademount);

        if (Singleton<DataPool>.Instance.roleInfo.diamond < neeamount)
        {
            MainScene_MoneyPanel moneyPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel] as MainScene_MoneyPanel);
            if (moneyPanel.isVisable)
            {
                UnityEngine.Object.Destroy(moneyPanel.buyGoldTip);
            }

            string strError = GetReplaceStriing(GetErrCodeText(2011), neeamount.ToString());
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(strError, buyDiamond);
        }
        else
        {
            BuyGoldPacket packet = new BuyGoldPacket();
            GameMain.Instance.Send(packet);
        }
    }

    public static void BuyGold(object obj = null)
    {
        // Purchases made = allowed − left, and the diamond cost comes from that count. The confirm
        // panel opens only while MainScene_MoneyPanel is visible. Its handle is kept in buyGoldTip
        // so that diamondBuyGold can destroy it later.
        int goldLeftTime = Singleton<RoleModel>.Instance.goldBuyNum;
        int totaltime = StaticDataPool.configVipPool.GetConfigVipVo(Singleton<RoleModel>.Instance.vipLv).gold_buy_num;
        int hademount = totaltime - goldLeftTime;
        int neeamount = DataPool.DiamondUse_OnBuyGold(hademount);

        if (Singleton<DataPool>.Instance.roleInfo.diamond < neeamount)
        {
            var strError = GetReplaceStriing(GetErrCodeText(2011), neeamount.ToString());
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(strError, buyDiamond);
        }
        else
        {
            CfgConstVo cfgConstVo = StaticDataPool.configConstPool.GetCfgConstVo(13); // 使用钻石获取的金币数量
            string strError = GetErrCodeText(2012);
            // Placeholder order in text 2012: {0} diamond cost, {1} gold gained from const 13, {2}
            // purchases made, {3} total purchases allowed.
            strError = GetReplaceStriing(strError, neeamount.ToString(), cfgConstVo.value.ToString(),
                hademount.ToString(), totaltime.ToString());

            MainScene_MoneyPanel moneyPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel] as MainScene_MoneyPanel);
            if (moneyPanel.isVisable)
            {
                moneyPanel.buyGoldTip = Singleton<SceneMgr>.Instance.CreateConfirmPanel(strError, diamondBuyGold, null, null, null, 2);
            }
        }
    }

    public static CacheSoul GetCacheHasHero(long soulId)
    {
        // Linear scan by soulId. The loop does not break, so when several entries match, the last
        // one wins.
        CacheSoul chero = null;
        foreach (CacheSoul cheros in Singleton<DataPool>.Instance.herosDic.Values)
        {
            if (cheros.soulId == soulId)
            {
                chero = cheros;
            }
        }

        return chero;
    }

    public static ConfigHeroVo GetCfgHero(long soulId)
    {
        ConfigHeroVo chero = null;
        // The long id is cast to int for the config lookup.
        chero = StaticDataPool.configHeroPool.GetConfigHeroVo((int)soulId);
        return chero;
    }

    /// <summary>
    /// Entry consumed by CreateItemData. Its type decides whether num becomes a currency amount or
    /// id names a drop.
    /// </summary>
    [System.Serializable]
    public class itemDate
    {
        public ItemDataType type;
        public int id;
        public int num;
    }

    /// <summary>
    /// itemDataTypeNull and any other value without a case are ignored by CreateItemData.
    /// </summary>
    public enum ItemDataType
    {
        itemDataTypeNull,
        item,
        diamond,
        gold,
        energy,
        jade,
        arenaScore,
        souls,
        ships
    }


    /// <summary>
    /// Bundles the three values into a new itemDate for CreateItemData.
    /// </summary>
    public static itemDate SetItemData(int id, int num, ItemDataType type)
    {
        itemDate mitemDate = new itemDate();
        mitemDate.id = id;
        mitemDate.num = num;
        mitemDate.type = type;
        return mitemDate;
    }

    public static CommonReward CreateItemData(List<itemDate> listItem)
    {
        // Currency entries overwrite rather than add, so two gold entries leave the later num.
        // Items keep their num unless isEquipType accepts the id, which gives num 0; types 13 and
        // 19 keep num. Souls become drop type 1 and ships drop type 2, each with num 1.
        // ParseReward applies the same rules to JSON.
        CommonReward comm = new CommonReward();
        foreach (itemDate mitemDate in listItem)
        {
            switch (mitemDate.type)
            {
                case ItemDataType.energy:
                    comm.energy = mitemDate.num;
                    break;
                case ItemDataType.gold:
                    comm.gold = mitemDate.num;
                    break;
                case ItemDataType.diamond:
                    comm.diamond = mitemDate.num;
                    break;
                case ItemDataType.jade:
                    comm.jade = mitemDate.num;
                    break;
                case ItemDataType.arenaScore:
                    comm.arenaScore = mitemDate.num;
                    break;
                case ItemDataType.item:
                    int id = mitemDate.id;
                    if(Singleton<DataPool>.Instance.getItemVo(id).type == 13)
                    {
                        comm.item.Add(new ItemDrop() { type = 0, itemId = mitemDate.id, num = (int)mitemDate.num });
                    }else if(Singleton<DataPool>.Instance.getItemVo(id).type == 19)
                    {
                        comm.item.Add(new ItemDrop() { type = 0, itemId = mitemDate.id, num = (int)mitemDate.num });
                    }else
                    {
                        if (Singleton<DataPool>.Instance.isEquipType(id))
                        {
                            comm.item.Add(new ItemDrop() { type = 0, itemId = mitemDate.id, num = 0 });
                        }
                        else
                        {
                            comm.item.Add(new ItemDrop() { type = 0, itemId = mitemDate.id, num = (int)mitemDate.num });
                        }
                       
                    }
                    break;
                case ItemDataType.souls:
                    comm.item.Add(new ItemDrop() { type = 1, itemId = mitemDate.id, num = 1, frag = 0 });
                    break;
                case ItemDataType.ships:
                    comm.item.Add(new ItemDrop() { type = 2, itemId = mitemDate.id, num = 1, frag = 0 });
                    break;
            }
        }
        return comm;
    }

    /// <summary>
    /// 套装属性显示
    /// </summary>
    /// <param name="equips"></param>
    /// <returns></returns>
    public static List<string> getEquipProString(float[] equips)
    {
        // The array must hold at least ten values. A positive value at index k fills {0} of error
        // text 2086+k, formatted with "f0"; for example, equips[3]=12.6 adds text 2089 with "13".
        // Values of zero or below are skipped.
        List<string> listReturn = new List<string>();
        if (equips[0] > 0)
            listReturn.Add(GetReplaceStriing(GetErrCodeText(2086), equips[0].ToString("f0")));
        if (equips[1] > 0)
            listReturn.Add(GetReplaceStriing(GetErrCodeText(2087), equips[1].ToString("f0")));
        if (equips[2] > 0)
            listReturn.Add(GetReplaceStriing(GetErrCodeText(2088), equips[2].ToString("f0")));
        if (equips[3] > 0)
            listReturn.Add(GetReplaceStriing(GetErrCodeText(2089), equips[3].ToString("f0")));
        if (equips[4] > 0)
            listReturn.Add(GetReplaceStriing(GetErrCodeText(2090), equips[4].ToString("f0")));
        if (equips[5] > 0)
            listReturn.Add(GetReplaceStriing(GetErrCodeText(2091), equips[5].ToString("f0")));
        if (equips[6] > 0)
            listReturn.Add(GetReplaceStriing(GetErrCodeText(2092), equips[6].ToString("f0")));
        if (equips[7] > 0)
            listReturn.Add(GetReplaceStriing(GetErrCodeText(2093), equips[7].ToString("f0")));
        if (equips[8] > 0)
            listReturn.Add(GetReplaceStriing(GetErrCodeText(2094), equips[8].ToString("f0")));
        if (equips[9] > 0)
            listReturn.Add(GetReplaceStriing(GetErrCodeText(2095), equips[9].ToString("f0")));
        return listReturn;
    }

    public static void showEquipName(UILabel nameLab, int itemId)
    {
        // Wraps the name in NGUI colour markup chosen by quality and closes it with [-]. A quality
        // outside the five cases leaves the label empty.
        string name = "";
        ConfigItemVo equipVo = StaticDataPool.configItemPool.GetConfigItemVo(itemId);
        switch ((ItemQuality)equipVo.quality)
        {
            case ItemQuality.white:
                name = GetArrStringToString("[ffffff]", equipVo.name, "[-]");
                break;
            case ItemQuality.green:
                name = GetArrStringToString("[00ff00]", equipVo.name, "[-]");
                break;
            case ItemQuality.blue:
                name = GetArrStringToString("[0080FF]", equipVo.name, "[-]");
                break;
            case ItemQuality.violet:
                name = GetArrStringToString("[FF00FF]", equipVo.name, "[-]");
                break;
            case ItemQuality.orange:
                name = GetArrStringToString("[FF8000]", equipVo.name, "[-]");
                break;
        };
        nameLab.text = name;
    }

    /// <summary>
    /// 设置按钮的交互状态和颜色
    /// </summary>
    /// <param name="btn"></param>
    /// <param name="state"></param>
    public static void SetBtnStateAndColour(GameObject btn, bool state)
    {
        // true enables the collider and tints sprites white; false disables it and tints them
        // gray. The button must have a Collider, while both sprite types are optional.
        if (state)
        {
            btn.GetComponent<Collider>().enabled = true;
            UISprite uiSprite1 = btn.GetComponent<UISprite>();
            if (uiSprite1 != null) uiSprite1.color = Color.white;
            UI2DSprite uiSprite2 = btn.GetComponent<UI2DSprite>();
            if (uiSprite2 != null) uiSprite2.color = Color.white;
        }
        else
        {
            btn.GetComponent<Collider>().enabled = false;
            UISprite uiSprite1 = btn.GetComponent<UISprite>();
            if (uiSprite1 != null) uiSprite1.color = Color.gray;
            UI2DSprite uiSprite2 = btn.GetComponent<UI2DSprite>();
            if (uiSprite2 != null) uiSprite2.color = Color.gray;
        }
    }

    /// <summary>
    /// 将母舰或者女将从自动出征的队伍中移除
    /// </summary>
    /// <param name="soulDbId"></param>
    public static void removeFromAllPersistent(long soulDbId)
    {
        // For each persistent kind, the hero is removed and the instance is saved. attackTower has
        // one instance per event chapter. Repeated ids are skipped only when consecutive, because
        // lastEvt remembers just the previous one; ids [1,1,2,1] process chapters 1, 2 and 1.
        foreach (PersistentModel.Kind kind in Enum.GetValues(typeof(PersistentModel.Kind)))
        {
            if (kind == PersistentModel.Kind.attackTower)
            {
                int lastEvt = 0;
                List<CfgEventChapterVo> list = StaticDataPool.CfgEventChapterVoDataPool.configs;
                foreach (CfgEventChapterVo vo in list)
                {
                    if (lastEvt == vo.id)
                        continue;
                    var persistInstance = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(kind, vo.id));

                    if (persistInstance != null)
                    {
                        persistInstance.RemoveHero(soulDbId);
                        persistInstance.SaveItSelf();
                    }
                    lastEvt = vo.id;
                }
                continue;
            }
            var instance = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(kind));
            if (instance != null)
            {
                instance.RemoveHero(soulDbId);
                instance.SaveItSelf();
            }
        }

    }

    /// <summary>
    /// 设置女将头像置灰
    /// </summary>
    /// <param name="gameObejct"></param>
    public static void SetHeroIconBlack(GameObject gameObejct)
    {
        // Recurses through children and tints every UISprite or UI2DSprite black. An inactive
        // object is skipped along with its whole subtree.
        if (gameObejct.activeSelf == false)
            return;

        Transform goTransform = gameObejct.transform;
        UISprite uiSpriteG = goTransform.GetComponent<UISprite>();
        if (uiSpriteG != null) uiSpriteG.color = Color.black;

        UI2DSprite uiSpriteH = goTransform.GetComponent<UI2DSprite>();
        if (uiSpriteH != null) uiSpriteH.color = Color.black;

        for (int i = 0; i < goTransform.childCount; i++)
        {
            Transform nextTransform = goTransform.GetChild(i);
            SetHeroIconBlack(nextTransform.gameObject);
        }
    }

    /// <summary>
    /// 设置关闭按钮碰撞体开关
    /// </summary>
    /// <param name="gameObject"></param>
    public static void SetCloseBoxCollider(GameObject gameObject, bool state)
    {
        // A missing BoxCollider is ignored.
        var collider = gameObject.GetComponent<BoxCollider>();
        if (collider != null)
        {
            collider.enabled = state;
        }
    }

    /// <summary>
    /// Fired by Exce_startSignal. CreateMap subscribes TriggerMapStart to it, and TriggerMapStart
    /// unsubscribes itself when it runs.
    /// </summary>
    public static Action startSignal;
    /// <summary>
    /// The instantiated map from CreateMap. DestroyMap destroys it and TriggerMapStart reads it.
    /// </summary>
    public static GameObject env;

    public static void Exce_startSignal()
    {
        if (startSignal != null)
            startSignal();
    }

    /// <summary>
    /// Must run before CreateMap, because it fills renv with the prefab for the current fight's map
    /// index.
    /// </summary>
    public static void PreLoadMapRes(object[] args)
    {
        ReadyFightModel readyFightModel = DataPool.shareFightData.readyFightModel;
        string path = ResourcePath.Env.Map.prePath + "/" + readyFightModel.mapIndex;
        renv = HotResources.Load<GameObject>(path);
    }

    /// <summary>
    /// Destroys the previous map's root if one exists, then instantiates a fresh one from renv. The
    /// background controller stays disabled until Exce_startSignal runs TriggerMapStart.
    /// </summary>
    public static void CreateMap(object[] args)
    {
        if (BgControl.current)
            GameObject.Destroy(BgControl.current.parentGo);
        env = GameObject.Instantiate(renv);
        ChangeMapWidth(env);//改变地图宽度
        env.transform.GetComponentInChildren<BgControl>().enabled = false;
        env.DontDestroyOnLoad();
        startSignal += TriggerMapStart;
    }

    private static void ChangeMapWidth(GameObject go)
    {
        // Keyed on the clone name that Instantiate gives, "<prefab name>(Clone)", so only maps
        // listed here are changed. Each case sets the local scale of two children found by name. A
        // map not listed keeps its prefab scales.
        if (env.name == "2(Clone)") //龙神殿
        {
            go.transform.FindChild("28").transform.localScale = new Vector3(15f, 11f, 1);
            go.transform.FindChild("5").transform.localScale = new Vector3(15f, 13.7f, 1);
        }
        else if (env.name == "3(Clone)") //神树殿
        {
            go.transform.FindChild("19").transform.localScale = new Vector3(15f, 11f, 1);
            go.transform.FindChild("6").transform.localScale = new Vector3(15f, 13.7f, 1);
        }
        else if (env.name == "4(Clone)") //冰雪神殿
        {
            go.transform.FindChild("31").transform.localScale = new Vector3(15f, 11f, 1);
            go.transform.FindChild("10").transform.localScale = new Vector3(15f, 13.7f, 1);
        }
        else if (env.name == "5(Clone)") //太空铁匠铺
        {
            go.transform.FindChild("13").transform.localScale = new Vector3(15f, 12.4f, 1);
            go.transform.FindChild("23").transform.localScale = new Vector3(15f, 11.7f, 1);
        }
        else if (env.name == "6(Clone)") //招财福地
        {
            go.transform.FindChild("1").transform.localScale = new Vector3(15f, 12.4f, 1);
            go.transform.FindChild("15").transform.localScale = new Vector3(15f, 11.7f, 1);
        }
        else if (env.name == "7(Clone)") //采石矿场
        {
            go.transform.FindChild("5").transform.localScale = new Vector3(15f, 12.4f, 1);
            go.transform.FindChild("3").transform.localScale = new Vector3(15f, 11.7f, 1);
        }
        else if (env.name == "9(Clone)") //星际皇陵
        {
            go.transform.FindChild("1").transform.localScale = new Vector3(0.006f, 0.0112f, 1);
            go.transform.FindChild("9").transform.localScale = new Vector3(0.006f, 0.0127f, 1);
        }
        else if (env.name == "10(Clone)") //火山炼狱
        {
            go.transform.FindChild("4").transform.localScale = new Vector3(15f, 13f, 1);
            go.transform.FindChild("11").transform.localScale = new Vector3(15f, 11.4f, 1);
        }
        else if (env.name == "11(Clone)") //火山炼狱
        {
            go.transform.FindChild("1").transform.localScale = new Vector3(15f, 13f, 1);
            go.transform.FindChild("12").transform.localScale = new Vector3(15f, 11.4f, 1);
        }
        else if (env.name == "12(Clone)") //火山炼狱
        {
            go.transform.FindChild("6").transform.localScale = new Vector3(15f, 13f, 1);
            go.transform.FindChild("16").transform.localScale = new Vector3(15f, 11.4f, 1);
        }
        else if (env.name == "13(Clone)") //骸骨群岛
        {
            go.transform.FindChild("18").transform.localScale = new Vector3(15f, 11.3f, 1);
            go.transform.FindChild("7").transform.localScale = new Vector3(15f, 12.8f, 1);
        }
        else if (env.name == "14(Clone)") //骸骨群岛
        {
            go.transform.FindChild("13").transform.localScale = new Vector3(15f, 11.3f, 1);
            go.transform.FindChild("17").transform.localScale = new Vector3(15f, 12.8f, 1);
        }
        else if (env.name == "15(Clone)") //骸骨群岛
        {
            go.transform.FindChild("1").transform.localScale = new Vector3(15f, 11.3f, 1);
            go.transform.FindChild("20").transform.localScale = new Vector3(15f, 12.8f, 1);
        }
        else if (env.name == "16(Clone)") //骸骨群岛
        {
            go.transform.FindChild("19").transform.localScale = new Vector3(15f, 11.3f, 1);
            go.transform.FindChild("9").transform.localScale = new Vector3(15f, 12.8f, 1);
        }
        else if (env.name == "17(Clone)") //龙塔
        {
            go.transform.FindChild("18").transform.localScale = new Vector3(15f, 11.7f, 1);
            go.transform.FindChild("12").transform.localScale = new Vector3(15f, 12.2f, 1);
        }
        else if (env.name == "18(Clone)") //龙塔
        {
            go.transform.FindChild("17").transform.localScale = new Vector3(15f, 11.7f, 1);
            go.transform.FindChild("4").transform.localScale = new Vector3(15f, 12.2f, 1);
        }
        else if (env.name == "19(Clone)") //龙塔
        {
            go.transform.FindChild("18").transform.localScale = new Vector3(15f, 11.7f, 1);
            go.transform.FindChild("7").transform.localScale = new Vector3(15f, 12.2f, 1);
        }
        else if (env.name == "20(Clone)") //龙塔
        {
            go.transform.FindChild("16").transform.localScale = new Vector3(15f, 11.7f, 1);
            go.transform.FindChild("1").transform.localScale = new Vector3(15f, 12.2f, 1);
        }
        else if (env.name == "21(Clone)") //狩猎遗迹
        {
            go.transform.FindChild("2").transform.localScale = new Vector3(15f, 10.2f, 1);
            go.transform.FindChild("12").transform.localScale = new Vector3(15f, 13f, 1);
        }
        else if (env.name == "22(Clone)") //狩猎遗迹
        {
            go.transform.FindChild("2").transform.localScale = new Vector3(15f, 10.2f, 1);
            go.transform.FindChild("12").transform.localScale = new Vector3(15f, 13f, 1);
        }
        else if (env.name == "23(Clone)") //狩猎遗迹
        {
            go.transform.FindChild("2").transform.localScale = new Vector3(15f, 10.2f, 1);
            go.transform.FindChild("12").transform.localScale = new Vector3(15f, 13f, 1);
        }
        else if (env.name == "40(Clone)") //农场
        {
            go.transform.FindChild("29").transform.localScale = new Vector3(15f, 11.7f, 1);
            go.transform.FindChild("1").transform.localScale = new Vector3(20f, 18.5f, 1);
        }
        else if (env.name == "50(Clone)") //台球场
        {
            go.transform.FindChild("20").transform.localScale = new Vector3(15f, 15f, 1);
            go.transform.FindChild("18").transform.localScale = new Vector3(15f, 13f, 1);
        }
        else if (env.name == "51(Clone)") //温泉山庄
        {
            go.transform.FindChild("33").transform.localScale = new Vector3(15f, 15f, 1);
            go.transform.FindChild("26").transform.localScale = new Vector3(15f, 13f, 1);
        }
        else if (env.name == "52(Clone)") //农场-加农炮
        {
            go.transform.FindChild("29").transform.localScale = new Vector3(15f, 11.7f, 1);
            go.transform.FindChild("1").transform.localScale = new Vector3(20f, 18.5f, 1);
        }
        else if (env.name == "53(Clone)") //农场-加农炮
        {
            go.transform.FindChild("10").transform.localScale = new Vector3(15f, 8.88f, 1);
            go.transform.FindChild("3").transform.localScale = new Vector3(15f, 13f, 1);
        }
    }

    /// <summary>
    /// Prefab loaded by PreLoadMapRes and instantiated by CreateMap.
    /// </summary>
    public static GameObject renv;

    public static void TriggerMapStart()
    {
        // Unsubscribing first makes the start fire once for each CreateMap subscription.
        startSignal -= TriggerMapStart;
        env.transform.GetComponentInChildren<BgControl>().enabled = true;
    }

    public static void DestroyMap(object[] args)
    {
        GameObject.Destroy(env);
    }

    public static void ShowSoulJobIcon(UISprite spriteJobIcon, BingZhongType type)
    {
        // A type with no case leaves the sprite name unchanged.
        switch (HotFixTool.RenewEnum<BingZhongType>(type))
        {
            case BingZhongType.dunBu:
                spriteJobIcon.spriteName = "a";
                break;
            case BingZhongType.caoNiao:
                spriteJobIcon.spriteName = "c";
                break;
            case BingZhongType.nongFu:
                spriteJobIcon.spriteName = "b";
                break;
            case BingZhongType.zhanChe:
                spriteJobIcon.spriteName = "f";
                break;
            case BingZhongType.tuJi:
                spriteJobIcon.spriteName = "e";
                break;
            case BingZhongType.daPao:
                spriteJobIcon.spriteName = "d";
                break;
        }
    }

    public static void ShowSoulJobLabel(UILabel labelJob, BingZhongType type)
    {
        // The text id is 3095 plus the enum's numeric value; for example, value 2 reads text 3097.
        labelJob.text = GetErrCodeText(3095 + (int)HotFixTool.RenewEnum<BingZhongType>(type));
    }

    public static void ShowCrowOfTopThree(UISprite crowSprite, int rankNum)
    {
        // Hiding first keeps the crown hidden for ranks outside 1 to 3. Ranks 1 to 3 show it with
        // one of the children jin, yin or tong active, and all three children must exist.
        crowSprite.gameObject.SetActive(false); //先关闭，等按照情况读取


        switch (rankNum)
        {
            case 1:
                crowSprite.gameObject.SetActive(true);
                crowSprite.spriteName = AppConst.first;
                crowSprite.transform.Find("jin").gameObject.SetActive(true);
                crowSprite.transform.Find("yin").gameObject.SetActive(false);
                crowSprite.transform.Find("tong").gameObject.SetActive(false);
                break;
            case 2:
                crowSprite.gameObject.SetActive(true);
                crowSprite.spriteName = AppConst.second;
                crowSprite.transform.Find("jin").gameObject.SetActive(false);
                crowSprite.transform.Find("yin").gameObject.SetActive(true);
                crowSprite.transform.Find("tong").gameObject.SetActive(false);
                break;
            case 3:
                crowSprite.gameObject.SetActive(true);
                crowSprite.spriteName = AppConst.third;
                crowSprite.transform.Find("jin").gameObject.SetActive(false);
                crowSprite.transform.Find("yin").gameObject.SetActive(false);
                crowSprite.transform.Find("tong").gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// 将字符串解析为整形数组
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static List<int> GetListByStringToInt(string str)
    {
        // An empty string gives null. Other input is parsed as a JSON array; for example,
        // "[3,5,8]" gives [3, 5, 8].
        if (str != null && str.Equals(""))
            return null;
        JSONArray node = JSON.Parse(str).AsArray;
        List<int> listbyInt = new List<int>();
        foreach (JSONNode strArrayNode in node)
        {
            listbyInt.Add(strArrayNode.AsInt);
        }
        return listbyInt;
    }

    public static void ShowMotherShipPicIcon(UITexture uiTexture, int motherShipId)
    {
        // The texture path is the ship prefix, a slash and the config id.
        CfgShipVo cfgShipVo = StaticDataPool.configShipPool.GetConfigShipVo(motherShipId);
        string path = GetArrStringToString(ResourcePath.Icon.shipPrePath, "/", cfgShipVo.id.ToString());
        uiTexture.mainTexture = HotResources.Load<Texture2D>(path);
    }

    public static void ShowSoulQIcon(UI2DSprite sprite, long soulId)
    {
        // No separator is inserted, so the prefix must end with one. The same applies to the other
        // prefix-plus-id helpers below that join two pieces.
        string path =
            GetArrStringToString(ResourcePath.Icon.herosQPicprePath, soulId.ToString());
        sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowMotherSkillPicIcon(UI2DSprite sprite, int motherShipSkillId)
    {
        // The icon key is the first three digits of the skill id; for example, 10203 gives "102".
        // An id with fewer than three digits makes Substring throw. A skill missing from the
        // config clears the sprite.
        var skill = StaticDataPool.configShipSkillPool.getList().Find(t => t.skillId == motherShipSkillId);

        if (skill != null)
        {
            string iconIndex = motherShipSkillId.ToString().Substring(0, 3);

            string path =
                GetArrStringToString(ResourcePath.Icon.motherShipSkillPrePath, iconIndex);

            sprite.sprite2D = FixTool.LoadSprite(path);
        }
        else
        {
            sprite.sprite2D = null;
        }

    }

    public static void ShowGuildEmblemIcon(UI2DSprite sprite, string iconId)
    {
        string path =
             GetArrStringToString(ResourcePath.Icon.guild_emblem, iconId);
        sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowHeroSkillFlowLihui(UI2DSprite sprite, string iconId)
    {
        string path =
           GetArrStringToString(ResourcePath.Icon.battle_hero_skill_flow_lihui,iconId);
        sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowEctypeIcon(UI2DSprite sprite, int ectypeId)
    {

        // The path uses the ectype row's icon value. An unknown id leaves the sprite unchanged.
        StaticEctypeVo ectypeVo = StaticDataPool.staticEctypePool.GetVoData(ectypeId);
        if (ectypeVo != null)
        {
            string path = GetArrStringToString(ResourcePath.Icon.levelPicprePath, ectypeVo.icon.ToString());
            sprite.sprite2D = FixTool.LoadSprite(path);
        }
    }

    public static void JustShowItemIcon(UI2DSprite _sprite, int itemId)
    {
        // Plain icon load with no null check and no fragment or level overlays; ShowItemIcon adds
        // those.
        var cfgItem = StaticDataPool.configItemPool.GetConfigItemVo(itemId);
        string path = GetArrStringToString(ResourcePath.Icon.itemPicPrePath, cfgItem.icon.ToString());
        _sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowItemIcon(UI2DSprite _sprite, int itemId)
    {
        // A missing config clears the sprite. The "suipian" and "Level" overlays are looked up
        // among the sprite's siblings under its parent.
        var cfgItem = StaticDataPool.configItemPool.GetConfigItemVo(itemId);
        if (cfgItem == null)
        {
            _sprite.sprite2D = null;
        }
        else
        {
            //显示 碎片 / 能否生成 ， 如道具类型为 碎片才会出现 碎片，
            Transform labelPanelFrgmentIcon = _sprite.transform.parent.Find("suipian");
            //显示 等级 ， 如 非装备类型 则显示 等级
            Transform labelPanelLevelIcon = _sprite.transform.parent.Find("Level");
            // For the three fragment types this method only ever switches the fragment marker on,
            // never off.
            if (cfgItem.type == (int) ItemType.soulFragment || cfgItem.type == (int) ItemType.motherShipFragment ||
                cfgItem.type == (int) ItemType.fragment)
            {
                if (labelPanelFrgmentIcon != null)
                {
                    labelPanelFrgmentIcon.gameObject.SetActive(true);
                }
            }

            // For equipment, the level label shows the level of the player's stack with this item
            // id, and only when that level is above 0.
            if (Singleton<DataPool>.Instance.isEquipType(cfgItem.id))
            {
                CacheItem cacheItem = null;
                if (Singleton<DataPool>.Instance.itemsDicByItemID.ContainsKey(cfgItem.id))
                    cacheItem = Singleton<DataPool>.Instance.itemsDicByItemID[cfgItem.id];

                if (cacheItem != null)
                {//如果是装备的 展示 强化信息
                    if (labelPanelLevelIcon != null)
                    {
                        UILabel level = labelPanelLevelIcon.GetComponent<UILabel>();
                        level.gameObject.SetActive(cacheItem.level > 0 ? true : false);
                        level.text = cacheItem.level > 0 ? "" + cacheItem.level : "";
                    }
                }

            }

            // Soul fragments use the soul portrait loader with the config's icon value. Ship
            // fragments use the ship portrait path with a slash. Everything else uses the item
            // icon prefix with no slash.
            if (cfgItem.type == (int)ItemType.soulFragment)
            {
                ShowSoulQIcon(_sprite, cfgItem.icon);
            }
            else if (cfgItem.type == (int)ItemType.motherShipFragment)
            {
                string path = ResourcePath.Icon.motherShipQPicprePath + "/" + cfgItem.icon;
                _sprite.sprite2D = FixTool.LoadSprite(path);
            }
            else
            {
                string path = GetArrStringToString(ResourcePath.Icon.itemPicPrePath, cfgItem.icon.ToString());
                _sprite.sprite2D = FixTool.LoadSprite(path);
            }
        }
    }

    public static void ShowShipEquipIcon(UI2DSprite sprite, int shipEquipId)
    {
        // The dictionary indexer throws for an unknown ship-equip id.
        var shipEquipVo = StaticDataPool.configShipEquipPool._datapool[shipEquipId];
        string path = GetArrStringToString(ResourcePath.Icon.shipEquipPrePath, shipEquipVo.icon.ToString());
        sprite.sprite2D = FixTool.LoadSprite(path);
    }

    /// <summary>
    /// An unmatched quality returns new Color(), which is fully transparent black. The matched
    /// cases use the three-argument constructor, which sets alpha to 1.
    /// </summary>
    private static Color SetQualityColor(int quality)
    {
        Color color = new Color();

        switch (quality)
        {
            case (int) ItemQuality.white://白
                color = new Color(255 / 255.0f, 255 / 255.0f, 255 / 255.0f);
                break;
            case (int) ItemQuality.green: //绿
                color = new Color(180 / 255.0f, 255 / 255.0f, 50 / 255.0f);
                break;
            case (int) ItemQuality.blue: //蓝
                color = new Color(0 / 255.0f, 200 / 255.0f, 255 / 255.0f);
                break;
            case (int) ItemQuality.violet: //紫
                color = new Color(255 / 255.0f, 100 / 255.0f, 255 / 255.0f);
                break;
            case (int) ItemQuality.orange: //橙
                color = new Color(255 / 255.0f, 180 / 255.0f, 50 / 255.0f);
                break;
        }

        return color;
    }

    public static void ShowQualityIcon(UI2DSprite sprite, int quality)
    {
        // A null sprite is ignored.
        if (sprite != null) sprite.color = SetQualityColor(quality);
    }
    /// <summary>
    /// The dictionary indexer throws for an unknown id. The tint comes from SetQualityColor.
    /// </summary>
    public static void ShowShipEquipQualityIcon(UI2DSprite sprite, int shipEquipId)
    {
        var shipEquipVo = StaticDataPool.configShipEquipPool._datapool[shipEquipId];
        sprite.color = SetQualityColor(shipEquipVo.quality);
    }

    public static void ShowItemQualityIcon(UI2DSprite sprite, int itemId)
    {
        ConfigItemVo cfgItemVo = StaticDataPool.configItemPool.GetConfigItemVo(itemId);
        // The frame path ends with "itemkuang" followed by the item's quality; for example,
        // quality 4 gives ".../itemkuang4".
        string path = GetArrStringToString(ResourcePath.Icon.Itembg, "/itemkuang", cfgItemVo.quality.ToString());
        sprite.sprite2D = FixTool.LoadSprite(path);
    }
    /// <summary>
    /// Uses the given number directly as the frame suffix, without a config lookup.
    /// </summary>
    public static void ShowItemQualityIcon1(UI2DSprite sprite, int itemId)
    {  
        string path = GetArrStringToString(ResourcePath.Icon.Itembg, "/itemkuang", itemId.ToString());
        sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowEventChapterBg(UI2DSprite _sprite, int eventId)
    {
        string path = GetArrStringToString(ResourcePath.Icon.eventChapterBgPrePath, "/",
            eventId.ToString());
        _sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowHeadFrame(UI2DSprite _sprite, int headframe)
    {
        string path = GetArrStringToString(ResourcePath.Icon.headFrameIconprePath, "/", headframe.ToString());
        _sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowMoneyIcon(UI2DSprite _sprite, MoneyType moneyType)
    {
        // The enum member's name is used as the file name.
        var path = ResourcePath.Icon.money + "/" + moneyType.ToString();
        _sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowMotherShipQPicIcon(UI2DSprite sprite, long motherShipId)
    {
        CfgShipVo cfgShipVo = StaticDataPool.configShipPool.GetConfigShipVo((int)motherShipId);
        string path = ResourcePath.Icon.motherShipQPicprePath + "/" + cfgShipVo.id;
        sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowMoterShipEquipBuffSortIcon(UI2DSprite sprite, ShipBuffType shipBuffTpye)
    {
        string path = ResourcePath.Icon.shipEquipBuffSortPrePath + "/" + shipBuffTpye.ToString();
        sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowMoterShipEquipBuffIcon(UI2DSprite sprite, ShipEquipBuffType shipBuffTpye)
    {
        string path = ResourcePath.Icon.motherShipEquipBuffPrePath + "/" + shipBuffTpye.ToString();
        sprite.sprite2D = FixTool.LoadSprite(path);
    }

    /// <summary>
    /// 显示VIP featuercheck
    /// </summary>
    /// <param name="_sprite"></param>
    /// <param name="id"></param>
    public static void ShowRearcheVo(UI2DSprite _sprite,int id)
    {
        // The path is the VIP store prefix, a slash and the id.
        var path = string.Concat(ResourcePath.Icon.vip_store_icon, "/", id);
        _sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowTitleIcon(UI2DSprite _sprite, int title)
    {
        string path = ResourcePath.Icon.titleIconprePath + "/" + title;
        _sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowMotherShipEquipBuffIconById(UI2DSprite sprite, int shipBuffId)
    {
        var buff = StaticDataPool.configShipBuffPool._datapool[shipBuffId];

        string path = ResourcePath.Icon.motherShipEquipBuffPrePath + "/" + buff.icon;

        sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowShipDurable(UILabel lab, long ShipDBid)
    {
        Ship ship = Singleton<ShipMgr>.Instance.GetByDBID(ShipDBid);
        // Durability above 50 is green, 11 to 50 yellow, and 10 or less red; for example, 50 shows
        // yellow. The [-] closes the colour before " /", so the maximum shows in the label's
        // default colour.
        var colour = ship.durable > 10 ? ship.durable > 50 ? "[00ff00]" : "[ffff00]" : "[ff0000]";
        lab.text = FixTool.GetArrStringToString(colour, ship.durable.ToString(), "[-] /", ship.vo.durable.ToString());
    }

    public static uint GetSoulRefactorSurplusNum(CacheSoul cacheSoul)
    {
        // With start level A (const 93), end level B (const 94) and step S (const 58), the count
        // is (min(level, B) − A) / S + 1 − refactor_num using integer division, and 0 below A. For
        // example, A=20, B=80, S=10, level 45 and refactor_num 2 give 25/10 + 1 − 2 = 1.
        uint surprusNum = 0;
        if (cacheSoul.level >= GetConstForClientValue(93) && cacheSoul.level <= GetConstForClientValue(94))
            surprusNum =
                (uint)
                    ((cacheSoul.level - GetConstForClientValue(93))/GetConstForClientValue(58) + 1 -
                     cacheSoul.refactor_num);
        else if (cacheSoul.level > GetConstForClientValue(94))
        {
            surprusNum =
                (uint)
                    ((GetConstForClientValue(94) - GetConstForClientValue(93)) / GetConstForClientValue(58) + 1 - cacheSoul.refactor_num);
        }
            
        else
            surprusNum = 0;

        return surprusNum;
    }

    /// <summary>
    /// 单行生成拖拽道具框并初始化异步 排序可起效array里面必须存储object类型   单行显示
    /// </summary>
    /// <param name="scoreGrid"></param>
    /// <param name="array"></param>
    /// <param name="prefabPath"></param>
    public static void SpawnDragItemsOnce(UIGrid scoreGrid, System.Collections.ArrayList array, string prefabPath,float scaleRate,
        Action<DragItemPanel> callBackWhenSpawn = null, Action allFinishedSignal = null)
    {
        // Synchronous and append-only: existing children stay, and new cells are added after them.
        // A single Reposition runs before the finished callback.
        for (int i = 0; i < array.Count; i++)
        {
            GameObject child = null;
            child = AddChild(scoreGrid.gameObject, prefabPath);

            child.transform.name += i;
            child.transform.localScale *= scaleRate;
            DragItemPanel dragItem = child.GetComponent<DragItemPanel>();
            dragItem.InitModel(array[i]);
            dragItem.TriggeriInitModelSignal();
            if (callBackWhenSpawn != null)
                callBackWhenSpawn(dragItem);
        }

        scoreGrid.Reposition();

        if (allFinishedSignal != null)
            allFinishedSignal();
    }

    /// <summary>
    /// 单行生成拖拽道具框并初始化异步 排序可起效array里面必须存储object类型   单行显示
    /// </summary>
    /// <param name="scoreGrid"></param>
    /// <param name="array"></param>
    /// <param name="prefabPath"></param>
    public static void SpawnDragItemsOnce_Reuse(UIGrid scoreGrid, System.Collections.ArrayList array,
        string prefabPath, float scaleRate,
        Action<DragItemPanel> callBackWhenSpawn = null, Action allFinishedSignal = null)
    {
        // 多余的销毁
        for (int i = scoreGrid.transform.childCount - 1; array.Count <= i ; i--)
            GameObject.Destroy(scoreGrid.transform.GetChild(i).gameObject);

        // The loop above destroys children whose index is at or past the array's length. Unity
        // defers Object.Destroy to the end of the frame, so those objects still count as children
        // here. Children with a lower index are reinitialised with the new elements, and AddChild
        // supplies only the missing ones.
        for (int i = 0; i < array.Count; i++)
        {
            GameObject child = null;
            if (scoreGrid.transform.childCount > i)
                child = scoreGrid.GetChild(i).gameObject;
            else
                child = AddChild(scoreGrid.gameObject, prefabPath);

            child.transform.name += i;
            child.transform.localScale *= scaleRate;
            DragItemPanel dragItem = child.GetComponent<DragItemPanel>();
            dragItem.InitModel(array[i]);
            dragItem.TriggeriInitModelSignal();
            if (callBackWhenSpawn != null)
                callBackWhenSpawn(dragItem);
        }

        scoreGrid.Reposition();

        if (allFinishedSignal != null)
            allFinishedSignal();
    }

    /// <summary>
	/// 多行生成拖拽道具框并初始化异步
	/// </summary>
	/// <param name="grid"></param>
	/// <param name="arrays"></param>
	/// <param name="prefabPath"></param>
    public static IEnumerator SpawnDrag2dArrayItems(UIGrid grid, string rowPrefabPath, System.Collections.ArrayList[] arrays, string prefabPath,float scaleRate, Action<DragItemPanelList> callBackWhenRowSpawn = null, Action callBackWhenAllFinished = null)
    {
        // Closes the existing rows and yields to end of frame before spawning. Each row is built
        // from rowPrefabPath, and its own UIGrid is filled synchronously by SpawnDragItemsOnce
        // with the row's callbacks. One more end-of-frame wait comes before the outer grid is laid
        // out and the final callback runs.
        if (grid.GetChildList().size != 0)
        {
            foreach (Transform item in grid.transform)
            {
                item.GetComponent<DragItemPanelList>().Close();
            }
            yield return new WaitForEndOfFrame();
        }


        for (int i = 0; grid != null && arrays != null && i < arrays.Length; i++)
        {
            GameObject child = AddChild(grid.gameObject, rowPrefabPath);
            child.transform.name += i;
            DragItemPanelList panellist = child.GetComponent<DragItemPanelList>();

            UIGrid rowGrid = panellist.GetComponent<UIGrid>();
            SpawnDragItemsOnce(rowGrid, arrays[i], prefabPath,scaleRate, panellist.CallBackWhenItemSpawn, panellist.CallBackWhenRowFinished);

            if (callBackWhenRowSpawn != null)
                callBackWhenRowSpawn(child.GetComponent<DragItemPanelList>());
        }
        yield return new WaitForEndOfFrame();
        grid.Reposition();
        if (callBackWhenAllFinished != null)
            callBackWhenAllFinished();
    }

    /// <summary>
    /// 多行生成拖拽道具框并初始化异步
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="arrays"></param>
    /// <param name="prefabPath"></param>
    public static IEnumerator SpawnDrag2dArrayItems_Reuse(UIGrid grid, string rowPrefabPath,
        System.Collections.ArrayList[] arrays, string prefabPath, float scaleRate,
        Action<DragItemPanelList> callBackWhenRowSpawn = null, Action callBackWhenAllFinished = null)
    {
        // Closes only the rows whose index is at or past arrays.Length. Rows below that index are
        // reused through SpawnDragItemsOnce_Reuse, and AddChild adds any rows still missing.
        if (grid.GetChildList().size != 0)
        {
            // 多余的销毁
            if (arrays != null)
            {
                for (int i = grid.transform.childCount - 1; arrays.Length <= i; i--)
                    grid.transform.GetChild(i).GetComponent<DragItemPanelList>().Close();
            }
           
            yield return new WaitForEndOfFrame();
        }


        for (int i = 0; grid != null && arrays != null && i < arrays.Length; i++)
        {
            GameObject child = null;
            if (grid.transform.childCount > i)
                child = grid.GetChild(i).gameObject;
            else
                child = AddChild(grid.gameObject, rowPrefabPath);

            child.transform.name += i;
            DragItemPanelList panellist = child.GetComponent<DragItemPanelList>();

            UIGrid rowGrid = panellist.GetComponent<UIGrid>();
            SpawnDragItemsOnce_Reuse(rowGrid, arrays[i], prefabPath, scaleRate, panellist.CallBackWhenItemSpawn,
                panellist.CallBackWhenRowFinished);

            if (callBackWhenRowSpawn != null)
                callBackWhenRowSpawn(child.GetComponent<DragItemPanelList>());
        }

        yield return new WaitForEndOfFrame();
        grid.Reposition();
        if (callBackWhenAllFinished != null)
            callBackWhenAllFinished();
    }

    /// <summary>
	/// 生成拖拽道具框并初始化异步 排序可起效array里面必须存储object类型
	/// </summary>
	/// <param name="scoreGrid"></param>
	/// <param name="array"></param>
	/// <param name="prefabPath"></param>
    public static IEnumerator SpawnDragItems(UIGrid scoreGrid, System.Collections.ArrayList array, string prefabPath, float scaleRate = 1f, Action<DragItemPanel> callBackWhenSpawn = null, Action allFinishedSignal = null,bool isClear = true)
	{
		// 如果已经有了，先移除
		if (isClear)
		{
			// Clearing happens before the null checks. A null grid or array ends the coroutine
			// after the clear without calling allFinishedSignal. Unlike the synchronous version,
			// children get no index suffix on their names.
			foreach (Transform item in scoreGrid.transform)
			{
				item.GetComponent<DragItemPanel>().Close();
			}
			yield return new WaitForEndOfFrame();
		}

        if (scoreGrid == null)
            yield break;

        if (array == null)
            yield break;

		for (int i = 0; i < array.Count; i++)
		{
			GameObject child = AddChild(scoreGrid.gameObject, prefabPath);
			DragItemPanel dragItem = child.GetComponent<DragItemPanel>();
            child.transform.localScale *= scaleRate;
			dragItem.InitModel(array[i]);
			dragItem.TriggeriInitModelSignal();
			if (callBackWhenSpawn != null)
				callBackWhenSpawn(dragItem);
		}

		// Layout and the finished callback wait until the end of the frame after the items are
		// initialised.
		yield return new WaitForEndOfFrame();

        if (scoreGrid != null)
        {
            scoreGrid.Reposition();
            scoreGrid.repositionNow = true;
        }

		if (scoreGrid != null && array != null)
			if (allFinishedSignal != null)
				allFinishedSignal();
	}

    /// <summary>
    /// 生成拖拽道具框并初始化异步 排序可起效array里面必须存储object类型
    /// </summary>
    /// <param name="scoreGrid"></param>
    /// <param name="array"></param>
    /// <param name="prefabPath"></param>
    public static IEnumerator SpawnDragItems_Reuse(UIGrid scoreGrid, System.Collections.ArrayList array, string prefabPath, float scaleRate, Action<DragItemPanel> callBackWhenSpawn = null, Action allFinishedSignal = null)
    {
        // A null grid or array ends the coroutine before any child is touched. The loop closes
        // every existing child, walking down from the last index.
        if (scoreGrid == null)
            yield break;

        if (array == null)
            yield break;

        int childCount = scoreGrid.transform.childCount;

        for (int i = childCount - 1; 0 <= i; i--) {scoreGrid.transform.GetChild(i).GetComponent<DragItemPanel>().Close(); childCount--;}


        for (int i = 0; i < array.Count; i++)
        {
            GameObject child  = null;

            if (i >= childCount)
            {
                childCount++;
                child = AddChild(scoreGrid.gameObject, prefabPath);
            }
            else
                child = scoreGrid.transform.GetChild(i).gameObject;

            DragItemPanel dragItem = child.GetComponent<DragItemPanel>();
            child.transform.localScale *= scaleRate;
            dragItem.InitModel(array[i]);
            dragItem.TriggeriInitModelSignal();
            if (callBackWhenSpawn != null)
                callBackWhenSpawn(dragItem);
        }

        yield return new WaitForEndOfFrame();

        if (scoreGrid != null)
        {
            scoreGrid.Reposition();
            scoreGrid.repositionNow = true;
        }

        if (scoreGrid != null && array != null)
            if (allFinishedSignal != null)
                allFinishedSignal();
    }

    /// <summary>
    /// 生成拖拽道具框并初始化异步 排序可起效array里面必须存储object类型
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="array"></param>
    /// <param name="prefabPath"></param>
    public static IEnumerator SpawnDragItems(Transform parent, System.Collections.ArrayList array, string prefabPath, float scaleRate, Action<DragItemPanel> callBackWhenSpawn = null, Action allFinishedSignal = null,bool isClear = true)
    {
        
        // 如果已经有了，先移除
        if (isClear)
        {
            // For a plain Transform parent, no layout step runs. The finished callback still waits
            // one end of frame after spawning.
            foreach (Transform item in parent)
            {
                item.GetComponent<DragItemPanel>().Close();
            }
            yield return new WaitForEndOfFrame();
        }


        for (int i = 0; parent != null && array != null && i < array.Count; i++)
        {
            GameObject child = AddChild(parent.gameObject, prefabPath);
            DragItemPanel dragItem = child.GetComponent<DragItemPanel>();
            child.transform.name += i;
            child.transform.localScale *= scaleRate;
            dragItem.InitModel(array[i]);
            dragItem.TriggeriInitModelSignal();
            if (callBackWhenSpawn != null)
                callBackWhenSpawn(dragItem);
        }

        yield return new WaitForEndOfFrame();

        if (parent != null && array != null)
            if (allFinishedSignal != null)
                allFinishedSignal();
    }


    /// <summary>
    /// Scratch list for the UITable overload, holding that table's previous children so they can be
    /// reused by index. It is cleared at the start of each run.
    /// </summary>
    private static ArrayList dragList = new ArrayList();

    public static IEnumerator SpawnDragItems(UITable scoreGrid, System.Collections.ArrayList array,
        string prefabPath, float scaleRate, Action<DragItemPanel> callBackWhenSpawn = null, Action allFinishedSignal = null)
    {
        // 如果已经有了，先移除
        dragList.Clear();
        // Children are deactivated, not closed, and kept in dragList. Children up to the array's
        // length are reactivated and reused; the rest stay inactive. For example, 5 existing
        // children with 3 elements reuse children 0 to 2 and leave 3 and 4 hidden.
        for (int i = 0; i < scoreGrid.transform.childCount; i++)
        {
            dragList.Add(scoreGrid.transform.GetChild(i));
            scoreGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        yield return new WaitForEndOfFrame();

        for (int i = 0; scoreGrid != null && array != null && i < array.Count; i++)
        {
            GameObject child;
            if (i < dragList.Count)
            {
                child = (dragList[i] as Transform).gameObject;
                child.SetActive(true);
            }
            else
            {
                child = AddChild(scoreGrid.gameObject, prefabPath);
            }
            child.transform.name = child.transform.name;
            child.transform.localScale *= scaleRate;
            DragItemPanel dragItem = child.GetComponent<DragItemPanel>();
            dragItem.InitModel(array[i]);
            dragItem.TriggeriInitModelSignal();
            if (callBackWhenSpawn != null)
                callBackWhenSpawn(dragItem);
        }

        // Here Reposition runs before the final end-of-frame wait, the reverse of the UIGrid
        // overload's order.
        if (scoreGrid != null)
        {
            scoreGrid.Reposition();
            scoreGrid.repositionNow = true;
        }

        yield return new WaitForEndOfFrame();


        if (scoreGrid != null && array != null)
            if (allFinishedSignal != null)
                allFinishedSignal();
    }

    /// <summary>
    /// 将奖励JSON字符串解析为CommonReward
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    public static CommonReward ParseReward(string content,int item_limit=int.MaxValue)
    {
        // item_limit counts entries across items, souls, ships and shipequip, in that order. For
        // example, a limit of 3 with 2 items and 2 souls keeps both items and 1 soul. The items
        // loop adds before it checks, so a limit of 0 still admits the first item, while the later
        // lists test the limit before their loops.
        JSONNode rewardNode = JSON.Parse(content);

        CommonReward reward = new CommonReward(); 

        if (rewardNode["energy"] != null)
            reward.energy = rewardNode["energy"].AsInt;

        if (rewardNode["gold"] != null)
            reward.gold = rewardNode["gold"].AsInt;

        if (rewardNode["diamond"] != null)
            reward.diamond = rewardNode["diamond"].AsInt;

        if (rewardNode["jade"] != null)
            reward.jade = rewardNode["jade"].AsInt;

        if (rewardNode["arenaScore"] != null)
            reward.arenaScore = rewardNode["arenaScore"].AsInt;

        int pondomCount = 0;

        if (rewardNode["items"] != null)
        {
            foreach (JSONNode strArrayNode in rewardNode["items"].AsArray)
            {
                    // Item types 13 and 19 keep their num. Other ids keep num unless isEquipType
                    // accepts them, which gives num 0. Every item id must resolve through
                    // getItemVo.
                    int itemId = strArrayNode["id"].AsInt;

                    if(Singleton<DataPool>.Instance.getItemVo(itemId).type == 13)
                    {
                        reward.item.Add(new ItemDrop() { type = 0, itemId = strArrayNode["id"].AsInt, num = strArrayNode["num"].AsInt });
                    }else if(Singleton<DataPool>.Instance.getItemVo(itemId).type == 19)
                    {
                        reward.item.Add(new ItemDrop() { type = 0, itemId = strArrayNode["id"].AsInt, num = strArrayNode["num"].AsInt });
                    }else
                    {
                        if (Singleton<DataPool>.Instance.isEquipType(itemId))
                        {
                            reward.item.Add(new ItemDrop() { type = 0, itemId = strArrayNode["id"].AsInt, num = 0 });
                        }
                        else
                        {
                            reward.item.Add(new ItemDrop() { type = 0, itemId = strArrayNode["id"].AsInt, num = strArrayNode["num"].AsInt });
                        }
                    }
                      
                pondomCount++;

                if (pondomCount >= item_limit)
                        break;
            }
        }

        if (rewardNode["souls"] != null && pondomCount < item_limit)
        {
            foreach (JSONNode strArrayNode in rewardNode["souls"].AsArray)
            {
                // Souls become drop type 1 and ships drop type 2, each with num 1. Ship equipment
                // becomes drop type 3 and keeps its num.
                reward.item.Add(new ItemDrop() { type = 1, itemId = strArrayNode["id"].AsInt, num = 1, frag = 0 });
                pondomCount++;
                if (pondomCount >= item_limit)
                    break;
            }
        }
        if (rewardNode["ships"] != null && pondomCount < item_limit)
        {
            foreach (JSONNode strArrayNode in rewardNode["ships"].AsArray)
            {
                reward.item.Add(new ItemDrop() { type = 2, itemId = strArrayNode["id"].AsInt, num = 1, frag = 0 });
                pondomCount++;
                if (pondomCount >= item_limit)
                    break;
            }
        }
        if (rewardNode["shipequip"] != null && pondomCount < item_limit)
        {
            foreach (JSONNode strArrayNode in rewardNode["shipequip"].AsArray)
            {
                reward.item.Add(new ItemDrop() { type = 3, itemId = strArrayNode["id"].AsInt, num = strArrayNode["num"].AsInt});
                pondomCount++;
                if (pondomCount >= item_limit)
                    break;
            }
        }
        return reward;
    }

    /// <summary>
    /// 生成reward的広集合
    /// </summary>
    /// <param name="reward"></param>
    /// <returns></returns>
    public static ArrayList ParseArrayList(CommonReward reward)
    {
        // Each entry is an object pair of a BoxRewardType and a value, which
        // DragItemPanel.InitModel receives. Nonzero currencies come first, in the order energy,
        // gold, diamond, jade, arenaScore, then every drop. goldMulti is not included. For
        // example, gold 500 plus one drop gives [[gold, 500], [item, drop]].
        ArrayList array = new ArrayList();

        if (reward.energy != 0)
        {
            array.Add(new object[] { BoxRewardType.energy, reward.energy });
        }

        if (reward.gold != 0)
            array.Add(new object[] { BoxRewardType.gold, reward.gold });

        if (reward.diamond != 0)
            array.Add(new object[] { BoxRewardType.diamond, reward.diamond });

        if (reward.jade != 0)
            array.Add(new object[] { BoxRewardType.jade, reward.jade });

        if (reward.arenaScore != 0)
            array.Add(new object[] { BoxRewardType.arenaScore, reward.arenaScore });

        foreach (ItemDrop _id in reward.item)
        {
            array.Add(new object[] { BoxRewardType.item, _id });
        }

        return array;
    }

    public static void ShowCommonReward(UIGrid grid, string content,int item_limit=int.MaxValue)
    {
        // Parses the JSON with the given item limit, then shows the reward as a single row.
        CommonReward reward=ParseReward(content, item_limit);

        ShowCommonReward(grid, reward);
    }

    public static void ShowCommonReward(UIGrid grid, CommonReward reward)
    {
        // Single-row form: rowLength is passed as -1 and is not read when needArray is false.
        ShowCommonReward(grid, reward, false, -1);
    }

    public static void ShowCommonReward_Reuse(UIGrid grid, CommonReward reward)
    {
        // Single-row form of the reuse path.
        ShowCommonReward_Reuse(grid, reward, false, -1);
    }

    public static void ShowItems(Transform parent, CommonReward reward)
    {
        // Starts the Transform overload on GameMain.Instance at scale 1; the spawned cells are not
        // laid out by a grid.
        ArrayList array = ParseArrayList(reward);
        string pool = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang_list;
        string daojukuang = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang;
        GameMain.Instance.StartCoroutine(SpawnDragItems(parent, array, daojukuang,1f));
    }

    public static void ShowItemsScale(Transform parent, CommonReward reward,float scale)
    {
        // Same as ShowItems, with a caller-chosen scale.
        ArrayList array = ParseArrayList(reward);
        string pool = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang_list;
        string daojukuang = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang;
        GameMain.Instance.StartCoroutine(SpawnDragItems(parent, array, daojukuang, scale));
    }

    public static void ShowCommonReward(UIGrid grid, CommonReward reward,bool needArray, int rowLength)
    {
        //重合同类型的道具
        CommonReward compactReward=new CommonReward();
        compactReward.diamond = reward.diamond;
        compactReward.gold = reward.gold;
        compactReward.arenaScore = reward.arenaScore;
        compactReward.energy = reward.energy;
        compactReward.jade = reward.jade;
        compactReward.goldMulti = reward.goldMulti;

        if(reward.item!=null)
        {
            for(int i=0;i<reward.item.Count;i++)
            {
                bool divideFlg = false;
                for(int j=0;j< compactReward.item.Count;j++)
                {
                    if(compactReward.item[j].itemId==reward.item[i].itemId)
                    {
                        compactReward.item[j].num += reward.item[i].num;
                        divideFlg = true;
                        break;
                    }
                }
                if(!divideFlg)
                {
                    compactReward.item.Add(reward.item[i]);
                }
            }
        }


        ArrayList array = ParseArrayList(compactReward);
        string pool = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang_list;
        string daojukuang = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang;
        // With needArray set, the pairs are split into rows of rowLength and shown as rows. An
        // empty reward spawns nothing and leaves the grid's current children in place. Without
        // needArray, everything goes into one grid.
        if(needArray)
        {
            if (array.Count > 0)
            {
                object[][] tmpObjs = FixUtil.SpliteToArrays_CertainCols(array.ToArray(), rowLength);
                ArrayList[] tmpArray = new ArrayList[tmpObjs.Length];
                for (int i = 0; i < tmpObjs.Length; i++)
                {
                    tmpArray[i] = new ArrayList();
                    for (int j = 0; j < tmpObjs[i].Length; j++)
                    {
                        tmpArray[i].Add(tmpObjs[i][j]);
                    }
                }
                GameMain.Instance.StartCoroutine(SpawnDrag2dArrayItems(grid, pool, tmpArray, daojukuang,1f));
            }
        }else
        {
            GameMain.Instance.StartCoroutine(SpawnDragItems(grid, array, daojukuang,1f));
        }
    }

    public static void ShowCommonReward_Reuse(UIGrid grid, CommonReward reward, bool needArray, int rowLength)
    {
        //重合同类型的道具
        CommonReward compactReward = new CommonReward();
        // Same merge as ShowCommonReward, including the change to the caller's first drop of each
        // item id.
        compactReward.diamond = reward.diamond;
        compactReward.gold = reward.gold;
        compactReward.arenaScore = reward.arenaScore;
        compactReward.energy = reward.energy;
        compactReward.jade = reward.jade;
        compactReward.goldMulti = reward.goldMulti;

        if (reward.item != null)
        {
            for (int i = 0; i < reward.item.Count; i++)
            {
                bool divideFlg = false;
                for (int j = 0; j < compactReward.item.Count; j++)
                {
                    if (compactReward.item[j].itemId == reward.item[i].itemId)
                    {
                        compactReward.item[j].num += reward.item[i].num;
                        divideFlg = true;
                        break;
                    }
                }
                if (!divideFlg)
                {
                    compactReward.item.Add(reward.item[i]);
                }
            }
        }


        ArrayList array = ParseArrayList(compactReward);
        string pool = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang_list;
        string daojukuang = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang;
        // Same row split as ShowCommonReward, but routed to the reuse coroutines, which keep
        // existing cells where they can.
        if (needArray)
        {
            if (array.Count > 0)
            {
                object[][] tmpObjs = FixUtil.SpliteToArrays_CertainCols(array.ToArray(), rowLength);
                ArrayList[] tmpArray = new ArrayList[tmpObjs.Length];
                for (int i = 0; i < tmpObjs.Length; i++)
                {
                    tmpArray[i] = new ArrayList();
                    for (int j = 0; j < tmpObjs[i].Length; j++)
                    {
                        tmpArray[i].Add(tmpObjs[i][j]);
                    }
                }
                GameMain.Instance.StartCoroutine(SpawnDrag2dArrayItems_Reuse(grid, pool, tmpArray, daojukuang, 1f));
            }
        }
        else
        {
            GameMain.Instance.StartCoroutine(SpawnDragItems_Reuse(grid, array, daojukuang, 1f));
        }
    }


    public static GameObject SpawnItemGrid(GameObject parent)
    {
        // The cell's collider is disabled so the cell does not take clicks.
        string daojukuang = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang;

        GameObject item = AddChild(parent, daojukuang);
        item.GetComponent<Collider>().enabled = false;
        return item;
    }

    public static void ShowSoulStar(starManager hero_star_view_mgr, int heroId, int curStar )
    {
        // The shown star count is capped at soulMaxQuality. The first curStar stars get the
        // "star1" sprite; for example, a curStar above the cap fills all cap stars.
        if (curStar <= SystemDataContant.soulMaxQuality)
        {
            hero_star_view_mgr.SetStar(curStar);
            for (int i = 0; i < curStar; i++)
            {
                hero_star_view_mgr.starts[i].GetComponent<UISprite>().spriteName = "star1";
            }
        }
        else
        {
            hero_star_view_mgr.SetStar(SystemDataContant.soulMaxQuality);
            for (int i = 0; i < SystemDataContant.soulMaxQuality; i++)
            {
                hero_star_view_mgr.starts[i].GetComponent<UISprite>().spriteName = "star1";
            }
        }
    }

    public static void ShowHeadFrameIcon(UI2DSprite _sprite, int headframe)
    {
    }

    public static void ShowSoulIcon(UI2DSprite _sprite, int soulId)
    {
        // The path is the portrait prefix, a slash and the soul id.
        string path = FixTool.GetArrStringToString(ResourcePath.Icon.jiNiangprePath, "/", soulId.ToString());
        _sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowdataSoulIcon(UI2DSprite _sprite, int soulId)
    {
        // Same path shape as ShowSoulIcon, using a different prefix.
        var path = FixTool.GetArrStringToString(ResourcePath.Icon.datajiNiangprePath, "/", soulId.ToString());
        _sprite.sprite2D = FixTool.LoadSprite(path);
    }

    //添加个框每个人武将都不一样所以根据等级来会更准确

    public static void AddLoadSoulkuang(UI2DSprite _sprite, int level)
    {
        // The frame path is "Icon/kuang/" followed by the level.
        var path = FixTool.GetArrStringToString("Icon/kuang", "/", level.ToString());
        _sprite.sprite2D = FixTool.LoadSprite(path);
    }

    public static void ShowSoulQQualityIcon(UI2DSprite _sprite, long soulId)
    {
        ConfigHeroVo configHeroVo = null;
        // The same number is first matched as an owned hero's db id, whose current quality is
        // used. Failing that, it is used as a config hero id, whose base quality is used.
        CacheSoul cacheSoul = Singleton<DataPool>.Instance.herosDic.Values.Where(t => t.id == soulId).FirstOrDefault();

        if (cacheSoul != null)
            ShowQualityIcon(_sprite, cacheSoul.quality);
        else
        {
            configHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo((int)soulId);
            ShowQualityIcon(_sprite, configHeroVo.quality);
        }
    }

    public static void ShowTowerEventIcon(UI2DSprite _sprite, int eventId)
    {
        // The path is the tower-event prefix, a slash and the event id.
        string path = string.Concat(ResourcePath.Icon.towerEventPrePath, "/", eventId);
        _sprite.sprite2D = FixTool.LoadSprite(path);
    }

    //初始化按钮
    public static void RegisterBtn(Transform t, string path, Action call)
    {
        // A null transform is ignored. If no UIButton is found at the path, one is added to t
        // itself. Each call appends another click handler, so registering twice runs call twice.
        if (!t) return;
        UIButton btn = t.FindChild<UIButton>(path);
        if (!btn)
            btn = t.gameObject.AddComponent<UIButton>();
        btn.onClick.Add(new EventDelegate(() => { call(); }));
    }

    public static void RegisterToggle(Transform t, string path, Action call)
    {
        // Same pattern for UIToggle. onChange fires on both checking and unchecking.
        if (!t) return;
        UIToggle toggle = t.FindChild<UIToggle>(path);
        if (!toggle)
            toggle = t.gameObject.AddComponent<UIToggle>();
        toggle.onChange.Add(new EventDelegate(() => { call(); }));
    }

    public static void ShowMotherShipQQualityPicIcon(UI2DSprite sprite, long motherShipId)
    {
        // The tint comes from the ship config's quality through SetQualityColor.
        CfgShipVo cfgShipVo = StaticDataPool.configShipPool.GetConfigShipVo((int)motherShipId);
        ShowQualityIcon(sprite, cfgShipVo.quality);
    }

    public static string GetRewardNameAndNum(string reward)
    {
        // Produces plain text with one "<label><amount>。" entry per reward, using the hardcoded
        // labels. Only item drops of type 0 are written, as name, count and "个。", so soul, ship
        // and ship-equip drops add nothing.
        StringBuilder str = new StringBuilder();
        CommonReward commonReward = ParseReward(reward, Int32.MaxValue);
        ArrayList arList = ParseArrayList(commonReward);
        for (int i = 0; i < arList.Count; i++)
        {
            object[] obj = (object[])arList[i];
            BoxRewardType rewardType = (BoxRewardType)obj[0];
            if (rewardType != BoxRewardType.item)
            {
                switch (rewardType)
                {
                    case BoxRewardType.energy://体力
                        str.Append("体力");
                        break;
                    case BoxRewardType.gold://金币
                        str.Append("金币");
                        break;
                    case BoxRewardType.diamond://钻石
                        str.Append("钻石");
                        break;
                    case BoxRewardType.jade://星尘
                        str.Append("星尘");
                        break;
                    case BoxRewardType.arenaScore://军功
                        str.Append("军功");
                        break;
                    case BoxRewardType.gaodaMetal:
                        str.Append("高达尼姆合金");
                        break;
                }
                str.Append(obj[1]);
                str.Append('。');
            }
            else
            {
                ItemDrop item = (ItemDrop)obj[1];
                switch (item.type)
                {
                    case 0://道具
                        {
                            ConfigItemVo cfgItemVo = StaticDataPool.configItemPool.GetConfigItemVo(item.itemId);
                            str.Append(cfgItemVo.name);
                            str.Append(item.num);
                            str.Append("个。");
                        }
                        break;
                }
            }
        }
        return str.ToString();
    }

    public static IEnumerator SpawnDragItemsWithNoGridSort(Transform scoreGrid, System.Collections.ArrayList array, string prefabPath,float scaleRate, Action<DragItemPanel> callBackWhenSpawn = null, Action allFinishedSignal = null)
    {
        // 如果已经有了，先移除
        for (int i = scoreGrid.childCount - 1; 0 <= i; i--)
            scoreGrid.GetChild(i).GetComponent<DragItemPanel>().Close();

        // Closes the existing children and waits a frame. It then spawns without
        // TriggeriInitModelSignal and without any layout call. The array must be non-null.
        yield return new WaitForEndOfFrame();

        for (int i = 0; i < array.Count; i++)
        {
            GameObject child = AddChild(scoreGrid.gameObject, prefabPath);

            child.transform.name += i;
            child.transform.localScale *= scaleRate;
            DragItemPanel dragItem = child.GetComponent<DragItemPanel>();
            dragItem.InitModel(array[i]);
            if (callBackWhenSpawn != null)
                callBackWhenSpawn(dragItem);
        }

        yield return new WaitForEndOfFrame();

        if (allFinishedSignal != null)
            allFinishedSignal();
    }


    /// <summary>
    /// 根据道具ID加载对应的图标
    /// </summary>
    /// <param name="itemID"></param>
    /// <returns></returns>
    public static UnityEngine.Sprite LoadSpriteByItemID(int itemID)
    {
        // Ids 1, 2, 4, 5, 6 and 9 load fixed paths under Icon/money; any other id uses its item
        // config's icon. Each path loads a SpriteRenderer asset, and its sprite is returned. Null
        // comes back when the config row is missing or the load fails.
        SpriteRenderer tempSR = null;
        switch (itemID)
        {
            case 1:
                tempSR = HotResources.Load<SpriteRenderer>("Icon/money/gold");
                break;
            case 2:
                tempSR = HotResources.Load<SpriteRenderer>("Icon/money/diamond");
                break;
            case 4:
                tempSR = HotResources.Load<SpriteRenderer>("Icon/money/jade");
                break;
            case 5:
                tempSR = HotResources.Load<SpriteRenderer>("Icon/money/arenaScore");
                break;
            case 6:
                tempSR = HotResources.Load<SpriteRenderer>("Icon/money/gaodaMetal");
                break;
            case 9:
                tempSR = HotResources.Load<SpriteRenderer>("Icon/money/energy");
                break;
            default :
                ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(itemID);
                if (itemVo == null)
                    return null;
                tempSR = HotResources.Load<SpriteRenderer>("Icon/item/" + itemVo.icon);
                break;
        }
        if (tempSR == null)
            return null;
        return tempSR.sprite;
    }

    /// <summary>
    /// 返回剩余时间的字符串 00:00:00
    /// </summary>
    /// <param name="surpTime"></param>
    /// <returns></returns>
    public static string SurpTimeString(int surpTime)
    {
        // Hours are neither padded nor wrapped at 24. For example, 3725 seconds gives "1:02:05",
        // and 90000 gives "25:00:00".
        int second = surpTime % 60;
        int tempsec = surpTime / 60;
        int minute = tempsec % 60;
        int hour = tempsec / 60;
        return string.Format("{0}:{1:d2}:{2:d2}", hour, minute, second);
    }

    /// <summary>
    /// 根据缺少的道具ID弹出对应的提示
    /// </summary>
    /// <param name="itemID"></param>
    public static void ItemBuyTips(int itemID)
    {
        // The message is the localised "itemMiss" text with the item's name. Ids 1 and 2 route to
        // the gold and diamond purchase flows, and ids 24403 and 24405 to the mall tab. Id 9
        // starts the energy flow at once without this confirm. Any other id shows a fixed message.
        string showStr = GetItemName(itemID);
        string tips = string.Format(LanguageMgr.Get("itemMiss"), showStr);
        switch (itemID)
        {
            case 1:
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(tips, BuyGold);
                break;
            case 2:
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(tips, buyDiamond);
                break;
            case 24403:
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(tips, buyjianzaojuan);
                break;
            case 24405://试练卷
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(tips, buyjianzaojuan);
                break;
            case 9:
                BuyEnergy();
                break;
            default:
                Singleton<SceneMgr>.Instance.CreateConfirmPanel("Lack of props!");
                break;
        }
    }

    public static int GetIntervalDay()
    {
        // Creation time is cut back to midnight, so the day of creation counts as day 1. For
        // example, a role created on day D at 23:00 and checked on D+1 at 01:00 gives 25 hours,
        // 90000/86400 = 1, plus 1, which is 2.
        int createDateTime = Singleton<DataPool>.Instance.roleCreateTime;
        DateTime CreateTime = GetDateTimeFromNeedServerTime(createDateTime);
        DateTime dtCreateTime = new DateTime(CreateTime.Year, CreateTime.Month, CreateTime.Day);
        DateTime dtNow = GetDateTimeFromServerTime();
        int offset = (int)(dtNow - dtCreateTime).TotalSeconds;
        offset = offset / 86400 + 1;
        return offset;
    }

    /// <summary>
    /// 获取数据，呢比较特殊，和自动出征区分开来，主要用于给战船、母舰装备、解锁技能
    /// </summary>
    /// <param name="localDrive"></param>
    /// <param name="identiy"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public static PersistentModel getPersistInstance(bool localDrive = true, string identiy = null, params object[] args)
    {
        // Makes the persisted mother-ship choice one of the ships currently in the ready-fight
        // list. A stale choice is replaced with the first ship in the list; for example, stored
        // 999 with list [501, 777] becomes 501. An empty list sets the choice to 0 and returns
        // null.
        PersistentModel persistInstance = PersistentModel.getPersistInstance(localDrive, identiy, args);
        if (GlobalShareFightData.Instance.readyFightModel._curSelectMotherShipList.Count > 0)
        {
            for (int i = 0; i < GlobalShareFightData.Instance.readyFightModel._curSelectMotherShipList.Count; i++)
            {
                if (persistInstance.modelData._curSelectMotherShip == GlobalShareFightData.Instance.readyFightModel._curSelectMotherShipList[i])
                {
                    Debug.Log("存在于服务器中，母舰正常 ---------- ");
                    return persistInstance;
                }
            }

            persistInstance.modelData._curSelectMotherShip = GlobalShareFightData.Instance.readyFightModel._curSelectMotherShipList[0];
            Debug.LogError("不存在于服务器时,更换母舰为已有的dbid");
            return persistInstance;
        }
        else
        {
            persistInstance.modelData._curSelectMotherShip = 0;
            Debug.LogError("当前准备开打的时候 你竟然一艘母舰都没有 ! ***********************222");
            return null;
        }
    }

    /// <summary>
    /// 充值奖励立即奖励块
    /// </summary>
    /// <param name="rechargeCfg"></param>
    /// <returns></returns>
    public static CommonReward CreateRechargeStoreLijiItems(CfgRechargeStoreVo rechargeCfg, out int count1)
    {
        // count1 counts the nonzero entries, and negative item counts are clamped to 0. For
        // example, diamond 300, gold 0 and one extra item give count1 = 2.
        count1 = 0;
        CommonReward commonReward = new CommonReward();
        if (rechargeCfg.diamond != 0)
        {
            count1++;
            commonReward.diamond = rechargeCfg.diamond;
        }
        if (rechargeCfg.gold != 0)
        {
            count1++;
            commonReward.gold = rechargeCfg.gold;
        }
        if (rechargeCfg.extra_item1 != 0)
        {
            count1++;
            commonReward.item.Add(new ItemDrop() { type = 0, itemId = rechargeCfg.extra_item1, num = rechargeCfg.extra_item1_num < 0 ? 0 : rechargeCfg.extra_item1_num });
        }
        if (rechargeCfg.extra_item2 != 0)
        {
            count1++;
            commonReward.item.Add(new ItemDrop() { type = 0, itemId = rechargeCfg.extra_item2, num = rechargeCfg.extra_item2_num < 0 ? 0 : rechargeCfg.extra_item2_num });
        }
        return commonReward;
    }
    /// <summary>
    /// 充值奖励每日奖励块
    /// </summary>
    /// <param name="rechargeCfg"></param>
    /// <returns></returns>
    public static CommonReward CreateRechargeStoreMeiriItems(CfgRechargeStoreVo rechargeCfg, out int count2)
    {
        // Daily form of the same building and counting, reading the day_ fields and item_1 and
        // item_2.
        count2 = 0;
        CommonReward commonReward = new CommonReward();
        if (rechargeCfg.day_diamond != 0)
        {
            count2++;
            commonReward.diamond = rechargeCfg.day_diamond;
        }
        if (rechargeCfg.day_gold != 0)
        {
            count2++;
            commonReward.gold = rechargeCfg.day_gold;
        }
        if (rechargeCfg.item_1 != 0)
        {
            count2++;
            commonReward.item.Add(new ItemDrop() { type = 0, itemId = rechargeCfg.item_1, num = rechargeCfg.item_1_num < 0 ? 0 : rechargeCfg.item_1_num });
        }
        if (rechargeCfg.item_2 != 0)
        {
            count2++;
            commonReward.item.Add(new ItemDrop() { type = 0, itemId = rechargeCfg.item_2, num = rechargeCfg.item_2_num < 0 ? 0 : rechargeCfg.item_2_num });
        }
        return commonReward;
    }

    public static Color HexToColor(string colorHex)
    {
        // Expects "RRGGBB" or "RRGGBBAA" with no leading '#'; alpha defaults to 255. For example,
        // "FF8000" gives r 1, g ≈0.502, b 0, a 1. Every channel is parsed before any is assigned,
        // so any parse failure is caught and the result is plain Color.green.
        Color retColor = Color.green;
        try
        {
            string hColorR = colorHex.Substring(0, 2);
            string hColorG = colorHex.Substring(2, 2);
            string hColorB = colorHex.Substring(4, 2);
            string hColorA = null;
            if (colorHex.Length >= 8)
                hColorA = colorHex.Substring(6, 2);

            //转成10进制
            int dColorR = System.Convert.ToInt32("0x" + hColorR, 16);
            int dColorG = System.Convert.ToInt32("0x" + hColorG, 16);
            int dColorB = System.Convert.ToInt32("0x" + hColorB, 16);
            int dColorA = 0xff;
            if (!string.IsNullOrEmpty(hColorA))
                dColorA = System.Convert.ToInt32("0x" + hColorA, 16);

            retColor.r = dColorR / 255f;
            retColor.g = dColorG / 255f;
            retColor.b = dColorB / 255f;
            retColor.a = dColorA / 255f;
        }
        catch
        {
        }
        return retColor;
    }

    public static Vector3 BTN_HIDE_POSITION = new Vector3(10000,0,0);

    /// <summary>
    /// 生成异性删lihui
    /// </summary>
    /// <param name="soulId"></param>
    /// <param name="isBreak"></param>
    public static void SpawnJiNiangLiHui(GameObject root,int soulId, UI_LiHui_Source ui_lihui_source,bool isBreak = false)
    {
        // The root must have a child named "LiHui", or "LiHuiBreak" when isBreak is true. The new
        // portrait is parented there and takes that child's layer.
        GameObject goLiHui = null;
        if (isBreak)
        {
            goLiHui = root.transform.Find("LiHuiBreak").gameObject;
        }
        else
        {
            goLiHui = root.transform.Find("LiHui").gameObject;
        }

        LiHuiShowUnit liHuiShowUnit = CreateLiHuiShowUnit(soulId, isBreak);

        // Setting Transform.parent keeps the world position, so the local values are reassigned
        // right after from the source prefab.
        liHuiShowUnit.liHui.transform.parent = goLiHui.transform;
        liHuiShowUnit.liHui.gameObject.layer = goLiHui.layer;

        GameObject resPrefabUnit = liHuiShowUnit.resPrefabUnit;
        // SoulPanel keeps the prefab's rotation and scale but centres the portrait. WealMonth
        // moves it 130 units lower and scales it by 1.5; for example, a prefab y of 50 becomes
        // −80. Every other source copies the prefab's values unchanged.
        if(ui_lihui_source== UI_LiHui_Source.SoulPanel)
        {
            liHuiShowUnit.liHui.transform.localRotation = resPrefabUnit.transform.localRotation;
            liHuiShowUnit.liHui.transform.localPosition = new Vector3(0, 0, 0);
            liHuiShowUnit.liHui.transform.localScale = resPrefabUnit.transform.localScale;
        }
        else if(ui_lihui_source== UI_LiHui_Source.WealMonth)
        {
            liHuiShowUnit.liHui.transform.localPosition = new Vector3(resPrefabUnit.transform.localPosition.x, resPrefabUnit.transform.localPosition.y-130, resPrefabUnit.transform.localPosition.z);
            liHuiShowUnit.liHui.transform.localRotation = resPrefabUnit.transform.localRotation;
            liHuiShowUnit.liHui.transform.localScale = resPrefabUnit.transform.localScale* 1.5f;
        }
        else
        {
            liHuiShowUnit.liHui.transform.localPosition = resPrefabUnit.transform.localPosition;
            liHuiShowUnit.liHui.transform.localRotation = resPrefabUnit.transform.localRotation;
            liHuiShowUnit.liHui.transform.localScale = resPrefabUnit.transform.localScale;
        }

        // Non-break portraits are marked dynamic. SoulPanel gets its own sorting layer. Other
        // sources, except Wineshop, load a button area, and the render queue is set against a
        // descendant named "BG" of the nearest UIPanel when one is found.
        if (!isBreak)
        {
            liHuiShowUnit.isDynamic = true;
            if(ui_lihui_source== UI_LiHui_Source.SoulPanel)
            {
                liHuiShowUnit.liHui.GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName.LiHuiSoulPanel.ToString();
            }
            else
            {
                if (ui_lihui_source != UI_LiHui_Source.Wineshop)
                {
                    liHuiShowUnit.LoadBtnArea(ui_lihui_source);
                }
                UIPanel uiPanel = NGUITools.FindInParents<UIPanel>(liHuiShowUnit.liHui);
                var tempBG = System.Array.Find(uiPanel.GetComponentsInChildren<Transform>(), t => t.name == "BG");
                if (tempBG != null)
                {
                    UIWidget w = tempBG.GetComponent<UIWidget>();
                    liHuiShowUnit.liHui.GetComponent<RenderQueueModifier>().Set(uiPanel, w);
                }
            }
        }
        else
        {
            // Break portraits are marked static. Only SoulPanel (depth 100) and Recruit (depth
            // 400) change the widget depth.
            liHuiShowUnit.isDynamic = false;
            if (ui_lihui_source == UI_LiHui_Source.SoulPanel)
            {
                liHuiShowUnit.liHui.GetComponent<UIWidget>().depth = 100;
            }
            else if(ui_lihui_source== UI_LiHui_Source.Recruit)
            {
                liHuiShowUnit.liHui.GetComponent<UIWidget>().depth = 400;
            }
        }
    }

    //生成三个类型的武将立绘
    private static LiHuiShowUnit CreateLiHuiShowUnit(int soulId, bool isBreak)
    {
        // The normal path uses the hero's fashion name, and the break path uses the soul id; the
        // fashion-name lookup runs for both. The prefab is returned along with the instance so the
        // caller can copy its transform values after reparenting.
        LiHuiShowUnit result = new LiHuiShowUnit();

        result.soulId = soulId;
        result.isBreak = isBreak;

        string heroPath = isBreak ? "Model/LiHui/Break" : "Model/LiHui/Normal";
        string resPath = FixTool.GetArrStringToString(heroPath, "/", UILiHuiManager.Instance.GetHeroFashionName(soulId));
        if (isBreak)
            resPath = FixTool.GetArrStringToString(heroPath, "/", soulId.ToString());

        GameObject resPrefab = HotResources.Load<GameObject>(resPath);
        GameObject go = GameObject.Instantiate(resPrefab);

        result.liHui = go;
        result.resPrefabUnit = resPrefab;

        return result;
    }
}
