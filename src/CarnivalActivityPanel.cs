/*
 * Shows a seven-day carnival activity hub. It builds one tab button per carnival config entry from
 * id 1 up, locks each tab until the role has existed for that entry's configured number of days,
 * and hosts a single child page whose ActCarnivalItemPanel is re-initialised with the chosen tab
 * id. Start must run addCarnivalBtns before initCarnivalActivityPanelViewBtn, because the latter
 * relies on group.selects and the locks array filled there. Red-dot markers follow the DataPool
 * updataReddot event while the panel is enabled. Both the close button and the CLOSEPANEL event
 * close the child page before this panel.
 */
using System;
using UnityEngine;

using Core;

/// <summary>
/// 嘉年华活动主界面
/// </summary>
public class CarnivalActivityPanel : MonoBehaviour
{
    //控制下级页面的组件
    public SelectGroup group;
    public UIGrid grid;
    public GameObject item_template;
    //触发关闭的按钮
    public GameObject btnClose;
    [Header("下面的数组是程序中动态添加的")]
    [Header("使用的item就是上面的这个item_template, 添加按钮")]
    public SelectBtn[] btns;
    public GameObject[] ruby;
    public GameObject[] locks;

    /// <summary>
    /// Child page opened by addChildPanel; closeChildAndThisPanel closes it and clears this
    /// reference.
    /// </summary>
    private PanelUnit panel;
    private ConfigCarnivalActivityPool_1 configCarnivalAct_1;

    void Awake()
    {
        UIEventListener.Get(btnClose).onClick = btnClick;
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, closePanel);
        configCarnivalAct_1 = StaticDataPool.configCarnivalActivity_1;
    }

    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so a hidden panel receives no red-dot updates.
        Singleton<DataPool>.Instance.updataReddot += this.updateRubys;
    }

    void Start()
    {
        // Past day 7 every panel is closed, and Start returns before any button or child page is
        // built.
        closePanelByTime();
        if (createRoleDays() > 7)
            return;
        addCarnivalBtns();
        initCarnivalActivityPanelViewBtn();
        updateRubys(null);
    }

    void OnDisable()
    {
        Singleton<DataPool>.Instance.updataReddot -= this.updateRubys;
    }

    void OnDestroy()
    {
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, this.closePanel);
    }

    /// <summary>
    /// 角色创建至今的天数（创建当天为第1天）
    /// </summary>
    private int createRoleDays()
    {
        int createTime = Singleton<DataPool>.Instance.roleCreateTime;
        DateTime createDate = GameTools.GetDateTimeFromNeedServerTime(createTime);
        DateTime createDay = new DateTime(createDate.Year, createDate.Month, createDate.Day);
        DateTime now = GameTools.GetDateTimeFromServerTime();
        // Counting from midnight of the creation date rather than the exact creation time makes
        // day boundaries fall at midnight. Example: created at 15:00 and now 09:00 the next day
        // gives 118800 seconds; 118800 / 86400 = 1, plus 1 = day 2.
        int days = (int)(now - createDay).TotalSeconds;
        days = days / 86400 + 1;
        return days;
    }

    private void closePanelByTime()
    {
        if (createRoleDays() > 7)
        {
            GameTools.CloseAllPanel();
        }
    }

    public void closePanel(object param)
    {
        closeChildAndThisPanel();
    }

    private void btnClick(GameObject go)
    {
        closeChildAndThisPanel();
    }

    private void closeChildAndThisPanel()
    {
        //关闭子节点
        if (panel != null)
        {
            GameTools.ClosePanelID(panel.panelId);
            // Cleared so a second close does not close the same child id again.
            panel = null;
        }
        //关闭当前节点
        GameTools.ClosePanelIDManage(PANEL_ID.CarnivalActivityPanel);
    }

    #region 红点显示

    private void updateRubys(object obj)
    {
        // Returns early on a missing or empty array; otherwise every marker is hidden first, so
        // only the groups below can turn one back on.
        if (ruby == null || ruby.Length == 0)
            return;

        foreach (GameObject rubyGo in ruby)
        {
            if (rubyGo != null)
                rubyGo.SetActive(false);
        }

        // Each of the first five markers shows when any of its three carnival red-dot types is
        // set.
        if (ruby[0] != null)
            ruby[0].SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_ROLE_LEVEL) || GameTools.GetRubyView(RubyType.CARNIVAL_ECTYPE_PASS) || GameTools.GetRubyView(RubyType.CARNIVAL_HARD_ECTYPE_PASS));
        if (ruby[1] != null)
            ruby[1].SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_SKILL_UNLOCK) || GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_SKILL_UP) || GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_QUALITY));
        if (ruby[2] != null)
            ruby[2].SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_EQUIP_QUALITY) || GameTools.GetRubyView(RubyType.CARNIVAL_EQUIP_STRENGTH) || GameTools.GetRubyView(RubyType.CARNIVAL_GET_STRENGTH_MATERIAL));
        if (ruby[3] != null)
            ruby[3].SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_ATK_NUM) || GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_WIN_NUM) || GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_TOP_RANK));
        if (ruby[4] != null)
            ruby[4].SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_TOWER_WIN) || GameTools.GetRubyView(RubyType.CARNIVAL_EXPEDITION) || GameTools.GetRubyView(RubyType.CARNIVAL_FORCES_WAR_WIN));
    }

    #endregion

    #region 初始化下级的页面

    /// <summary>
    /// 根据配置动态添加按钮
    /// </summary>
    private void addCarnivalBtns()
    {
        // Buttons cover config ids 1 to Length - 1, so a config of length 6 yields 5 buttons.
        int count = configCarnivalAct_1.Length - 1;
        btns = new SelectBtn[count];
        ruby = new GameObject[count];
        locks = new GameObject[count];

        foreach (Transform child in grid.transform)
        {
            // Clears buttons left in the grid from an earlier build before the new clones are
            // added.
            Destroy(child.gameObject);
        }

        for (int i = 0; i < configCarnivalAct_1.Length - 1; i++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, item_template.gameObject);
            go.SetActive(true);
            go.name = FixTool.GetArrStringToString(new string[] { item_template.name, (i + 1).ToString() });
            // The SelectBtn index is the config id, which changeIndex later passes to the child
            // page.
            go.GetComponent<SelectBtn>().index = i + 1;

            GameObject title = go.transform.Find("title").gameObject;
            GameObject selTitle = go.transform.Find("Sprite/title").gameObject;
            CfgActCarnivalVo_1 vo = configCarnivalAct_1.GetStaticDataVo(i + 1);
            if (title != null)
                title.GetComponent<UILabel>().text = vo.name;
            if (selTitle != null)
                selTitle.GetComponent<UILabel>().text = vo.name;

            GameObject rubyGo = go.transform.Find("ruby").gameObject;
            GameObject lockGo = go.transform.Find("lock").gameObject;
            // The ruby and lock slots stay null when the clone lacks either child.
            if (rubyGo != null && lockGo != null)
            {
                ruby[i] = rubyGo;
                locks[i] = lockGo;
            }

            btns[i] = go.GetComponent<SelectBtn>();
        }

        // Group listeners are attached only after the new buttons are handed to the group.
        group.selects = btns;
        group.addUIEventListener();
        grid.repositionNow = true;
    }

    /// <summary>
    /// 按钮组转换时回调函数
    /// </summary>
    /// <param name="id">当前点击的id</param>
    private void changeIndex(int id)
    {
        PanelUnit unit = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_JiaNianHua];
        // The child page is re-initialised only while its unit is visible; otherwise the tab
        // change does nothing here.
        if (unit.isVisable)
        {
            ActCarnivalItemPanel itemPanel = unit.mRoot.GetComponent<ActCarnivalItemPanel>();
            itemPanel.initView(id, this);
        }
    }

    public void initCarnivalActivityPanelViewBtn()
    {
        // Does nothing unless the group already has buttons, from addCarnivalBtns or the
        // inspector.
        if (group.selects != null)
        {
            addChildPanel();
            refreshLock();
            //默认显示第一个
            group.SetIndex(1);
            // The callback is assigned after SetIndex(1), and the first page is filled by calling
            // changeIndex(1) directly.
            group.callBack = changeIndex;
            changeIndex(1);
        }
    }

    private void addChildPanel()
    {
        if (panel != null)
        {
            // Closing any earlier child first keeps at most one child page open from this panel.
            GameTools.ClosePanelID(panel.panelId);
        }
        PANEL_ID panelIndex = PANEL_ID.CarnivalAct_JiaNianHua;
        panel = GameTools.OpenPanelID(panelIndex, null);
    }

    /// <summary>
    /// 按创建角色天数解锁按钮
    /// </summary>
    public void refreshLock()
    {
        for (int i = 0; i < configCarnivalAct_1.Length - 1; i++)
        {
            group.selects[i].gameObject.SetActive(true);
            // Every button is shown and made unclickable first. Its collider is re-enabled and its
            // lock hidden only once the day count reaches the entry's time. Example: time 3 stays
            // locked on day 2 and opens on day 3.
            group.selects[i].GetComponent<Collider>().enabled = false;
            int openDay = configCarnivalAct_1.GetStaticDataVo(i + 1).time;
            if (createRoleDays() >= openDay)
            {
                locks[i].SetActive(false);
                group.selects[i].GetComponent<Collider>().enabled = true;
            }
        }
    }

    #endregion
}
